using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_commission_sharing_deduced" 
    /// </summary>
    public class TableAccCommissionSharingDeduced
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
        public TableAccCommissionSharingDeduced(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_commission_sharing_deduced");

            // Ordinal, case-sensitive name check, also applied to the table from
            // GetTableTypeInstance.
            if (!table.TableName.Equals("acc_commission_sharing_deduced"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_commission_sharing_deduced"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccCommissionSharingDeduced()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="csdCsdId"></param>
        /// <param name="csdTransactionId"></param>
        /// <param name="csdInvoiceId"></param>
        /// <returns></returns>
        public RowAccCommissionSharingDeduced Add(int csdCsdId, int csdTransactionId, int csdInvoiceId)
        {
            // Throws NullReferenceException when Table was left null by the parameterless
            // constructor. NewRow gives a detached row.
            DataRow dr = Table.NewRow();

            // All three ids go through plain setters, so each is written as a value, 0 included.
            RowAccCommissionSharingDeduced row = new RowAccCommissionSharingDeduced(dr)
            {
                CsdCsdId = csdCsdId
                ,
                CsdTransactionId = csdTransactionId
                ,
                CsdInvoiceId = csdInvoiceId
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Rows.Add enforces the table's constraints, so defaults are filled first.
            Table.Rows.Add(dr);

            return row;
        }

        #endregion
    } // Class
} // Namespace
