/*
 * Follows the same pattern for the claim_mvts table. The constructor fetches or checks a table
 * named exactly claim_mvts. Add builds a detached row, sets six columns through a RowClaimMvts
 * wrapper, applies defaults and then adds the row to Rows.
 */
using System;
using System.Data;

namespace LanvoRo {
    public class TableClaimMvts {

        #region Private fields

        private DataTable _table;

        #endregion

        #region Public properties

        public DataTable Table {
            get { return _table; }
            set { _table = value; }
        }

        #endregion

        #region Constructors & initialization

        public TableClaimMvts(DataTable table) {
            if(table == null) table = DBC.GetTableTypeInstance("claim_mvts");
            if(!table.TableName.Equals("claim_mvts")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
                                                          string.Format("Wrong table parameter : {0} !", "claim_mvts"));
            Table = table; 
        }
        /// <summary>
        /// Leaves Table null, so Add fails until Table is assigned.
        /// </summary>
        public TableClaimMvts() {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Create a new row and add it to the table.<br></br>
        /// The values are set to default values if the parameter is null.<br></br>
        /// </summary>
        public RowClaimMvts Add(string cmvtMvtCode, string cmvtL1, string cmvtL2, string cmvtL3, string cmvtTypeCode, bool cmvtDefault) {
            DataRow item = Table.NewRow();
            // Only cmvtL2 and cmvtL3 are set through AsNullable properties; the other four use the
            // plain setters.
            RowClaimMvts row=new RowClaimMvts(item) {
               CmvtMvtCode = cmvtMvtCode
, CmvtL1 = cmvtL1
, CmvtL2AsNullable = cmvtL2
, CmvtL3AsNullable = cmvtL3
, CmvtTypeCode = cmvtTypeCode
, CmvtDefault = cmvtDefault
            };

            item.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(item);
            // The wrapper shares the row now stored in the table.
            return row;
        }
        #endregion
    }
}
