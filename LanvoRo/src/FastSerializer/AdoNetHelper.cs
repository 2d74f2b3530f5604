using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace FastSerializer.Serialization
{
    /// <summary>
    /// Serializes DataSets and DataTables to byte[] and back, with schema, table names, relations,
    /// row states, original values and row errors, so that the receiver can save the changes with
    /// a DataAdapter. It uses the BinaryFormatter with the default RemotingFormat (Xml: schema plus
    /// DiffGram); SerializationFormat.Binary is not supported by Mono's System.Data.
    /// </summary>
    public static class AdoNetHelper
    {
        /// <summary>
        /// Serializes the DataSet; null gives null.
        /// </summary>
        public static byte[] SerializeDataSet(DataSet dataSet)
        {
            return Serialize(dataSet);
        }

        /// <summary>
        /// Reads a DataSet written by SerializeDataSet; null gives null.
        /// </summary>
        public static DataSet DeserializeDataSet(byte[] buffer)
        {
            return (DataSet)Deserialize(buffer);
        }

        /// <summary>
        /// Serializes the DataTable; null gives null.
        /// </summary>
        public static byte[] SerializeDataTable(DataTable dataTable)
        {
            return Serialize(dataTable);
        }

        /// <summary>
        /// Reads a DataTable written by SerializeDataTable; null gives null.
        /// </summary>
        public static DataTable DeserializeDataTable(byte[] buffer)
        {
            return (DataTable)Deserialize(buffer);
        }

        private static byte[] Serialize(object graph)
        {
            if (graph == null)
                return null;

            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, graph);
                return ms.ToArray();
            }
        }

        private static object Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return null;

            using (MemoryStream ms = new MemoryStream(buffer))
            {
                return new BinaryFormatter { Binder = new KnownTypesBinder() }.Deserialize(ms);
            }
        }
    }
}
