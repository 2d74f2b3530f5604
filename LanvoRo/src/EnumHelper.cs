using System;

namespace LanvoRo
{
    /// <summary>
    /// Enum helpers.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Parses the enum member named by value, ignoring case. A value that names no member, or
        /// a number that no member has, throws a PridalinException carrying errorMessage.
        /// </summary>
        public static T TryParseThrowException<T>(string value, string errorMessage) where T : struct
        {
            T result;
            if (!Enum.TryParse<T>(value, true, out result) || !Enum.IsDefined(typeof(T), result))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, errorMessage);
            return result;
        }
    }
}
