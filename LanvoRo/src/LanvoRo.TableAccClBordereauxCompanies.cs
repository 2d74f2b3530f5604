using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_cl_bordereaux_companies" 
    /// </summary>
    public class TableAccClBordereauxCompanies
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
        public TableAccClBordereauxCompanies(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_cl_bordereaux_companies");

            // Ordinal, case-sensitive name check, also applied to the table from
            // GetTableTypeInstance.
            if (!table.TableName.Equals("acc_cl_bordereaux_companies"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_cl_bordereaux_companies"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccClBordereauxCompanies()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="clbcieBordereauId"></param>
        /// <param name="clbcieCompanyId"></param>
        /// <returns></returns>
        public RowAccClBordereauxCompanies Add(int clbcieBordereauId, int clbcieCompanyId)
        {
            // Throws NullReferenceException if Table was left null by the parameterless
            // constructor.
            DataRow dr = Table.NewRow();

            RowAccClBordereauxCompanies row = new RowAccClBordereauxCompanies(dr)
            {
                ClbcieBordereauId = clbcieBordereauId
                ,
                ClbcieCompanyId = clbcieCompanyId
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Rows.Add enforces the table's constraints. If a key covers the bordereau and company
            // ids, a repeated pair throws ConstraintException here.
            Table.Rows.Add(dr);

            // The returned wrapper shares dr with the table.
            return row;
        }

        #endregion
    } // Class
} // Namespace
