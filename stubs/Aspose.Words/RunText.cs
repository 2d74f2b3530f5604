// Part of the Aspose.Words stand-in: reads and writes the text of one w:r the way Aspose's
// Run.Text shows it (tab \t, line break \v, page break \f).
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    internal static class RunText
    {
        public static string Get(W.Run run)
        {
            var text = new StringBuilder();
            foreach (OpenXmlElement e in run.ChildElements)
            {
                switch (e)
                {
                    case W.Text t: text.Append(t.Text); break;
                    case W.FieldCode c: text.Append(c.Text); break;
                    case W.DeletedText d: text.Append(d.Text); break;
                    case W.TabChar _: text.Append('\t'); break;
                    case W.Break b: text.Append(b.Type != null && b.Type.Value == W.BreakValues.Page ? '\f' : '\v'); break;
                    case W.CarriageReturn _: text.Append('\v'); break;
                    case W.NoBreakHyphen _: text.Append('\u001e'); break;
                    case W.SoftHyphen _: text.Append('\u001f'); break;
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Replaces the content of the run, keeping its rPr; a field code run stays a field code run.
        /// Line ends (\r\n, \n, \r) become line breaks.
        /// </summary>
        public static void Set(W.Run run, string value)
        {
            bool isCode = run.Elements<W.FieldCode>().Any();
            foreach (OpenXmlElement e in run.ChildElements.Where(c => !(c is W.RunProperties)).ToList())
                e.Remove();

            var part = new StringBuilder();
            value = (value ?? "").Replace("\r\n", "\v").Replace('\n', '\v').Replace('\r', '\v');
            foreach (char c in value)
            {
                if (c == '\t' || c == '\v' || c == '\f')
                {
                    Flush(run, part, isCode);
                    if (c == '\t')
                        run.AppendChild(new W.TabChar());
                    else if (c == '\v')
                        run.AppendChild(new W.Break());
                    else
                        run.AppendChild(new W.Break { Type = W.BreakValues.Page });
                }
                else
                {
                    part.Append(c);
                }
            }
            Flush(run, part, isCode);
        }

        private static void Flush(W.Run run, StringBuilder part, bool isCode)
        {
            if (part.Length == 0)
                return;
            if (isCode)
                run.AppendChild(new W.FieldCode(part.ToString()) { Space = SpaceProcessingModeValues.Preserve });
            else
                run.AppendChild(new W.Text(part.ToString()) { Space = SpaceProcessingModeValues.Preserve });
            part.Clear();
        }
    }
}
