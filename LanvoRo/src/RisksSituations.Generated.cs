/*
 * Wraps one row of the ris_risks_situations DataTable in typed properties and builds new rows for
 * that table. RowRisRisksSituations keeps no values of its own. Each property reads its column
 * through a typed extension on DataRow and writes straight through the row indexer, so edits land
 * in the underlying row at once. Many columns also have an AsNullable property over the same
 * column, whose setter turns null into DBNull.Value. TableRisRisksSituations checks the name of
 * the table it is given, and its Add fills a detached row through those setters, applies default
 * values, then attaches the row to the table.
 */
using System;
using System.Data;

#pragma warning disable 1591

namespace LanvoRo
{
// ----------------------------------------------------------------------
public class RowRisRisksSituations
{
/// <summary>
/// Backing store shared by every column property. The wrapper holds only a reference, so two
/// wrappers over the same DataRow see each other's writes.
/// </summary>
private System.Data.DataRow  dataRow;

/// <summary>
/// Virtual, so a subclass can supply the row another way. Every column property goes through this
/// getter rather than the field, so an override is honored by all of them.
/// </summary>
public virtual System.Data.DataRow Row { get { return dataRow; } set { dataRow = value; } }

/// <summary>
/// Stores the row reference as given, with no null check here; a null row only surfaces later, when
/// a property indexes it.
/// </summary>
public RowRisRisksSituations(System.Data.DataRow row) { Row = row; }
/// <summary>
/// Leaves Row null. Assign Row before touching any property, since each setter indexes Row
/// directly.
/// </summary>
public RowRisRisksSituations() { } 

 /// <summary>
 /// Column strings such as riss_risk_situation_id must match the DataTable schema exactly;
 /// DataRow's string indexer throws ArgumentException for a name the table does not have.
 /// </summary>
 public virtual int RissRiskSituationId
{
    get { return Row.ValueInt("riss_risk_situation_id"); }
    set { Row["riss_risk_situation_id"] = value; }
}

 public virtual int RissRiskId
{
    get { return Row.ValueInt("riss_risk_id"); }
    set { Row["riss_risk_id"] = value; }
}

 public virtual int RissPolicyId
{
    get { return Row.ValueInt("riss_policy_id"); }
    set { Row["riss_policy_id"] = value; }
}

 public virtual int RissPolicySituationId
{
    get { return Row.ValueInt("riss_policy_situation_id"); }
    set { Row["riss_policy_situation_id"] = value; }
}

 public virtual string RissNumber
{
    get { return Row.ValueString("riss_number"); }
    set { Row["riss_number"] = value; }
}

 public virtual string RissMovementCode
{
    get { return Row.ValueString("riss_movement_code"); }
    set { Row["riss_movement_code"] = value; }
}

 /// <summary>
 /// The plain value-type setters box the value into the row as given and cannot store DBNull. Use
 /// the AsNullable counterpart, where one exists, to clear a column.
 /// </summary>
 public virtual DateTime RissMovementDate
{
    get { return Row.ValueDateTime("riss_movement_date"); }
    set { Row["riss_movement_date"] = value; }
}

 public virtual DateTime RissEntranceDate
{
    get { return Row.ValueDateTime("riss_entrance_date"); }
    set { Row["riss_entrance_date"] = value; }
}

 public virtual DateTime RissModifyDate
{
    get { return Row.ValueDateTime("riss_modify_date"); }
    set { Row["riss_modify_date"] = value; }
}
 /// <summary>
 /// Reads the same riss_modify_date column as RissModifyDate, but through AsNullableDateTime
 /// instead of ValueDateTime. Example: setting this property to null and then calling
 /// Row.IsNull("riss_modify_date") returns true.
 /// </summary>
 public virtual DateTime? RissModifyDateAsNullable
{
    get { return Row.AsNullableDateTime("riss_modify_date"); }
    // The explicit check writes DBNull.Value, the marker DataRow uses for an empty cell, rather
    // than relying on how the indexer treats null. A non-null value is unboxed from the nullable
    // and stored as a plain DateTime.
    set { if (value==null) Row["riss_modify_date"] = System.DBNull.Value; else Row["riss_modify_date"] = value; }
}

