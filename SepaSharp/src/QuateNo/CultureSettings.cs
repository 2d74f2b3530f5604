/*
 * Holds a culture's code, language and number separators, read from one data row's clt_ columns
 * when constructed.
 */
using System.Data;
using LanvoRo;

namespace QuateNo {
  public class CultureSettings{
    public string Code { get; set; }
    public string LanguageCode { get; set; }
    public string DecimalSeparator { get; set; }
    public string ThousandsSeparator { get; set; }

    public CultureSettings(DataRow cultureRow) {
      Code = cultureRow.AsString("clt_culture_code");
      LanguageCode = cultureRow.AsString("clt_language_code");
      // Separators are read through ValueString with an empty-string argument, unlike the two
      // codes, which use AsString.
      DecimalSeparator = cultureRow.ValueString("clt_decimal_separator", "");
      ThousandsSeparator = cultureRow.ValueString("clt_thousands_separator", "");
    }
  }
}
