using System;
using System.Collections.Generic;

namespace LanvoRo
{
    /// <summary>
    /// Dictionary whose string keys are compared without regard to case.
    /// </summary>
    public class CaseInsenzitiveStringDictionary<T> : Dictionary<string, T>
    {
        public CaseInsenzitiveStringDictionary() : base(StringComparer.InvariantCultureIgnoreCase)
        {
        }
    }
}
