using Aspose.Words;
using Aspose.Words.Fields;

namespace MelvoRix.Word
{
    /// <summary>
    /// A field taken out of the document for the time of the merge (PAGE, NUMPAGES): its code, the
    /// field, a copy of its start node and the place to put the copy back.
    /// </summary>
    internal class PridalinWordWordField
    {
        public string Code { get; set; }

        public Field Field { get; set; }

        public Node FieldNodeCopy { get; set; }

        /// <summary>
        /// The node before the field; null when the field was the first child of ParentNode.
        /// </summary>
        public Node PreviousNode { get; set; }

        public CompositeNode ParentNode { get; set; }
    }
}
