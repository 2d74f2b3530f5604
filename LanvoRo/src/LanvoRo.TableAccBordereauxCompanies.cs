using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_bordereaux_companies" 
    /// </summary>
    public class TableAccBordereauxCompanies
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
        public TableAccBordereauxCompanies(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_bordereaux_companies");

            // Ordinal, case-sensitive comparison. It also rejects a table from
            // GetTableTypeInstance whose name differs.
            if (!table.TableName.Equals("acc_bordereaux_companies"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_bordereaux_companies"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccBordereauxCompanies()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="bdrcieBordereauId"></param>
        /// <param name="bdrcieTypeCode"></param>
        /// <returns></returns>
        public RowAccBordereauxCompanies Add(int bdrcieBordereauId, string bdrcieTypeCode)
        {
            // Throws NullReferenceException if the parameterless constructor was used and Table
            // was never assigned.
            DataRow dr = Table.NewRow();

            RowAccBordereauxCompanies row = new RowAccBordereauxCompanies(dr)
            {
                BdrcieBordereauId = bdrcieBordereauId
                ,
                BdrcieTypeCode = bdrcieTypeCode
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Defaults are set before this call because Rows.Add enforces the table's constraints.
            Table.Rows.Add(dr);

            // The returned wrapper shares dr with the table, so setting its properties later
            // changes the added row.
            return row;
        }

        #endregion
    } // Class
} // Namespace
