using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataRow for the table "acc_advances" 
    /// </summary>
    public class RowAccAdvances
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
        public RowAccAdvances(DataRow row)
        {
            // Wraps the given DataRow itself, so writes go straight to it. Row is null after the
            // parameterless constructor, and a setter then throws NullReferenceException.
            Row = row;
        }

        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public RowAccAdvances() { }

        #endregion

        #region Properties "adv_advance_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "adv_advance_id" as int</returns>
        public virtual int AdvAdvanceId
        {
            get
            {
                return Row.ValueInt("adv_advance_id", 0);
            }
            set
            {
                Row["adv_advance_id"] = value;
            }
        }

        #endregion

        #region Properties "adv_policy_id" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "adv_policy_id" as int</returns>
        public virtual int AdvPolicyId
        {
            get
            {
                return Row.ValueInt("adv_policy_id", 0);
            }
            set
            {
                Row["adv_policy_id"] = value;
            }
        }

        /// <summary>
        /// Accessor as int?
        /// </summary>
        /// <returns>The value from row field "adv_policy_id" as int?</returns>
        public virtual int? AdvPolicyIdAsNullable
        {
            get
            {
                // Same column as AdvPolicyId. This is the accessor that can report an empty policy
                // without the 0 fallback.
                return Row.AsNullableInt("adv_policy_id");
            }
            set
            {
                // A null int? is written as DBNull.Value; a value such as 42 is boxed as a plain
                // int.
                if (!value.HasValue)
                    Row["adv_policy_id"] = DBNull.Value;
                else
                    Row["adv_policy_id"] = value;
            }
        }

        #endregion

        #region Properties "adv_obs" 

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "adv_obs" as string</returns>
        public virtual string AdvObs
        {
            get
            {
                return Row.ValueString("adv_obs", "");
            }
            set
            {
                Row["adv_obs"] = value;
            }
        }

        /// <summary>
        /// Accessor as string
        /// </summary>
        /// <returns>The value from row field "adv_obs" as string</returns>
        public virtual string AdvObsAsNullable
        {
            get
            {
                // Same column as AdvObs, read through AsNullableString instead of with the ""
                // fallback.
                return Row.AsNullableString("adv_obs");
            }
            set
            {
                // A null string is written as DBNull.Value. An empty string "" is stored as "" and
                // stays distinct from an empty field.
                if (value == null)
                    Row["adv_obs"] = DBNull.Value;
                else
                    Row["adv_obs"] = value;
            }
        }

        #endregion

        #region Properties "adv_lettering" 

        /// <summary>
        /// Accessor as int
        /// </summary>
        /// <returns>The value from row field "adv_lettering" as int</returns>
        public virtual int AdvLettering
        {
            get
            {
                return Row.ValueInt("adv_lettering", 0);
            }
            set
            {
                Row["adv_lettering"] = value;
            }
        }

        #endregion

        #region Properties "adv_taken" 

        /// <summary>
        /// Accessor as bool
        /// </summary>
        /// <returns>The value from row field "adv_taken" as bool</returns>
        public virtual bool AdvTaken
        {
            get
            {
                // false is the fallback passed to ValueBool, and this column has no nullable
                // accessor.
                return Row.ValueBool("adv_taken", false);
            }
            set
            {
                Row["adv_taken"] = value;
            }
        }

        #endregion
    } // Class
} // Namespace
