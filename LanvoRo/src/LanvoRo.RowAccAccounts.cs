using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_accounts" 
    /// </summary>
    public class RowAccAccounts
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
        public RowAccAccounts(DataRow row)
        {
            // The wrapper holds the given DataRow itself, not a copy, so every write through these
            // properties changes that row and the table it belongs to. After the parameterless
            // constructor Row stays null until it is assigned, and a setter used before then
            // throws NullReferenceException.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccAccounts() { }

        #endregion

        #region Properties "a_account_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "a_account_id" as int</returns>
        public virtual int AAccountId
        {
            get
            {
                return Row.ValueInt("a_account_id", 0);
            }
            set
            {
                Row["a_account_id"] = value;
            }
        }

        #endregion

        #region Properties "a_type_code" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "a_type_code" as string</returns>
        public virtual string ATypeCode
        {
            get
            {
                return Row.ValueString("a_type_code", "");
            }
            set
            {
                Row["a_type_code"] = value;
            }
        }

        #endregion

        #region Properties "a_branch_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "a_branch_id" as int</returns>
        public virtual int ABranchId
        {
            get
            {
                return Row.ValueInt("a_branch_id", 0);
            }
            set
            {
                Row["a_branch_id"] = value;
            }
        }

        #endregion

        #region Properties "a_amount" 

        /// <summary>
        /// Accessor as decimal
        /// </summary>
        /// <returns>The value from row field "a_amount" as decimal</returns>
        public virtual decimal AAmount
        {
            get
            {
                return Row.ValueDecimal("a_amount", 0M);
            }
            set
            {
                Row["a_amount"] = value;
            }
        }

        /// <summary>
        /// Accessor as decimal?
        /// </summary>
        /// <returns>The value from row field "a_amount" as decimal?</returns>
        public virtual decimal? AAmountAsNullable
        {
            get
            {
                // Reads the same column as AAmount. Use this accessor where an empty amount must
                // stay distinguishable from 0M, the fallback AAmount passes.
                return Row.AsNullableDecimal("a_amount");
            }
            set
            {
                // A null decimal? is written as DBNull.Value. Otherwise boxing yields the plain
                // decimal, so 12.50M is stored as 12.50M, not as a nullable.
                if (!value.HasValue)
                    Row["a_amount"] = DBNull.Value;
                else
                    Row["a_amount"] = value;
            }
        }

        #endregion

        #region Properties "a_operation_utc_date" 

        /// <summary>
        /// Accessor as DateTime
        /// </summary>
        /// <returns>The value from row field "a_operation_utc_date" as DateTime</returns>
        public virtual DateTime AOperationUtcDate
        {
            get
            {
                // Unlike the 0 and "" passed by the other getters, no typed fallback is passed for
                // this date, and this column has no nullable accessor.
                return Row.ValueDateTime("a_operation_utc_date", null);
            }
            set
            {
                Row["a_operation_utc_date"] = value;
            }
        }

        #endregion

        #region Properties "a_lettering" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "a_lettering" as int</returns>
        public virtual int ALettering
        {
            get
            {
                return Row.ValueInt("a_lettering", 0);
            }
            set
            {
                Row["a_lettering"] = value;
            }
        }

        /// <summary>
        /// Accessor as int?
        /// </summary>
        /// <returns>The value from row field "a_lettering" as int?</returns>
        public virtual int? ALetteringAsNullable
        {
            get
            {
                // Reads the same column as ALettering, through AsNullableInt instead of with the 0
                // fallback.
                return Row.AsNullableInt("a_lettering");
            }
            set
            {
                // Add writes a_lettering through this setter, so a null aLettering leaves the
                // field as DBNull.Value before defaults are applied.
                if (!value.HasValue)
                    Row["a_lettering"] = DBNull.Value;
                else
                    Row["a_lettering"] = value;
            }
        }

        #endregion

        #region Properties "a_currency_code" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "a_currency_code" as string</returns>
        public virtual string ACurrencyCode
        {
            get
            {
                return Row.ValueString("a_currency_code", "");
            }
            set
            {
                Row["a_currency_code"] = value;
            }
        }

        #endregion

        #region Properties "a_actor_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "a_actor_id" as int</returns>
        public virtual int AActorId
        {
            get
            {
                return Row.ValueInt("a_actor_id", 0);
            }
            set
            {
                Row["a_actor_id"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
