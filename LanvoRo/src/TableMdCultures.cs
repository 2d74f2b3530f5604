//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

/// <remarks>
/// Definition des formats culturels
/// </remarks>
  public class TableMdCultures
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
    public TableMdCultures(DataTable table)
    {
      if (table == null) table = DBC.GetTableTypeInstance("md_cultures");

      // Only a table named exactly md_cultures is accepted; any other throws.
      if( !table.TableName.Equals("md_cultures") )
        throw new PridalinException( LanvoRoErrorTypesEnum.TECHNICAL
          , String.Empty
          , String.Format("Wrong table parameter : {0} !", "md_cultures"));
      this.Table = table;
    }

    /// <summary>
    /// Table stays null here; assign it before calling Add.
    /// </summary>
    public TableMdCultures() {}



    /// <summary> Add a new row to table md_cultures </summary>
    /// <param name="cltCultureCode">Database definition : md_cultures.clt_culture_code</param>
    /// <param name="cltL1">Database definition : md_cultures.clt_l1</param>
    /// <param name="cltL2">Database definition : md_cultures.clt_l2</param>
    /// <param name="cltL3">Database definition : md_cultures.clt_l3</param>
    /// <param name="cltLanguageCode">Database definition : md_cultures.clt_language_code</param>
    /// <param name="cltDecimalSeparator">Database definition : md_cultures.clt_decimal_separator</param>
    /// <param name="cltThousandsSeparator">Database definition : md_cultures.clt_thousands_separator</param>
    /// <returns> return a new record as generic</returns>
    public RowMdCultures Add
    (
      string cltCultureCode
    , string cltL1
    , string cltL2
    , string cltL3
    , string cltLanguageCode
    , string cltDecimalSeparator
    , string cltThousandsSeparator
    )
    {
      DataRow newRow = Table.NewRow();
      // CltL2 and CltL3 go through nullable setters, so null becomes DBNull; the other columns use
      // plain setters and clt_lx is not set here.
      RowMdCultures ret = new RowMdCultures( newRow )
      {
       CltCultureCode = cltCultureCode
      ,CltL1 = cltL1
      ,CltL2AsNullable = cltL2
      ,CltL3AsNullable = cltL3
      ,CltLanguageCode = cltLanguageCode
      ,CltDecimalSeparator = cltDecimalSeparator
      ,CltThousandsSeparator = cltThousandsSeparator
      };
      // Runs after the initializer, so defaults reach only columns still null, clt_lx among them.
      newRow.SetPridalinDefaultValuesIfNull();
      // The row is added only after every column is set or defaulted.
      Table.Rows.Add(newRow);
      return ret;
    }
  }
}
