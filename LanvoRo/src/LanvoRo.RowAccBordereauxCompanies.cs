using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_bordereaux_companies" 
    /// </summary>
    public class RowAccBordereauxCompanies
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
        public RowAccBordereauxCompanies(DataRow row)
        {
            // Holds the given DataRow itself, so property writes change that row directly. After
            // the parameterless constructor Row is null until assigned.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccBordereauxCompanies() { }

        #endregion

        #region Properties "bdrcie_bordereau_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "bdrcie_bordereau_id" as int</returns>
        public virtual int BdrcieBordereauId
        {
            get
            {
                return Row.ValueInt("bdrcie_bordereau_id", 0);
            }
            set
            {
                Row["bdrcie_bordereau_id"] = value;
            }
        }

        #endregion

        #region Properties "bdrcie_type_code" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "bdrcie_type_code" as string</returns>
        public virtual string BdrcieTypeCode
        {
            get
            {
                // "" is the fallback passed to ValueString. This column has no nullable accessor,
                // and the setter writes whatever string it is given.
                return Row.ValueString("bdrcie_type_code", "");
            }
            set
            {
                Row["bdrcie_type_code"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
