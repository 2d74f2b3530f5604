//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

/// <remarks>
/// Documento Collections
/// </remarks>
  public class TableDocCollections
  {
    /// <summary>
    /// Implementing DataTable on past time 
    /// </summary>
    private DataTable _table;
    /// <summary>
    /// Add writes into whatever table this holds, so reassigning it moves later rows elsewhere.
    /// </summary>
    public DataTable Table { get { return _table; } set { _table = value; } }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="table">In new version, if the param is null, we create the DataTable.</param>
    public TableDocCollections(DataTable table)
    {
      if (table == null) table = DBC.GetTableTypeInstance("doc_collections");

      // Only a table named exactly doc_collections is accepted; any other table throws before it
      // is stored.
      if( !table.TableName.Equals("doc_collections") )
        throw new PridalinException( LanvoRoErrorTypesEnum.TECHNICAL
          , String.Empty
          , String.Format("Wrong table parameter : {0} !", "doc_collections"));
      this.Table = table;
    }

    /// <summary>
    /// Table stays null here, so Add cannot be called until it is assigned.
    /// </summary>
    public TableDocCollections() {}



    /// <summary> Add a new row to table doc_collections </summary>
    /// <param name="dcCollectionId">Database definition : doc_collections.dc_collection_id</param>
    /// <param name="dcTypeCode">Database definition : doc_collections.dc_type_code</param>
    /// <param name="dcId">Database definition : doc_collections.dc_id</param>
    /// <param name="dcUserCode">Database definition : doc_collections.dc_user_code</param>
    /// <param name="dcOperationUtcDate">Database definition : doc_collections.dc_operation_utc_date</param>
    /// <param name="dcObs">Database definition : doc_collections.dc_obs</param>
    /// <returns> return a new record as generic</returns>
    public RowDocCollections Add
    (
      int dcCollectionId
    , string dcTypeCode
    , Nullable<int> dcId
    , string dcUserCode
    , DateTime dcOperationUtcDate
    , string dcObs
    )
    {
      DataRow newRow = Table.NewRow();
      // dc_id and dc_obs go through their nullable setters, so null arguments become DBNull; the
      // other columns take values as given.
      RowDocCollections ret = new RowDocCollections( newRow )
      {
       DcCollectionId = dcCollectionId
      ,DcTypeCode = dcTypeCode
      ,DcIdAsNullable = dcId
      ,DcUserCode = dcUserCode
      ,DcOperationUtcDate = dcOperationUtcDate
      ,DcObsAsNullable = dcObs
      };
      // Runs after the initializer, so defaults fill only columns the caller left null.
      newRow.SetPridalinDefaultValuesIfNull();
      // The row is added last, once fully populated, so table constraints see the final values.
      Table.Rows.Add(newRow);
      return ret;
    }
  }
}
