// Stands in for Aspose.Words' node tree (NodeType, Node, CompositeNode, NodeCollection, Paragraph,
// Run, Range): a thin wrapper over the Open XML elements of a .docx. One wrapper per element, so
// nodes compare by reference. Paragraphs, tables, rows, cells, runs and the field characters are
// nodes; property elements (pPr, rPr, sectPr, ...) are not. Elements the stand-in does not model
// (bookmarks, hyperlinks, content controls, ...) show as nodes of NodeType.Any.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words.Fields;
using Aspose.Words.Replacing;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public enum NodeType
    {
        Any,
        Document,
        Body,
        HeaderFooter,
        Table,
        Row,
        Cell,
        Paragraph,
        Run,
        FieldStart,
        FieldSeparator,
        FieldEnd
    }

    public class Node
    {
        private static readonly ConditionalWeakTable<OpenXmlElement, Node> Wrappers = new ConditionalWeakTable<OpenXmlElement, Node>();

        private static readonly HashSet<string> Containers = new HashSet<string>
        {
            "body", "hdr", "ftr", "p", "tbl", "tr", "tc", "hyperlink", "sdt", "sdtContent", "smartTag",
            "customXml", "ins", "del", "moveFrom", "moveTo", "fldSimple", "dir", "bdo"
        };

        private readonly NodeType _nodeType;
        private readonly Document _document;

        internal OpenXmlElement Element { get; }

        internal Node(Document document, OpenXmlElement element, NodeType nodeType)
        {
            _document = document;
            Element = element;
            _nodeType = nodeType;
        }

        public NodeType NodeType
        {
            get { return _nodeType; }
        }

        public virtual bool IsComposite
        {
            get { return false; }
        }

        public Document Document
        {
            get { return _document ?? (Document)this; }
        }

        public Range Range
        {
            get { return new Range(this); }
        }

        public CompositeNode ParentNode
        {
            get
            {
                if (Element == null)
                    return null;
                OpenXmlElement parent = Element.Parent;
                if (parent == null || parent is W.Document)
                    return Document.RootElements().Contains(Element) ? Document : null;
                return (CompositeNode)Wrap(_document, parent);
            }
        }

        public Node NextSibling
        {
            get { return Sibling(1); }
        }

        public Node PreviousSibling
        {
            get { return Sibling(-1); }
        }

        private Node Sibling(int step)
        {
            if (Element == null)
                return null;
            List<OpenXmlElement> roots = Element is W.Body || Element is W.Header || Element is W.Footer ? Document.RootElements() : null;
            int index = roots != null ? roots.IndexOf(Element) : -1;
            if (index >= 0)
            {
                index += step;
                return index >= 0 && index < roots.Count ? Wrap(Document, roots[index]) : null;
            }
            OpenXmlElement e = step > 0 ? Element.NextSibling() : Element.PreviousSibling();
            while (e != null && !IsNodeElement(e))
                e = step > 0 ? e.NextSibling() : e.PreviousSibling();
            return Wrap(_document, e);
        }

        /// <summary>
        /// Text as Aspose gives it: field characters as \u0013 \u0014 \u0015, paragraphs end with \r,
        /// cells and rows with \a.
        /// </summary>
        public virtual string GetText()
        {
            return "";
        }

        public Node NextPreOrder(Node rootNode)
        {
            if (IsComposite)
            {
                Node first = ((CompositeNode)this).FirstChild;
                if (first != null)
                    return first;
            }
            for (Node node = this; node != null && node != rootNode; node = node.ParentNode)
            {
                Node next = node.NextSibling;
                if (next != null)
                    return next;
            }
            return null;
        }

        public void Remove()
        {
            if (Element != null && Element.Parent != null)
                Element.Remove();
        }

        public Node Clone(bool isCloneChildren)
        {
            if (Element == null)
                return ((Document)this).Clone();
            return Wrap(_document, Element.CloneNode(isCloneChildren));
        }

        internal static Node Wrap(Document document, OpenXmlElement element)
        {
            if (element == null)
                return null;
            return Wrappers.GetValue(element, e => Create(document, e));
        }

        private static Node Create(Document document, OpenXmlElement e)
        {
            switch (e)
            {
                case W.Body _:
                    return new CompositeNode(document, e, NodeType.Body);
                case W.Header _:
                case W.Footer _:
                    return new CompositeNode(document, e, NodeType.HeaderFooter);
                case W.Paragraph _:
                    return new Paragraph(document, e);
                case W.Table _:
                    return new CompositeNode(document, e, NodeType.Table);
                case W.TableRow _:
                    return new Tables.Row(document, e);
                case W.TableCell _:
                    return new CompositeNode(document, e, NodeType.Cell);
                case W.Run run:
                    var fieldChar = run.GetFirstChild<W.FieldChar>();
                    if (fieldChar == null)
                        return new Run(document, e);
                    if (fieldChar.FieldCharType?.Value == W.FieldCharValues.Begin)
                        return new FieldStart(document, e);
                    if (fieldChar.FieldCharType?.Value == W.FieldCharValues.Separate)
                        return new FieldSeparator(document, e);
                    return new FieldEnd(document, e);
                default:
                    // Hyperlinks, content controls and ins/del revision marks become composite
                    // nodes of NodeType.Any whose runs are their children, so a walk by FirstChild
                    // or NextSibling meets them. Aspose instead keeps hyperlink runs as fields in
                    // the paragraph, content controls as StructuredDocumentTag nodes and tracked
                    // changes as flags on runs.
                    return IsContainer(e) ? new CompositeNode(document, e, NodeType.Any) : new Node(document, e, NodeType.Any);
            }
        }

        internal static bool IsContainer(OpenXmlElement e)
        {
            return Containers.Contains(e.LocalName);
        }

        /// <summary>
        /// Property elements (pPr, rPr, sectPr, tblGrid, ...) and XML comments are not nodes.
        /// </summary>
        internal static bool IsNodeElement(OpenXmlElement e)
        {
            if (e is OpenXmlMiscNode)
                return false;
            string name = e.LocalName;
            return !(name.EndsWith("Pr") || name.EndsWith("PrEx") || name.EndsWith("PrChange") || name == "tblGrid");
        }
    }

    public class CompositeNode : Node
    {
        internal CompositeNode(Document document, OpenXmlElement element, NodeType nodeType)
            : base(document, element, nodeType)
        {
        }

        public override bool IsComposite
        {
            get { return true; }
        }

        internal virtual IEnumerable<OpenXmlElement> ChildElements()
        {
            return Element.ChildElements.Where(IsNodeElement);
        }

        public Node FirstChild
        {
            get { return Wrap(Document, ChildElements().FirstOrDefault()); }
        }

        /// <summary>
        /// Nothing checks that refChild is a child of this node: a refChild held elsewhere gets
        /// newChild placed beside it in that other parent, unlike Aspose, which throws an
        /// ArgumentException.
        /// </summary>
        public Node InsertAfter(Node newChild, Node refChild)
        {
            if (newChild.Element.Parent != null)
                newChild.Element.Remove();
            if (refChild != null)
            {
                refChild.Element.InsertAfterSelf(newChild.Element);
            }
            else
            {
                OpenXmlElement first = ChildElements().FirstOrDefault();
                if (first != null)
                    first.InsertBeforeSelf(newChild.Element);
                else
                    AppendElement(newChild.Element);
            }
            return newChild;
        }

        public Node AppendChild(Node newChild)
        {
            if (newChild.Element.Parent != null)
                newChild.Element.Remove();
            AppendElement(newChild.Element);
            return newChild;
        }

        /// <summary>
        /// A body keeps its sectPr last.
        /// </summary>
        private void AppendElement(OpenXmlElement element)
        {
            var sectPr = Element.LastChild as W.SectionProperties;
            if (sectPr != null)
                sectPr.InsertBeforeSelf(element);
            else
                Element.AppendChild(element);
        }

        /// <summary>
        /// The nodes of the given type, in document order; deep walks all descendants.
        /// The collection is a snapshot taken at the call.
        /// </summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            var nodes = new List<Node>();
            Collect(this, nodeType, isDeep, nodes);
            return new NodeCollection(nodes);
        }

        private static void Collect(CompositeNode parent, NodeType nodeType, bool isDeep, List<Node> nodes)
        {
            foreach (OpenXmlElement e in parent.ChildElements())
            {
                Node node = Wrap(parent.Document, e);
                if (nodeType == NodeType.Any || node.NodeType == nodeType)
                    nodes.Add(node);
                if (isDeep && node.IsComposite)
                    Collect((CompositeNode)node, nodeType, true, nodes);
            }
        }

        public override string GetText()
        {
            var text = new StringBuilder();
            foreach (OpenXmlElement e in ChildElements())
                text.Append(Wrap(Document, e).GetText());
            if (NodeType == NodeType.Paragraph)
                text.Append('\r');
            else if (NodeType == NodeType.Cell || NodeType == NodeType.Row)
                text.Append('\a');
            return text.ToString();
        }
    }

    public class NodeCollection : IEnumerable<Node>
    {
        private readonly List<Node> _nodes;

        internal NodeCollection(List<Node> nodes)
        {
            _nodes = nodes;
        }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public Node this[int index]
        {
            get { return _nodes[index]; }
        }

        public Node[] ToArray()
        {
            return _nodes.ToArray();
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Paragraph : CompositeNode
    {
        internal Paragraph(Document document, OpenXmlElement element)
            : base(document, element, NodeType.Paragraph)
        {
        }
    }

    /// <summary>
    /// A w:r holding text (w:t, or w:instrText inside a field code); runs holding a w:fldChar are
    /// FieldStart/FieldSeparator/FieldEnd nodes instead (Document splits mixed runs on load).
    /// </summary>
    public class Run : Node
    {
        internal Run(Document document, OpenXmlElement element)
            : base(document, element, NodeType.Run)
        {
        }

        public string Text
        {
            get { return RunText.Get((W.Run)Element); }
            set { RunText.Set((W.Run)Element, value); }
        }

        public override string GetText()
        {
            return Text;
        }
    }

    public class Range
    {
        private readonly Node _node;

        internal Range(Node node)
        {
            _node = node;
        }

        public string Text
        {
            get { return _node.GetText(); }
        }

        /// <summary>
        /// Finds the pattern in the text of the runs of each paragraph (a match may span runs) and
        /// calls the handler for each match, first to last when isForward, else last to first. The
        /// handler gets the run where the match starts and the offset in it; Replace puts
        /// args.Replacement in place of the matched text. Returns the number of replacements.
        /// </summary>
        public int Replace(Regex pattern, IReplacingCallback handler, bool isForward)
        {
            IEnumerable<Node> paragraphs = _node.NodeType == NodeType.Paragraph
                ? new[] { _node }
                : (IEnumerable<Node>)((CompositeNode)_node).GetChildNodes(NodeType.Paragraph, true);

            var found = new List<KeyValuePair<Paragraph, Match>>();
            foreach (Paragraph paragraph in paragraphs)
            {
                foreach (Match match in pattern.Matches(ParagraphRuns(paragraph, out _)))
                    found.Add(new KeyValuePair<Paragraph, Match>(paragraph, match));
            }
            if (!isForward)
                found.Reverse();

            int count = 0;
            var shift = new Dictionary<Paragraph, int>();
            foreach (var item in found)
            {
                shift.TryGetValue(item.Key, out int delta);
                ParagraphRuns(item.Key, out List<KeyValuePair<Run, int>> runs);
                int index = item.Value.Index + delta;
                var start = runs.FirstOrDefault(r => index >= r.Value && index < r.Value + r.Key.Text.Length);
                if (start.Key == null)
                    continue;

                var args = new ReplacingArgs(item.Value, start.Key, index - start.Value);
                ReplaceAction action = handler.Replacing(args);
                if (action == ReplaceAction.Stop)
                    break;
                if (action == ReplaceAction.Replace)
                {
                    ReplaceText(runs, index, item.Value.Length, args.Replacement ?? "");
                    if (isForward)
                        shift[item.Key] = delta + (args.Replacement ?? "").Length - item.Value.Length;
                    count++;
                }
            }
            return count;
        }

        private static string ParagraphRuns(Paragraph paragraph, out List<KeyValuePair<Run, int>> runs)
        {
            runs = new List<KeyValuePair<Run, int>>();
            var text = new StringBuilder();
            foreach (Run run in paragraph.GetChildNodes(NodeType.Run, true))
            {
                runs.Add(new KeyValuePair<Run, int>(run, text.Length));
                text.Append(run.Text);
            }
            return text.ToString();
        }

        private static void ReplaceText(List<KeyValuePair<Run, int>> runs, int index, int length, string replacement)
        {
            int end = index + length;
            bool first = true;
            foreach (var run in runs)
            {
                string text = run.Key.Text;
                int runStart = run.Value, runEnd = run.Value + text.Length;
                if (runEnd <= index || runStart >= end || text.Length == 0)
                    continue;
                int from = System.Math.Max(index, runStart) - runStart;
                int to = System.Math.Min(end, runEnd) - runStart;
                run.Key.Text = text.Substring(0, from) + (first ? replacement : "") + text.Substring(to);
                first = false;
            }
        }
    }
}
