using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_cl_bordereaux_accounts" 
    /// </summary>
    public class TableAccClBordereauxAccounts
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
        public TableAccClBordereauxAccounts(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_cl_bordereaux_accounts");

            // Ordinal, case-sensitive comparison, applied alike to a passed table and to one from
            // GetTableTypeInstance.
            if (!table.TableName.Equals("acc_cl_bordereaux_accounts"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_cl_bordereaux_accounts"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccClBordereauxAccounts()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="clbaBordereauId"></param>
        /// <param name="clbaAccountId"></param>
        /// <param name="clbaOperationCode"></param>
        /// <returns></returns>
        public RowAccClBordereauxAccounts Add(int clbaBordereauId, int clbaAccountId, string clbaOperationCode)
        {
            // Throws NullReferenceException when the parameterless constructor was used and Table
            // was never set.
            DataRow dr = Table.NewRow();

            // All three fields use plain setters, so ids of 0 are written as values, not as
            // DBNull.Value.
            RowAccClBordereauxAccounts row = new RowAccClBordereauxAccounts(dr)
            {
                ClbaBordereauId = clbaBordereauId
                ,
                ClbaAccountId = clbaAccountId
                ,
                ClbaOperationCode = clbaOperationCode
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Rows.Add enforces the table's constraints, so the default filling above runs first.
            Table.Rows.Add(dr);

            return row;
        }

        #endregion
    } // Class
} // Namespace
