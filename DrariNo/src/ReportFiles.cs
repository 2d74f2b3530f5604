/*
 * Carries every file under a reports folder inside an export DataSet as rows of a "report_files"
 * table, and writes selected files back on import. LoadAllExportReportFiles stores one row per
 * file: the path relative to the base, the size, the last write time, the SHA-256 hex and the
 * LZMA-compressed bytes. GetModifiedOrNewReportFiles compares those checksums with the local files
 * to pick paths, and PutImportReportFiles decompresses and writes the paths it is given. Both
 * import methods read the table by name and fail if it is absent. Both resolve paths through
 * GetAbsoluteFilePathInBase, which rejects any path that leaves the base folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoRo;
using System.Data;
using System.IO;

namespace DrariNo
{
    /// <summary>
    /// The report (html) files: every file under the reports base folder travels with the export,
    /// LZMA compressed, with its SHA-256, as the Excel files do.
    /// </summary>
    public class ReportFiles
    {
        /// <summary>
        /// Export and import find the table and columns by these names, so both sides must use the
        /// same values.
        /// </summary>
        public const string TABLE_NAME = "report_files";
        public const string RELATIVE_PATH_COLUMN_NAME = "rptf_relative_path";
        public const string SIZE_COLUMN_NAME = "rptf_size";
        public const string LAST_WRITE_COLUMN_NAME = "rptf_last_modification_time";
        public const string SHA256_CHECKSUM_COLUMN_NAME = "rptf_sha256_checksum";
        public const string BINARY_COLUMN_NAME = "rptf_binary";

        /// <summary>
        /// Adds the files table to the data set, empty when the base folder does not exist.
        /// </summary>
        public static void LoadAllExportReportFiles(
            DataSet exportDataSet,
            string reportFilesBasePath)
        {
            // The table is added before the folder check, so the data set carries it even with
            // zero rows, and the import methods can still find it.
            DataTable reportFilesDataTable = new DataTable(TABLE_NAME);
            exportDataSet.Tables.Add(reportFilesDataTable);

            reportFilesDataTable.Columns.Add(RELATIVE_PATH_COLUMN_NAME, typeof(String));
            reportFilesDataTable.Columns.Add(SIZE_COLUMN_NAME, typeof(Int64));
            reportFilesDataTable.Columns.Add(LAST_WRITE_COLUMN_NAME, typeof(DateTime));
            reportFilesDataTable.Columns.Add(SHA256_CHECKSUM_COLUMN_NAME, typeof(String));
            reportFilesDataTable.Columns.Add(BINARY_COLUMN_NAME, typeof(Byte[]));

            if (!Directory.Exists(reportFilesBasePath))
                return;

            // Trailing separators are trimmed and exactly one is appended, so "C:\rpt" and
            // "C:\rpt\" both become "C:\rpt\"; Substring on "C:\rpt\a\b.html" then leaves
            // "a\b.html".
            string baseFullPath = Path.GetFullPath(reportFilesBasePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Sorting gives rows a stable path order from one export to the next.
            foreach (string absoluteFilePath in Directory.GetFiles(baseFullPath, "*", SearchOption.AllDirectories).OrderBy(f => f))
            {
                FileInfo fileInfo = new FileInfo(absoluteFilePath);
                DataRow binaryFileRow = reportFilesDataTable.NewRow();
                binaryFileRow[RELATIVE_PATH_COLUMN_NAME] = absoluteFilePath.Substring(baseFullPath.Length);
                binaryFileRow[SIZE_COLUMN_NAME] = fileInfo.Length;
                binaryFileRow[LAST_WRITE_COLUMN_NAME] = fileInfo.LastWriteTime;
                // The checksum is taken over the uncompressed file, so the import can compare it
                // directly with the local file.
                binaryFileRow[SHA256_CHECKSUM_COLUMN_NAME] = PridalinFileHelper.CalculateSHA256CheckSumAsString(absoluteFilePath);
                binaryFileRow[BINARY_COLUMN_NAME] = SevenZip.Compression.LZMA.SevenZipHelper.Compress(File.ReadAllBytes(absoluteFilePath));
                reportFilesDataTable.Rows.Add(binaryFileRow);
            }
        }

        /// <summary>
        /// Lists the files of the data set that are missing locally or whose SHA-256 differs; the
        /// base folder is created if absent.
        /// </summary>
        public static List<string> GetModifiedOrNewReportFiles(
            DataSet exportDataSet,
            string reportFilesBasePath)
        {
            List<string> newOrModifiedFileRelativePathList = new List<string>();

            // With a new, empty folder, every row counts as new.
            if (!Directory.Exists(reportFilesBasePath))
                Directory.CreateDirectory(reportFilesBasePath);

            foreach (DataRow binaryFileRow in exportDataSet.Tables[TABLE_NAME].Rows)
            {
                string fileRelativePath = binaryFileRow.AsString(RELATIVE_PATH_COLUMN_NAME);
                // Throws for a path outside the base, which aborts the whole listing.
                string absoluteFilePath = GetAbsoluteFilePathInBase(reportFilesBasePath, fileRelativePath);
                // The hash is computed only when the file exists; the comparison is exact, and
                // both sides are upper-case hex from the same helper.
                if (!File.Exists(absoluteFilePath)
                    || !binaryFileRow.AsString(SHA256_CHECKSUM_COLUMN_NAME).Equals(PridalinFileHelper.CalculateSHA256CheckSumAsString(absoluteFilePath)))
                {
                    newOrModifiedFileRelativePathList.Add(fileRelativePath);
                }
            }

            return newOrModifiedFileRelativePathList;
        }

        /// <summary>
        /// Writes the given files, decompressed, under the base folder, creating their folders.
        /// </summary>
        public static void PutImportReportFiles(
            DataSet exportDataSet,
            List<string> reportFilesRelativePaths,
            string reportFilesBasePath)
        {
            DataTable reportFilesDataTable = exportDataSet.Tables[TABLE_NAME];

            foreach (string fileRelativePath in reportFilesRelativePaths)
            {
                // First throws when no row's path matches; with several matches, the first row in
                // table order is used.
                DataRow binaryFileRow =
                    reportFilesDataTable.AsEnumerable().Where(dr =>
                        dr.AsString(RELATIVE_PATH_COLUMN_NAME).EqualsICIC(fileRelativePath))
                        .First();

                Byte[] fileContents =
                    SevenZip.Compression.LZMA.SevenZipHelper.Decompress((Byte[])binaryFileRow[BINARY_COLUMN_NAME]);

                string absoluteFilePath = GetAbsoluteFilePathInBase(reportFilesBasePath, fileRelativePath);
                // Creates any missing subfolders; WriteAllBytes then replaces an existing file.
                Directory.CreateDirectory(Path.GetDirectoryName(absoluteFilePath));
                File.WriteAllBytes(absoluteFilePath, fileContents);
            }
        }

        /// <summary>
        /// Resolves a file path under the base folder and throws if it lands outside it.
        /// </summary>
        private static string GetAbsoluteFilePathInBase(string reportFilesBasePath, string fileRelativePath)
        {
            // A null or empty base resolves to the current directory.
            string baseFullPath = Path.GetFullPath(String.IsNullOrEmpty(reportFilesBasePath) ? "." : reportFilesBasePath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string absoluteFilePath = Path.GetFullPath(Path.Combine(baseFullPath, fileRelativePath));
            // With base "C:\rpt\", "..\x.html" resolves to "C:\x.html" and throws; the trailing
            // separator also stops "C:\rpt2\a" from passing as inside "C:\rpt".
            if (!absoluteFilePath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new PridalinException(
                    LanvoRoErrorTypesEnum.UnableToCompleteOperation,
                    String.Format(
                        "Le fichier {0} n'est pas dans le dossier {1}, l'import ne peut pas continuer!",
                        fileRelativePath,
                        baseFullPath));
            }
            return absoluteFilePath;
        }
    }
}
