//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

/// <remarks>
/// Docs_collections_docs_accounts
/// </remarks>
  public class TableDocCollectionsDocsAccounts
  {
    /// <summary>
    /// Implementing DataTable on past time 
    /// </summary>
    private DataTable _table;
    /// <summary>
    /// Add appends to this table; it is null after the parameterless constructor.
    /// </summary>
    public DataTable Table { get { return _table; } set { _table = value; } }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="table">In new version, if the param is null, we create the DataTable.</param>
    public TableDocCollectionsDocsAccounts(DataTable table)
    {
      if (table == null) table = DBC.GetTableTypeInstance("doc_collections_docs_accounts");

      // Only doc_collections_docs_accounts is accepted; another table name throws instead of being
      // wrapped.
      if( !table.TableName.Equals("doc_collections_docs_accounts") )
        throw new PridalinException( LanvoRoErrorTypesEnum.TECHNICAL
          , String.Empty
          , String.Format("Wrong table parameter : {0} !", "doc_collections_docs_accounts"));
      this.Table = table;
    }

    /// <summary>
    /// No table is assigned here, so Table must be set before Add is used.
    /// </summary>
    public TableDocCollectionsDocsAccounts() {}



    /// <summary> Add a new row to table doc_collections_docs_accounts </summary>
    /// <param name="dcdaDocumentId">Database definition : doc_collections_docs_accounts.dcda_document_id</param>
    /// <param name="dcdaAccountId">Database definition : doc_collections_docs_accounts.dcda_account_id</param>
    /// <returns> return a new record as generic</returns>
    public RowDocCollectionsDocsAccounts Add
    (
      int dcdaDocumentId
    , int dcdaAccountId
    )
    {
      DataRow newRow = Table.NewRow();
      // Both ids are plain ints, so neither can be left null through this method.
      RowDocCollectionsDocsAccounts ret = new RowDocCollectionsDocsAccounts( newRow )
      {
       DcdaDocumentId = dcdaDocumentId
      ,DcdaAccountId = dcdaAccountId
      };
      // Called after the ids are set, so it fills only other columns still null.
      newRow.SetPridalinDefaultValuesIfNull();
      Table.Rows.Add(newRow);
      return ret;
    }
  }
}
