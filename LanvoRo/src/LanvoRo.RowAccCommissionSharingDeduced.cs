using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_commission_sharing_deduced" 
    /// </summary>
    public class RowAccCommissionSharingDeduced
    {
        #region Accessors

        /// <summary>
        /// The DataRow linked
        /// </summary>
        public virtual DataRow Row { get; set; }

        #endregion 
        #region Constructor

        /// <summary>
        /// Constructor with row as parameter
        /// </summary>
        /// <param name="row"></param>
        public RowAccCommissionSharingDeduced(DataRow row)
        {
            // Holds the given DataRow itself, so writes change it directly. Row is null after the
            // parameterless constructor and must be assigned first.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccCommissionSharingDeduced() { }

        #endregion

        #region Properties "csd_csd_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "csd_csd_id" as int</returns>
        public virtual int CsdCsdId
        {
            get
            {
                // All three ids are plain ints, read with 0 as fallback. This wrapper offers no
                // nullable accessor for them.
                return Row.ValueInt("csd_csd_id", 0);
            }
            set
            {
                Row["csd_csd_id"] = value;
            }
        }

        #endregion

        #region Properties "csd_transaction_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "csd_transaction_id" as int</returns>
        public virtual int CsdTransactionId
        {
            get
            {
                return Row.ValueInt("csd_transaction_id", 0);
            }
            set
            {
                // The setter writes the value as given, so 0 is stored as 0, not as DBNull.Value.
                Row["csd_transaction_id"] = value;
            }
        }

        #endregion

        #region Properties "csd_invoice_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "csd_invoice_id" as int</returns>
        public virtual int CsdInvoiceId
        {
            get
            {
                return Row.ValueInt("csd_invoice_id", 0);
            }
            set
            {
                Row["csd_invoice_id"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
