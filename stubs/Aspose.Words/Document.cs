// Stands in for Aspose.Words.Document: a .docx opened with the Open XML SDK on a memory copy of
// the file. Its children are the body and then the headers and footers the sections refer to.
// Only .docx (Office Open XML) is read and written; Save writes .docx content whatever the extension.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Words.MailMerging;
using Aspose.Words.Settings;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class Document : CompositeNode
    {
        private readonly WordprocessingDocument _package;

        public Document(string fileName)
            : this(Open(File.ReadAllBytes(fileName)))
        {
            Normalize();
        }

        private Document(WordprocessingDocument package)
            : base(null, null, NodeType.Document)
        {
            _package = package;
            MailMerge = new MailMerge(this);
            MailMergeSettings = new MailMergeSettings();
        }

        private static WordprocessingDocument Open(byte[] content)
        {
            var stream = new MemoryStream();
            stream.Write(content, 0, content.Length);
            stream.Position = 0;
            return WordprocessingDocument.Open(stream, true);
        }

        internal MainDocumentPart MainPart
        {
            get { return _package.MainDocumentPart; }
        }

        internal W.Body Body
        {
            get { return MainPart.Document.Body; }
        }

        public MailMerge MailMerge { get; }

        public MailMergeSettings MailMergeSettings { get; }

        /// <summary>
        /// An independent deep copy (the whole package).
        /// </summary>
        public Document Clone()
        {
            var clone = new Document((WordprocessingDocument)_package.Clone(new MemoryStream(), true));
            clone.MailMerge.CleanupOptions = MailMerge.CleanupOptions;
            clone.MailMergeSettings.CheckErrors = MailMergeSettings.CheckErrors;
            clone.MailMergeSettings.DoNotSupressBlankLines = MailMergeSettings.DoNotSupressBlankLines;
            return clone;
        }

        /// <summary>
        /// Writes the document as .docx content, whatever the extension, except .pdf: rendering
        /// pages is not done by this stand-in, so a PDF is refused rather than faked.
        /// </summary>
        public void Save(string fileName)
        {
            if (string.Equals(Path.GetExtension(fileName), ".pdf", System.StringComparison.OrdinalIgnoreCase))
                throw new System.NotSupportedException("PDF output is not available with the Aspose.Words stand-in");
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            using (_package.Clone(stream, true))
            {
            }
        }

        internal override IEnumerable<OpenXmlElement> ChildElements()
        {
            return RootElements();
        }

        /// <summary>
        /// The body, then each header and footer part in the order the sections refer to them.
        /// </summary>
        internal List<OpenXmlElement> RootElements()
        {
            var roots = new List<OpenXmlElement> { Body };
            foreach (W.SectionProperties section in Body.Descendants<W.SectionProperties>())
            {
                foreach (W.HeaderFooterReferenceType reference in section.Elements<W.HeaderFooterReferenceType>())
                {
                    OpenXmlPart part = MainPart.GetPartById(reference.Id);
                    OpenXmlElement root = (part as HeaderPart)?.Header ?? (OpenXmlElement)(part as FooterPart)?.Footer;
                    if (root != null && !roots.Contains(root))
                        roots.Add(root);
                }
            }
            return roots;
        }

        public override string GetText()
        {
            return string.Concat(RootElements().Select(e => Wrap(this, e).GetText()));
        }

        /// <summary>
        /// Brings the markup to the shape the node tree expects: simple fields (w:fldSimple) become
        /// begin/code/separate/result/end runs, and a run holding a w:fldChar holds nothing else.
        /// </summary>
        private void Normalize()
        {
            foreach (OpenXmlElement root in RootElements())
            {
                foreach (W.SimpleField simple in root.Descendants<W.SimpleField>().ToList())
                {
                    W.RunProperties format = simple.Descendants<W.RunProperties>().FirstOrDefault();
                    var parts = new List<OpenXmlElement>
                    {
                        FieldRun(format, new W.FieldChar { FieldCharType = W.FieldCharValues.Begin, FieldLock = simple.FieldLock }),
                        FieldRun(format, new W.FieldCode(simple.Instruction?.Value ?? "") { Space = SpaceProcessingModeValues.Preserve }),
                        FieldRun(format, new W.FieldChar { FieldCharType = W.FieldCharValues.Separate })
                    };
                    foreach (OpenXmlElement child in simple.ChildElements.Where(c => !(c is W.FieldData)).ToList())
                    {
                        child.Remove();
                        parts.Add(child);
                    }
                    parts.Add(FieldRun(format, new W.FieldChar { FieldCharType = W.FieldCharValues.End }));
                    foreach (OpenXmlElement part in parts)
                        simple.InsertBeforeSelf(part);
                    simple.Remove();
                }

                foreach (W.Run run in root.Descendants<W.Run>().ToList())
                {
                    List<OpenXmlElement> content = run.ChildElements.Where(c => !(c is W.RunProperties)).ToList();
                    if (content.Count < 2 || !content.OfType<W.FieldChar>().Any())
                        continue;
                    W.Run current = null;
                    foreach (OpenXmlElement item in content)
                    {
                        if (current == null || item is W.FieldChar || current.GetFirstChild<W.FieldChar>() != null)
                        {
                            current = new W.Run();
                            if (run.RunProperties != null)
                                current.AppendChild(run.RunProperties.CloneNode(true));
                            run.InsertBeforeSelf(current);
                        }
                        item.Remove();
                        current.AppendChild(item);
                    }
                    run.Remove();
                }
            }
        }

        private static W.Run FieldRun(W.RunProperties format, OpenXmlElement content)
        {
            var run = new W.Run();
            if (format != null)
                run.AppendChild(format.CloneNode(true));
            run.AppendChild(content);
            return run;
        }
    }
}
