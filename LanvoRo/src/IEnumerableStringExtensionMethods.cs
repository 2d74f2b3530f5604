using System;
using System.Collections.Generic;
using System.Linq;

namespace LanvoRo
{
    /// <summary>
    /// IEnumerable extension methods.
    /// </summary>
    public static class IEnumerableStringExtensionMethods
    {

        /// <summary>
        ///   Convert the IEnumerable string to a HashSet, to the dupplicates will be removed and 
        ///   the search will be case insensitive
        /// </summary>
        /// <param name="collection"> </param>
        /// <returns> </returns>
        public static CaseInsenzitiveStringHashSet ToCaseInsenzitiveStringHashSet(this IEnumerable<string> collection, bool removeDupplicates = true)
        {
            // The first spelling met is kept when the set's Contains reports a match. For example,
            // "Id" followed by "ID" keeps "Id".
            if (removeDupplicates)
            {
                var hashSet = new CaseInsenzitiveStringHashSet();
                string name;
                foreach (var s in collection)
                {
                    if (!hashSet.Contains(s))
                    {
                        name = s;
                        hashSet.Add(name);
                    }
                }
                return hashSet;
            }
            else
            {
                return new CaseInsenzitiveStringHashSet(collection);
            }
        }
    }
}
