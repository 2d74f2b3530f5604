// Stands in for Aspose.Words.Fields (FieldType, FieldChar, FieldStart, FieldSeparator, FieldEnd,
// Field): a field is the run sequence begin / code / separate / result / end of a .docx. The type
// comes from the first word of the code; fields other than MERGEFIELD, PAGE and NUMPAGES report
// FieldNone here.
using System;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words.Fields
{
    public enum FieldType
    {
        FieldNone,
        FieldMergeField,
        FieldPage,
        FieldNumPages
    }

    public abstract class FieldChar : Node
    {
        internal FieldChar(Document document, OpenXmlElement element, NodeType nodeType)
            : base(document, element, nodeType)
        {
        }

        internal W.FieldChar Char
        {
            get { return ((W.Run)Element).GetFirstChild<W.FieldChar>(); }
        }

        /// <summary>
        /// The FieldStart of this field.
        /// </summary>
        internal abstract FieldStart Start { get; }

        public FieldType FieldType
        {
            get { return FieldCodes.TypeOf(Start.Code); }
        }

        /// <summary>
        /// w:fldLock on the field's begin character.
        /// </summary>
        public bool IsLocked
        {
            get { return Start.Char.FieldLock?.Value == true; }
            set { Start.Char.FieldLock = value ? new OnOffValue(true) : null; }
        }

        public Field GetField()
        {
            return new Field(Start);
        }

        public override string GetText()
        {
            return NodeType == NodeType.FieldStart ? "\u0013" : NodeType == NodeType.FieldSeparator ? "\u0014" : "\u0015";
        }

        /// <summary>
        /// Walks back in document order to the begin character that this separator or end closes.
        /// </summary>
        internal FieldStart FindStart()
        {
            var open = new System.Collections.Generic.Stack<W.Run>();
            OpenXmlElement root = Element.Ancestors<OpenXmlElement>().LastOrDefault() ?? Element;
            foreach (W.Run run in root.Descendants<W.Run>())
            {
                if (run == Element)
                    return open.Count > 0 ? (FieldStart)Wrap(Document, open.Peek()) : null;
                var type = run.GetFirstChild<W.FieldChar>()?.FieldCharType?.Value;
                if (type == W.FieldCharValues.Begin)
                    open.Push(run);
                else if (type == W.FieldCharValues.End && open.Count > 0)
                    open.Pop();
            }
            return null;
        }
    }

    public class FieldStart : FieldChar
    {
        internal FieldStart(Document document, OpenXmlElement element)
            : base(document, element, NodeType.FieldStart)
        {
        }

        internal override FieldStart Start
        {
            get { return this; }
        }

        /// <summary>
        /// The text of the code runs up to this field's separator or end (nested fields left out).
        /// </summary>
        internal string Code
        {
            get
            {
                var code = new StringBuilder();
                int depth = 0;
                for (Node node = NextPreOrder(Document); node != null; node = node.NextPreOrder(Document))
                {
                    if (node.NodeType == NodeType.FieldStart)
                        depth++;
                    else if (node.NodeType == NodeType.FieldSeparator || node.NodeType == NodeType.FieldEnd)
                    {
                        if (depth == 0)
                            break;
                        if (node.NodeType == NodeType.FieldEnd)
                            depth--;
                    }
                    else if (node.NodeType == NodeType.Run && depth == 0)
                        code.Append(node.GetText());
                }
                return code.ToString();
            }
        }
    }

    public class FieldSeparator : FieldChar
    {
        internal FieldSeparator(Document document, OpenXmlElement element)
            : base(document, element, NodeType.FieldSeparator)
        {
        }

        internal override FieldStart Start
        {
            get { return FindStart(); }
        }
    }

    public class FieldEnd : FieldChar
    {
        internal FieldEnd(Document document, OpenXmlElement element)
            : base(document, element, NodeType.FieldEnd)
        {
        }

        internal override FieldStart Start
        {
            get { return FindStart(); }
        }
    }

    public class Field
    {
        private readonly FieldStart _start;

        internal Field(FieldStart start)
        {
            _start = start;
        }

        public bool IsLocked
        {
            get { return _start.IsLocked; }
            set { _start.IsLocked = value; }
        }

        /// <summary>
        /// With no layout engine the page fields (PAGE, NUMPAGES) cannot be computed here: an
        /// unlocked field is marked dirty (w:dirty) so that Word or LibreOffice recomputes it on
        /// opening. A locked field is left as it is.
        /// </summary>
        public void Update()
        {
            if (!_start.IsLocked)
                _start.Char.Dirty = true;
        }
    }

    /// <summary>
    /// Reading field codes: "MERGEFIELD name \switch arg ...".
    /// </summary>
    internal static class FieldCodes
    {
        public static FieldType TypeOf(string code)
        {
            string keyword = Keyword(code);
            if (keyword.Equals("MERGEFIELD", StringComparison.OrdinalIgnoreCase))
                return FieldType.FieldMergeField;
            if (keyword.Equals("PAGE", StringComparison.OrdinalIgnoreCase))
                return FieldType.FieldPage;
            if (keyword.Equals("NUMPAGES", StringComparison.OrdinalIgnoreCase))
                return FieldType.FieldNumPages;
            return FieldType.FieldNone;
        }

        private static string Keyword(string code)
        {
            code = code.TrimStart();
            int end = 0;
            while (end < code.Length && !char.IsWhiteSpace(code[end]) && code[end] != '\\')
                end++;
            return code.Substring(0, end);
        }

        /// <summary>
        /// The name is all the text before the first switch (a backslash after white space, outside
        /// quotes), trimmed, without surrounding quotes; quotes inside the name are kept.
        /// </summary>
        public static bool TryGetMergeFieldName(string code, out string name, out string switches)
        {
            name = null;
            switches = "";
            if (TypeOf(code) != FieldType.FieldMergeField)
                return false;
            code = code.TrimStart();
            string rest = code.Substring(Keyword(code).Length);
            bool inQuotes = false;
            int i = 0;
            for (; i < rest.Length; i++)
            {
                if (rest[i] == '"')
                    inQuotes = !inQuotes;
                else if (rest[i] == '\\' && !inQuotes && (i == 0 || char.IsWhiteSpace(rest[i - 1])))
                    break;
            }
            name = rest.Substring(0, i).Trim();
            if (name.Length >= 2 && name[0] == '"' && name[name.Length - 1] == '"')
                name = name.Substring(1, name.Length - 2);
            switches = rest.Substring(i);
            return true;
        }
    }
}
