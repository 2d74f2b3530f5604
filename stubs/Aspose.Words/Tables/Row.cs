// Stands in for Aspose.Words.Tables.Row: a table row (w:tr) of the node tree.
using DocumentFormat.OpenXml;

namespace Aspose.Words.Tables
{
    public class Row : CompositeNode
    {
        internal Row(Document document, OpenXmlElement element)
            : base(document, element, NodeType.Row)
        {
        }
    }
}
