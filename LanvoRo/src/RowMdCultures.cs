//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

  /// <summary>
  /// Wraps one DataRow of md_cultures and exposes the culture code, the clt_l1, clt_lx, clt_l2 and
  /// clt_l3 columns, the language code and the decimal and thousands separators as string
  /// properties. Reads use ValueString or AsNullableString, and writes go into the row in place.
  /// The clt_l2 and clt_l3 columns also have AsNullable views that store DBNull.Value for null.
  /// IRowForDict is implemented explicitly, with the culture code as Key.
  /// </summary>
  public class RowMdCultures : IRowForDict
  {
    private DataRow _row;
    public virtual DataRow Row { get { return _row; } set { _row = value; } }

    public RowMdCultures(DataRow row)
    {
      this.Row = row;
    }

    public RowMdCultures()
    {
    }

    public virtual String CltCultureCode
    {
      get { return Row.ValueString("clt_culture_code"); }
      set { Row["clt_culture_code"] = value; }
    }


    public virtual String CltL1
    {
      get { return Row.ValueString("clt_l1"); }
      set { Row["clt_l1"] = value; }
    }


    public virtual String CltLx
    {
      get { return Row.ValueString("clt_lx"); }
      set { Row["clt_lx"] = value; }
    }


    public virtual String CltL2
    {
      get { return Row.ValueString("clt_l2"); }
      set { Row["clt_l2"] = value; }
    }


    public virtual String CltL2AsNullable
    {
      get { return Row.AsNullableString("clt_l2"); }
      set { if (value == null) Row["clt_l2"] = DBNull.Value; else Row["clt_l2"] = value; }
    }


    public virtual String CltL3
    {
      get { return Row.ValueString("clt_l3"); }
      set { Row["clt_l3"] = value; }
    }


    public virtual String CltL3AsNullable
    {
      get { return Row.AsNullableString("clt_l3"); }
      set { if (value == null) Row["clt_l3"] = DBNull.Value; else Row["clt_l3"] = value; }
    }


    public virtual String CltLanguageCode
    {
      get { return Row.ValueString("clt_language_code"); }
      set { Row["clt_language_code"] = value; }
    }


    /// <summary>
    /// Separators are kept as strings, so a value longer than one character is stored as given; no
    /// length check is made on write.
    /// </summary>
    public virtual String CltDecimalSeparator
    {
      get { return Row.ValueString("clt_decimal_separator"); }
      set { Row["clt_decimal_separator"] = value; }
    }


    public virtual String CltThousandsSeparator
    {
      get { return Row.ValueString("clt_thousands_separator"); }
      set { Row["clt_thousands_separator"] = value; }
    }

    /// <summary>
    /// Explicit implementation, so Key is reachable only through an IRowForDict reference. It reads
    /// clt_culture_code live, so changing CltCultureCode changes the key.
    /// </summary>
    String IRowForDict.Key
    {
      get { return CltCultureCode; }
    }
  }
}
