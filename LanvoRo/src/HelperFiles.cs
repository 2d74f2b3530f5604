/*
 * Reads whole files into a byte array or a string and checks that a folder exists, logging through
 * an optional NLog logger when a folder is missing or a text read fails.
 */
using System;
using System.Text;
using System.IO;
using NLog;

namespace LanvoRo
{
    public static class HelperFiles
    {
        public static byte[] FileAsBytes(string pathFile)
        {
            byte[] bytes = null;

            FileStream fs = new FileStream(pathFile, FileMode.Open);
            bytes = new byte[fs.Length];

            fs.Read(bytes, 0, (int)fs.Length);
            fs.Close();

            return bytes;
        }

        //
        // Check if folder exists
        //
        public static bool checkFolderExists(string path, NLog.Logger log)
        {
            // A missing folder yields false rather than an exception; a null logger only skips the
            // log entry.
            if (!Directory.Exists(path))
            {
                if (log != null) log.Error(string.Format("Missing folder: {0}", path));
                return false;
            }
            return true;
        }


        //
        // Read the whole text file into a string.
        //
        public static string loadFileToString(string fileName, Encoding enc, NLog.Logger log)
        {
            // A null encoding falls back to UTF-8; a read failure is logged and then rethrown with
            // its original stack trace, so callers still receive the exception.
            if (enc == null) enc = Encoding.UTF8;
            try
            {
                return File.ReadAllText(fileName, enc);
            }
            catch (Exception ex)
            {
                if (log != null) log.ErrorException(string.Format("Error loading file {0}", fileName), ex);
                throw;
            }
        }



    }
}