 public virtual DateTime RissRetireDate
{
    get { return Row.ValueDateTime("riss_retire_date"); }
    set { Row["riss_retire_date"] = value; }
}
 public virtual DateTime? RissRetireDateAsNullable
{
    get { return Row.AsNullableDateTime("riss_retire_date"); }
    set { if (value==null) Row["riss_retire_date"] = System.DBNull.Value; else Row["riss_retire_date"] = value; }
}

 public virtual string RissFormulaCode
{
    get { return Row.ValueString("riss_formula_code"); }
    set { Row["riss_formula_code"] = value; }
}
 /// <summary>
 /// For strings both properties have the same type. They differ only in reading through
 /// AsNullableString rather than ValueString, and in this setter writing DBNull.Value explicitly
 /// when given null.
 /// </summary>
 public virtual string RissFormulaCodeAsNullable
{
    get { return Row.AsNullableString("riss_formula_code"); }
    set { if (value==null) Row["riss_formula_code"] = System.DBNull.Value; else Row["riss_formula_code"] = value; }
}

 public virtual string RissNatureCode
{
    get { return Row.ValueString("riss_nature_code"); }
    set { Row["riss_nature_code"] = value; }
}
 public virtual string RissNatureCodeAsNullable
{
    get { return Row.AsNullableString("riss_nature_code"); }
    set { if (value==null) Row["riss_nature_code"] = System.DBNull.Value; else Row["riss_nature_code"] = value; }
}

 public virtual DateTime RissOperationUtcDate
{
    get { return Row.ValueDateTime("riss_operation_utc_date"); }
    set { Row["riss_operation_utc_date"] = value; }
}
 public virtual DateTime? RissOperationUtcDateAsNullable
{
    get { return Row.AsNullableDateTime("riss_operation_utc_date"); }
    set { if (value==null) Row["riss_operation_utc_date"] = System.DBNull.Value; else Row["riss_operation_utc_date"] = value; }
}

 public virtual int RissLotAccId
{
    get { return Row.ValueInt("riss_lot_acc_id"); }
    set { Row["riss_lot_acc_id"] = value; }
}
 /// <summary>
 /// Int32? is the same type as int?. The pair lets a caller either write a plain int or clear
 /// riss_lot_acc_id to DBNull.
 /// </summary>
 public virtual Int32? RissLotAccIdAsNullable
{
    get { return Row.AsNullableInt("riss_lot_acc_id"); }
    set { if (value==null) Row["riss_lot_acc_id"] = System.DBNull.Value; else Row["riss_lot_acc_id"] = value; }
}

 /// <summary>
 /// Maps riss_risk_situation_id_old, a column separate from riss_risk_situation_id; writing one
 /// never changes the other.
 /// </summary>
 public virtual int RissRiskSituationIdOld
{
    get { return Row.ValueInt("riss_risk_situation_id_old"); }
    set { Row["riss_risk_situation_id_old"] = value; }
}
 public virtual Int32? RissRiskSituationIdOldAsNullable
{
    get { return Row.AsNullableInt("riss_risk_situation_id_old"); }
    set { if (value==null) Row["riss_risk_situation_id_old"] = System.DBNull.Value; else Row["riss_risk_situation_id_old"] = value; }
}

 /// <summary>
 /// This column has no AsNullable counterpart, so through this wrapper riss_obsolete can only be
 /// set to true or false.
 /// </summary>
 public virtual bool RissObsolete
{
    get { return Row.ValueBool("riss_obsolete"); }
    set { Row["riss_obsolete"] = value; }
}

