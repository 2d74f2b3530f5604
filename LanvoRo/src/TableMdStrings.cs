/*
 * Wraps a DataTable that must be named md_strings and appends rows to it through the RowMdStrings
 * setters.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class TableMdStrings
	{
		private DataTable _dataTable;

		public DataTable Table 
		{ 
			get { return _dataTable; } 
			set { _dataTable = value; } 
		}

		/// <summary>
		/// Null gives a fresh md_strings table; any other table name throws a technical
		/// PridalinException.
		/// </summary>
		public TableMdStrings(DataTable table)
		{
			if (table == null)
				table = DBC.GetTableTypeInstance("md_strings");

			if (! table.TableName.Equals("md_strings"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_strings"));
            
			this.Table = table;
		}


		/// <summary>
		/// Leaves Table null, so Add throws NullReferenceException until Table is assigned.
		/// </summary>
		public TableMdStrings()
		{
		}

        public RowMdStrings Add(string strStringName, string strL1, string strL2, string strL3)
		{
			DataRow newRow = this.Table.NewRow();

			RowMdStrings row = new RowMdStrings(newRow)
			{
				StrStringName = strStringName,
				StrL1 = strL1,
				StrL2AsNullable = strL2,
				StrL3AsNullable = strL3,
			};

            // Runs on the still-detached row after the wrapper's setters, so whatever it writes is
            // in place before Rows.Add attaches the row and checks the table's constraints.
            newRow.SetPridalinDefaultValuesIfNull();

			this.Table.Rows.Add(newRow);

			return row;
		}

	}
}
