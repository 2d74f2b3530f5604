using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_cl_bordereaux_variables" 
    /// </summary>
    public class TableAccClBordereauxVariables
    {
        #region Accessors

        /// <summary>
        /// The DataTable linked
        /// </summary>
        public DataTable Table { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor with table as parameter
        /// </summary>
        /// <param name="table">Can be null, if null a valide table will be created</param>
        public TableAccClBordereauxVariables(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_cl_bordereaux_variables");

            // Ordinal, case-sensitive check that also applies to the table from
            // GetTableTypeInstance.
            if (!table.TableName.Equals("acc_cl_bordereaux_variables"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_cl_bordereaux_variables"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccClBordereauxVariables()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="clbvarBordereauId"></param>
        /// <param name="clbvarVariableCode"></param>
        /// <returns></returns>
        public RowAccClBordereauxVariables Add(int clbvarBordereauId, string clbvarVariableCode)
        {
            // Requires Table. After the parameterless constructor it is null, and this line throws
            // NullReferenceException.
            DataRow dr = Table.NewRow();

            RowAccClBordereauxVariables row = new RowAccClBordereauxVariables(dr)
            {
                ClbvarBordereauId = clbvarBordereauId
                ,
                ClbvarVariableCode = clbvarVariableCode
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Rows.Add enforces the table's constraints, so defaults are filled on the detached
            // row before it.
            Table.Rows.Add(dr);

            // The wrapper shares dr with the table, so writes through it change the added row.
            return row;
        }

        #endregion
    } // Class
} // Namespace
