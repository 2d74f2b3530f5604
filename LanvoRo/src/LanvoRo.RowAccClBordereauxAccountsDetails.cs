using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_cl_bordereaux_accounts_details" 
    /// </summary>
    public class RowAccClBordereauxAccountsDetails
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
        public RowAccClBordereauxAccountsDetails(DataRow row)
        {
            // Holds the given DataRow itself, so property writes change it directly. After the
            // parameterless constructor Row is null until assigned.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccClBordereauxAccountsDetails() { }

        #endregion

        #region Properties "clbad_bordereau_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clbad_bordereau_id" as int</returns>
        public virtual int ClbadBordereauId
        {
            get
            {
                return Row.ValueInt("clbad_bordereau_id", 0);
            }
            set
            {
                Row["clbad_bordereau_id"] = value;
            }
        }

        #endregion

        #region Properties "clbad_account_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clbad_account_id" as int</returns>
        public virtual int ClbadAccountId
        {
            get
            {
                // Both account ids are plain ints with 0 as the read fallback. Nothing here
                // requires them to differ.
                return Row.ValueInt("clbad_account_id", 0);
            }
            set
            {
                Row["clbad_account_id"] = value;
            }
        }

        #endregion

        #region Properties "clbad_account_id__payrec" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clbad_account_id__payrec" as int</returns>
        public virtual int ClbadAccountIdPayrec
        {
            get
            {
                // The column name "clbad_account_id__payrec" has a double underscore that the
                // property name drops; keep both spellings as they are when renaming.
                return Row.ValueInt("clbad_account_id__payrec", 0);
            }
            set
            {
                Row["clbad_account_id__payrec"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
