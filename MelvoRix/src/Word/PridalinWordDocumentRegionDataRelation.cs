using System.Data;

namespace MelvoRix.Word
{
    /// <summary>
    /// The data relation of a region with another region: the parent and child columns of the
    /// relation, and the other region.
    /// </summary>
    internal class PridalinWordDocumentRegionDataRelation
    {
        public DataColumn[] ParentColumns { get; set; }

        public DataColumn[] ChildColumns { get; set; }

        public PridalinWordDocumentRegion OtherRegion { get; set; }
    }
}
