/*
 * Wraps a DataTable that must be named md_masks and adds rows to it through RowMdMasks.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class TableMdMasks
	{
		private DataTable _dataTable;

		public DataTable Table 
		{ 
			get { return _dataTable; } 
			set { _dataTable = value; } 
		}

		/// <summary>
		/// Replaces a null argument with a fresh md_masks table from DBC; any other table name,
		/// compared case-sensitively, throws a technical PridalinException.
		/// </summary>
		public TableMdMasks(DataTable table)
		{
			if (table == null)
				table = DBC.GetTableTypeInstance("md_masks");

			if (! table.TableName.Equals("md_masks"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_masks"));
            
			this.Table = table;
		}


		public TableMdMasks()
		{
		}

        public RowMdMasks Add(string mskMaskCode, string mskL1, string mskL2, string mskL3, string mskFormatString, bool mskSys)
		{
			DataRow newRow = this.Table.NewRow();

			// MskFormatString, like L2 and L3, goes through a nullable setter so that null becomes
			// DBNull.Value; MskLx is not set here.
			RowMdMasks row = new RowMdMasks(newRow)
			{
				MskMaskCode = mskMaskCode,
				MskL1 = mskL1,
				MskL2AsNullable = mskL2,
				MskL3AsNullable = mskL3,
				MskFormatStringAsNullable = mskFormatString,
				MskSys = mskSys,
			};

            newRow.SetPridalinDefaultValuesIfNull();

			this.Table.Rows.Add(newRow);

			return row;
		}

	}
}
