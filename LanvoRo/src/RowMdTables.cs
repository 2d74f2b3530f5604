/*
 * Typed view over one md_tables DataRow that maps each property to one tbl_ column of the wrapped
 * row, plus a Fields list held on the wrapper itself. TableMdTables.Add creates rows through these
 * setters, and Key gives the table name to IRowForDict users.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class RowMdTables : IRowForDict
	{
		private DataRow _row;

		public virtual DataRow Row 
		{ 
			get { return _row; } 
			set { _row = value; } 
		}

		public RowMdTables(DataRow row)
		{
			Row = row;
		}

		public RowMdTables()
		{
		}

		public virtual string TblTableName 
		{ 
			get { return Row.ValueString("tbl_table_name"); } 
			set { Row["tbl_table_name"] = value; } 
		}

		public virtual string TblL1 
		{ 
			get { return Row.ValueString("tbl_l1"); } 
			set { Row["tbl_l1"] = value; } 
		}

		public virtual string TblLx 
		{ 
			get { return Row.ValueString("tbl_lx"); } 
			set { Row["tbl_lx"] = value; } 
		}

		public virtual string TblL2 
		{ 
			get { return Row.ValueString("tbl_l2"); } 
			set { Row["tbl_l2"] = value; } 
		}

		/// <summary>
		/// Writes the same tbl_l2 column as TblL2 but turns null into DBNull.Value.
		/// </summary>
		public virtual string TblL2AsNullable 
		{ 
			get { return Row.AsNullableString("tbl_l2"); } 
            set { if (value == null) Row["tbl_l2"] = DBNull.Value; else Row["tbl_l2"] = value; } 
		}

		public virtual string TblL3 
		{ 
			get { return Row.ValueString("tbl_l3"); } 
			set { Row["tbl_l3"] = value; } 
		}

		public virtual string TblL3AsNullable 
		{ 
			get { return Row.AsNullableString("tbl_l3"); } 
            set { if (value == null) Row["tbl_l3"] = DBNull.Value; else Row["tbl_l3"] = value; } 
		}

		public virtual string TblPrefix 
		{ 
			get { return Row.ValueString("tbl_prefix"); } 
			set { Row["tbl_prefix"] = value; } 
		}

		public virtual bool TblVirtual 
		{ 
			get { return Row.ValueBool("tbl_virtual"); } 
			set { Row["tbl_virtual"] = value; } 
		}


		public string Key { get { return this.TblTableName; } }

		/// <summary>
		/// Has no backing column: it lives only on this wrapper object, starts null, and is lost if
		/// another wrapper is made over the same DataRow.
		/// </summary>
		public System.Collections.Generic.List<string> Fields {get; set;}

	}

}
