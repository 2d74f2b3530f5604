using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_accounts" 
    /// </summary>
    public class TableAccAccounts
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
        public TableAccAccounts(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_accounts");

            // String.Equals is ordinal and case-sensitive, so a table named "ACC_ACCOUNTS" is
            // rejected. The check also covers the instance returned by GetTableTypeInstance.
            if (!table.TableName.Equals("acc_accounts"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_accounts"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccAccounts()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="aAccountId"></param>
        /// <param name="aTypeCode"></param>
        /// <param name="aBranchId"></param>
        /// <param name="aAmount"></param>
        /// <param name="aOperationUtcDate"></param>
        /// <param name="aLettering"></param>
        /// <param name="aCurrencyCode"></param>
        /// <param name="aActorId"></param>
        /// <returns></returns>
        public RowAccAccounts Add(int aAccountId, string aTypeCode, int aBranchId, decimal? aAmount, DateTime aOperationUtcDate, int? aLettering, string aCurrencyCode, int aActorId)
        {
            // The parameterless constructor leaves Table null, and this call then throws
            // NullReferenceException. NewRow gives a detached row with this table's columns that
            // is not yet in Rows.
            DataRow dr = Table.NewRow();

            RowAccAccounts row = new RowAccAccounts(dr)
            {
                AAccountId = aAccountId
                ,
                ATypeCode = aTypeCode
                ,
                ABranchId = aBranchId
                ,
                AAmountAsNullable = aAmount
                ,
                AOperationUtcDate = aOperationUtcDate
                ,
                ALetteringAsNullable = aLettering
                ,
                ACurrencyCode = aCurrencyCode
                ,
                AActorId = aActorId
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Rows.Add enforces the table's constraints, such as a primary key or a column that
            // disallows nulls, so the default filling above has to run first.
            Table.Rows.Add(dr);

            return row;
        }

        #endregion
    } // Class
} // Namespace
