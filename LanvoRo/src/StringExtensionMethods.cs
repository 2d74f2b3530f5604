using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Serialization;

namespace LanvoRo
{
    /// <summary>
    /// String extension methods.
    /// </summary>
    public static class StringExtensionMethods
    {
        /// <summary>
        /// Equals, invariant culture, ignore case. Two nulls are equal.
        /// </summary>
        public static bool EqualsICIC(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True when value is found in the string with the given comparison.
        /// </summary>
        public static bool CaseInsenzitiveContains(this string text, string value, StringComparison comparisonType)
        {
            return text.IndexOf(value, comparisonType) >= 0;
        }

        /// <summary>
        /// Converts the string to a DateTime, invariant culture.
        /// </summary>
        public static DateTime ToDateTime(this string value)
        {
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the string to a decimal, invariant culture ("." as decimal separator).
        /// </summary>
        public static decimal ToDecimal(this string value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the string to an int, invariant culture.
        /// </summary>
        public static int ToInteger(this string value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses the enum member named by the string, ignoring case. A null or empty string gives
        /// the enum's default value (its member 0).
        /// </summary>
        public static T ToEnum<T>(this string value) where T : struct
        {
            if (string.IsNullOrEmpty(value))
                return default(T);
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// The separator of a date written with digits, for example '/' for "15/03" or '.' for
        /// "15.03.2024": the first character that is not a digit. '/' when there is none.
        /// </summary>
        public static char DateSeparator(this string date)
        {
            foreach (char c in date)
            {
                if (!char.IsDigit(c))
                    return c;
            }
            return '/';
        }

        /// <summary>
        /// Deserializes the xml string to an object of type T (XmlSerializer), the counterpart of
        /// ObjectExtensionMethods.XmlSerialize.
        /// </summary>
        public static T XmlDeserialize<T>(this string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// GZip of the UTF-8 bytes of the string; ByteArrayExtensionMethods.UnGZipAsString reads it
        /// back.
        /// </summary>
        public static byte[] GZip(this string value)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(value);
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                {
                    zip.Write(buffer, 0, buffer.Length);
                }
                return output.ToArray();
            }
        }
    }
}
