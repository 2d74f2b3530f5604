// Stand-in for SevenZip.Compression.LZMA.SevenZipHelper, the byte[] helper over the LZMA SDK
// that the project used (the SDK is not served as a package). It hands the work on to
// SharpCompress's LZMA stream and writes the usual .lzma header: the 5 bytes of encoder
// properties, then the uncompressed length as 8 bytes, little-endian.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    /// <summary>
    /// Compresses and decompresses whole buffers with LZMA.
    /// </summary>
    public static class SevenZipHelper
    {
        /// <summary>
        /// Compresses the buffer: properties (5 bytes), uncompressed length (8 bytes), LZMA data.
        /// </summary>
        public static byte[] Compress(byte[] inputBytes)
        {
            using (MemoryStream compressed = new MemoryStream())
            {
                byte[] properties;
                using (LzmaStream encoder = LzmaStream.Create(LzmaEncoderProperties.Default, false, compressed))
                {
                    properties = encoder.Properties;
                    encoder.Write(inputBytes, 0, inputBytes.Length);
                }

                using (MemoryStream output = new MemoryStream())
                {
                    output.Write(properties, 0, properties.Length);
                    output.Write(BitConverter.GetBytes((long)inputBytes.Length), 0, 8);
                    byte[] data = compressed.ToArray();
                    output.Write(data, 0, data.Length);
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// Decompresses a buffer written by Compress.
        /// </summary>
        public static byte[] Decompress(byte[] inputBytes)
        {
            byte[] properties = new byte[5];
            Array.Copy(inputBytes, 0, properties, 0, 5);
            long outSize = BitConverter.ToInt64(inputBytes, 5);

            byte[] result = new byte[outSize];
            using (MemoryStream input = new MemoryStream(inputBytes, 13, inputBytes.Length - 13))
            using (LzmaStream decoder = LzmaStream.Create(properties, input, inputBytes.Length - 13, outSize))
            {
                int offset = 0;
                while (offset < result.Length)
                {
                    int read = decoder.Read(result, offset, result.Length - offset);
                    if (read <= 0)
                        throw new EndOfStreamException("LZMA data ends before the announced length");
                    offset += read;
                }
            }
            return result;
        }
    }
}
