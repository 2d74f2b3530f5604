using System;
using System.Collections.Generic;

namespace LanvoRo
{
    /// <summary>
    /// HashSet of strings compared without regard to case.
    /// </summary>
    public class CaseInsenzitiveStringHashSet : HashSet<string>
    {
        public CaseInsenzitiveStringHashSet() : base(StringComparer.InvariantCultureIgnoreCase)
        {
        }

        public CaseInsenzitiveStringHashSet(IEnumerable<string> collection) : base(collection, StringComparer.InvariantCultureIgnoreCase)
        {
        }

        /// <summary>
        /// Returns a new set holding the same strings.
        /// </summary>
        public CaseInsenzitiveStringHashSet Clone()
        {
            return new CaseInsenzitiveStringHashSet(this);
        }
    }
}
