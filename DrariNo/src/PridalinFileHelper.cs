using System;
using System.IO;
using System.Security.Cryptography;

namespace DrariNo
{
    public static class PridalinFileHelper
    {
        /// <summary>
        /// SHA-256 of the file's contents, as upper-case hex text without separators.
        /// </summary>
        public static string CalculateSHA256CheckSumAsString(string filePath)
        {
            using (FileStream stream = File.OpenRead(filePath))
            using (SHA256 sha256 = SHA256.Create())
            {
                return BitConverter.ToString(sha256.ComputeHash(stream)).Replace("-", "");
            }
        }

        /// <summary>
        /// True when the file can be opened for writing with no other handle on it.
        /// </summary>
        public static bool IsFileWriteable(string filePath)
        {
            try
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
