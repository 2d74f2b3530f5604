/*
 * Wraps one md_masks DataRow as typed properties: each getter reads and each setter writes one
 * column of the wrapped row, so changes go straight into the row and its table. TableMdMasks.Add
 * fills new rows through these setters. Key exposes the mask code to code that works with rows
 * through IRowForDict.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class RowMdMasks : IRowForDict
	{
		private DataRow _row;

		public virtual DataRow Row 
		{ 
			get { return _row; } 
			set { _row = value; } 
		}

		public RowMdMasks(DataRow row)
		{
			Row = row;
		}

		/// <summary>
		/// Leaves Row null, so Row must be assigned before any setter indexes into it.
		/// </summary>
		public RowMdMasks()
		{
		}

		public virtual string MskMaskCode 
		{ 
			get { return Row.ValueString("msk_mask_code"); } 
			set { Row["msk_mask_code"] = value; } 
		}

		public virtual string MskL1 
		{ 
			get { return Row.ValueString("msk_l1"); } 
			set { Row["msk_l1"] = value; } 
		}

		public virtual string MskLx 
		{ 
			get { return Row.ValueString("msk_lx"); } 
			set { Row["msk_lx"] = value; } 
		}

		public virtual string MskL2 
		{ 
			get { return Row.ValueString("msk_l2"); } 
			set { Row["msk_l2"] = value; } 
		}

		/// <summary>
		/// Uses the same msk_l2 column as MskL2, but this setter stores DBNull.Value for a null
		/// string, which TableMdMasks.Add relies on for optional values.
		/// </summary>
		public virtual string MskL2AsNullable 
		{ 
			get { return Row.AsNullableString("msk_l2"); } 
            set { if (value == null) Row["msk_l2"] = DBNull.Value; else Row["msk_l2"] = value; } 
		}

		public virtual string MskL3 
		{ 
			get { return Row.ValueString("msk_l3"); } 
			set { Row["msk_l3"] = value; } 
		}

		public virtual string MskL3AsNullable 
		{ 
			get { return Row.AsNullableString("msk_l3"); } 
            set { if (value == null) Row["msk_l3"] = DBNull.Value; else Row["msk_l3"] = value; } 
		}

		public virtual string MskFormatString 
		{ 
			get { return Row.ValueString("msk_format_string"); } 
			set { Row["msk_format_string"] = value; } 
		}

		public virtual string MskFormatStringAsNullable 
		{ 
			get { return Row.AsNullableString("msk_format_string"); } 
            set { if (value == null) Row["msk_format_string"] = DBNull.Value; else Row["msk_format_string"] = value; } 
		}

		public virtual bool MskSys 
		{ 
			get { return Row.ValueBool("msk_sys"); } 
			set { Row["msk_sys"] = value; } 
		}


		public string Key { get { return this.MskMaskCode; } }

	}

}
