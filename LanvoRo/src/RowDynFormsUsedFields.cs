//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

  /// <summary>
  /// Wraps one DataRow of dyn_forms_used_fields and exposes the form code, table name and field
  /// name columns as string properties. They read through ValueString and write straight into the
  /// row.
  /// </summary>
  public class RowDynFormsUsedFields
  {
    private DataRow _row;
    public virtual DataRow Row { get { return _row; } set { _row = value; } }

    public RowDynFormsUsedFields(DataRow row)
    {
      this.Row = row;
    }

    /// <summary>
    /// Leaves Row null, so Row must be assigned before any property is written.
    /// </summary>
    public RowDynFormsUsedFields()
    {
    }

    public virtual String FrmufFormCode
    {
      get { return Row.ValueString("frmuf_form_code"); }
      set { Row["frmuf_form_code"] = value; }
    }


    public virtual String FrmufTableName
    {
      get { return Row.ValueString("frmuf_table_name"); }
      set { Row["frmuf_table_name"] = value; }
    }


    public virtual String FrmufFieldName
    {
      get { return Row.ValueString("frmuf_field_name"); }
      set { Row["frmuf_field_name"] = value; }
    }
  }
}