 public virtual decimal RissBonusValue
{
    get { return Row.ValueDecimal("riss_bonus_value"); }
    set { Row["riss_bonus_value"] = value; }
}
 /// <summary>
 /// Takes decimal? and writes DBNull for null. Neither setter rounds or range-checks the amount;
 /// the value is stored as passed.
 /// </summary>
 public virtual decimal? RissBonusValueAsNullable
{
    get { return Row.AsNullableDecimal("riss_bonus_value"); }
    set { if (value==null) Row["riss_bonus_value"] = System.DBNull.Value; else Row["riss_bonus_value"] = value; }
}

 /// <summary>
 /// The byte type limits values to 0 through 255, so a caller holding an int must cast it before it
 /// reaches this setter.
 /// </summary>
 public virtual byte RissBonus50Years
{
    get { return Row.ValueByte("riss_bonus50_years"); }
    set { Row["riss_bonus50_years"] = value; }
}
 public virtual byte? RissBonus50YearsAsNullable
{
    get { return Row.AsNullableByte("riss_bonus50_years"); }
    set { if (value==null) Row["riss_bonus50_years"] = System.DBNull.Value; else Row["riss_bonus50_years"] = value; }
}

 /// <summary>
 /// Three address blocks share one column layout, with suffixes __1, __2 and __3. A property name
 /// keeps the field number and appends the block number: RissAddress11 is address1 of block 1,
 /// RissAddress21 is address2 of block 1, and RissAddress12 is address1 of block 2.
 /// </summary>
 public virtual string RissAddress11
{
    get { return Row.ValueString("riss_address1__1"); }
    set { Row["riss_address1__1"] = value; }
}
 public virtual string RissAddress11AsNullable
{
    get { return Row.AsNullableString("riss_address1__1"); }
    set { if (value==null) Row["riss_address1__1"] = System.DBNull.Value; else Row["riss_address1__1"] = value; }
}

 /// <summary>
 /// Reads riss_address2__1, the second address field of block 1, not address1 of block 2. Trace the
 /// column string rather than the digits in the name.
 /// </summary>
 public virtual string RissAddress21
{
    get { return Row.ValueString("riss_address2__1"); }
    set { Row["riss_address2__1"] = value; }
}
 public virtual string RissAddress21AsNullable
{
    get { return Row.AsNullableString("riss_address2__1"); }
    set { if (value==null) Row["riss_address2__1"] = System.DBNull.Value; else Row["riss_address2__1"] = value; }
}

 public virtual string RissAddress31
{
    get { return Row.ValueString("riss_address3__1"); }
    set { Row["riss_address3__1"] = value; }
}
 public virtual string RissAddress31AsNullable
{
    get { return Row.AsNullableString("riss_address3__1"); }
    set { if (value==null) Row["riss_address3__1"] = System.DBNull.Value; else Row["riss_address3__1"] = value; }
}

 public virtual string RissCountryCode1
{
    get { return Row.ValueString("riss_country_code__1"); }
    set { Row["riss_country_code__1"] = value; }
}
 public virtual string RissCountryCode1AsNullable
{
    get { return Row.AsNullableString("riss_country_code__1"); }
    set { if (value==null) Row["riss_country_code__1"] = System.DBNull.Value; else Row["riss_country_code__1"] = value; }
}

 public virtual string RissDpiCode1
{
    get { return Row.ValueString("riss_dpi_code__1"); }
    set { Row["riss_dpi_code__1"] = value; }
}
 public virtual string RissDpiCode1AsNullable
{
    get { return Row.AsNullableString("riss_dpi_code__1"); }
    set { if (value==null) Row["riss_dpi_code__1"] = System.DBNull.Value; else Row["riss_dpi_code__1"] = value; }
}

 public virtual string RissPostcodeCode1
{
    get { return Row.ValueString("riss_postcode_code__1"); }
    set { Row["riss_postcode_code__1"] = value; }
}
 public virtual string RissPostcodeCode1AsNullable
{
    get { return Row.AsNullableString("riss_postcode_code__1"); }
    set { if (value==null) Row["riss_postcode_code__1"] = System.DBNull.Value; else Row["riss_postcode_code__1"] = value; }
}

