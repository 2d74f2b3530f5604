/*
 * SepaGenerator turns a table of debit rows into a pain.008.001.02 document and saves it as XML.
 * GenerateDirectDebits reads the creditor from the first row and checks each debtor row. It groups
 * the valid debits by sequence type, builds one payment block per group, then builds a header
 * whose totals come from those blocks. The SepaFileResult it returns carries the Document, the
 * messages and the excluded rows, and SaveToFile serializes that Document. The helpers Text, Iban
 * and Bic normalize cell values before any check is made.
 */
namespace SepaSharp
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Serialization;
    using SepaSharp.Pain008V02;

    /// <summary>
    /// Builds a pain.008.001.02 direct-debit initiation from the rows of one routing group
    /// (columns: see SepaRouter.cs) and writes it to disk.
    /// </summary>
    public class SepaGenerator
    {
        /// <summary>
        /// Used as the default namespace in SaveToFile. It matches the namespace in the XmlType
        /// attributes of the Pain008V02 classes.
        /// </summary>
        private const string Pain008Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02";

        /// <summary>
        /// One payment block per sequence type, in the order FRST, RCUR, FNAL, OOFF. Rows without
        /// debtor IBAN or BIC, or whose IBAN (pattern of pain.008's IBAN2007Identifier, mod 97) or
        /// BIC (BICIdentifier) is invalid, are left out and listed in ExcludedRows with the reason;
        /// the options decide whether they are warnings or errors. A missing creditor IBAN, BIC or
        /// identifier is an error.
        /// </summary>
        public SepaFileResult GenerateDirectDebits(DataTable rows, string currency, DateTime? collectionDate, SepaDirectDebitOptions options)
        {
            var result = new SepaFileResult();
            // An empty table returns at once, with no errors and a null Document, so IsEmpty is
            // true.
            if (rows.Rows.Count == 0)
                return result;

            // The creditor account, BIC, scheme identifier and name are taken from the first row
            // only. Later rows' values for these columns are never read.
            DataRow head = rows.Rows[0];
            string creditorIban = Iban(Text(head, "IBANlot"));
            string creditorBic = Bic(Text(head, "BIClot"));
            string creditorId = Text(head, "CdtrSchmeId");
            string creditorName = Text(head, "CdtrNm");

            // A missing creditor value is recorded as an error, but generation goes on. The result
            // can therefore hold a Document together with errors.
            if (string.IsNullOrEmpty(creditorIban))
                result.Errors.Add("IBAN du compte créancier absent");
            if (string.IsNullOrEmpty(creditorBic))
                result.Errors.Add("BIC du compte créancier absent");
            if (string.IsNullOrEmpty(creditorId))
                result.Errors.Add("Identifiant créancier SEPA (ICS) absent");

            // Amounts are rounded to 0 decimals for XPF and to 2 for any other code. With
            // AwayFromZero, 12.345 becomes 12.35, and 1500.5 XPF becomes 1501.
            int decimals = currency == "XPF" ? 0 : 2;
            // The SortedDictionary orders blocks by the enum's value order, so the order of the
            // rows never changes the order of the blocks.
            var debits = new SortedDictionary<SequenceType1Code, List<DirectDebitTransactionInformation9>>();

            foreach (DataRow row in rows.Rows)
            {
                string iban = Iban(Text(row, "DbtrIBAN"));
                string bic = Bic(Text(row, "DbtrBIC"));

                string reason = null;
                // The checks are chained so that each row gets exactly one reason, and missing
                // values are reported before invalid ones. The BIC pattern asks for 6 letters, a
                // 7th character other than 0 or 1, an 8th other than O, and an optional
                // 3-character branch. For example, "AAAABBCC" passes and "AAAABB1C" fails.
                if (string.IsNullOrEmpty(iban) && string.IsNullOrEmpty(bic))
                    reason = "IBAN et BIC du débiteur absents";
                else if (string.IsNullOrEmpty(iban))
                    reason = "IBAN du débiteur absent";
                else if (string.IsNullOrEmpty(bic))
                    reason = "BIC du débiteur absent";
                else if (!IbanValid(iban))
                    reason = "IBAN du débiteur invalide";
                else if (!Regex.IsMatch(bic, "^[A-Z]{6}[A-Z2-9][A-NP-Z0-9]([A-Z0-9]{3})?$"))
                    reason = "BIC du débiteur invalide";

                // Every rejected row goes into ExcludedRows, whatever the option. The continue
                // skips the row, so it adds nothing to any count or control sum.
                if (reason != null)
                {
                    result.ExcludedRows.Add(new SepaExcludedRow(row, reason));
                    string message = string.Format("Débiteur {0} (réf. {1}) : {2}", Text(row, "DbtrNm"), Text(row, "EndToEndId"), reason);
                    // With Fail, the default, the row becomes an error and makes the file
                    // unusable. With Skip, it becomes a warning with a suffix.
                    if (options.InvalidRows == InvalidRowHandling.Skip)
                        result.Warnings.Add(message + ", ligne exclue du fichier");
                    else
                        result.Errors.Add(message);
                    continue;
                }

                // RCUR is used when ForceRcur is set or the SeqTp cell is blank. Enum.Parse
                // ignores case, so "frst" gives FRST, while an unknown name throws and ends the
                // generation.
                SequenceType1Code sequenceType = SequenceType1Code.RCUR;
                if (!options.ForceRcur && !string.IsNullOrEmpty(Text(row, "SeqTp")))
                    sequenceType = (SequenceType1Code)Enum.Parse(typeof(SequenceType1Code), Text(row, "SeqTp"), true);

                var mandate = new MandateRelatedInformation6 { MndtId = Text(row, "MndtId") };
                // The signature date column is optional. The Specified flag must be set, or
                // XmlSerializer would leave DtOfSgntr out.
                if (rows.Columns.Contains("DtOfSgntr") && !row.IsNull("DtOfSgntr"))
                {
                    mandate.DtOfSgntr = Convert.ToDateTime(row["DtOfSgntr"]);
                    mandate.DtOfSgntrSpecified = true;
                }

                var debtor = new PartyIdentification32 { Nm = Text(row, "DbtrNm") };
                if (!string.IsNullOrEmpty(options.DebtorCountryCode))
                    debtor.PstlAdr = new PostalAddress6 { Ctry = options.DebtorCountryCode };

                // When EndToEndId is blank, Text returns null and "NOTPROVIDED" is written. The
                // rounded InstdAmt is also what each block's control sum later adds up.
                var debit = new DirectDebitTransactionInformation9
                {
                    PmtId = new PaymentIdentification1 { EndToEndId = Text(row, "EndToEndId") ?? "NOTPROVIDED" },
                    InstdAmt = new ActiveOrHistoricCurrencyAndAmount { Ccy = currency, Value = Math.Round(Convert.ToDecimal(row["InstdAmt"]), decimals, MidpointRounding.AwayFromZero) },
                    DrctDbtTx = new DirectDebitTransaction6 { MndtRltdInf = mandate },
                    DbtrAgt = new BranchAndFinancialInstitutionIdentification4 { FinInstnId = new FinancialInstitutionIdentification7 { BIC = bic } },
                    Dbtr = debtor,
                    DbtrAcct = new CashAccount16 { Id = new AccountIdentification4Choice { IBAN = iban } }
                };
                // RmtInf is written only when the cell has non-blank text, and that text goes in
                // as a single unstructured line.
                if (Text(row, "RmtInf") != null)
                    debit.RmtInf = new RemittanceInformation5 { Ustrd = new[] { Text(row, "RmtInf") } };

                if (!debits.ContainsKey(sequenceType))
                    debits.Add(sequenceType, new List<DirectDebitTransactionInformation9>());
                debits[sequenceType].Add(debit);
            }

            if (debits.Count == 0)
                return result;

            // The "N" format gives 32 hex digits without hyphens, and each PmtInfId adds a suffix
            // to it. The count is read before Add, so the blocks get "-1", "-2" and so on.
            string messageId = Guid.NewGuid().ToString("N");
            DateTime now = DateTime.Now;
            var creditor = new PartyIdentification32 { Nm = creditorName };
            var blocks = new List<PaymentInstructionInformation4>();

            // Iteration follows the key order of the SortedDictionary, so each block's number
            // follows its sequence type's place in that order.
            foreach (var sequence in debits)
            {
                // For example, two FRST debits of 10.00 and 5.50 give NbOfTxs "2" and CtrlSum
                // 15.50. Without a collection date, today's date is used. Every block shares the
                // same creditor object, and that object is also the header's InitgPty.
                blocks.Add(new PaymentInstructionInformation4
                {
                    PmtInfId = messageId + "-" + (blocks.Count + 1),
                    PmtMtd = PaymentMethod2Code.DD,
                    BtchBookg = options.BatchBooking,
                    BtchBookgSpecified = true,
                    NbOfTxs = sequence.Value.Count.ToString(),
                    CtrlSum = sequence.Value.Sum(d => d.InstdAmt.Value),
                    CtrlSumSpecified = true,
                    PmtTpInf = new PaymentTypeInformation20
                    {
                        SvcLvl = new ServiceLevel8Choice { Cd = "SEPA" },
                        LclInstrm = new LocalInstrument2Choice { Cd = "CORE" },
                        SeqTp = sequence.Key,
                        SeqTpSpecified = true
                    },
                    ReqdColltnDt = (collectionDate ?? DateTime.Today).Date,
                    Cdtr = creditor,
                    CdtrAcct = new CashAccount16 { Id = new AccountIdentification4Choice { IBAN = creditorIban }, Ccy = currency },
                    CdtrAgt = new BranchAndFinancialInstitutionIdentification4 { FinInstnId = new FinancialInstitutionIdentification7 { BIC = creditorBic } },
                    ChrgBr = ChargeBearerType1Code.SLEV,
                    ChrgBrSpecified = true,
                    CdtrSchmeId = new PartyIdentification32
                    {
                        Id = new Party6Choice
                        {
                            PrvtId = new PersonIdentification5
                            {
                                Othr = new[] { new GenericPersonIdentification1 { Id = creditorId, SchmeNm = new PersonIdentificationSchemeName1Choice { Prtry = "SEPA" } } }
                            }
                        }
                    },
                    DrctDbtTxInf = sequence.Value.ToArray()
                });
            }

            // Both header totals are sums over the blocks, so they equal the number and the sum of
            // all debits kept.
            result.Document = new Document
            {
                CstmrDrctDbtInitn = new CustomerDirectDebitInitiationV02
                {
                    GrpHdr = new GroupHeader39
                    {
                        MsgId = messageId,
                        // Seconds only and no time zone: the creation time as the server reads it.
                        CreDtTm = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second),
                        NbOfTxs = blocks.Sum(b => b.DrctDbtTxInf.Length).ToString(),
                        CtrlSum = blocks.Sum(b => b.CtrlSum),
                        CtrlSumSpecified = true,
                        InitgPty = creditor
                    },
                    PmtInf = blocks.ToArray()
                }
            };

            return result;
        }

        /// <summary>
        /// Writes the document as UTF-8 XML (no byte order mark) with pain.008.001.02 as default
        /// namespace. An existing file is overwritten.
        /// </summary>
        public void SaveToFile(SepaFileResult result, string path)
        {
            var serializer = new XmlSerializer(typeof(Document));
            var namespaces = new XmlSerializerNamespaces();
            // An empty prefix makes pain.008 the default namespace. Because this is the only
            // declaration given, the serializer adds no xsi or xsd prefixes.
            namespaces.Add("", Pain008Namespace);

            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            // Disposing the writer flushes it and closes the file.
            using (var writer = XmlWriter.Create(path, settings))
                serializer.Serialize(writer, result.Document, namespaces);
        }

        /// <summary>
        /// Trimmed text of a column; null when the column is missing, null or blank.
        /// </summary>
        internal static string Text(DataRow row, string column)
        {
            // A missing column and a DBNull cell both give null. A value that is blank after
            // trimming gives null too, so callers only need to test for null.
            if (!row.Table.Columns.Contains(column) || row.IsNull(column))
                return null;

            string text = row[column].ToString().Trim();
            return text == "" ? null : text;
        }

        private static string Iban(string iban)
        {
            // Only spaces are removed before uppercasing, so "ab12 cd" becomes "AB12CD".
            return iban == null ? null : iban.Replace(" ", "").ToUpperInvariant();
        }

        /// <summary>
        /// The pattern of IBAN2007Identifier and the check digits: the IBAN, its first four
        /// characters moved to the end and its letters read as 10 to 35, leaves 1 modulo 97.
        /// </summary>
        private static bool IbanValid(string iban)
        {
            // The fold builds the remainder as it goes: a digit multiplies it by 10, a letter by
            // 100 because letters become two digits. For example, "A1" gives 10 after "A", then
            // (10*10+1)%97 = 4. Taking the remainder at each step keeps the value below 97, so it
            // cannot overflow.
            return Regex.IsMatch(iban, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{1,30}$")
                && (iban.Substring(4) + iban.Substring(0, 4)).Aggregate(0, (m, c) => (m * (c <= '9' ? 10 : 100) + (c <= '9' ? c - '0' : c - 'A' + 10)) % 97) == 1;
        }

        private static string Bic(string bic)
        {
            // Only uppercasing is done here. The outer blanks were already trimmed by Text.
            return bic == null ? null : bic.ToUpperInvariant();
        }
    }
}
