using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;

namespace LanvoRo
{
    public static class HelperSerialize
    {
        /// <summary>
        /// Serializes the DataStorage with a BinaryFormatter (its ISerializable members write the
        /// pairs with FastSerializer). Errors are logged when a logger is given, then rethrown.
        /// </summary>
        public static byte[] SerializeDataStorage(DataStorage dataStorage, NLog.Logger AppLogger)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(ms, dataStorage);
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                if (AppLogger != null) AppLogger.ErrorException("Erreur lors de la sérialisation du DataStorage", ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the pairs of the DataStorage to an xml file (UTF-8):
        /// &lt;DataStorage&gt;&lt;item key="..." type="System.Int32"&gt;value&lt;/item&gt;...&lt;/DataStorage&gt;.
        /// Values are written in invariant culture, byte[] in base64, a DataStorage value as nested
        /// items; a null or DBNull value has no type. Errors are logged when a logger is given, then
        /// rethrown.
        /// </summary>
        public static void DictionaryXMLSerializerToFile(DataStorage dataStorage, string filePath, NLog.Logger AppLogger)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings() { Indent = true, Encoding = new UTF8Encoding(false) };
                using (XmlWriter writer = XmlWriter.Create(filePath, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("DataStorage");
                    WriteItems(writer, dataStorage);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                if (AppLogger != null) AppLogger.ErrorException(string.Format("Erreur lors de l'écriture du DataStorage dans le fichier {0}", filePath), ex);
                throw;
            }
        }

        private static void WriteItems(XmlWriter writer, DataStorage dataStorage)
        {
            foreach (var pair in dataStorage)
            {
                writer.WriteStartElement("item");
                writer.WriteAttributeString("key", pair.Key);
                object value = pair.Value;
                if (value != null && value != DBNull.Value)
                {
                    writer.WriteAttributeString("type", value.GetType().FullName);
                    if (value is DataStorage)
                        WriteItems(writer, (DataStorage)value);
                    else if (value is byte[])
                        writer.WriteString(Convert.ToBase64String((byte[])value));
                    else
                        writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
                }
                writer.WriteEndElement();
            }
        }
    }
}
