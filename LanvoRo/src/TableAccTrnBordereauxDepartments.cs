/*
 * Holds a DataTable that must be named acc_trn_bordereaux_departments, and appends typed rows to
 * it. When the constructor gets null, it takes a table from DBC.GetTableTypeInstance, then throws
 * PridalinException unless the name matches exactly. Add fills bordereau id, branch id and
 * department code on a detached row, calls SetPridalinDefaultValuesIfNull and attaches the row.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class 'acc_trn_bordereaux_departments'.
    ///</summary>
    public class TableAccTrnBordereauxDepartments
    {
        private DataTable dataTable;
        public DataTable Table
        {
            get { return dataTable; }
            set { dataTable = value; }
        }
        
        /// <summary>
        ///Constructor.
        ///</summary>
        public TableAccTrnBordereauxDepartments(DataTable table)
        {
            // A null argument is replaced through DBC.GetTableTypeInstance, and the result is
            // name-checked like any passed table.
            if (table == null)
            {
                table = DBC.GetTableTypeInstance( "acc_trn_bordereaux_departments");
            }
            // The name comparison is ordinal and case-sensitive; the message gives the expected
            // name.
            if (!table.TableName.Equals("acc_trn_bordereaux_departments"))
			{
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
				                       string.Format("Wrong table parameter : {0} !", "acc_trn_bordereaux_departments"));
			}
			Table = table;
        }

        /// <summary>
        /// Leaves Table null, so Add throws NullReferenceException until Table is assigned.
        /// </summary>
        public TableAccTrnBordereauxDepartments()
        {  }
        
        /// <summary>
        ///Row: added a typed row with specified initial field values.
        ///</summary>
		public RowAccTrnBordereauxDepartments Add(int trnbdepBordereauId, int trnbdepBranchId, String trnbdepDepartmentCode)
		{
			// The row stays detached while its fields are assigned, so the table is unchanged
			// until Rows.Add.
			DataRow rowEntry = Table.NewRow();
            RowAccTrnBordereauxDepartments returnValue = new RowAccTrnBordereauxDepartments(rowEntry);
            returnValue.TrnbdepBordereauId = trnbdepBordereauId;
            returnValue.TrnbdepBranchId = trnbdepBranchId;
            returnValue.TrnbdepDepartmentCode = trnbdepDepartmentCode;
            rowEntry.SetPridalinDefaultValuesIfNull();
            // Rows.Add throws, and the row stays out of the table, if it breaks a constraint such
            // as a unique key.
            Table.Rows.Add(rowEntry);
            return returnValue;
        }
    }
}
