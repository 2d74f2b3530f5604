using System;
using System.Globalization;

namespace LanvoRo
{
    /// <summary>
    /// DateTime extension methods.
    /// </summary>
    public static class DateTimeExtensionMethods
    {
        /// <summary>
        /// The ticks of the date as a string (LanvoRo_Field reads them back with new DateTime(ticks)),
        /// null when there is no value.
        /// </summary>
        public static string ToTicksString(this DateTime? value)
        {
            if (!value.HasValue)
                return null;
            return value.Value.Ticks.ToString(CultureInfo.InvariantCulture);
        }
    }
}
