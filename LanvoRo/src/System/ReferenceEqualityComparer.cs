/*
 * Compares objects by identity alone, so sets and dictionaries built with this comparer treat two
 * objects as equal only when they are the same instance, whatever their own Equals says.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace System
{
    //--------------------------------------------------------------------
    /// <summary>
    /// Summary description for ReferenceEqualityComparer
    /// </summary>
    //--------------------------------------------------------------------
    public class ReferenceEqualityComparer : EqualityComparer<object>
    {
        //----------------------------------------------------------------
        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <returns>x equals y.</returns>
        //----------------------------------------------------------------
        public override bool Equals(object x, object y)
        {
            // Two distinct string instances with the same text are unequal here, and null equals
            // only null.
            return object.ReferenceEquals(x, y);
        }

        //----------------------------------------------------------------
        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>GetHashCode</returns>
        //----------------------------------------------------------------
        public override int GetHashCode(object obj)
        {
            // RuntimeHelpers.GetHashCode bypasses any GetHashCode override, which keeps the hash
            // consistent with the identity check above; null hashes to 0.
            return obj == null ? 0 : RuntimeHelpers.GetHashCode(obj);
        }
    }
}
