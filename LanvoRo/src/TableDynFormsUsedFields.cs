//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

  /// <summary>
  /// Wrapper over the dyn_forms_used_fields table; Add appends rows to it.
  /// </summary>
  public class TableDynFormsUsedFields
  {
    /// <summary>
    /// Implementing DataTable on past time 
    /// </summary>
    private DataTable _table;
    public DataTable Table { get { return _table; } set { _table = value; } }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="table">In new version, if the param is null, we create the DataTable.</param>
    public TableDynFormsUsedFields(DataTable table)
    {
      if (table == null) table = DBC.GetTableTypeInstance("dyn_forms_used_fields");

      // Only a table named exactly dyn_forms_used_fields passes; any other name throws.
      if( !table.TableName.Equals("dyn_forms_used_fields") )
        throw new PridalinException( LanvoRoErrorTypesEnum.TECHNICAL
          , String.Empty
          , String.Format("Wrong table parameter : {0} !", "dyn_forms_used_fields"));
      this.Table = table;
    }

    /// <summary>
    /// Table stays null here; Add needs it to be assigned first.
    /// </summary>
    public TableDynFormsUsedFields() {}



    /// <summary> Add a new row to table dyn_forms_used_fields </summary>
    /// <param name="frmufFormCode">Database definition : dyn_forms_used_fields.frmuf_form_code</param>
    /// <param name="frmufTableName">Database definition : dyn_forms_used_fields.frmuf_table_name</param>
    /// <param name="frmufFieldName">Database definition : dyn_forms_used_fields.frmuf_field_name</param>
    /// <returns> return a new record as generic</returns>
    public RowDynFormsUsedFields Add
    (
      string frmufFormCode
    , string frmufTableName
    , string frmufFieldName
    )
    {
      DataRow newRow = Table.NewRow();
      // All three columns use plain setters, so none has a DBNull path in this method.
      RowDynFormsUsedFields ret = new RowDynFormsUsedFields( newRow )
      {
       FrmufFormCode = frmufFormCode
      ,FrmufTableName = frmufTableName
      ,FrmufFieldName = frmufFieldName
      };
      // Defaults are filled after the caller's values and never replace them.
      newRow.SetPridalinDefaultValuesIfNull();
      Table.Rows.Add(newRow);
      return ret;
    }
  }
}
