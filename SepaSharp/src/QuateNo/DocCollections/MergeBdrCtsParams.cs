/*
 * Holds custom data, document parameters keyed by string, and a collection id and bordereau id as
 * one object.
 */
using System.Collections.Generic;

using LanvoRo;

namespace QuateNo.DocCollections
{
    class MergeBdrCtsParams
    {
        public AisCustomData CustomData { get; set; }
        public Dictionary<string, DocumentParams> DictParams { get; set; }
        public int CollectionId { get; set; }
        public int BordereauId { get; set; }

    }

}
