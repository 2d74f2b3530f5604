/*
 * Gives typed get and set access to the columns of one claim_mvts DataRow, using the same read
 * helpers and fallbacks as the claim row wrapper. Only cmvt_l2 and cmvt_l3 have AsNullable twins,
 * which store a null as DBNull.Value and share their column with the plain property.
 * TableClaimMvts.Add creates instances over a new row and fills them through these setters.
 */
using System;
using System.Data;

namespace LanvoRo {
    /// <summary>
    /// Typed view over one claim_mvts row; Row must be set before any property is used.
    /// </summary>
    public class RowClaimMvts {

        #region Private fields

        /// <summary>
        /// Holds the wrapped row itself, not a copy, so every property write changes the table the
        /// row belongs to.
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

        public RowClaimMvts(DataRow row) {
            Row = row;
        }

        /// <summary>
        /// Leaves Row null until it is assigned.
        /// </summary>
        public RowClaimMvts() {
        }

        #endregion

        #region Public methods

        public virtual string CmvtMvtCode {
            get {
                return Row.ValueString("cmvt_mvt_code", "");
            }
            set {
                Row["cmvt_mvt_code"]=value;
            }
        }

        public virtual string CmvtL1 {
            get {
                return Row.ValueString("cmvt_l1", "");
            }
            set {
                Row["cmvt_l1"]=value;
            }
        }

        /// <summary>
        /// TableClaimMvts.Add takes no parameter for cmvt_lx, so a row built there never has this
        /// column set here and leaves it to the default-filling step.
        /// </summary>
        public virtual string CmvtLx {
            get {
                return Row.ValueString("cmvt_lx", "");
            }
            set {
                Row["cmvt_lx"]=value;
            }
        }

        public virtual string CmvtL2 {
            get {
                return Row.ValueString("cmvt_l2", "");
            }
            set {
                Row["cmvt_l2"]=value;
            }
        }
        /// <summary>
        /// Keeps null apart from ""; CmvtL2 returns "" for both.
        /// </summary>
        public virtual string CmvtL2AsNullable {
            get {
                return Row.AsNullableString("cmvt_l2");
            }
            // Setting null stores DBNull.Value; afterwards CmvtL2 reads "" and CmvtL2AsNullable
            // reads null.
            set {
                if(value==null)Row["cmvt_l2"]=DBNull.Value;
                else Row["cmvt_l2"]=value;
            }
        }

        public virtual string CmvtL3 {
            get {
                return Row.ValueString("cmvt_l3", "");
            }
            set {
                Row["cmvt_l3"]=value;
            }
        }
        public virtual string CmvtL3AsNullable {
            get {
                return Row.AsNullableString("cmvt_l3");
            }
            set {
                if(value==null)Row["cmvt_l3"]=DBNull.Value;
                else Row["cmvt_l3"]=value;
            }
        }

        public virtual string CmvtTypeCode {
            get {
                return Row.ValueString("cmvt_type_code", "");
            }
            set {
                Row["cmvt_type_code"]=value;
            }
        }

        /// <summary>
        /// A missing value reads as false.
        /// </summary>
        public virtual bool CmvtDefault {
            get {
                return Row.ValueBool("cmvt_default", false);
            }
            set {
                Row["cmvt_default"]=value;
            }
        }
        #endregion
    }
}
