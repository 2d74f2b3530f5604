/*
 * Packs the Excel workbooks named by product branch rows into a DataSet table, and later writes
 * them back to disk. LoadAllExportExcelFiles builds the TABLE_NAME table with one row per distinct
 * workbook path from the prdb_excel_file_name column of pr_products_branches, holding size, last
 * write time, a SHA-256 checksum string and the compressed bytes. On the receiving side,
 * GetModifiedOrNewExcelFiles compares that table with the files under a local base folder, and
 * PutImportExcelFiles decompresses the chosen rows into that folder. Both receiving methods expect
 * the table to be present, with a row for each path the branches table lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoRo;
using System.Data;
using System.IO;

namespace DrariNo
{
    public class ExcelFiles
    {
        /// <summary>
        /// The receiving methods look up the table and its columns by these same names, so a rename
        /// must apply to both sides.
        /// </summary>
        public const string TABLE_NAME = "pr_products_branches_excel_files";
        public const string RELATIVE_PATH_COLUMN_NAME = "prdbef_relative_path";
        public const string SIZE_COLUMN_NAME = "prdbef_size";
        public const string LAST_WRITE_COLUMN_NAME = "prdbef_last_modification_time";
        public const string SHA256_CHECKSUM_COLUMN_NAME = "prdbef_sha256_checksum";
        public const string BINARY_COLUMN_NAME = "prdbef_binary";

        /// <summary>
        /// Adds the table even when pr_products_branches is missing, so the receiving methods find
        /// an empty table rather than none. Tables.Add throws if the DataSet already holds a table
        /// of that name, so this runs once per DataSet. A single missing workbook stops the whole
        /// export.
        /// </summary>
        public static void LoadAllExportExcelFiles(
            DataSet exportDataSet,
            string excelFilesBasePath)
        {
            DataTable excelFilesDataTable = new DataTable(TABLE_NAME);
            exportDataSet.Tables.Add(excelFilesDataTable);

            excelFilesDataTable.Columns.Add(RELATIVE_PATH_COLUMN_NAME, typeof(String));
            excelFilesDataTable.Columns.Add(SIZE_COLUMN_NAME, typeof(Int64));
            excelFilesDataTable.Columns.Add(LAST_WRITE_COLUMN_NAME, typeof(DateTime));
            excelFilesDataTable.Columns.Add(SHA256_CHECKSUM_COLUMN_NAME, typeof(String));
            excelFilesDataTable.Columns.Add(BINARY_COLUMN_NAME, typeof(Byte[]));

            if (exportDataSet.Tables.Contains("pr_products_branches"))
            {
                List<string> distinctExcelFileRelativePaths = GetProductBranchesExcelFilesList(exportDataSet);

                foreach (string fileRelativePath in distinctExcelFileRelativePaths)
                {
                    string absoluteFilePath = Path.Combine(excelFilesBasePath, fileRelativePath);
                    if (!File.Exists(absoluteFilePath))
                    {
                        throw new PridalinException(
                            LanvoRoErrorTypesEnum.UnableToCompleteOperation,
                            String.Format(
                                "Le classeur excel {0} est introuvable, l'export ne peut pas continuer!",
                                absoluteFilePath));
                    }

                    // The checksum covers the uncompressed file, which is what
                    // GetModifiedOrNewExcelFiles later compares with a local copy.
                    string checkSum = PridalinFileHelper.CalculateSHA256CheckSumAsString(absoluteFilePath);
                    DataRow binaryFileRow = excelFilesDataTable.NewRow(); 
                    FileInfo fileInfo = new FileInfo(absoluteFilePath);
                    binaryFileRow[RELATIVE_PATH_COLUMN_NAME] = fileRelativePath;
                    binaryFileRow[SIZE_COLUMN_NAME] = fileInfo.Length;
                    binaryFileRow[LAST_WRITE_COLUMN_NAME] = fileInfo.LastWriteTime;
                    binaryFileRow[SHA256_CHECKSUM_COLUMN_NAME] = checkSum;

                    Byte[] fileContents = File.ReadAllBytes(absoluteFilePath);
                    // Only the compressed form is stored, and PutImportExcelFiles reverses it with
                    // SevenZipHelper.Decompress.
                    Byte[] compressedContents = SevenZip.Compression.LZMA.SevenZipHelper.Compress(fileContents);
                    binaryFileRow[BINARY_COLUMN_NAME] = compressedContents;

                    excelFilesDataTable.Rows.Add(binaryFileRow);
                }
            }
        }

        /// <summary>
        /// Paths are taken as written, null or empty values are skipped, and duplicates are removed
        /// ignoring case. For example, "Prix.xlsx" and "prix.XLSX" give one entry, spelled as it
        /// was seen first. The list is empty when the branches table is absent.
        /// </summary>
        private static List<string> GetProductBranchesExcelFilesList(DataSet exportDataSet)
        {
            List<string> distinctExcelFileRelativePaths = new List<string>();
            if (exportDataSet.Tables.Contains("pr_products_branches"))
            {
                distinctExcelFileRelativePaths =
                        exportDataSet.Tables["pr_products_branches"]
                            .AsEnumerable()
                            .Where(dr => !String.IsNullOrEmpty(dr.ValueString("prdb_excel_file_name")))
                            .Select(dr => dr.ValueString("prdb_excel_file_name"))
                            .Distinct(StringComparer.InvariantCultureIgnoreCase)
                            .ToList();
            }
            return distinctExcelFileRelativePaths;                                    
         }

        
        /// <summary>
        /// Returns the relative paths whose local copy under excelFilesBasePath is missing or has a
        /// checksum different from the stored one, and creates the base folder if needed. First()
        /// throws when a listed path has no row in the files table, so that table must come from
        /// the same branches data as the list.
        /// </summary>
        public static List<string> GetModifiedOrNewExcelFiles(
            DataSet exportDataSet,
            string excelFilesBasePath)
        {
            List<string> fullExcelFilesList = GetProductBranchesExcelFilesList(exportDataSet);
            List<string> newOrModifiedFileRelativePathList = new List<string>();

            if (!Directory.Exists(excelFilesBasePath))
                Directory.CreateDirectory(excelFilesBasePath);


            DataTable excelFilesDataTable = exportDataSet.Tables[TABLE_NAME];

            foreach(string fileRelativePath in fullExcelFilesList) 
            {

                DataRow binaryFileRow =
                    excelFilesDataTable.AsEnumerable().Where(dr =>
                            dr.AsString(RELATIVE_PATH_COLUMN_NAME).EqualsICIC(fileRelativePath)
                        )
                        .Select(dr => dr).First();
                string absoluteFilePath = GetAbsoluteFilePathInBase(excelFilesBasePath, fileRelativePath);
                // A missing local file counts as new, with no hashing done.
                if (!File.Exists(absoluteFilePath))
                {
                    newOrModifiedFileRelativePathList.Add(fileRelativePath);
                }
                else
                {
                    string fileCheckSum = binaryFileRow.AsString(SHA256_CHECKSUM_COLUMN_NAME);
                    string localFileCheckSum = "";
                    try
                    {
                        localFileCheckSum = 
                            PridalinFileHelper.CalculateSHA256CheckSumAsString(absoluteFilePath);
                    }
                    catch (IOException e)
                    {
                        throw new Exception(String.Format("File {0} is not accesible: {1}", fileRelativePath, e.Message));
                    }

                    // Writability is checked for every existing file, even an unchanged one, so a
                    // single locked workbook stops the whole check.
                    if (!PridalinFileHelper.IsFileWriteable(absoluteFilePath))
                        throw new Exception(String.Format("File {0} is not writeable, please close all the applications that are using it (Microsoft Excel or others).", fileRelativePath));

                    // This is an ordinal, case-sensitive comparison, so both checksums must be
                    // formatted alike by the same helper.
                    if (!fileCheckSum.Equals(localFileCheckSum))
                    {
                        newOrModifiedFileRelativePathList.Add(fileRelativePath);
                    }
                }
            }

            return newOrModifiedFileRelativePathList;
        }

        /// <summary>
        /// Writes each listed row's decompressed bytes to its path under the base folder, creating
        /// parent folders and overwriting existing files. A path that leaves the base folder throws
        /// before anything is written for it, while files written in earlier iterations stay on
        /// disk.
        /// </summary>
        public static void PutImportExcelFiles(
            DataSet exportDataSet, 
            List<string> excelFilesRelativePaths,
            string excelFilesBasePath)
        {
            if (!Directory.Exists(excelFilesBasePath))
                Directory.CreateDirectory(excelFilesBasePath);

            DataTable excelFilesDataTable = exportDataSet.Tables[TABLE_NAME];

            foreach(string fileRelativePath in excelFilesRelativePaths)
            {
                DataRow binaryFileRow = 
                    excelFilesDataTable.AsEnumerable().Where(dr => 
                        dr.AsString(RELATIVE_PATH_COLUMN_NAME)
                            .EqualsICIC(fileRelativePath))
                            .Select(dr => dr).First();

                Byte[] compressedContents = (Byte[]) binaryFileRow[BINARY_COLUMN_NAME];
                Byte[] fileContents = 
                    SevenZip.Compression.LZMA.SevenZipHelper.Decompress(compressedContents);

                string absoluteFilePath = GetAbsoluteFilePathInBase(excelFilesBasePath, fileRelativePath);
                // CreateDirectory does nothing when the folder already exists, so nested paths
                // such as "tarifs\a.xlsx" work.
                Directory.CreateDirectory(Path.GetDirectoryName(absoluteFilePath));

                File.WriteAllBytes(absoluteFilePath, fileContents);
            }
        }

        /// <summary>
        /// Resolves the relative path against the full base path, using the current folder when the
        /// base is null or empty, and throws unless the result lies inside it. The prefix always
        /// ends with a separator, so a base of C:\data does not accept C:\data2\x.xlsx. With base
        /// C:\data, "..\other\x.xlsx" normalises to C:\other\x.xlsx and is rejected, while
        /// "sub\x.xlsx" gives C:\data\sub\x.xlsx. A rooted relative path replaces the base in
        /// Path.Combine, so it passes only if it points inside the base.
        /// </summary>
        private static string GetAbsoluteFilePathInBase(string excelFilesBasePath, string fileRelativePath)
        {
            string baseFullPath = Path.GetFullPath(String.IsNullOrEmpty(excelFilesBasePath) ? "." : excelFilesBasePath);
            string basePrefix = baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? baseFullPath
                : baseFullPath + Path.DirectorySeparatorChar;
            string absoluteFilePath = Path.GetFullPath(Path.Combine(baseFullPath, fileRelativePath));
            if (!absoluteFilePath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new PridalinException(
                    LanvoRoErrorTypesEnum.UnableToCompleteOperation,
                    String.Format(
                        "Le classeur excel {0} n'est pas dans le dossier {1}, l'import ne peut pas continuer!",
                        fileRelativePath,
                        baseFullPath));
            }
            return absoluteFilePath;
        }

    }
}