 public virtual string RissCity1
{
    get { return Row.ValueString("riss_city__1"); }
    set { Row["riss_city__1"] = value; }
}
 public virtual string RissCity1AsNullable
{
    get { return Row.AsNullableString("riss_city__1"); }
    set { if (value==null) Row["riss_city__1"] = System.DBNull.Value; else Row["riss_city__1"] = value; }
}

 /// <summary>
 /// Block 2 starts here. Its seven column pairs mirror block 1 and differ only by the __2 suffix in
 /// every column name.
 /// </summary>
 public virtual string RissAddress12
{
    get { return Row.ValueString("riss_address1__2"); }
    set { Row["riss_address1__2"] = value; }
}
 public virtual string RissAddress12AsNullable
{
    get { return Row.AsNullableString("riss_address1__2"); }
    set { if (value==null) Row["riss_address1__2"] = System.DBNull.Value; else Row["riss_address1__2"] = value; }
}

 public virtual string RissAddress22
{
    get { return Row.ValueString("riss_address2__2"); }
    set { Row["riss_address2__2"] = value; }
}
 public virtual string RissAddress22AsNullable
{
    get { return Row.AsNullableString("riss_address2__2"); }
    set { if (value==null) Row["riss_address2__2"] = System.DBNull.Value; else Row["riss_address2__2"] = value; }
}

 public virtual string RissAddress32
{
    get { return Row.ValueString("riss_address3__2"); }
    set { Row["riss_address3__2"] = value; }
}
 public virtual string RissAddress32AsNullable
{
    get { return Row.AsNullableString("riss_address3__2"); }
    set { if (value==null) Row["riss_address3__2"] = System.DBNull.Value; else Row["riss_address3__2"] = value; }
}

 public virtual string RissCountryCode2
{
    get { return Row.ValueString("riss_country_code__2"); }
    set { Row["riss_country_code__2"] = value; }
}
 public virtual string RissCountryCode2AsNullable
{
    get { return Row.AsNullableString("riss_country_code__2"); }
    set { if (value==null) Row["riss_country_code__2"] = System.DBNull.Value; else Row["riss_country_code__2"] = value; }
}

 public virtual string RissDpiCode2
{
    get { return Row.ValueString("riss_dpi_code__2"); }
    set { Row["riss_dpi_code__2"] = value; }
}
 public virtual string RissDpiCode2AsNullable
{
    get { return Row.AsNullableString("riss_dpi_code__2"); }
    set { if (value==null) Row["riss_dpi_code__2"] = System.DBNull.Value; else Row["riss_dpi_code__2"] = value; }
}

 public virtual string RissPostcodeCode2
{
    get { return Row.ValueString("riss_postcode_code__2"); }
    set { Row["riss_postcode_code__2"] = value; }
}
 public virtual string RissPostcodeCode2AsNullable
{
    get { return Row.AsNullableString("riss_postcode_code__2"); }
    set { if (value==null) Row["riss_postcode_code__2"] = System.DBNull.Value; else Row["riss_postcode_code__2"] = value; }
}

 public virtual string RissCity2
{
    get { return Row.ValueString("riss_city__2"); }
    set { Row["riss_city__2"] = value; }
}
 public virtual string RissCity2AsNullable
{
    get { return Row.AsNullableString("riss_city__2"); }
    set { if (value==null) Row["riss_city__2"] = System.DBNull.Value; else Row["riss_city__2"] = value; }
}

 /// <summary>
 /// Block 3 uses the __3 suffix. Each property touches only its own column, so editing one block
 /// leaves the other two unchanged.
 /// </summary>
 public virtual string RissAddress13
{
    get { return Row.ValueString("riss_address1__3"); }
    set { Row["riss_address1__3"] = value; }
}
 public virtual string RissAddress13AsNullable
{
    get { return Row.AsNullableString("riss_address1__3"); }
    set { if (value==null) Row["riss_address1__3"] = System.DBNull.Value; else Row["riss_address1__3"] = value; }
}

