// Columns of the direct-debit DataTable (one row per debit, as returned by the stored procedure
// p_acc_mpay_bordereaux_sepa_data). The creditor columns repeat on every row; each file takes them
// from its first row. A column that is missing reads as empty.
//   Creditor:
//     CdtrNm       nvarchar(140)  creditor name (initiating party and creditor)
//     CdtrSchmeId  nvarchar(35)   SEPA creditor identifier (ICS)
//     IBANlot      nvarchar(34)   creditor account IBAN
//     BIClot       nvarchar(11)   creditor bank BIC
//     devise_code  char(3)        currency of the debit (the currencyColumn argument); empty gives
//                                 the currency argument
//     Ctry, Fichier               read by BOBordereauMPay only (debtor country, file name)
//   Debit:
//     EndToEndId   nvarchar(35)   reference passed back to the creditor; empty gives NOTPROVIDED
//     InstdAmt     decimal        amount, rounded to the currency's decimals (XPF 0, others 2)
//     MndtId       nvarchar(35)   mandate reference
//     DtOfSgntr    date           mandate signature date
//     SeqTp        varchar(4)     FRST, RCUR, FNAL or OOFF; ignored with ForceRcur; empty gives RCUR
//     DbtrNm       nvarchar(140)  debtor name
//     DbtrIBAN     nvarchar(34)   debtor IBAN (spaces are removed); empty makes the row invalid
//     DbtrBIC      nvarchar(11)   debtor bank BIC; empty makes the row invalid
//     RmtInf       nvarchar(140)  remittance text shown to the debtor (optional)
namespace SepaSharp
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Splits a batch of direct debits into one file per currency and scheme: XPF rows go to a
    /// Cops file, rows in any other currency to a Com file of that currency.
    /// </summary>
    public static class SepaRouter
    {
        /// <summary>
        /// Generates one direct-debit file per routing group, in the order the groups first appear
        /// in the rows. A null collectionDate requests collection today.
        /// </summary>
        public static IEnumerable<SepaRoutedFile> GenerateDirectDebits(DataTable rows, string currencyColumn, string currency, DateTime? collectionDate, Action<SepaDirectDebitOptions> configure)
        {
            var options = new SepaDirectDebitOptions();
            if (configure != null)
                configure(options);

            var files = new List<SepaRoutedFile>();

            foreach (DataRow row in rows.Rows)
            {
                string rowCurrency = SepaGenerator.Text(row, currencyColumn);
                rowCurrency = rowCurrency == null ? currency : rowCurrency.ToUpperInvariant();
                SepaScheme scheme = rowCurrency == "XPF" ? SepaScheme.Cops : SepaScheme.Com;

                var file = files.FirstOrDefault(f => f.Currency == rowCurrency && f.Scheme == scheme);
                if (file == null)
                {
                    file = new SepaRoutedFile { Currency = rowCurrency, Scheme = scheme, Rows = rows.Clone() };
                    files.Add(file);
                }

                file.Rows.ImportRow(row);
            }

            var generator = new SepaGenerator();
            foreach (var file in files)
                file.Result = generator.GenerateDirectDebits(file.Rows, file.Currency, collectionDate, options);

            return files;
        }
    }
}
