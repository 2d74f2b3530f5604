using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_cl_bordereaux_accounts" 
    /// </summary>
    public class RowAccClBordereauxAccounts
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
        public RowAccClBordereauxAccounts(DataRow row)
        {
            // Holds the given DataRow itself, so writes through the properties change it directly.
            // Row is null after the parameterless constructor and must be assigned before use.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccClBordereauxAccounts() { }

        #endregion

        #region Properties "clba_bordereau_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clba_bordereau_id" as int</returns>
        public virtual int ClbaBordereauId
        {
            get
            {
                // The bordereau id and account id are plain ints with 0 as the read fallback and
                // no nullable accessors.
                return Row.ValueInt("clba_bordereau_id", 0);
            }
            set
            {
                Row["clba_bordereau_id"] = value;
            }
        }

        #endregion

        #region Properties "clba_account_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clba_account_id" as int</returns>
        public virtual int ClbaAccountId
        {
            get
            {
                return Row.ValueInt("clba_account_id", 0);
            }
            set
            {
                Row["clba_account_id"] = value;
            }
        }

        #endregion

        #region Properties "clba_operation_code" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "clba_operation_code" as string</returns>
        public virtual string ClbaOperationCode
        {
            get
            {
                // "" is the fallback passed to ValueString for the operation code. The setter
                // writes the string as given.
                return Row.ValueString("clba_operation_code", "");
            }
            set
            {
                Row["clba_operation_code"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
