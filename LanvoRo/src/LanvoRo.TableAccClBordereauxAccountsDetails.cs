using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_cl_bordereaux_accounts_details" 
    /// </summary>
    public class TableAccClBordereauxAccountsDetails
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
        public TableAccClBordereauxAccountsDetails(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_cl_bordereaux_accounts_details");

            // Ordinal, case-sensitive check on the name, including a table from
            // GetTableTypeInstance.
            if (!table.TableName.Equals("acc_cl_bordereaux_accounts_details"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_cl_bordereaux_accounts_details"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccClBordereauxAccountsDetails()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="clbadBordereauId"></param>
        /// <param name="clbadAccountId"></param>
        /// <param name="clbadAccountIdPayrec"></param>
        /// <returns></returns>
        public RowAccClBordereauxAccountsDetails Add(int clbadBordereauId, int clbadAccountId, int clbadAccountIdPayrec)
        {
            // Needs Table to be set. The parameterless constructor leaves it null, and this line
            // then throws NullReferenceException.
            DataRow dr = Table.NewRow();

            // The three ids use plain setters, so 0 is written as a value. ClbadAccountIdPayrec
            // maps to column "clbad_account_id__payrec".
            RowAccClBordereauxAccountsDetails row = new RowAccClBordereauxAccountsDetails(dr)
            {
                ClbadBordereauId = clbadBordereauId
                ,
                ClbadAccountId = clbadAccountId
                ,
                ClbadAccountIdPayrec = clbadAccountIdPayrec
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Defaults come before this call because Rows.Add enforces the table's constraints.
            Table.Rows.Add(dr);

            // The wrapper shares dr with the table, so later writes through it change the added
            // row.
            return row;
        }

        #endregion
    } // Class
} // Namespace
