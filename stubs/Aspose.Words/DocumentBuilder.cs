// Stands in for Aspose.Words.DocumentBuilder (MoveTo, InsertDocument) and ImportFormatMode.
// InsertDocument splits the cursor's paragraph before the cursor node and puts the other
// document's body between the two halves, bringing along the styles it uses (a style whose id is
// taken by a different style here comes under a new id), its list definitions, and the parts its
// content refers to (images, hyperlinks, ...). Footnotes, endnotes and comments are not brought.
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    /// <summary>
    /// Copies another document's body, without its body-level section properties, into this one at
    /// the cursor, splitting the cursor's paragraph so the copied blocks sit between its two
    /// halves. Before insertion, an Importer rewrites style, list and relationship ids in the
    /// copied elements so they resolve in the target. It caches each mapping, so an id met again
    /// gets the same target id. The enum here has only KeepSourceFormatting, whereas Aspose.Words
    /// also offers UseDestinationStyles and KeepDifferentStyles.
    /// </summary>
    public enum ImportFormatMode
    {
        KeepSourceFormatting
    }

    public class DocumentBuilder
    {
        private const string RelationshipsNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        private readonly Document _document;
        private Node _current;

        /// <summary>
        /// Until MoveTo is called, the cursor is null and InsertDocument appends the content at the
        /// end of the body, before its last section properties; an Aspose.Words builder starts with
        /// its cursor at the beginning of the document.
        /// </summary>
        public DocumentBuilder(Document doc)
        {
            _document = doc;
        }

        /// <summary>
        /// Further content goes before this node.
        /// </summary>
        public void MoveTo(Node node)
        {
            _current = node;
        }

        /// <summary>
        /// importFormatMode is ignored in this stub: a source style whose id clashes with a
        /// different target style is always copied under a new id. In Aspose.Words, the mode
        /// decides this, and UseDestinationStyles keeps the target's style instead.
        /// </summary>
        public void InsertDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            List<OpenXmlElement> content = srcDoc.Body.ChildElements
                .Where(e => !(e is W.SectionProperties))
                .Select(e => e.CloneNode(true))
                .ToList();
            new Importer(srcDoc.MainPart, _document.MainPart).Import(content);

            OpenXmlElement paragraph = _current?.Element as W.Paragraph ?? _current?.Element.Ancestors<W.Paragraph>().FirstOrDefault();
            if (paragraph == null)
            {
                OpenXmlElement end = _document.Body.Elements<W.SectionProperties>().LastOrDefault();
                foreach (OpenXmlElement e in content)
                {
                    if (end != null)
                        end.InsertBeforeSelf(e);
                    else
                        _document.Body.AppendChild(e);
                }
                return;
            }

            // The second half: the cursor node (or its ancestor directly in the paragraph) and all
            // after it, in a paragraph with the same properties; a section break stays with it.
            var second = new W.Paragraph();
            if (paragraph.GetFirstChild<W.ParagraphProperties>() is W.ParagraphProperties properties)
            {
                second.AppendChild(properties.CloneNode(true));
                properties.RemoveAllChildren<W.SectionProperties>();
            }
            if (_current.Element != paragraph)
            {
                OpenXmlElement from = _current.Element.Parent == paragraph ? _current.Element : _current.Element.Ancestors().First(a => a.Parent == paragraph);
                List<OpenXmlElement> moved = new List<OpenXmlElement>();
                for (OpenXmlElement e = from; e != null; e = e.NextSibling())
                    moved.Add(e);
                foreach (OpenXmlElement e in moved)
                {
                    e.Remove();
                    second.AppendChild(e);
                }
            }
            paragraph.InsertAfterSelf(second);

            foreach (OpenXmlElement e in content)
                second.InsertBeforeSelf(e);

            if (!paragraph.ChildElements.Any(e => !(e is W.ParagraphProperties)))
                paragraph.Remove();
        }

        /// <summary>
        /// Carries what imported content refers to from the source package into the target.
        /// </summary>
        private class Importer
        {
            private readonly MainDocumentPart _source;
            private readonly MainDocumentPart _target;
            private readonly Dictionary<string, string> _styles = new Dictionary<string, string>();
            private readonly Dictionary<int, int> _lists = new Dictionary<int, int>();
            private readonly Dictionary<string, string> _relationships = new Dictionary<string, string>();

            public Importer(MainDocumentPart source, MainDocumentPart target)
            {
                _source = source;
                _target = target;
            }

            public void Import(List<OpenXmlElement> content)
            {
                W.Style sourceDefault = SourceStyles()?.Elements<W.Style>()
                    .FirstOrDefault(s => s.Type?.Value == W.StyleValues.Paragraph && s.Default?.Value == true);
                foreach (OpenXmlElement element in content)
                {
                    // Paragraphs without a style keep the source's default paragraph style, when it
                    // came under a new id.
                    if (sourceDefault != null)
                    {
                        foreach (W.Paragraph paragraph in Self<W.Paragraph>(element))
                        {
                            if (paragraph.ParagraphProperties?.ParagraphStyleId != null)
                                continue;
                            string id = ImportStyle(sourceDefault.StyleId);
                            if (id == sourceDefault.StyleId.Value)
                                continue;
                            if (paragraph.ParagraphProperties == null)
                                paragraph.PrependChild(new W.ParagraphProperties());
                            paragraph.ParagraphProperties.PrependChild(new W.ParagraphStyleId { Val = id });
                        }
                    }
                    Rewrite(element);
                }
            }

            private static IEnumerable<T> Self<T>(OpenXmlElement element) where T : OpenXmlElement
            {
                return element is T self ? new[] { self }.Concat(element.Descendants<T>()) : element.Descendants<T>();
            }

            /// <summary>
            /// Style ids, list ids and relationship ids in the element and below get their target
            /// values.
            /// </summary>
            private void Rewrite(OpenXmlElement element)
            {
                foreach (OpenXmlElement e in new[] { element }.Concat(element.Descendants()))
                {
                    switch (e)
                    {
                        case W.ParagraphStyleId p: p.Val = ImportStyle(p.Val); break;
                        case W.RunStyle r: r.Val = ImportStyle(r.Val); break;
                        case W.TableStyle t: t.Val = ImportStyle(t.Val); break;
                        case W.NumberingId n when n.Val != null: n.Val = ImportList(n.Val.Value); break;
                    }
                    foreach (OpenXmlAttribute attribute in e.GetAttributes().Where(a => a.NamespaceUri == RelationshipsNamespace).ToList())
                    {
                        string id = ImportRelationship(attribute.Value);
                        if (id != null)
                            e.SetAttribute(new OpenXmlAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceUri, id));
                    }
                }
            }

            private W.Styles SourceStyles()
            {
                return _source.StyleDefinitionsPart?.Styles;
            }

            private W.Styles TargetStyles()
            {
                if (_target.StyleDefinitionsPart == null)
                    _target.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles();
                return _target.StyleDefinitionsPart.Styles;
            }

            private string ImportStyle(string id)
            {
                if (id == null)
                    return null;
                if (_styles.TryGetValue(id, out string mapped))
                    return mapped;
                W.Style style = SourceStyles()?.Elements<W.Style>().FirstOrDefault(s => s.StyleId == id);
                if (style == null)
                    return id;

                W.Styles target = TargetStyles();
                string newId = id;
                for (int n = 0; ; n++)
                {
                    W.Style existing = target.Elements<W.Style>().FirstOrDefault(s => s.StyleId == newId);
                    if (existing == null)
                        break;
                    if (existing.OuterXml == style.OuterXml)
                    {
                        _styles[id] = newId;
                        return newId;
                    }
                    newId = id + "_" + n;
                }
                _styles[id] = newId;

                var copy = (W.Style)style.CloneNode(true);
                copy.StyleId = newId;
                if (newId != id)
                {
                    copy.Default = null;
                    if (copy.StyleName != null)
                        copy.StyleName.Val = newId;
                }
                target.AppendChild(copy);
                if (copy.BasedOn != null)
                    copy.BasedOn.Val = ImportStyle(copy.BasedOn.Val);
                if (copy.NextParagraphStyle != null)
                    copy.NextParagraphStyle.Val = ImportStyle(copy.NextParagraphStyle.Val);
                if (copy.LinkedStyle != null)
                    copy.LinkedStyle.Val = ImportStyle(copy.LinkedStyle.Val);
                foreach (W.NumberingId numberingId in copy.Descendants<W.NumberingId>())
                {
                    if (numberingId.Val != null)
                        numberingId.Val = ImportList(numberingId.Val.Value);
                }
                return newId;
            }

            private int ImportList(int numId)
            {
                if (numId == 0)
                    return 0;
                if (_lists.TryGetValue(numId, out int mapped))
                    return mapped;
                W.Numbering sourceNumbering = _source.NumberingDefinitionsPart?.Numbering;
                W.NumberingInstance instance = sourceNumbering?.Elements<W.NumberingInstance>().FirstOrDefault(n => n.NumberID?.Value == numId);
                W.AbstractNum abstractNum = instance == null ? null : sourceNumbering.Elements<W.AbstractNum>()
                    .FirstOrDefault(a => a.AbstractNumberId?.Value == instance.AbstractNumId?.Val?.Value);
                if (abstractNum == null)
                    return numId;

                if (_target.NumberingDefinitionsPart == null)
                    _target.AddNewPart<NumberingDefinitionsPart>().Numbering = new W.Numbering();
                W.Numbering numbering = _target.NumberingDefinitionsPart.Numbering;

                var newAbstract = (W.AbstractNum)abstractNum.CloneNode(true);
                newAbstract.AbstractNumberId = numbering.Elements<W.AbstractNum>().Select(a => a.AbstractNumberId?.Value ?? 0).DefaultIfEmpty(-1).Max() + 1;
                newAbstract.RemoveAllChildren<W.Nsid>();
                W.AbstractNum lastAbstract = numbering.Elements<W.AbstractNum>().LastOrDefault();
                if (lastAbstract != null)
                    lastAbstract.InsertAfterSelf(newAbstract);
                else
                    numbering.PrependChild(newAbstract);

                var newInstance = (W.NumberingInstance)instance.CloneNode(true);
                newInstance.NumberID = numbering.Elements<W.NumberingInstance>().Select(n => n.NumberID?.Value ?? 0).DefaultIfEmpty(0).Max() + 1;
                newInstance.AbstractNumId.Val = newAbstract.AbstractNumberId.Value;
                W.NumberingInstance lastInstance = numbering.Elements<W.NumberingInstance>().LastOrDefault();
                if (lastInstance != null)
                    lastInstance.InsertAfterSelf(newInstance);
                else
                    newAbstract.InsertAfterSelf(newInstance);

                _lists[numId] = newInstance.NumberID.Value;
                foreach (W.ParagraphStyleId styleId in newAbstract.Descendants<W.ParagraphStyleId>())
                    styleId.Val = ImportStyle(styleId.Val);
                return newInstance.NumberID.Value;
            }

            private string ImportRelationship(string id)
            {
                if (string.IsNullOrEmpty(id))
                    return null;
                if (_relationships.TryGetValue(id, out string mapped))
                    return mapped;

                string newId = null;
                OpenXmlPart sourcePart = _source.Parts.Where(p => p.RelationshipId == id).Select(p => p.OpenXmlPart).FirstOrDefault();
                if (sourcePart != null)
                {
                    OpenXmlPart part = _target.AddPart(sourcePart);
                    newId = _target.GetIdOfPart(part);
                }
                else if (_source.HyperlinkRelationships.FirstOrDefault(h => h.Id == id) is HyperlinkRelationship link)
                {
                    newId = _target.AddHyperlinkRelationship(link.Uri, link.IsExternal).Id;
                }
                else if (_source.ExternalRelationships.FirstOrDefault(x => x.Id == id) is ExternalRelationship external)
                {
                    newId = _target.AddExternalRelationship(external.RelationshipType, external.Uri).Id;
                }
                _relationships[id] = newId;
                return newId;
            }
        }
    }
}
