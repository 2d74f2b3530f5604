using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_cl_bordereaux_variables" 
    /// </summary>
    public class RowAccClBordereauxVariables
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
        public RowAccClBordereauxVariables(DataRow row)
        {
            // Holds the given DataRow itself, so property writes change it directly. Row stays
            // null after the parameterless constructor until assigned.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccClBordereauxVariables() { }

        #endregion

        #region Properties "clbvar_bordereau_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clbvar_bordereau_id" as int</returns>
        public virtual int ClbvarBordereauId
        {
            get
            {
                // 0 is the fallback passed to ValueInt for the bordereau id.
                return Row.ValueInt("clbvar_bordereau_id", 0);
            }
            set
            {
                Row["clbvar_bordereau_id"] = value;
            }
        }

        #endregion

        #region Properties "clbvar_variable_code" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "clbvar_variable_code" as string</returns>
        public virtual string ClbvarVariableCode
        {
            get
            {
                // "" is the fallback passed to ValueString. The column has no nullable accessor,
                // and the setter writes the code as given.
                return Row.ValueString("clbvar_variable_code", "");
            }
            set
            {
                Row["clbvar_variable_code"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
