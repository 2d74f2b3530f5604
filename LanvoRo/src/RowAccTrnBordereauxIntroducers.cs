/*
 * Wraps one DataRow of acc_trn_bordereaux_introducers, and exposes its bordereau id and introducer
 * id as int properties. They are read through ValueInt with 0 as the second argument and written
 * through the DataRow indexer.
 */
namespace LanvoRo
{
    using System.Data;
    
    
    /// <summary>
    ///Represents a typed row of the 'acc_trn_bordereaux_introducers' table.
    ///</summary>
    public class RowAccTrnBordereauxIntroducers
    {
        /// <summary>
        /// Holds only a reference, so property writes change the row kept by its DataTable.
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
        public RowAccTrnBordereauxIntroducers(DataRow row)
        {
            Row = row;
        }
        
        /// <summary>
        /// Row stays null until it is assigned, and setters throw NullReferenceException before
        /// then.
        /// </summary>
        public RowAccTrnBordereauxIntroducers() 
        {  }
        
        public virtual int TrnbintBordereauId
        {
            get
            {
                return Row.ValueInt("trnbint_bordereau_id", 0);
            }
            set
            {
                Row["trnbint_bordereau_id"] = value;
            }
        }

        public virtual int TrnbintIntroducerId
        {
            get
            {
                return Row.ValueInt("trnbint_introducer_id", 0);
            }
            set
            {
                Row["trnbint_introducer_id"] = value;
            }
        }
        
    }
}
