namespace LanvoRo
{
    using System;
    using System.Data;


    /// <summary>
    /// representation class of physical row that is in DataRow of a DataTable of type [acc_cts_bordereaux_introducers] type.
    /// </summary>
    public class RowAccCtsBordereauxIntroducers
    {

        private DataRow row;

        /// <summary>
        /// DataRow of a contextual DataTable to apply business methods to the corresponding row.
        /// </summary>
        public virtual DataRow Row
        {
            get { return this.row; }
            set { this.row = value; }
        }

        #region constructor
        /// <summary>
        /// constructor for current row.
        /// </summary>
        /// <param name="row">DataRow of current row</param>
        public RowAccCtsBordereauxIntroducers(DataRow row)
        {
            this.Row = row;
        }
        #endregion

        #region constructor
        /// <summary>
        /// create instance without instantiate row. !! USE at your own risk !!
        /// </summary>
        public RowAccCtsBordereauxIntroducers()
        {
        }
        #endregion

        /// <summary>
        /// Get physical value of column [ctsbi_bordereau_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 CtsbiBordereauId
        {
            get
            {
                // A null column reads as 0, the same as a stored 0.
                return Row.ValueInt("ctsbi_bordereau_id", 0);
            }
            set
            {
                // The value is written straight to the DataRow with no range check.
                Row["ctsbi_bordereau_id"] = value;
            }
        }

        /// <summary>
        /// Get physical value of column [ctsbi_introducer_id], return 0 (Int.MinValue in method ValueInt) if null.
        /// </summary>
        public virtual System.Int32 CtsbiIntroducerId
        {
            get
            {
                // A null column reads as 0, the same as a stored 0.
                return Row.ValueInt("ctsbi_introducer_id", 0);
            }
            set
            {
                Row["ctsbi_introducer_id"] = value;
            }
        }
    }
}