 public virtual string RissAddress23
{
    get { return Row.ValueString("riss_address2__3"); }
    set { Row["riss_address2__3"] = value; }
}
 public virtual string RissAddress23AsNullable
{
    get { return Row.AsNullableString("riss_address2__3"); }
    set { if (value==null) Row["riss_address2__3"] = System.DBNull.Value; else Row["riss_address2__3"] = value; }
}

 public virtual string RissAddress33
{
    get { return Row.ValueString("riss_address3__3"); }
    set { Row["riss_address3__3"] = value; }
}
 public virtual string RissAddress33AsNullable
{
    get { return Row.AsNullableString("riss_address3__3"); }
    set { if (value==null) Row["riss_address3__3"] = System.DBNull.Value; else Row["riss_address3__3"] = value; }
}

 public virtual string RissCountryCode3
{
    get { return Row.ValueString("riss_country_code__3"); }
    set { Row["riss_country_code__3"] = value; }
}
 public virtual string RissCountryCode3AsNullable
{
    get { return Row.AsNullableString("riss_country_code__3"); }
    set { if (value==null) Row["riss_country_code__3"] = System.DBNull.Value; else Row["riss_country_code__3"] = value; }
}

 public virtual string RissDpiCode3
{
    get { return Row.ValueString("riss_dpi_code__3"); }
    set { Row["riss_dpi_code__3"] = value; }
}
 public virtual string RissDpiCode3AsNullable
{
    get { return Row.AsNullableString("riss_dpi_code__3"); }
    set { if (value==null) Row["riss_dpi_code__3"] = System.DBNull.Value; else Row["riss_dpi_code__3"] = value; }
}

 public virtual string RissPostcodeCode3
{
    get { return Row.ValueString("riss_postcode_code__3"); }
    set { Row["riss_postcode_code__3"] = value; }
}
 public virtual string RissPostcodeCode3AsNullable
{
    get { return Row.AsNullableString("riss_postcode_code__3"); }
    set { if (value==null) Row["riss_postcode_code__3"] = System.DBNull.Value; else Row["riss_postcode_code__3"] = value; }
}

 public virtual string RissCity3
{
    get { return Row.ValueString("riss_city__3"); }
    set { Row["riss_city__3"] = value; }
}
 public virtual string RissCity3AsNullable
{
    get { return Row.AsNullableString("riss_city__3"); }
    set { if (value==null) Row["riss_city__3"] = System.DBNull.Value; else Row["riss_city__3"] = value; }
}

 /// <summary>
 /// The invoice date columns come in start and end pairs. Nothing in this class compares a start
 /// date with its end date, so any ordering rule has to be kept by the caller.
 /// </summary>
 public virtual DateTime RissPerceptionInvoiceStartDate
{
    get { return Row.ValueDateTime("riss_perception_invoice_start_date"); }
    set { Row["riss_perception_invoice_start_date"] = value; }
}
 public virtual DateTime? RissPerceptionInvoiceStartDateAsNullable
{
    get { return Row.AsNullableDateTime("riss_perception_invoice_start_date"); }
    set { if (value==null) Row["riss_perception_invoice_start_date"] = System.DBNull.Value; else Row["riss_perception_invoice_start_date"] = value; }
}

 public virtual DateTime RissPerceptionInvoiceEndDate
{
    get { return Row.ValueDateTime("riss_perception_invoice_end_date"); }
    set { Row["riss_perception_invoice_end_date"] = value; }
}
 public virtual DateTime? RissPerceptionInvoiceEndDateAsNullable
{
    get { return Row.AsNullableDateTime("riss_perception_invoice_end_date"); }
    set { if (value==null) Row["riss_perception_invoice_end_date"] = System.DBNull.Value; else Row["riss_perception_invoice_end_date"] = value; }
}

