//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

  /// <summary>
  /// Wraps one DataRow of the doc_collections columns and exposes each column as a typed property
  /// that reads and writes the row in place, so nothing is cached and every change lands in the row
  /// at once. Getters go through the ValueInt, ValueString, ValueDateTime and AsNullable helpers on
  /// DataRow, and setters use the row's column indexer. The dc_id and dc_obs columns each have a
  /// second AsNullable property over the same column, whose setter writes DBNull.Value when given
  /// null.
  /// </summary>
  public class RowDocCollections
  {
    private DataRow _row;
    public virtual DataRow Row { get { return _row; } set { _row = value; } }

    public RowDocCollections(DataRow row)
    {
      this.Row = row;
    }

    /// <summary>
    /// Leaves Row null, so any setter throws NullReferenceException until Row is assigned.
    /// </summary>
    public RowDocCollections()
    {
    }

    public virtual int DcCollectionId
    {
      get { return Row.ValueInt("dc_collection_id"); }
      set { Row["dc_collection_id"] = value; }
    }


    public virtual String DcTypeCode
    {
      get { return Row.ValueString("dc_type_code"); }
      set { Row["dc_type_code"] = value; }
    }


    public virtual Int32 DcId
    {
      get { return Row.ValueInt("dc_id"); }
      set { Row["dc_id"] = value; }
    }


    public virtual Int32? DcIdAsNullable
    {
      get { return Row.AsNullableInt("dc_id"); }
      set { if (value == null) Row["dc_id"] = DBNull.Value; else Row["dc_id"] = value; }
    }


    public virtual String DcUserCode
    {
      get { return Row.ValueString("dc_user_code"); }
      set { Row["dc_user_code"] = value; }
    }


    public virtual DateTime DcOperationUtcDate
    {
      get { return Row.ValueDateTime("dc_operation_utc_date"); }
      set { Row["dc_operation_utc_date"] = value; }
    }


    public virtual String DcObs
    {
      get { return Row.ValueString("dc_obs"); }
      set { Row["dc_obs"] = value; }
    }


    public virtual String DcObsAsNullable
    {
      get { return Row.AsNullableString("dc_obs"); }
      set { if (value == null) Row["dc_obs"] = DBNull.Value; else Row["dc_obs"] = value; }
    }
  }
}
