using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_cl_bordereaux_companies" 
    /// </summary>
    public class RowAccClBordereauxCompanies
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
        public RowAccClBordereauxCompanies(DataRow row)
        {
            // Holds the given DataRow itself, so writes go straight to it. Row is null after the
            // parameterless constructor until assigned.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccClBordereauxCompanies() { }

        #endregion

        #region Properties "clbcie_bordereau_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clbcie_bordereau_id" as int</returns>
        public virtual int ClbcieBordereauId
        {
            get
            {
                // Bordereau and company ids are plain ints with 0 as the read fallback and no
                // nullable accessors. A 0 is written as a value.
                return Row.ValueInt("clbcie_bordereau_id", 0);
            }
            set
            {
                Row["clbcie_bordereau_id"] = value;
            }
        }

        #endregion

        #region Properties "clbcie_company_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clbcie_company_id" as int</returns>
        public virtual int ClbcieCompanyId
        {
            get
            {
                return Row.ValueInt("clbcie_company_id", 0);
            }
            set
            {
                Row["clbcie_company_id"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
