//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

  /// <summary>
  /// Wraps one DataRow of doc_collections_docs and maps each column to a typed property that reads
  /// and writes the row in place. Many columns have two properties over the same column. The plain
  /// one uses ValueInt, ValueString or ValueDateTime. The AsNullable one uses AsNullableInt,
  /// AsNullableString or AsNullableDateTime, and its setter writes DBNull.Value for null. Both
  /// views share the row, so a write through either is seen by the other at once. The object,
  /// policy, policy situation, account and claim ids have both an int and an int? view, while the
  /// document, collection and actor ids have only the int form.
  /// </summary>
  public class RowDocCollectionsDocs
  {
    /// <summary>
    /// Backing field for Row; it stays null after the parameterless constructor.
    /// </summary>
    private DataRow _row;
    public virtual DataRow Row { get { return _row; } set { _row = value; } }

    /// <summary>
    /// Stores the given row without checking its table or columns. If the row lacks one of the
    /// column names used below, writing that property fails, since the DataRow indexer throws
    /// ArgumentException for an unknown column name.
    /// </summary>
    public RowDocCollectionsDocs(DataRow row)
    {
      this.Row = row;
    }

    /// <summary>
    /// Leaves Row null, so every setter throws NullReferenceException until Row is assigned.
    /// </summary>
    public RowDocCollectionsDocs()
    {
    }

    public virtual int DcdDocumentId
    {
      get { return Row.ValueInt("dcd_document_id"); }
      set { Row["dcd_document_id"] = value; }
    }


    public virtual int DcdCollectionId
    {
      get { return Row.ValueInt("dcd_collection_id"); }
      set { Row["dcd_collection_id"] = value; }
    }


    public virtual String DcdStatusCode
    {
      get { return Row.ValueString("dcd_status_code"); }
      set { Row["dcd_status_code"] = value; }
    }


    public virtual String DcdDocumentRelativePath
    {
      get { return Row.ValueString("dcd_document_relative_path"); }
      set { Row["dcd_document_relative_path"] = value; }
    }


    /// <summary>
    /// Writing null here stores DBNull.Value in dcd_document_relative_path. The plain
    /// DcdDocumentRelativePath setter passes its value straight to the indexer with no such
    /// mapping.
    /// </summary>
    public virtual String DcdDocumentRelativePathAsNullable
    {
      get { return Row.AsNullableString("dcd_document_relative_path"); }
      set { if (value == null) Row["dcd_document_relative_path"] = DBNull.Value; else Row["dcd_document_relative_path"] = value; }
    }


    public virtual String DcdPagebreakCode
    {
      get { return Row.ValueString("dcd_pagebreak_code"); }
      set { Row["dcd_pagebreak_code"] = value; }
    }


    public virtual String DcdOutputTypeCode
    {
      get { return Row.ValueString("dcd_output_type_code"); }
      set { Row["dcd_output_type_code"] = value; }
    }


    public virtual String DcdSequenceCode
    {
      get { return Row.ValueString("dcd_sequence_code"); }
      set { Row["dcd_sequence_code"] = value; }
    }


    public virtual String DcdSequenceCodeAsNullable
    {
      get { return Row.AsNullableString("dcd_sequence_code"); }
      set { if (value == null) Row["dcd_sequence_code"] = DBNull.Value; else Row["dcd_sequence_code"] = value; }
    }


    public virtual String DcdMailCode
    {
      get { return Row.ValueString("dcd_mail_code"); }
      set { Row["dcd_mail_code"] = value; }
    }


    public virtual String DcdMailCodeAsNullable
    {
      get { return Row.AsNullableString("dcd_mail_code"); }
      set { if (value == null) Row["dcd_mail_code"] = DBNull.Value; else Row["dcd_mail_code"] = value; }
    }


    public virtual String DcdNumber
    {
      get { return Row.ValueString("dcd_number"); }
      set { Row["dcd_number"] = value; }
    }


    public virtual String DcdNumberAsNullable
    {
      get { return Row.AsNullableString("dcd_number"); }
      set { if (value == null) Row["dcd_number"] = DBNull.Value; else Row["dcd_number"] = value; }
    }


    public virtual int DcdObjectId
    {
      get { return Row.ValueInt("dcd_object_id"); }
      set { Row["dcd_object_id"] = value; }
    }


    /// <summary>
    /// Example: assigning null stores DBNull.Value, and assigning 42 stores 42, which DcdObjectId
    /// then reads back through ValueInt.
    /// </summary>
    public virtual Int32? DcdObjectIdAsNullable
    {
      get { return Row.AsNullableInt("dcd_object_id"); }
      set { if (value == null) Row["dcd_object_id"] = DBNull.Value; else Row["dcd_object_id"] = value; }
    }


    /// <summary>
    /// The actor id has no nullable twin, so callers have only the int view of dcd_actor_id.
    /// </summary>
    public virtual int DcdActorId
    {
      get { return Row.ValueInt("dcd_actor_id"); }
      set { Row["dcd_actor_id"] = value; }
    }


    public virtual int DcdPolicyId
    {
      get { return Row.ValueInt("dcd_policy_id"); }
      set { Row["dcd_policy_id"] = value; }
    }


    public virtual Int32? DcdPolicyIdAsNullable
    {
      get { return Row.AsNullableInt("dcd_policy_id"); }
      set { if (value == null) Row["dcd_policy_id"] = DBNull.Value; else Row["dcd_policy_id"] = value; }
    }


    public virtual int DcdPolicySituationId
    {
      get { return Row.ValueInt("dcd_policy_situation_id"); }
      set { Row["dcd_policy_situation_id"] = value; }
    }


    public virtual Int32? DcdPolicySituationIdAsNullable
    {
      get { return Row.AsNullableInt("dcd_policy_situation_id"); }
      set { if (value == null) Row["dcd_policy_situation_id"] = DBNull.Value; else Row["dcd_policy_situation_id"] = value; }
    }


    public virtual int DcdAccountId
    {
      get { return Row.ValueInt("dcd_account_id"); }
      set { Row["dcd_account_id"] = value; }
    }


    public virtual Int32? DcdAccountIdAsNullable
    {
      get { return Row.AsNullableInt("dcd_account_id"); }
      set { if (value == null) Row["dcd_account_id"] = DBNull.Value; else Row["dcd_account_id"] = value; }
    }


    public virtual int DcdClaimId
    {
      get { return Row.ValueInt("dcd_claim_id"); }
      set { Row["dcd_claim_id"] = value; }
    }


    public virtual Int32? DcdClaimIdAsNullable
    {
      get { return Row.AsNullableInt("dcd_claim_id"); }
      set { if (value == null) Row["dcd_claim_id"] = DBNull.Value; else Row["dcd_claim_id"] = value; }
    }


    public virtual String DcdObs
    {
      get { return Row.ValueString("dcd_obs"); }
      set { Row["dcd_obs"] = value; }
    }


    public virtual String DcdObsAsNullable
    {
      get { return Row.AsNullableString("dcd_obs"); }
      set { if (value == null) Row["dcd_obs"] = DBNull.Value; else Row["dcd_obs"] = value; }
    }


    /// <summary>
    /// The setter stores the DateTime as passed and does no UTC conversion itself, despite the
    /// column name.
    /// </summary>
    public virtual DateTime DcdMailUtcDate
    {
      get { return Row.ValueDateTime("dcd_mail_utc_date"); }
      set { Row["dcd_mail_utc_date"] = value; }
    }


    /// <summary>
    /// Nullable&lt;DateTime&gt; view of dcd_mail_utc_date: null becomes DBNull.Value, and any other
    /// value is stored unchanged.
    /// </summary>
    public virtual Nullable<DateTime> DcdMailUtcDateAsNullable
    {
      get { return Row.AsNullableDateTime("dcd_mail_utc_date"); }
      set { if (value == null) Row["dcd_mail_utc_date"] = DBNull.Value; else Row["dcd_mail_utc_date"] = value; }
    }


    /// <summary>
    /// The mail guid is kept as text, not as System.Guid, and no format check is made on write.
    /// </summary>
    public virtual String DcdMailGuid
    {
      get { return Row.ValueString("dcd_mail_guid"); }
      set { Row["dcd_mail_guid"] = value; }
    }


    public virtual String DcdMailGuidAsNullable
    {
      get { return Row.AsNullableString("dcd_mail_guid"); }
      set { if (value == null) Row["dcd_mail_guid"] = DBNull.Value; else Row["dcd_mail_guid"] = value; }
    }
  }
}
