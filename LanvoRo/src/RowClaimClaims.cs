/*
 * Gives typed get and set access to the columns of one claim_claims DataRow, so callers work with
 * ints, strings, dates, bools and a decimal instead of raw column objects. Reads go through the
 * ValueInt, ValueString, ValueBool, ValueDecimal and ValueDateTime helpers, most with an explicit
 * fallback, or through the AsNullable helpers, which keep a database null visible. Writes go
 * straight into the row through the string column indexer. Many columns have a plain property and
 * an AsNullable twin over the same column, so a value written through one is what the other reads
 * next. TableClaimClaims.Add wraps each new row in this class and fills it through these setters
 * before the row joins its table.
 */
using System;
using System.Data;

namespace LanvoRo {
    /// <summary>
    /// Typed view over one claim_claims row. Every property reads and writes the wrapped Row
    /// directly, so Row must be set before any property is used.
    /// </summary>
    public class RowClaimClaims {

        #region Private fields

        /// <summary>
        /// Shared with the table the row came from; writes here change that table's data, not a
        /// copy.
        /// </summary>
        private DataRow _row;

        #endregion

        #region Public properties

        /// <summary>
        /// Virtual so a subclass can supply the row another way; the properties below always go
        /// through this property, not the field.
        /// </summary>
        public virtual DataRow Row {
            // Returns whatever reference was last assigned, with no check of its own, so every
            // property below works against that exact row object.
            get { return _row; }
            // Accepts any DataRow, including null or one from another table; nothing checks the
            // columns here, so a row lacking a column fails only when that column is written,
            // because the DataRow string indexer throws ArgumentException for an unknown name.
            set { _row = value; }
        }

        #endregion

        #region Constructors & initialization

        /// <summary>
        /// The row is kept by reference, not copied; TableClaimClaims.Add passes a row straight
        /// from NewRow, so the properties fill that detached row before it is added.
        /// </summary>
        public RowClaimClaims(DataRow row) {
            // Assigns through the virtual Row property rather than _row, so a subclass override of
            // the setter already runs here, before the subclass constructor body has executed.
            Row = row;
        }

