/*
 * Wraps one DataRow of acc_trn_bordereaux_departments and exposes the bordereau id, branch id and
 * department code columns as typed properties. Getters use the ValueInt and ValueString helpers,
 * and setters assign through the DataRow indexer under fixed column names.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a typed row of the 'acc_trn_bordereaux_departments' table.
    ///</summary>
    public class RowAccTrnBordereauxDepartments
    {
        /// <summary>
        /// Holds only a reference, so writes through these properties change the row that the table
        /// keeps.
        /// </summary>
        private DataRow dataRow;
        
        public virtual DataRow Row
        {
            get { return dataRow; }
            set { dataRow = value; }
        }
        
        /// <summary>
        ///Constructor.
        ///</summary>
        public RowAccTrnBordereauxDepartments(DataRow row)
        {
            Row = row;
        }
        
        /// <summary>
        /// Leaves Row null, so a setter called before Row is assigned throws
        /// NullReferenceException.
        /// </summary>
        public RowAccTrnBordereauxDepartments() 
        {  }
        
        public virtual int TrnbdepBordereauId
        {
            get
            {
                return Row.ValueInt("trnbdep_bordereau_id", 0);
            }
            set
            {
                Row["trnbdep_bordereau_id"] = value;
            }
        }

        public virtual int TrnbdepBranchId
        {
            get
            {
                return Row.ValueInt("trnbdep_branch_id", 0);
            }
            set
            {
                Row["trnbdep_branch_id"] = value;
            }
        }

        public virtual String TrnbdepDepartmentCode
        {
            get
            {
                // Read with an empty string as the second argument. No AsNullable view exists for
                // this column.
                return Row.ValueString("trnbdep_department_code", "");
            }
            set
            {
                Row["trnbdep_department_code"] = value;
            }
        }
        
    }
}
