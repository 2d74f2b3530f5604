/*
 * Wraps one DataRow of acc_trn_bordereaux_companies, and exposes its bordereau id and company id
 * as typed int properties. Both are read through ValueInt with 0 as the second argument and
 * written through the DataRow indexer.
 */
namespace LanvoRo
{
    using System.Data;
    
    
    /// <summary>
    ///Represents a typed row of the 'acc_trn_bordereaux_companies' table.
    ///</summary>
    public class RowAccTrnBordereauxCompanies
    {
        /// <summary>
        /// Holds only a reference, so writes reach the row held by its DataTable.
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
        public RowAccTrnBordereauxCompanies(DataRow row)
        {
            Row = row;
        }
        
        /// <summary>
        /// Row stays null until it is assigned, and setters throw NullReferenceException before
        /// then.
        /// </summary>
        public RowAccTrnBordereauxCompanies() 
        {  }
        
        public virtual int TrnbcieBordereauId
        {
            get
            {
                return Row.ValueInt("trnbcie_bordereau_id", 0);
            }
            set
            {
                Row["trnbcie_bordereau_id"] = value;
            }
        }

        public virtual int TrnbcieCompanyId
        {
            get
            {
                return Row.ValueInt("trnbcie_company_id", 0);
            }
            set
            {
                Row["trnbcie_company_id"] = value;
            }
        }
        
    }
}
