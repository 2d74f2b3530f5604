using System.IO;
using System.IO.Compression;
using System.Text;

namespace LanvoRo
{
    /// <summary>
    /// byte[] extension methods.
    /// </summary>
    public static class ByteArrayExtensionMethods
    {
        /// <summary>
        /// Unzips a GZip buffer and reads it as UTF-8 text (the counterpart of
        /// StringExtensionMethods.GZip).
        /// </summary>
        public static string UnGZipAsString(this byte[] buffer)
        {
            using (MemoryStream input = new MemoryStream(buffer))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
