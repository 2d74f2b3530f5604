/*
 * Gives typed read and write access to the clacc_ columns of a single DataRow held in one field.
 * Every column property goes through Row, so a row must be supplied through the constructor or the
 * Row property before any of them is used; otherwise the access throws a NullReferenceException.
 * Getters call row helper methods with a fallback argument, while setters write straight into the
 * row's column indexer, so changes land in the shared DataRow and in any table that owns it.
 */
using System;
using System.Data;

namespace LanvoRo {
    public class RowClaimVariablesAccounts {

        #region Private fields

        /// <summary>
        /// This field is the only state. It keeps a reference to the caller's row, so two wrappers
        /// over the same DataRow see each other's writes.
        /// </summary>
        private DataRow _row;

        #endregion

        #region Public properties

        public virtual DataRow Row {
            get { return _row; }
            set { _row = value; }
        }

        #endregion

        #region Constructors & initialization

        public RowClaimVariablesAccounts(DataRow row) {
            Row = row;
        }

        /// <summary>
        /// Leaves Row null, so Row must be set before any column property is read or written.
        /// </summary>
        public RowClaimVariablesAccounts() {
        }

        #endregion

        #region Public methods

        public virtual int ClaccAccountId {
            get {
                return Row.ValueInt("clacc_account_id", 0);
            }
            set {
                // Writing a column that the row's table lacks makes the DataRow indexer throw an
                // ArgumentException.
                Row["clacc_account_id"]=value;
            }
        }

        public virtual int ClaccClaimId {
            get {
                return Row.ValueInt("clacc_claim_id", 0);
            }
            set {
                Row["clacc_claim_id"]=value;
            }
        }

        public virtual int ClaccVariableId {
            get {
                return Row.ValueInt("clacc_variable_id", 0);
            }
            set {
                Row["clacc_variable_id"]=value;
            }
        }

        public virtual string ClaccOperationCode {
            get {
                return Row.ValueString("clacc_operation_code", "");
            }
            set {
                Row["clacc_operation_code"]=value;
            }
        }

        public virtual string ClaccUserCode {
            get {
                return Row.ValueString("clacc_user_code", "");
            }
            set {
                Row["clacc_user_code"]=value;
            }
        }

        public virtual short ClaccAction {
            get {
                return Row.ValueShort("clacc_action", 0);
            }
            set {
                Row["clacc_action"]=value;
            }
        }

        public virtual string ClaccObs {
            get {
                return Row.ValueString("clacc_obs", "");
            }
            set {
                Row["clacc_obs"]=value;
            }
        }
        /// <summary>
        /// Shares the clacc_obs column with ClaccObs. The getter uses AsNullableString instead of
        /// the "" fallback, and the setter turns a C# null into DBNull.Value so the column holds a
        /// database null.
        /// </summary>
        public virtual string ClaccObsAsNullable {
            get {
                return Row.AsNullableString("clacc_obs");
            }
            set {
                if(value==null)Row["clacc_obs"]=DBNull.Value;
                else Row["clacc_obs"]=value;
            }
        }

        public virtual bool ClaccRepr {
            get {
                return Row.ValueBool("clacc_repr", false);
            }
            set {
                Row["clacc_repr"]=value;
            }
        }

        public virtual bool ClaccInjury {
            get {
                return Row.ValueBool("clacc_injury", false);
            }
            set {
                Row["clacc_injury"]=value;
            }
        }

        public virtual bool ClaccDisableAccounting {
            get {
                return Row.ValueBool("clacc_disable_accounting", false);
            }
            set {
                Row["clacc_disable_accounting"]=value;
            }
        }
        #endregion
    }
}
