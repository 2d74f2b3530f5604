//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System.Data;

namespace LanvoRo
{
  /// <summary>
  /// Wraps one DataRow of doc_collections_docs_accounts and exposes its document id and account id
  /// as int properties. They read through ValueInt and write through the row indexer, so changes go
  /// straight into the row.
  /// </summary>
  public class RowDocCollectionsDocsAccounts
  {
    private DataRow _row;
    public virtual DataRow Row { get { return _row; } set { _row = value; } }

    public RowDocCollectionsDocsAccounts(DataRow row)
    {
      this.Row = row;
    }

    public RowDocCollectionsDocsAccounts()
    {
    }

    public virtual int DcdaDocumentId
    {
      get { return Row.ValueInt("dcda_document_id"); }
      set { Row["dcda_document_id"] = value; }
    }


    public virtual int DcdaAccountId
    {
      get { return Row.ValueInt("dcda_account_id"); }
      set { Row["dcda_account_id"] = value; }
    }
  }
}
