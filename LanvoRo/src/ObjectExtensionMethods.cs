using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace LanvoRo
{
    /// <summary>
    /// Object extension methods.
    /// </summary>
    public static class ObjectExtensionMethods
    {
        /// <summary>
        /// True when both objects are null (or DBNull) or both are not.
        /// </summary>
        public static bool HasSameNullValue(object obj, object other)
        {
            bool objIsNull = obj == null || obj == DBNull.Value;
            bool otherIsNull = other == null || other == DBNull.Value;
            return objIsNull == otherIsNull;
        }

        /// <summary>
        /// The value as a string; an empty string for null and DBNull.
        /// </summary>
        public static string ValueString(this object value)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            return value.ToString();
        }

        /// <summary>
        /// Serializes the object, as its own type, to an xml string (XmlSerializer); StringExtensionMethods.XmlDeserialize
        /// reads it back.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="indent">true to indent the elements on separate lines, false for one line.</param>
        public static string XmlSerialize<T>(this T obj, bool indent)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            XmlWriterSettings settings = new XmlWriterSettings() { Indent = indent };
            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(stringWriter, settings))
                {
                    serializer.Serialize(writer, obj);
                }
                return stringWriter.ToString();
            }
        }
    }
}