 public virtual DateTime RissReimboursementInvoiceStartDate
{
    get { return Row.ValueDateTime("riss_reimboursement_invoice_start_date"); }
    set { Row["riss_reimboursement_invoice_start_date"] = value; }
}
 public virtual DateTime? RissReimboursementInvoiceStartDateAsNullable
{
    get { return Row.AsNullableDateTime("riss_reimboursement_invoice_start_date"); }
    set { if (value==null) Row["riss_reimboursement_invoice_start_date"] = System.DBNull.Value; else Row["riss_reimboursement_invoice_start_date"] = value; }
}

 public virtual DateTime RissReimboursementInvoiceEndDate
{
    get { return Row.ValueDateTime("riss_reimboursement_invoice_end_date"); }
    set { Row["riss_reimboursement_invoice_end_date"] = value; }
}
 public virtual DateTime? RissReimboursementInvoiceEndDateAsNullable
{
    get { return Row.AsNullableDateTime("riss_reimboursement_invoice_end_date"); }
    set { if (value==null) Row["riss_reimboursement_invoice_end_date"] = System.DBNull.Value; else Row["riss_reimboursement_invoice_end_date"] = value; }
}

}

// ----------------------------------------------------------------------
public class TableRisRisksSituations
{
    /// <summary>
    /// The table that Add appends to; the parameterless constructor leaves it null.
    /// </summary>
    private System.Data.DataTable dataTable;

    public System.Data.DataTable Table { get { return dataTable; } set { dataTable = value; } }

    /// <summary>
    /// A null argument is replaced by a fresh instance from DBC.GetTableTypeInstance. The name
    /// check then runs in both cases, so after this constructor the wrapper holds a table named
    /// ris_risks_situations.
    /// </summary>
    public TableRisRisksSituations(System.Data.DataTable table)
    {
        if (table==null) table = DBC.GetTableTypeInstance("ris_risks_situations");
        // String.Equals here is ordinal and case-sensitive, so a table named RIS_RISKS_SITUATIONS
        // is rejected. The error is raised as a TECHNICAL PridalinException before Table is
        // assigned.
        if (!table.TableName.Equals("ris_risks_situations")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "ris_risks_situations"));
        Table = table;
    }
    
    /// <summary>
    /// Leaves Table null. Add then fails at this.Table.NewRow() with a NullReferenceException
    /// unless Table is assigned first.
    /// </summary>
    public TableRisRisksSituations() { } 

