using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_cl_bordereaux" 
    /// </summary>
    public class TableAccClBordereaux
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
        public TableAccClBordereaux(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_cl_bordereaux");

            // Ordinal, case-sensitive name check. It also applies to the table from
            // GetTableTypeInstance.
            if (!table.TableName.Equals("acc_cl_bordereaux"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_cl_bordereaux"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccClBordereaux()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="clbBordereauId"></param>
        /// <param name="clbBranchId"></param>
        /// <param name="clbUserCode"></param>
        /// <param name="clbOperationUtcDate"></param>
        /// <param name="clbPayments"></param>
        /// <param name="clbRecoveries"></param>
        /// <param name="clbReference"></param>
        /// <param name="clbActorId"></param>
        /// <param name="clbClaimId"></param>
        /// <param name="clbCurrencyCode"></param>
        /// <param name="clbSequenceCode"></param>
        /// <param name="clbDateFrom"></param>
        /// <param name="clbDateTo"></param>
        /// <returns></returns>
        public RowAccClBordereaux Add(int clbBordereauId, int clbBranchId, string clbUserCode, DateTime clbOperationUtcDate, bool clbPayments, bool clbRecoveries, string clbReference, int? clbActorId, int? clbClaimId, string clbCurrencyCode, string clbSequenceCode, DateTime? clbDateFrom, DateTime? clbDateTo)
        {
            // NewRow needs Table, which the parameterless constructor leaves null. The row it
            // returns is detached until Rows.Add.
            DataRow dr = Table.NewRow();

            // Reference, actor, claim, sequence code and both dates go through the nullable
            // setters, so null for any of them is stored as DBNull.Value. User and currency codes
            // use plain setters. The ints, the bools and the operation date are always written as
            // values, 0 and false included.
            RowAccClBordereaux row = new RowAccClBordereaux(dr)
            {
                ClbBordereauId = clbBordereauId
                ,
                ClbBranchId = clbBranchId
                ,
                ClbUserCode = clbUserCode
                ,
                ClbOperationUtcDate = clbOperationUtcDate
                ,
                ClbPayments = clbPayments
                ,
                ClbRecoveries = clbRecoveries
                ,
                ClbReferenceAsNullable = clbReference
                ,
                ClbActorIdAsNullable = clbActorId
                ,
                ClbClaimIdAsNullable = clbClaimId
                ,
                ClbCurrencyCode = clbCurrencyCode
                ,
                ClbSequenceCodeAsNullable = clbSequenceCode
                ,
                ClbDateFromAsNullable = clbDateFrom
                ,
                ClbDateToAsNullable = clbDateTo
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Rows.Add enforces the table's constraints, so defaults are filled on the detached
            // row first.
            Table.Rows.Add(dr);

            return row;
        }

        #endregion
    } // Class
} // Namespace
