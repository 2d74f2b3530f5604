/*
 * Wraps a DataTable that must be named nm_pol_operations and appends rows to it through the
 * RowNmPolOperations setters.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class TableNmPolOperations
	{
		private DataTable _dataTable;

		public DataTable Table 
		{ 
			get { return _dataTable; } 
			set { _dataTable = value; } 
		}

		/// <summary>
		/// Null gives a fresh nm_pol_operations table; any other table name throws a technical
		/// PridalinException.
		/// </summary>
		public TableNmPolOperations(DataTable table)
		{
			if (table == null)
				table = DBC.GetTableTypeInstance("nm_pol_operations");

			if (! table.TableName.Equals("nm_pol_operations"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "nm_pol_operations"));
            
			this.Table = table;
		}


		/// <summary>
		/// Table stays null, so Add cannot be called until Table is assigned.
		/// </summary>
		public TableNmPolOperations()
		{
		}

        public RowNmPolOperations Add(string nmpopOperationCode, string nmpopL1, string nmpopL2, string nmpopL3, bool nmpopSys, string nmpopActCode)
		{
			DataRow newRow = this.Table.NewRow();

			// Only nmpopL2 and nmpopL3 pass through the null-to-DBNull.Value setters; NmpopLx is
			// not set here.
			RowNmPolOperations row = new RowNmPolOperations(newRow)
			{
				NmpopOperationCode = nmpopOperationCode,
				NmpopL1 = nmpopL1,
				NmpopL2AsNullable = nmpopL2,
				NmpopL3AsNullable = nmpopL3,
				NmpopSys = nmpopSys,
				NmpopActCode = nmpopActCode,
			};

            newRow.SetPridalinDefaultValuesIfNull();

			// The row joins the table only here, after defaults are applied; if this throws on a
			// constraint, the table is unchanged and nothing is returned.
			this.Table.Rows.Add(newRow);

			return row;
		}

	}
}