    /// <summary>
    /// Arguments follow the column order of the row properties. The first eight and rissObsolete
    /// are written through plain setters. Every other argument goes through its AsNullable setter,
    /// so null there stores DBNull. Example: a call whose first argument is 5 and whose
    /// rissModifyDate is null gives a row whose riss_risk_situation_id is 5 and whose
    /// riss_modify_date is DBNull.
    /// </summary>
    public RowRisRisksSituations Add(int  rissRiskSituationId, int  rissRiskId, int  rissPolicyId, int  rissPolicySituationId, string  rissNumber, string  rissMovementCode, DateTime  rissMovementDate, DateTime  rissEntranceDate, DateTime?  rissModifyDate, DateTime?  rissRetireDate, string  rissFormulaCode, string  rissNatureCode, DateTime?  rissOperationUtcDate, int?  rissLotAccId, int?  rissRiskSituationIdOld, bool  rissObsolete, decimal?  rissBonusValue, byte?  rissBonus50Years, string  rissAddress11, string  rissAddress21, string  rissAddress31, string  rissCountryCode1, string  rissDpiCode1, string  rissPostcodeCode1, string  rissCity1, string  rissAddress12, string  rissAddress22, string  rissAddress32, string  rissCountryCode2, string  rissDpiCode2, string  rissPostcodeCode2, string  rissCity2, string  rissAddress13, string  rissAddress23, string  rissAddress33, string  rissCountryCode3, string  rissDpiCode3, string  rissPostcodeCode3, string  rissCity3, DateTime?  rissPerceptionInvoiceStartDate, DateTime?  rissPerceptionInvoiceEndDate, DateTime?  rissReimboursementInvoiceStartDate, DateTime?  rissReimboursementInvoiceEndDate)
    {
        // NewRow gives a detached row carrying the table's schema. The row is not in Table.Rows
        // until the Rows.Add call below, so an exception thrown by a setter leaves the table
        // unchanged.
        DataRow row = this.Table.NewRow(); 
        RowRisRisksSituations r = new RowRisRisksSituations(row);
        r.RissRiskSituationId = rissRiskSituationId;
        r.RissRiskId = rissRiskId;
        r.RissPolicyId = rissPolicyId;
        r.RissPolicySituationId = rissPolicySituationId;
        r.RissNumber = rissNumber;
        r.RissMovementCode = rissMovementCode;
        r.RissMovementDate = rissMovementDate;
        r.RissEntranceDate = rissEntranceDate;
        r.RissModifyDateAsNullable = rissModifyDate;
        r.RissRetireDateAsNullable = rissRetireDate;
        r.RissFormulaCodeAsNullable = rissFormulaCode;
        r.RissNatureCodeAsNullable = rissNatureCode;
        r.RissOperationUtcDateAsNullable = rissOperationUtcDate;
        r.RissLotAccIdAsNullable = rissLotAccId;
        r.RissRiskSituationIdOldAsNullable = rissRiskSituationIdOld;
        r.RissObsolete = rissObsolete;
        r.RissBonusValueAsNullable = rissBonusValue;
        r.RissBonus50YearsAsNullable = rissBonus50Years;
        r.RissAddress11AsNullable = rissAddress11;
        r.RissAddress21AsNullable = rissAddress21;
        r.RissAddress31AsNullable = rissAddress31;
        r.RissCountryCode1AsNullable = rissCountryCode1;
        r.RissDpiCode1AsNullable = rissDpiCode1;
        r.RissPostcodeCode1AsNullable = rissPostcodeCode1;
        r.RissCity1AsNullable = rissCity1;
        r.RissAddress12AsNullable = rissAddress12;
        r.RissAddress22AsNullable = rissAddress22;
        r.RissAddress32AsNullable = rissAddress32;
        r.RissCountryCode2AsNullable = rissCountryCode2;
        r.RissDpiCode2AsNullable = rissDpiCode2;
        r.RissPostcodeCode2AsNullable = rissPostcodeCode2;
        r.RissCity2AsNullable = rissCity2;
        r.RissAddress13AsNullable = rissAddress13;
        r.RissAddress23AsNullable = rissAddress23;
        r.RissAddress33AsNullable = rissAddress33;
        r.RissCountryCode3AsNullable = rissCountryCode3;
        r.RissDpiCode3AsNullable = rissDpiCode3;
        r.RissPostcodeCode3AsNullable = rissPostcodeCode3;
        r.RissCity3AsNullable = rissCity3;
        r.RissPerceptionInvoiceStartDateAsNullable = rissPerceptionInvoiceStartDate;
        r.RissPerceptionInvoiceEndDateAsNullable = rissPerceptionInvoiceEndDate;
        r.RissReimboursementInvoiceStartDateAsNullable = rissReimboursementInvoiceStartDate;
        r.RissReimboursementInvoiceEndDateAsNullable = rissReimboursementInvoiceEndDate;
        // Runs after every argument has been written and before the row is attached, so whatever
        // defaults it applies are in place when the table checks the row.
        DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(row);
        // Attaching runs the DataTable's constraint checks. If the schema defines a primary key,
        // unique constraint or non-null column, a violating row makes Rows.Add throw and the row
        // is not added.
        Table.Rows.Add(row);            
        // The returned wrapper points at the row now held by the table, so later writes through
        // its properties change that stored row.
        return r;
    }                
}
}
#pragma warning restore 1591
