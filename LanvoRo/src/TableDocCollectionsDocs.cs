//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

/// <remarks>
/// Docs Collections docs
/// </remarks>
  public class TableDocCollectionsDocs
  {
    /// <summary>
    /// Implementing DataTable on past time 
    /// </summary>
    private DataTable _table;
    /// <summary>
    /// The table Add appends to; it stays null when the parameterless constructor is used.
    /// </summary>
    public DataTable Table { get { return _table; } set { _table = value; } }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="table">In new version, if the param is null, we create the DataTable.</param>
    public TableDocCollectionsDocs(DataTable table)
    {
      if (table == null) table = DBC.GetTableTypeInstance("doc_collections_docs");

      // An exact match on doc_collections_docs is required, otherwise construction throws and no
      // table is kept.
      if( !table.TableName.Equals("doc_collections_docs") )
        throw new PridalinException( LanvoRoErrorTypesEnum.TECHNICAL
          , String.Empty
          , String.Format("Wrong table parameter : {0} !", "doc_collections_docs"));
      this.Table = table;
    }

    /// <summary>
    /// No table is assigned, so Add fails until Table is set.
    /// </summary>
    public TableDocCollectionsDocs() {}



    /// <summary> Add a new row to table doc_collections_docs </summary>
    /// <param name="dcdDocumentId">Database definition : doc_collections_docs.dcd_document_id</param>
    /// <param name="dcdCollectionId">Database definition : doc_collections_docs.dcd_collection_id</param>
    /// <param name="dcdStatusCode">Database definition : doc_collections_docs.dcd_status_code</param>
    /// <param name="dcdDocumentRelativePath">Database definition : doc_collections_docs.dcd_document_relative_path</param>
    /// <param name="dcdPagebreakCode">Database definition : doc_collections_docs.dcd_pagebreak_code</param>
    /// <param name="dcdOutputTypeCode">Database definition : doc_collections_docs.dcd_output_type_code</param>
    /// <param name="dcdSequenceCode">Database definition : doc_collections_docs.dcd_sequence_code</param>
    /// <param name="dcdMailCode">Database definition : doc_collections_docs.dcd_mail_code</param>
    /// <param name="dcdNumber">Database definition : doc_collections_docs.dcd_number</param>
    /// <param name="dcdObjectId">Database definition : doc_collections_docs.dcd_object_id</param>
    /// <param name="dcdActorId">Database definition : doc_collections_docs.dcd_actor_id</param>
    /// <param name="dcdPolicyId">Database definition : doc_collections_docs.dcd_policy_id</param>
    /// <param name="dcdPolicySituationId">Database definition : doc_collections_docs.dcd_policy_situation_id</param>
    /// <param name="dcdAccountId">Database definition : doc_collections_docs.dcd_account_id</param>
    /// <param name="dcdClaimId">Database definition : doc_collections_docs.dcd_claim_id</param>
    /// <param name="dcdObs">Database definition : doc_collections_docs.dcd_obs</param>
    /// <param name="dcdMailUtcDate">Database definition : doc_collections_docs.dcd_mail_utc_date</param>
    /// <param name="dcdMailGuid">Database definition : doc_collections_docs.dcd_mail_guid</param>
    /// <returns> return a new record as generic</returns>
    public RowDocCollectionsDocs Add
    (
      int dcdDocumentId
    , int dcdCollectionId
    , string dcdStatusCode
    , string dcdDocumentRelativePath
    , string dcdPagebreakCode
    , string dcdOutputTypeCode
    , string dcdSequenceCode
    , string dcdMailCode
    , string dcdNumber
    , Nullable<int> dcdObjectId
    , int dcdActorId
    , Nullable<int> dcdPolicyId
    , Nullable<int> dcdPolicySituationId
    , Nullable<int> dcdAccountId
    , Nullable<int> dcdClaimId
    , string dcdObs
    , Nullable<DateTime> dcdMailUtcDate
    , string dcdMailGuid
    )
    {
      DataRow newRow = Table.NewRow();
      // The path, sequence, mail code, number, obs, mail date, mail guid and the object, policy,
      // situation, account and claim ids use nullable setters, so nulls become DBNull; status,
      // pagebreak and output type codes use plain setters.
      RowDocCollectionsDocs ret = new RowDocCollectionsDocs( newRow )
      {
       DcdDocumentId = dcdDocumentId
      ,DcdCollectionId = dcdCollectionId
      ,DcdStatusCode = dcdStatusCode
      ,DcdDocumentRelativePathAsNullable = dcdDocumentRelativePath
      ,DcdPagebreakCode = dcdPagebreakCode
      ,DcdOutputTypeCode = dcdOutputTypeCode
      ,DcdSequenceCodeAsNullable = dcdSequenceCode
      ,DcdMailCodeAsNullable = dcdMailCode
      ,DcdNumberAsNullable = dcdNumber
      ,DcdObjectIdAsNullable = dcdObjectId
      ,DcdActorId = dcdActorId
      ,DcdPolicyIdAsNullable = dcdPolicyId
      ,DcdPolicySituationIdAsNullable = dcdPolicySituationId
      ,DcdAccountIdAsNullable = dcdAccountId
      ,DcdClaimIdAsNullable = dcdClaimId
      ,DcdObsAsNullable = dcdObs
      ,DcdMailUtcDateAsNullable = dcdMailUtcDate
      ,DcdMailGuidAsNullable = dcdMailGuid
      };
      // Defaults are applied only after every argument is written, so they fill gaps and never
      // overwrite caller values.
      newRow.SetPridalinDefaultValuesIfNull();
      // The row becomes part of the table only here, after it is complete.
      Table.Rows.Add(newRow);
      return ret;
    }
  }
}
