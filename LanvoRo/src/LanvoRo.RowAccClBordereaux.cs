using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_cl_bordereaux" 
    /// </summary>
    public class RowAccClBordereaux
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
        public RowAccClBordereaux(DataRow row)
        {
            // Holds the given DataRow itself, not a copy, so writes through these properties
            // change it directly. Row stays null after the parameterless constructor, and setters
            // then throw NullReferenceException.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccClBordereaux() { }

        #endregion

        #region Properties "clb_bordereau_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clb_bordereau_id" as int</returns>
        public virtual int ClbBordereauId
        {
            get
            {
                return Row.ValueInt("clb_bordereau_id", 0);
            }
            set
            {
                Row["clb_bordereau_id"] = value;
            }
        }

        #endregion

        #region Properties "clb_branch_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clb_branch_id" as int</returns>
        public virtual int ClbBranchId
        {
            get
            {
                return Row.ValueInt("clb_branch_id", 0);
            }
            set
            {
                Row["clb_branch_id"] = value;
            }
        }

        #endregion

        #region Properties "clb_user_code" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "clb_user_code" as string</returns>
        public virtual string ClbUserCode
        {
            get
            {
                return Row.ValueString("clb_user_code", "");
            }
            set
            {
                Row["clb_user_code"] = value;
            }
        }

        #endregion

        #region Properties "clb_operation_utc_date" 

        /// <summary>
        /// Accessor as DateTime
        /// </summary>
        /// <returns>The value from row field "clb_operation_utc_date" as DateTime</returns>
        public virtual DateTime ClbOperationUtcDate
        {
            get
            {
                // Unlike the 0, "" and false passed by the other getters, no typed fallback is
                // passed for the operation date, and this column has no nullable accessor.
                return Row.ValueDateTime("clb_operation_utc_date", null);
            }
            set
            {
                Row["clb_operation_utc_date"] = value;
            }
        }

        #endregion

        #region Properties "clb_payments" 

        /// <summary>
        /// Accessor as bool
        /// </summary>
        /// <returns>The value from row field "clb_payments" as bool</returns>
        public virtual bool ClbPayments
        {
            get
            {
                // Payments and recoveries are separate flags, each with false as fallback. Nothing
                // here stops both, or neither, from being set.
                return Row.ValueBool("clb_payments", false);
            }
            set
            {
                Row["clb_payments"] = value;
            }
        }

        #endregion

        #region Properties "clb_recoveries" 

        /// <summary>
        /// Accessor as bool
        /// </summary>
        /// <returns>The value from row field "clb_recoveries" as bool</returns>
        public virtual bool ClbRecoveries
        {
            get
            {
                return Row.ValueBool("clb_recoveries", false);
            }
            set
            {
                Row["clb_recoveries"] = value;
            }
        }

        #endregion

        #region Properties "clb_reference" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "clb_reference" as string</returns>
        public virtual string ClbReference
        {
            get
            {
                return Row.ValueString("clb_reference", "");
            }
            set
            {
                Row["clb_reference"] = value;
            }
        }

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "clb_reference" as string</returns>
        public virtual string ClbReferenceAsNullable
        {
            get
            {
                // Same column as ClbReference, read through AsNullableString instead of falling
                // back to "".
                return Row.AsNullableString("clb_reference");
            }
            set
            {
                // null is written as DBNull.Value, while "" is kept as "", distinct from an empty
                // field.
                if (value == null)
                    Row["clb_reference"] = DBNull.Value;
                else
                    Row["clb_reference"] = value;
            }
        }

        #endregion

        #region Properties "clb_actor_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clb_actor_id" as int</returns>
        public virtual int ClbActorId
        {
            get
            {
                return Row.ValueInt("clb_actor_id", 0);
            }
            set
            {
                Row["clb_actor_id"] = value;
            }
        }

        /// <summary>
        /// Accessor as int?
        /// </summary>
        /// <returns>The value from row field "clb_actor_id" as int?</returns>
        public virtual int? ClbActorIdAsNullable
        {
            get
            {
                // Same column as ClbActorId. Use this accessor where an unset actor must not read
                // as the 0 fallback.
                return Row.AsNullableInt("clb_actor_id");
            }
            set
            {
                // A null int? becomes DBNull.Value; a value such as 7 is boxed as a plain int.
                if (!value.HasValue)
                    Row["clb_actor_id"] = DBNull.Value;
                else
                    Row["clb_actor_id"] = value;
            }
        }

        #endregion

        #region Properties "clb_claim_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "clb_claim_id" as int</returns>
        public virtual int ClbClaimId
        {
            get
            {
                return Row.ValueInt("clb_claim_id", 0);
            }
            set
            {
                Row["clb_claim_id"] = value;
            }
        }

        /// <summary>
        /// Accessor as int?
        /// </summary>
        /// <returns>The value from row field "clb_claim_id" as int?</returns>
        public virtual int? ClbClaimIdAsNullable
        {
            get
            {
                // Same column as ClbClaimId. Add writes the claim through the nullable setter, so
                // a bordereau can be added with no claim.
                return Row.AsNullableInt("clb_claim_id");
            }
            set
            {
                // null becomes DBNull.Value; any value is stored as a plain int.
                if (!value.HasValue)
                    Row["clb_claim_id"] = DBNull.Value;
                else
                    Row["clb_claim_id"] = value;
            }
        }

        #endregion

        #region Properties "clb_currency_code" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "clb_currency_code" as string</returns>
        public virtual string ClbCurrencyCode
        {
            get
            {
                // Add writes the currency through this plain setter, unlike reference and sequence
                // code, which go through the nullable ones.
                return Row.ValueString("clb_currency_code", "");
            }
            set
            {
                Row["clb_currency_code"] = value;
            }
        }

        #endregion

        #region Properties "clb_sequence_code" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "clb_sequence_code" as string</returns>
        public virtual string ClbSequenceCode
        {
            get
            {
                return Row.ValueString("clb_sequence_code", "");
            }
            set
            {
                Row["clb_sequence_code"] = value;
            }
        }

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "clb_sequence_code" as string</returns>
        public virtual string ClbSequenceCodeAsNullable
        {
            get
            {
                // Same column as ClbSequenceCode, read without the "" fallback.
                return Row.AsNullableString("clb_sequence_code");
            }
            set
            {
                // null is written as DBNull.Value, while "" is stored as "".
                if (value == null)
                    Row["clb_sequence_code"] = DBNull.Value;
                else
                    Row["clb_sequence_code"] = value;
            }
        }

        #endregion

        #region Properties "clb_date_from" 

        /// <summary>
        /// Accessor as DateTime
        /// </summary>
        /// <returns>The value from row field "clb_date_from" as DateTime</returns>
        public virtual DateTime ClbDateFrom
        {
            get
            {
                // No typed fallback is passed here; ClbDateFromAsNullable is the accessor for an
                // unset start date.
                return Row.ValueDateTime("clb_date_from", null);
            }
            set
            {
                Row["clb_date_from"] = value;
            }
        }

        /// <summary>
        /// Accessor as DateTime?
        /// </summary>
        /// <returns>The value from row field "clb_date_from" as DateTime?</returns>
        public virtual DateTime? ClbDateFromAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("clb_date_from");
            }
            set
            {
                // A null DateTime? becomes DBNull.Value; a value is boxed as a plain DateTime.
                if (!value.HasValue)
                    Row["clb_date_from"] = DBNull.Value;
                else
                    Row["clb_date_from"] = value;
            }
        }

        #endregion

        #region Properties "clb_date_to" 

        /// <summary>
        /// Accessor as DateTime
        /// </summary>
        /// <returns>The value from row field "clb_date_to" as DateTime</returns>
        public virtual DateTime ClbDateTo
        {
            get
            {
                // Same pattern as the start date: read ClbDateToAsNullable for an unset end date.
                return Row.ValueDateTime("clb_date_to", null);
            }
            set
            {
                Row["clb_date_to"] = value;
            }
        }

        /// <summary>
        /// Accessor as DateTime?
        /// </summary>
        /// <returns>The value from row field "clb_date_to" as DateTime?</returns>
        public virtual DateTime? ClbDateToAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("clb_date_to");
            }
            set
            {
                // Nothing here checks that clb_date_to is not before clb_date_from. Each date is
                // written as given, and null becomes DBNull.Value.
                if (!value.HasValue)
                    Row["clb_date_to"] = DBNull.Value;
                else
                    Row["clb_date_to"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
