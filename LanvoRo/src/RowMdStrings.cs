/*
 * Typed view over one md_strings DataRow: each property reads or writes one column of the wrapped
 * row, and TableMdStrings.Add fills a new row through these setters.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class RowMdStrings : IRowForDict
	{
		private DataRow _row;

		public virtual DataRow Row 
		{ 
			get { return _row; } 
			set { _row = value; } 
		}

		public RowMdStrings(DataRow row)
		{
			Row = row;
		}

		/// <summary>
		/// Row stays null until it is assigned, so the setters throw NullReferenceException before
		/// then.
		/// </summary>
		public RowMdStrings()
		{
		}

		public virtual string StrStringName 
		{ 
			get { return Row.ValueString("str_string_name"); } 
			set { Row["str_string_name"] = value; } 
		}

		public virtual string StrL1 
		{ 
			get { return Row.ValueString("str_l1"); } 
			set { Row["str_l1"] = value; } 
		}

		public virtual string StrLx 
		{ 
			get { return Row.ValueString("str_lx"); } 
			set { Row["str_lx"] = value; } 
		}

		public virtual string StrL2 
		{ 
			get { return Row.ValueString("str_l2"); } 
			set { Row["str_l2"] = value; } 
		}

		/// <summary>
		/// Shares str_l2 with StrL2; a null value is written as DBNull.Value.
		/// </summary>
		public virtual string StrL2AsNullable 
		{ 
			get { return Row.AsNullableString("str_l2"); } 
            set { if (value == null) Row["str_l2"] = DBNull.Value; else Row["str_l2"] = value; } 
		}

		public virtual string StrL3 
		{ 
			get { return Row.ValueString("str_l3"); } 
			set { Row["str_l3"] = value; } 
		}

		public virtual string StrL3AsNullable 
		{ 
			get { return Row.AsNullableString("str_l3"); } 
            set { if (value == null) Row["str_l3"] = DBNull.Value; else Row["str_l3"] = value; } 
		}


		/// <summary>
		/// This is an explicit interface implementation, so the string name is reachable as Key
		/// only through an IRowForDict reference, not through a RowMdStrings variable.
		/// </summary>
		string IRowForDict.Key { get { return this.StrStringName; } }
	}

}