        /// <summary>
        /// Leaves Row null; any property access then fails until Row is assigned.
        /// </summary>
        public RowClaimClaims() {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Getters of the non-nullable form return the fallback given to ValueInt, ValueString or
        /// ValueBool (0, "" or false) for a column without a value, so an unset id reads as 0.
        /// </summary>
        public virtual int ClClaimId {
            get {
                return Row.ValueInt("cl_claim_id", 0);
            }
            set {
                // The setter stores the int as given; with no nullable twin for cl_claim_id, this
                // class has no way to put a database null into that column.
                Row["cl_claim_id"]=value;
            }
        }

        /// <summary>
        /// cl_policy_situation_id has no AsNullable twin, so Add writes clPolicySituationId through
        /// this plain setter and the column always receives an actual int.
        /// </summary>
        public virtual int ClPolicySituationId {
            get {
                return Row.ValueInt("cl_policy_situation_id", 0);
            }
            set {
                Row["cl_policy_situation_id"]=value;
            }
        }

        /// <summary>
        /// Reads and writes the same column as ClRiskSituationIdAsNullable; after
        /// ClRiskSituationIdAsNullable = null, this getter returns 0 while the twin returns null.
        /// </summary>
        public virtual int ClRiskSituationId {
            get {
                return Row.ValueInt("cl_risk_situation_id", 0);
            }
            set {
                Row["cl_risk_situation_id"]=value;
            }
        }
        /// <summary>
        /// Pairs with ClRiskSituationId: the plain getter turns a missing value into 0, while this
        /// one keeps null so "no risk situation" stays distinct from id 0.
        /// </summary>
        public virtual int? ClRiskSituationIdAsNullable {
            get {
                return Row.AsNullableInt("cl_risk_situation_id");
            }
            // For a value such as 5, the else branch stores it boxed; boxing a non-null int?
            // yields a plain boxed int, so ClRiskSituationId then reads 5.
            set {
                // A null is stored as DBNull.Value so the column holds a database null rather than
                // a CLR null.
                if(value==null)Row["cl_risk_situation_id"]=DBNull.Value;
                else Row["cl_risk_situation_id"]=value;
            }
        }

        /// <summary>
        /// cl_internal_reference has no AsNullable twin, so Add always writes clInternalReference
        /// through this plain setter.
        /// </summary>
        public virtual string ClInternalReference {
            get {
                // A missing value and an empty string both come back as "", so this getter cannot
                // show whether an internal reference was ever stored.
                return Row.ValueString("cl_internal_reference", "");
            }
            set {
                Row["cl_internal_reference"]=value;
            }
        }

        public virtual string ClExternalReference {
            get {
                return Row.ValueString("cl_external_reference", "");
            }
            set {
                // Writes the string as given; Add does not use this setter for
                // cl_external_reference but goes through ClExternalReferenceAsNullable instead.
                Row["cl_external_reference"]=value;
            }
        }
        /// <summary>
        /// The AsNullable twin keeps null apart from an empty string; the plain ClExternalReference
        /// getter returns "" for both.
        /// </summary>
        public virtual string ClExternalReferenceAsNullable {
            get {
                return Row.AsNullableString("cl_external_reference");
            }
            set {
                if(value==null)Row["cl_external_reference"]=DBNull.Value;
                else Row["cl_external_reference"]=value;
            }
        }

        /// <summary>
        /// Add fills cl_sequence_code through ClSequenceCodeAsNullable, not this setter, so a null
        /// clSequenceCode reaches the row as DBNull.Value.
        /// </summary>
        public virtual string ClSequenceCode {
            get {
                return Row.ValueString("cl_sequence_code", "");
            }
            set {
                Row["cl_sequence_code"]=value;
            }
        }
        public virtual string ClSequenceCodeAsNullable {
            get {
                return Row.AsNullableString("cl_sequence_code");
            }
            set {
                if(value==null)Row["cl_sequence_code"]=DBNull.Value;
                else Row["cl_sequence_code"]=value;
            }
        }

        /// <summary>
        /// cl_mvt_code has only this plain property, while cl_smvt_code below has a plain and a
        /// nullable form; Add follows the same split when filling the two columns.
        /// </summary>
        public virtual string ClMvtCode {
            get {
                return Row.ValueString("cl_mvt_code", "");
            }
            set {
                Row["cl_mvt_code"]=value;
            }
        }

        public virtual string ClSmvtCode {
            get {
                return Row.ValueString("cl_smvt_code", "");
            }
            set {
                Row["cl_smvt_code"]=value;
            }
        }
        /// <summary>
        /// Shares cl_smvt_code with ClSmvtCode; storing null here makes ClSmvtCode read "" and this
        /// twin read null.
        /// </summary>
        public virtual string ClSmvtCodeAsNullable {
            get {
                return Row.AsNullableString("cl_smvt_code");
            }
            set {
                if(value==null)Row["cl_smvt_code"]=DBNull.Value;
                else Row["cl_smvt_code"]=value;
            }
        }

        /// <summary>
        /// No fallback is passed here, so what a missing date gives back is decided by
        /// ValueDateTime alone; use a nullable twin where one exists when absence matters.
        /// </summary>
        public virtual DateTime ClOccurenceDate {
            get {
                return Row.ValueDateTime("cl_occurence_date");
            }
            // The setter takes a non-nullable DateTime, so it always stores a real value;
            // default(DateTime) is written as an ordinary date, not as a database null.
            set {
                Row["cl_occurence_date"]=value;
            }
        }

        /// <summary>
        /// Same read and write rules as ClOccurenceDate; Add writes clDeclarationDate through this
        /// setter, so the caller has to supply an actual DateTime.
        /// </summary>
        public virtual DateTime ClDeclarationDate {
            get {
                return Row.ValueDateTime("cl_declaration_date");
            }
            set {
                Row["cl_declaration_date"]=value;
            }
        }

        /// <summary>
        /// No nullable twin exists for cl_user_code; Add passes clUserCode to this plain setter
        /// unchanged.
        /// </summary>
        public virtual string ClUserCode {
            get {
                return Row.ValueString("cl_user_code", "");
            }
            set {
                Row["cl_user_code"]=value;
            }
        }

        /// <summary>
        /// The value is written as given; this class does no conversion of DateTimeKind or time
        /// zone on either read or write.
        /// </summary>
        public virtual DateTime ClDateSetup {
            get {
                return Row.ValueDateTime("cl_date_setup");
            }
            set {
                Row["cl_date_setup"]=value;
            }
        }

        /// <summary>
        /// Missing value reads as false, the same as an explicit false.
        /// </summary>
        public virtual bool ClFreeze {
            get {
                return Row.ValueBool("cl_freeze", false);
            }
            // Writing through this property always stores true or false, never a database null.
            set {
                Row["cl_freeze"]=value;
            }
        }

        /// <summary>
        /// For a claim that has no closing date, prefer ClClosingDateAsNullable, which returns null
        /// instead of whatever ValueDateTime gives back for an empty column.
        /// </summary>
        public virtual DateTime ClClosingDate {
            get {
                return Row.ValueDateTime("cl_closing_date");
            }
            // Writing here replaces a null previously stored through ClClosingDateAsNullable;
            // clearing the column again requires the nullable setter with null.
            set {
                Row["cl_closing_date"]=value;
            }
        }
        /// <summary>
        /// Setting null clears the closing date by storing DBNull.Value.
        /// </summary>
        public virtual DateTime? ClClosingDateAsNullable {
            get {
                return Row.AsNullableDateTime("cl_closing_date");
            }
            // For a value, the else branch stores the boxed DateTime, so ClClosingDate then reads
            // exactly that value.
            set {
                if(value==null)Row["cl_closing_date"]=DBNull.Value;
                else Row["cl_closing_date"]=value;
            }
        }

        /// <summary>
        /// ClDamages and ClInjuries are independent flags on separate columns; each reads false
        /// when its column has no value and is stored as true or false when set.
        /// </summary>
        public virtual bool ClDamages {
            get {
                return Row.ValueBool("cl_damages", false);
            }
            set {
                Row["cl_damages"]=value;
            }
        }

        public virtual bool ClInjuries {
            get {
                return Row.ValueBool("cl_injuries", false);
            }
            set {
                Row["cl_injuries"]=value;
            }
        }

        /// <summary>
        /// Like the other ids, the getter passes 0 as the fallback and the setter stores the int
        /// unchanged; no range check is made here, so a negative id is written as given.
        /// </summary>
        public virtual int ClBranchId {
            get {
                return Row.ValueInt("cl_branch_id", 0);
            }
            set {
                Row["cl_branch_id"]=value;
            }
        }

        /// <summary>
        /// Plain string only; Add writes clDepartmentCode here directly rather than through a
        /// nullable form.
        /// </summary>
        public virtual string ClDepartmentCode {
            get {
                return Row.ValueString("cl_department_code", "");
            }
            set {
                Row["cl_department_code"]=value;
            }
        }

        /// <summary>
        /// A missing value reads as 0.
        /// </summary>
        public virtual decimal ClResponsabilityPercent {
            get {
                // The int literal 0 converts implicitly to decimal, so the fallback is 0m.
                return Row.ValueDecimal("cl_responsability_percent", 0);
            }
            set {
                // Stored exactly as passed, with no rounding or range check in this class; 37.5 is
                // written as 37.5.
                Row["cl_responsability_percent"]=value;
            }
        }

        /// <summary>
        /// Addresses come in three numbered sets; the trailing digit of each property name maps to
        /// the "__1", "__2" or "__3" column suffix, e.g. ClCity2 uses "cl_city__2".
        /// </summary>
        public virtual string ClAddress11 {
            get {
                // Returns "" when cl_address1__1 has no value, while ClAddress11AsNullable returns
                // null for the same state.
                return Row.ValueString("cl_address1__1", "");
            }
            set {
                Row["cl_address1__1"]=value;
            }
        }
        /// <summary>
        /// Table Add fills every address column through these nullable setters, so a null argument
        /// reaches the row as DBNull.Value.
        /// </summary>
        public virtual string ClAddress11AsNullable {
            get {
                return Row.AsNullableString("cl_address1__1");
            }
            set {
                if(value==null)Row["cl_address1__1"]=DBNull.Value;
                else Row["cl_address1__1"]=value;
            }
        }

        public virtual string ClAddress21 {
            get {
                return Row.ValueString("cl_address2__1", "");
            }
            set {
                Row["cl_address2__1"]=value;
            }
        }
        public virtual string ClAddress21AsNullable {
            get {
                return Row.AsNullableString("cl_address2__1");
            }
            set {
                if(value==null)Row["cl_address2__1"]=DBNull.Value;
                else Row["cl_address2__1"]=value;
            }
        }

        public virtual string ClAddress31 {
            get {
                return Row.ValueString("cl_address3__1", "");
            }
            set {
                Row["cl_address3__1"]=value;
            }
        }
        public virtual string ClAddress31AsNullable {
            get {
                return Row.AsNullableString("cl_address3__1");
            }
            set {
                if(value==null)Row["cl_address3__1"]=DBNull.Value;
                else Row["cl_address3__1"]=value;
            }
        }

        /// <summary>
        /// Each column of an address set is read and written on its own; nothing here keeps the
        /// seven columns of one set consistent, so setting ClCity1 alone leaves the other __1
        /// columns as they were.
        /// </summary>
        public virtual string ClCountryCode1 {
            get {
                return Row.ValueString("cl_country_code__1", "");
            }
            set {
                Row["cl_country_code__1"]=value;
            }
        }
        public virtual string ClCountryCode1AsNullable {
            get {
                return Row.AsNullableString("cl_country_code__1");
            }
            set {
                if(value==null)Row["cl_country_code__1"]=DBNull.Value;
                else Row["cl_country_code__1"]=value;
            }
        }

        public virtual string ClDpiCode1 {
            get {
                return Row.ValueString("cl_dpi_code__1", "");
            }
            set {
                Row["cl_dpi_code__1"]=value;
            }
        }
        public virtual string ClDpiCode1AsNullable {
            get {
                return Row.AsNullableString("cl_dpi_code__1");
            }
            set {
                if(value==null)Row["cl_dpi_code__1"]=DBNull.Value;
                else Row["cl_dpi_code__1"]=value;
            }
        }

        public virtual string ClPostcodeCode1 {
            get {
                return Row.ValueString("cl_postcode_code__1", "");
            }
            set {
                Row["cl_postcode_code__1"]=value;
            }
        }
        public virtual string ClPostcodeCode1AsNullable {
            get {
                return Row.AsNullableString("cl_postcode_code__1");
            }
            set {
                if(value==null)Row["cl_postcode_code__1"]=DBNull.Value;
                else Row["cl_postcode_code__1"]=value;
            }
        }

        public virtual string ClCity1 {
            get {
                return Row.ValueString("cl_city__1", "");
            }
            set {
                Row["cl_city__1"]=value;
            }
        }
        public virtual string ClCity1AsNullable {
            get {
                return Row.AsNullableString("cl_city__1");
            }
            set {
                if(value==null)Row["cl_city__1"]=DBNull.Value;
                else Row["cl_city__1"]=value;
            }
        }

        /// <summary>
        /// Second address set; it follows the same rules as the first, using "__2" columns.
        /// </summary>
        public virtual string ClAddress12 {
            get {
                return Row.ValueString("cl_address1__2", "");
            }
            set {
                Row["cl_address1__2"]=value;
            }
        }
        public virtual string ClAddress12AsNullable {
            get {
                return Row.AsNullableString("cl_address1__2");
            }
            set {
                if(value==null)Row["cl_address1__2"]=DBNull.Value;
                else Row["cl_address1__2"]=value;
            }
        }

        public virtual string ClAddress22 {
            get {
                return Row.ValueString("cl_address2__2", "");
            }
            set {
                Row["cl_address2__2"]=value;
            }
        }
        public virtual string ClAddress22AsNullable {
            get {
                return Row.AsNullableString("cl_address2__2");
            }
            set {
                if(value==null)Row["cl_address2__2"]=DBNull.Value;
                else Row["cl_address2__2"]=value;
            }
        }

        public virtual string ClAddress32 {
            get {
                return Row.ValueString("cl_address3__2", "");
            }
            set {
                Row["cl_address3__2"]=value;
            }
        }
        public virtual string ClAddress32AsNullable {
            get {
                return Row.AsNullableString("cl_address3__2");
            }
            set {
                if(value==null)Row["cl_address3__2"]=DBNull.Value;
                else Row["cl_address3__2"]=value;
            }
        }

        /// <summary>
        /// Set 2 values are never derived from set 1; copying an address from one set to another
        /// means assigning each of the seven properties of the target set.
        /// </summary>
        public virtual string ClCountryCode2 {
            get {
                return Row.ValueString("cl_country_code__2", "");
            }
            set {
                Row["cl_country_code__2"]=value;
            }
        }
        public virtual string ClCountryCode2AsNullable {
            get {
                return Row.AsNullableString("cl_country_code__2");
            }
            set {
                if(value==null)Row["cl_country_code__2"]=DBNull.Value;
                else Row["cl_country_code__2"]=value;
            }
        }

        public virtual string ClDpiCode2 {
            get {
                return Row.ValueString("cl_dpi_code__2", "");
            }
            set {
                Row["cl_dpi_code__2"]=value;
            }
        }
        public virtual string ClDpiCode2AsNullable {
            get {
                return Row.AsNullableString("cl_dpi_code__2");
            }
            set {
                if(value==null)Row["cl_dpi_code__2"]=DBNull.Value;
                else Row["cl_dpi_code__2"]=value;
            }
        }

        public virtual string ClPostcodeCode2 {
            get {
                return Row.ValueString("cl_postcode_code__2", "");
            }
            set {
                Row["cl_postcode_code__2"]=value;
            }
        }
        public virtual string ClPostcodeCode2AsNullable {
            get {
                return Row.AsNullableString("cl_postcode_code__2");
            }
            set {
                if(value==null)Row["cl_postcode_code__2"]=DBNull.Value;
                else Row["cl_postcode_code__2"]=value;
            }
        }

        public virtual string ClCity2 {
            get {
                return Row.ValueString("cl_city__2", "");
            }
            set {
                Row["cl_city__2"]=value;
            }
        }
        public virtual string ClCity2AsNullable {
            get {
                return Row.AsNullableString("cl_city__2");
            }
            set {
                if(value==null)Row["cl_city__2"]=DBNull.Value;
                else Row["cl_city__2"]=value;
            }
        }

        /// <summary>
        /// Third address set, using "__3" columns.
        /// </summary>
        public virtual string ClAddress13 {
            get {
                return Row.ValueString("cl_address1__3", "");
            }
            set {
                Row["cl_address1__3"]=value;
            }
        }
        public virtual string ClAddress13AsNullable {
            get {
                return Row.AsNullableString("cl_address1__3");
            }
            set {
                if(value==null)Row["cl_address1__3"]=DBNull.Value;
                else Row["cl_address1__3"]=value;
            }
        }

        public virtual string ClAddress23 {
            get {
                return Row.ValueString("cl_address2__3", "");
            }
            set {
                Row["cl_address2__3"]=value;
            }
        }
        public virtual string ClAddress23AsNullable {
            get {
                return Row.AsNullableString("cl_address2__3");
            }
            set {
                if(value==null)Row["cl_address2__3"]=DBNull.Value;
                else Row["cl_address2__3"]=value;
            }
        }

        public virtual string ClAddress33 {
            get {
                return Row.ValueString("cl_address3__3", "");
            }
            set {
                Row["cl_address3__3"]=value;
            }
        }
        public virtual string ClAddress33AsNullable {
            get {
                return Row.AsNullableString("cl_address3__3");
            }
            set {
                if(value==null)Row["cl_address3__3"]=DBNull.Value;
                else Row["cl_address3__3"]=value;
            }
        }

        public virtual string ClCountryCode3 {
            get {
                return Row.ValueString("cl_country_code__3", "");
            }
            set {
                Row["cl_country_code__3"]=value;
            }
        }
        public virtual string ClCountryCode3AsNullable {
            get {
                return Row.AsNullableString("cl_country_code__3");
            }
            set {
                if(value==null)Row["cl_country_code__3"]=DBNull.Value;
                else Row["cl_country_code__3"]=value;
            }
        }

        public virtual string ClDpiCode3 {
            get {
                return Row.ValueString("cl_dpi_code__3", "");
            }
            set {
                Row["cl_dpi_code__3"]=value;
            }
        }
        public virtual string ClDpiCode3AsNullable {
            get {
                return Row.AsNullableString("cl_dpi_code__3");
            }
            set {
                if(value==null)Row["cl_dpi_code__3"]=DBNull.Value;
                else Row["cl_dpi_code__3"]=value;
            }
        }

        public virtual string ClPostcodeCode3 {
            get {
                return Row.ValueString("cl_postcode_code__3", "");
            }
            set {
                Row["cl_postcode_code__3"]=value;
            }
        }
        public virtual string ClPostcodeCode3AsNullable {
            get {
                return Row.AsNullableString("cl_postcode_code__3");
            }
            set {
                if(value==null)Row["cl_postcode_code__3"]=DBNull.Value;
                else Row["cl_postcode_code__3"]=value;
            }
        }

        /// <summary>
        /// Last column of the third set; the text columns after it keep the same pattern of a plain
        /// getter returning "" and an AsNullable twin.
        /// </summary>
        public virtual string ClCity3 {
            get {
                return Row.ValueString("cl_city__3", "");
            }
            set {
                Row["cl_city__3"]=value;
            }
        }
        public virtual string ClCity3AsNullable {
            get {
                return Row.AsNullableString("cl_city__3");
            }
            set {
                if(value==null)Row["cl_city__3"]=DBNull.Value;
                else Row["cl_city__3"]=value;
            }
        }

        /// <summary>
        /// Add writes cl_convention_code, cl_nature_code, cl_obs, cl_circonstances and
        /// cl_event_code only through their AsNullable setters, so a null argument for any of them
        /// becomes DBNull.Value before default filling.
        /// </summary>
        public virtual string ClConventionCode {
            get {
                return Row.ValueString("cl_convention_code", "");
            }
            set {
                Row["cl_convention_code"]=value;
            }
        }
        public virtual string ClConventionCodeAsNullable {
            get {
                return Row.AsNullableString("cl_convention_code");
            }
            set {
                if(value==null)Row["cl_convention_code"]=DBNull.Value;
                else Row["cl_convention_code"]=value;
            }
        }

        public virtual string ClNatureCode {
            get {
                return Row.ValueString("cl_nature_code", "");
            }
            set {
                Row["cl_nature_code"]=value;
            }
        }
        public virtual string ClNatureCodeAsNullable {
            get {
                return Row.AsNullableString("cl_nature_code");
            }
            set {
                if(value==null)Row["cl_nature_code"]=DBNull.Value;
                else Row["cl_nature_code"]=value;
            }
        }

        /// <summary>
        /// For free-text columns the plain getter turns null into "", which suits display; a caller
        /// that must know whether text was entered should read ClObsAsNullable.
        /// </summary>
        public virtual string ClObs {
            get {
                return Row.ValueString("cl_obs", "");
            }
            set {
                Row["cl_obs"]=value;
            }
        }
        public virtual string ClObsAsNullable {
            get {
                return Row.AsNullableString("cl_obs");
            }
            set {
                if(value==null)Row["cl_obs"]=DBNull.Value;
                else Row["cl_obs"]=value;
            }
        }

        public virtual string ClCirconstances {
            get {
                return Row.ValueString("cl_circonstances", "");
            }
            set {
                Row["cl_circonstances"]=value;
            }
        }
        public virtual string ClCirconstancesAsNullable {
            get {
                return Row.AsNullableString("cl_circonstances");
            }
            set {
                if(value==null)Row["cl_circonstances"]=DBNull.Value;
                else Row["cl_circonstances"]=value;
            }
        }

        /// <summary>
        /// Last column mapped by this class; a column added to claim_claims has no typed accessor
        /// until a property like this one is written for it, and Add would not set it either.
        /// </summary>
        public virtual string ClEventCode {
            get {
                return Row.ValueString("cl_event_code", "");
            }
            set {
                Row["cl_event_code"]=value;
            }
        }
        public virtual string ClEventCodeAsNullable {
            get {
                return Row.AsNullableString("cl_event_code");
            }
            set {
                if(value==null)Row["cl_event_code"]=DBNull.Value;
                else Row["cl_event_code"]=value;
            }
        }
        #endregion
    }
}
