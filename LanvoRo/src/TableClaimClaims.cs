/*
 * Holds the claim_claims DataTable and appends populated rows to it. Given null, the constructor
 * asks DBC for an instance of that table type. It rejects any table, supplied or fetched, whose
 * name is not exactly claim_claims. Add creates a detached row from the table schema and fills it
 * through a RowClaimClaims wrapper. It then applies defaults, attaches the row and returns the
 * wrapper over that same row.
 */
using System;
using System.Data;

namespace LanvoRo {
    public class TableClaimClaims {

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

        public TableClaimClaims(DataTable table) {
            if(table == null) table = DBC.GetTableTypeInstance("claim_claims");
            // The comparison is ordinal and case-sensitive, so a table named "Claim_Claims" is
            // rejected with a technical PridalinException.
            if(!table.TableName.Equals("claim_claims")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
                                                          string.Format("Wrong table parameter : {0} !", "claim_claims"));
            Table = table; 
        }
        /// <summary>
        /// Leaves Table null, so Add throws until Table is assigned.
        /// </summary>
        public TableClaimClaims() {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Create a new row and add it to the table.<br></br>
        /// The values are set to default values if the parameter is null.<br></br>
        /// </summary>
        public RowClaimClaims Add(int clClaimId, int clPolicySituationId, int? clRiskSituationId, string clInternalReference, string clExternalReference, string clSequenceCode, string clMvtCode, string clSmvtCode, DateTime clOccurenceDate, DateTime clDeclarationDate, string clUserCode, DateTime clDateSetup, bool clFreeze, DateTime? clClosingDate, bool clDamages, bool clInjuries, int clBranchId, string clDepartmentCode, decimal clResponsabilityPercent, string clAddress11, string clAddress21, string clAddress31, string clCountryCode1, string clDpiCode1, string clPostcodeCode1, string clCity1, string clAddress12, string clAddress22, string clAddress32, string clCountryCode2, string clDpiCode2, string clPostcodeCode2, string clCity2, string clAddress13, string clAddress23, string clAddress33, string clCountryCode3, string clDpiCode3, string clPostcodeCode3, string clCity3, string clConventionCode, string clNatureCode, string clObs, string clCirconstances, string clEventCode) {
            // NewRow gives a row with the table's columns that is not yet in Rows, so the values
            // below are set before the table checks the row.
            DataRow item = Table.NewRow();
            // The int? and DateTime? parameters and the optional strings go through the AsNullable
            // properties. For example, clClosingDate = null is assigned to
            // ClClosingDateAsNullable, not to a plain setter.
            RowClaimClaims row=new RowClaimClaims(item) {
               ClClaimId = clClaimId
, ClPolicySituationId = clPolicySituationId
, ClRiskSituationIdAsNullable = clRiskSituationId
, ClInternalReference = clInternalReference
, ClExternalReferenceAsNullable = clExternalReference
, ClSequenceCodeAsNullable = clSequenceCode
, ClMvtCode = clMvtCode
, ClSmvtCodeAsNullable = clSmvtCode
, ClOccurenceDate = clOccurenceDate
, ClDeclarationDate = clDeclarationDate
, ClUserCode = clUserCode
, ClDateSetup = clDateSetup
, ClFreeze = clFreeze
, ClClosingDateAsNullable = clClosingDate
, ClDamages = clDamages
, ClInjuries = clInjuries
, ClBranchId = clBranchId
, ClDepartmentCode = clDepartmentCode
, ClResponsabilityPercent = clResponsabilityPercent
, ClAddress11AsNullable = clAddress11
, ClAddress21AsNullable = clAddress21
, ClAddress31AsNullable = clAddress31
, ClCountryCode1AsNullable = clCountryCode1
, ClDpiCode1AsNullable = clDpiCode1
, ClPostcodeCode1AsNullable = clPostcodeCode1
, ClCity1AsNullable = clCity1
, ClAddress12AsNullable = clAddress12
, ClAddress22AsNullable = clAddress22
, ClAddress32AsNullable = clAddress32
, ClCountryCode2AsNullable = clCountryCode2
, ClDpiCode2AsNullable = clDpiCode2
, ClPostcodeCode2AsNullable = clPostcodeCode2
, ClCity2AsNullable = clCity2
, ClAddress13AsNullable = clAddress13
, ClAddress23AsNullable = clAddress23
, ClAddress33AsNullable = clAddress33
, ClCountryCode3AsNullable = clCountryCode3
, ClDpiCode3AsNullable = clDpiCode3
, ClPostcodeCode3AsNullable = clPostcodeCode3
, ClCity3AsNullable = clCity3
, ClConventionCodeAsNullable = clConventionCode
, ClNatureCodeAsNullable = clNatureCode
, ClObsAsNullable = clObs
, ClCirconstancesAsNullable = clCirconstances
, ClEventCodeAsNullable = clEventCode
            };

            // Runs after the initializer and before Rows.Add, so whatever it fills is in place
            // when the table validates the row on insertion.
            item.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(item);
            // The returned wrapper shares the DataRow that is now in Table.Rows, so later property
            // writes edit the stored row.
            return row;
        }
        #endregion
    }
}
