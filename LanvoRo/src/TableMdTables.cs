/*
 * Wraps a DataTable named md_tables and appends rows to it, each filled through the RowMdTables
 * wrapper that Add returns.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class TableMdTables
	{
		private DataTable _dataTable;

		public DataTable Table 
		{ 
			get { return _dataTable; } 
			set { _dataTable = value; } 
		}

		/// <summary>
		/// Null gives a fresh md_tables table; any other table name throws a technical
		/// PridalinException.
		/// </summary>
		public TableMdTables(DataTable table)
		{
			if (table == null)
				table = DBC.GetTableTypeInstance("md_tables");

			if (! table.TableName.Equals("md_tables"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_tables"));
            
			this.Table = table;
		}


		public TableMdTables()
		{
		}

        public RowMdTables Add(string tblTableName, string tblL1, string tblL2, string tblL3, string tblPrefix, bool tblVirtual)
		{
			DataRow newRow = this.Table.NewRow();

			// TblL2 and TblL3 use the nullable setters, so null arguments become DBNull.Value;
			// TblLx is not set, and Fields stays null on the returned wrapper.
			RowMdTables row = new RowMdTables(newRow)
			{
				TblTableName = tblTableName,
				TblL1 = tblL1,
				TblL2AsNullable = tblL2,
				TblL3AsNullable = tblL3,
				TblPrefix = tblPrefix,
				TblVirtual = tblVirtual,
			};

            newRow.SetPridalinDefaultValuesIfNull();

			// Any constraint in the table's schema is checked here, so a violation throws before
			// the wrapper is returned.
			this.Table.Rows.Add(newRow);

			return row;
		}

	}
}
