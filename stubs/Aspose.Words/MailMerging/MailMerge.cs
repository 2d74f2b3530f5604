// Stands in for Aspose.Words.MailMerging (MailMerge, MailMergeCleanupOptions): mail merge over the
// MERGEFIELDs of a .docx. A merged field is replaced by one run holding the value, with the
// formatting of the field's result. Regions are the parts between MERGEFIELD TableStart:X and
// TableEnd:X: the rows between them when both sit in one table, the paragraphs between them when
// both sit in one body or cell, the runs between them when both sit in one paragraph.
// Merge-field switches honoured: \@ (date), \# (number), \* Upper/Lower/FirstCap/Caps, \b, \f,
// with the current culture.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Aspose.Words.Fields;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words.MailMerging
{
    [Flags]
    public enum MailMergeCleanupOptions
    {
        None = 0,
        RemoveUnusedRegions = 1
    }

    public class MailMerge
    {
        private const string TABLE_START = "TableStart:";
        private const string TABLE_END = "TableEnd:";

        private readonly Document _document;

        internal MailMerge(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// RemoveUnusedRegions: ExecuteWithRegions removes the regions that have no table in the
        /// data set or no rows; without it they are left as they are.
        /// </summary>
        public MailMergeCleanupOptions CleanupOptions { get; set; }

        /// <summary>
        /// The names of all merge fields in document order (body, then headers and footers),
        /// duplicates included, region fields with their "TableStart:"/"TableEnd:" prefix.
        /// </summary>
        public string[] GetFieldNames()
        {
            return _document.RootElements()
                .SelectMany(root => ParseFields(new[] { root }))
                .Where(f => f.Name != null)
                .Select(f => f.Name)
                .ToArray();
        }

        /// <summary>
        /// Fills the fields outside regions with the first row; each further row gets a copy of the
        /// body after a section break (headers and footers take the first row). Fields with no
        /// column of that name stay as they are. No rows: nothing changes.
        /// </summary>
        public void Execute(DataTable table)
        {
            if (table.Rows.Count == 0)
                return;

            W.Body body = _document.Body;
            W.SectionProperties section = body.Elements<W.SectionProperties>().LastOrDefault();
            List<OpenXmlElement> content = body.ChildElements.Where(e => !(e is W.SectionProperties)).ToList();
            List<OpenXmlElement> template = content.Select(e => e.CloneNode(true)).ToList();

            MergePlainFields(ParseFields(content), table.Rows[0]);
            foreach (OpenXmlElement root in _document.RootElements().Where(e => e != body))
                MergePlainFields(ParseFields(new[] { root }), table.Rows[0]);

            OpenXmlElement last = content.LastOrDefault();
            for (int i = 1; i < table.Rows.Count && last != null; i++)
            {
                var sectionBreak = new W.Paragraph(new W.ParagraphProperties(section != null ? section.CloneNode(true) : new W.SectionProperties()));
                last.InsertAfterSelf(sectionBreak);
                last = sectionBreak;

                var copy = template.Select(e => e.CloneNode(true)).ToList();
                foreach (OpenXmlElement e in copy)
                {
                    last.InsertAfterSelf(e);
                    last = e;
                }
                MergePlainFields(ParseFields(copy), table.Rows[i]);
            }
        }

        /// <summary>
        /// Repeats each region once per row of the data set table named like the region. A region
        /// inside another takes the rows of its table related to the outer row (DataSet.Relations),
        /// or all rows of its table when no relation joins the two.
        /// </summary>
        public void ExecuteWithRegions(DataSet dataSet)
        {
            foreach (OpenXmlElement root in _document.RootElements())
            {
                foreach (Region region in TopRegions(ParseFields(new[] { root })))
                {
                    List<DataRow> rows = dataSet.Tables.Contains(region.Name)
                        ? dataSet.Tables[region.Name].Rows.Cast<DataRow>().ToList()
                        : null;
                    MergeRegion(region, rows);
                }
            }
        }

        private void MergeRegion(Region region, List<DataRow> rows)
        {
            List<OpenXmlElement> range = RegionRange(region);
            if (rows == null || rows.Count == 0)
            {
                if ((CleanupOptions & MailMergeCleanupOptions.RemoveUnusedRegions) != 0)
                    RemoveRange(range);
                return;
            }

            OpenXmlElement anchor = range[0];
            foreach (DataRow row in rows)
            {
                var copy = range.Select(e => e.CloneNode(true)).ToList();
                foreach (OpenXmlElement e in copy)
                    anchor.InsertBeforeSelf(e);
                MergeCopy(copy, region.Name, row);
            }
            RemoveRange(range);
        }

        /// <summary>
        /// One repetition of a region: its own TableStart/TableEnd fields go, the fields outside
        /// inner regions take the row's values, then the inner regions are merged.
        /// </summary>
        private void MergeCopy(List<OpenXmlElement> copy, string regionName, DataRow row)
        {
            List<ParsedField> fields = ParseFields(copy);
            ParsedField start = fields.FirstOrDefault(f => IsMarker(f, TABLE_START) && RegionName(f).Equals(regionName, StringComparison.OrdinalIgnoreCase));
            ParsedField end = fields.LastOrDefault(f => IsMarker(f, TABLE_END) && RegionName(f).Equals(regionName, StringComparison.OrdinalIgnoreCase));
            foreach (ParsedField marker in new[] { start, end }.Where(f => f != null))
            {
                ReplaceField(marker, "");
                fields.Remove(marker);
            }

            MergePlainFields(fields, row);

            foreach (Region inner in TopRegions(fields))
                MergeRegion(inner, ChildRows(row, inner.Name));
        }

        private static List<DataRow> ChildRows(DataRow parentRow, string tableName)
        {
            foreach (DataRelation relation in parentRow.Table.ChildRelations)
            {
                if (relation.ChildTable.TableName.Equals(tableName, StringComparison.OrdinalIgnoreCase))
                    return parentRow.GetChildRows(relation).ToList();
            }
            DataSet dataSet = parentRow.Table.DataSet;
            if (dataSet != null && dataSet.Tables.Contains(tableName))
                return dataSet.Tables[tableName].Rows.Cast<DataRow>().ToList();
            return null;
        }

        /// <summary>
        /// Fills the merge fields outside regions whose name is a column of the row.
        /// </summary>
        private static void MergePlainFields(List<ParsedField> fields, DataRow row)
        {
            int depth = 0;
            foreach (ParsedField field in fields.Where(f => f.Name != null))
            {
                if (IsMarker(field, TABLE_START))
                    depth++;
                else if (IsMarker(field, TABLE_END))
                    depth--;
                else if (depth == 0 && field.Begin.Parent != null && row.Table.Columns.Contains(field.Name))
                    ReplaceField(field, FormatValue(row[field.Name], field.Switches));
            }
        }

        private static bool IsMarker(ParsedField field, string prefix)
        {
            return field.Name != null && field.Name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }

        private static string RegionName(ParsedField marker)
        {
            return marker.Name.Substring(marker.Name.IndexOf(':') + 1).Trim();
        }

        /// <summary>
        /// The outermost TableStart/TableEnd pairs, in document order.
        /// </summary>
        private static List<Region> TopRegions(List<ParsedField> fields)
        {
            var regions = new List<Region>();
            var open = new Stack<ParsedField>();
            foreach (ParsedField field in fields)
            {
                if (IsMarker(field, TABLE_START))
                {
                    open.Push(field);
                }
                else if (IsMarker(field, TABLE_END) && open.Count > 0)
                {
                    ParsedField start = open.Pop();
                    if (!RegionName(start).Equals(RegionName(field), StringComparison.OrdinalIgnoreCase))
                        throw new InvalidOperationException(string.Format("Mail merge region '{0}' is badly formed.", RegionName(start)));
                    if (open.Count == 0)
                        regions.Add(new Region { Name = RegionName(start), Start = start, End = field });
                }
            }
            return regions;
        }

        /// <summary>
        /// The sibling elements the region covers, under the nearest element holding both of its
        /// markers; markers in two cells of one row give that row.
        /// </summary>
        private static List<OpenXmlElement> RegionRange(Region region)
        {
            List<OpenXmlElement> startChain = Chain(region.Start.Begin);
            List<OpenXmlElement> endChain = Chain(region.End.End);
            OpenXmlElement common = startChain.First(e => endChain.Contains(e));
            if (common is W.TableRow)
                return new List<OpenXmlElement> { common };

            OpenXmlElement first = startChain[startChain.IndexOf(common) - 1];
            OpenXmlElement last = endChain[endChain.IndexOf(common) - 1];
            var range = new List<OpenXmlElement>();
            for (OpenXmlElement e = first; e != null; e = e.NextSibling())
            {
                range.Add(e);
                if (e == last)
                    break;
            }
            return range;
        }

        private static List<OpenXmlElement> Chain(OpenXmlElement element)
        {
            var chain = new List<OpenXmlElement> { element };
            chain.AddRange(element.Ancestors());
            return chain;
        }

        /// <summary>
        /// Removes the elements; a table left without rows goes too, and a cell keeps a last
        /// paragraph as Word requires.
        /// </summary>
        private static void RemoveRange(List<OpenXmlElement> range)
        {
            OpenXmlElement parent = range[0].Parent;
            foreach (OpenXmlElement e in range)
                e.Remove();
            while (parent is W.Table && !parent.Elements<W.TableRow>().Any())
            {
                OpenXmlElement up = parent.Parent;
                parent.Remove();
                parent = up;
            }
            if (parent is W.TableCell && !(parent.LastChild is W.Paragraph))
                parent.AppendChild(new W.Paragraph());
        }

        /// <summary>
        /// Puts one run with the text in place of the field (nothing for an empty text), formatted
        /// like the field's result.
        /// </summary>
        private static void ReplaceField(ParsedField field, string text)
        {
            W.Run format = field.Runs.SkipWhile(r => r != field.Separate).Skip(1).FirstOrDefault(r => r.GetFirstChild<W.FieldChar>() == null)
                           ?? field.Runs.FirstOrDefault(r => r.GetFirstChild<W.FieldChar>() == null)
                           ?? field.Begin;
            if (text.Length > 0)
            {
                var run = new W.Run();
                if (format.RunProperties != null)
                    run.AppendChild(format.RunProperties.CloneNode(true));
                if (field.InCode)
                    run.AppendChild(new W.FieldCode());
                RunText.Set(run, text);
                field.Begin.InsertBeforeSelf(run);
            }
            foreach (W.Run r in field.Runs.Where(r => r.Parent != null))
                r.Remove();
        }

        /// <summary>
        /// The complete fields among the runs of the elements, in document order of their begin.
        /// </summary>
        private static List<ParsedField> ParseFields(IEnumerable<OpenXmlElement> scope)
        {
            var fields = new List<ParsedField>();
            var open = new Stack<ParsedField>();
            foreach (W.Run run in scope.SelectMany(e => e is W.Run r ? new[] { r } : e.Descendants<W.Run>()))
            {
                foreach (ParsedField f in open)
                    f.Runs.Add(run);
                var type = run.GetFirstChild<W.FieldChar>()?.FieldCharType?.Value;
                if (type == W.FieldCharValues.Begin)
                {
                    var field = new ParsedField { Begin = run, InCode = open.Count > 0 && open.Peek().Separate == null };
                    field.Runs.Add(run);
                    open.Push(field);
                    fields.Add(field);
                }
                else if (type == W.FieldCharValues.Separate)
                {
                    if (open.Count > 0 && open.Peek().Separate == null)
                        open.Peek().Separate = run;
                }
                else if (type == W.FieldCharValues.End)
                {
                    if (open.Count > 0)
                        open.Pop().End = run;
                }
                else if (open.Count > 0 && open.Peek().Separate == null)
                {
                    open.Peek().Code.Append(RunText.Get(run));
                }
            }
            fields.RemoveAll(f => f.End == null);
            foreach (ParsedField field in fields)
            {
                if (FieldCodes.TryGetMergeFieldName(field.Code.ToString(), out string name, out string switches))
                {
                    field.Name = name;
                    field.Switches = switches;
                }
            }
            return fields;
        }

        private static string FormatValue(object value, string switches)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            if (value == null || value == DBNull.Value)
                return "";

            string dateFormat = null, numberFormat = null, before = "", after = "";
            var textFormats = new List<string>();
            List<string> tokens = Tokens(switches);
            for (int i = 0; i + 1 < tokens.Count; i++)
            {
                switch (tokens[i].ToLowerInvariant())
                {
                    case "\\@": dateFormat = tokens[++i]; break;
                    case "\\#": numberFormat = tokens[++i]; break;
                    case "\\*": textFormats.Add(tokens[++i]); break;
                    case "\\b": before = tokens[++i]; break;
                    case "\\f": after = tokens[++i]; break;
                }
            }

            string text;
            if (dateFormat != null && value is DateTime date)
                text = date.ToString(WordDateFormat(dateFormat), culture);
            else if (dateFormat != null && value is string s && DateTime.TryParse(s, culture, DateTimeStyles.None, out DateTime parsed))
                text = parsed.ToString(WordDateFormat(dateFormat), culture);
            else if (numberFormat != null && TryNumber(value, culture, out decimal number))
                text = number.ToString(WordNumberFormat(numberFormat, culture), culture);
            else
                text = Convert.ToString(value, culture);

            foreach (string format in textFormats)
            {
                if (format.Equals("Upper", StringComparison.OrdinalIgnoreCase))
                    text = text.ToUpper(culture);
                else if (format.Equals("Lower", StringComparison.OrdinalIgnoreCase))
                    text = text.ToLower(culture);
                else if (format.Equals("FirstCap", StringComparison.OrdinalIgnoreCase) && text.Length > 0)
                    text = char.ToUpper(text[0], culture) + text.Substring(1);
                else if (format.Equals("Caps", StringComparison.OrdinalIgnoreCase))
                    text = string.Concat(text.Select((c, i) => i == 0 || char.IsWhiteSpace(text[i - 1]) ? char.ToUpper(c, culture) : c));
            }

            return text.Length > 0 ? before + text + after : text;
        }

        private static bool TryNumber(object value, CultureInfo culture, out decimal number)
        {
            number = 0;
            if (value is string s)
                return decimal.TryParse(s, NumberStyles.Any, culture, out number);
            try
            {
                number = Convert.ToDecimal(value, culture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Word's date picture keeps '/' and ':' as written and writes AM/PM as such.
        /// </summary>
        private static string WordDateFormat(string format)
        {
            return format.Replace("AM/PM", "tt").Replace("am/pm", "tt").Replace("/", "\\/").Replace(":", "\\:");
        }

        /// <summary>
        /// Word's number picture uses the culture's decimal and group separators; .NET's uses '.'
        /// and ','. Other '.' and ',' are kept as text.
        /// </summary>
        private static string WordNumberFormat(string format, CultureInfo culture)
        {
            string decimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = culture.NumberFormat.NumberGroupSeparator;
            bool spaceGroup = groupSeparator.Trim().Length == 0;
            var result = new StringBuilder();
            bool inQuotes = false;
            foreach (char c in format)
            {
                if (c == '\'')
                    inQuotes = !inQuotes;
                if (inQuotes)
                    result.Append(c);
                else if (decimalSeparator == c.ToString())
                    result.Append('.');
                else if (groupSeparator == c.ToString() || (spaceGroup && c == ' '))
                    result.Append(',');
                else if (c == '.' || c == ',')
                    result.Append('\\').Append(c);
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        private static List<string> Tokens(string text)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                if (char.IsWhiteSpace(text[i]))
                {
                    i++;
                }
                else if (text[i] == '"')
                {
                    int end = text.IndexOf('"', i + 1);
                    if (end < 0)
                        end = text.Length;
                    tokens.Add(text.Substring(i + 1, end - i - 1));
                    i = end + 1;
                }
                else
                {
                    int end = i;
                    while (end < text.Length && !char.IsWhiteSpace(text[end]))
                        end++;
                    tokens.Add(text.Substring(i, end - i));
                    i = end;
                }
            }
            return tokens;
        }

        private sealed class ParsedField
        {
            public W.Run Begin;
            public W.Run Separate;
            public W.Run End;
            public bool InCode;
            public readonly List<W.Run> Runs = new List<W.Run>();
            public readonly StringBuilder Code = new StringBuilder();
            public string Name;
            public string Switches;
        }

        private sealed class Region
        {
            public string Name;
            public ParsedField Start;
            public ParsedField End;
        }
    }
}
