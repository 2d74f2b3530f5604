/*
 * Serves parameter-export requests. Export dispatches on the request operation to one of three
 * handlers: run a new export, return the bytes of a stored export file, or list the
 * parameters_export rows newest first. A new export runs DrariNo.Export against the default
 * database. SaveExport then serializes the resulting DataSet, compresses it with the LZMA helper,
 * writes it under the export folder and inserts a matching parameters_export row; ImportParameters
 * calls it too when registering an upload. Each handler catches its own exceptions and records
 * them as AEIError entries on the shared response, and IsInsideFolder keeps client-supplied file
 * names inside the export folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using LanvoRo;
using TalmeRex;
using DrariNo;
using FastSerializer.Serialization;
using QuateNo.Database;
using SevenZip.Compression.LZMA;

namespace QuateNo.Export_Import_Parameters
{
    class ExportParameters
    {
        /// <summary>
        /// Builds a response whose Export part carries an empty error list and echoes the
        /// operation, then passes that part to one handler that fills it in. An operation that
        /// matches no case returns the response with no errors and ExportOK left at its default.
        /// </summary>
        public AEIResponse Export(AEIExportRequest request, AisCustomData customData)
        {
            AEIResponse wrapperResponse = new AEIResponse()
            {
                Export = new AEIExportResponse()
                {
                    Errors = new List<AEIError>(),
                    Operation = request.Operation,
                }
            };

            switch (request.Operation)
            {
                case AEIExportOperation.Export:
                // Both operations run the same export; ExecuteExport only decides from the
                // operation whether the compressed bytes go back in the response.
                case AEIExportOperation.ExportAndDownload:
                    ExecuteExport(request, wrapperResponse.Export, customData);
                    break;

                case AEIExportOperation.GetExport:
                    GetExportFile(request, wrapperResponse.Export, customData);
                    break;

                case AEIExportOperation.GetExportsList:
                    GetExportsList(request, wrapperResponse.Export, customData);
                    break;
            }

            return wrapperResponse;
        }

        private void GetExportsList(AEIExportRequest request, AEIExportResponse response, AisCustomData customData)
        {
            try
            {
                DataSet ds = new DataSet();
                using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
                {
                    // Table and column names are fixed literals; the descending order on
                    // pare_operation_date puts the newest export first.
                    string query = string.Format("select * from {0} order by {1} desc", "parameters_export", "pare_operation_date");
                    DataTable ptable = db.ExecuteDataTable(query);
                    ds.Tables.Add(ptable);
                }

                // The single-table DataSet is serialized to bytes for transport.
                response.DataSet = AdoNetHelper.SerializeDataSet(ds);
                response.ExportOK = true;
            }
            catch (Exception ex)
            {

                // The full exception text, including the stack trace, is returned as the error
                // message under code 150.
                response.Errors.Add(new AEIError(150, ex.ToString(), ""));
            }
        }

        private void GetExportFile(AEIExportRequest request, AEIExportResponse response, AisCustomData customData)
        {
            try
            {
                // A null or empty name is rejected with code 152 before any path is built.
                if (string.IsNullOrEmpty(request.FileName))
                {
                    response.Errors.Add(new AEIError(152, "The Export FileName cannot be empty", ""));
                }
                else
                {
                    string exportFolder = ExportImportPaths.GetBasePath(ExportImportPaths.PathType.Export);
                    string fullFileName = Path.Combine(exportFolder, request.FileName);
                    // The combined path is resolved and must stay under the export folder. A name
                    // such as ..\x, or a rooted name that Path.Combine would return unchanged, is
                    // therefore reported as not found, the same as a missing file.
                    if (!IsInsideFolder(exportFolder, fullFileName) || !File.Exists(fullFileName))
                    {
                        response.Errors.Add(new AEIError(153, string.Format("The Export FileName {0} cannot be found on server", request.FileName), ""));

                    }
                    else
                    {
                        // The whole file is read into memory and returned as stored, still
                        // compressed.
                        byte[] buffer = File.ReadAllBytes(fullFileName);
                        response.File = new AEIFile()
                        {
                            Name = request.FileName,
                            Binary = buffer
                        };
                        response.ExportOK = true;
                    }
                }
            }
            catch (Exception ex)
            {

                response.Errors.Add(new AEIError(151, ex.ToString(), ""));
            }
        }

        /// <summary>
        /// Runs a full export over one database connection and reports the file name. The
        /// compressed bytes are attached only for ExportAndDownload; a plain Export leaves Binary
        /// null, and the file can be fetched later through GetExport.
        /// </summary>
        private void ExecuteExport(AEIExportRequest request, AEIExportResponse response, AisCustomData customData)
        {
            DataSet export = null;

            try
            {
                DrariNo.Export exporter = new DrariNo.Export();


                string mainSourcePath = RessourcesFactory.GetBasePath(FileSystemBasePathType.StaticContent_Root, null, true);
                string htmlSourcePath = RessourcesFactory.GetBasePath(FileSystemBasePathType.StaticContent_Html, null, true);
                using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
                {
                    // The stored procedure p_dyn_update_nm runs before the exporter reads the
                    // database.
                    db.ExecuteNonQueryStoredProcedure("p_dyn_update_nm", null, null);
                    // The id comes from the cache's identity counter for parameters_export. It is
                    // passed to the exporter and later stored as pare_id by SaveExport.
                    int exportID = AisCache.TableIdentity.NextId("parameters_export", 1);
                    
                    // =========================================EXPORT=============================
                    export = exporter.DoExport(db, exportID, mainSourcePath, htmlSourcePath);
                    // =========================================EXPORT=============================
                    var dateTimeRow = export.Tables["ExportHeader"].Rows[0];
                    // The exporter's ExportHeader table supplies the timestamp and file name from
                    // its first row. If that table is empty, Rows[0] throws and the failure lands
                    // in the catch as code 100.
                    var date = dateTimeRow.AsDateTime("Timestamp");
                    string file = dateTimeRow.AsString("FileName");
                    // A file name that leaves the export folder or is already recorded in
                    // parameters_export throws here and is reported as code 100.
                    byte[] compressedBytes = SaveExport(db, export, file, customData.User.Code, date, exportID);

                    response.File = new AEIFile()
                    {
                        Name = file,
                        Binary = request.Operation == AEIExportOperation.ExportAndDownload ? compressedBytes : null
                    };
                }

                // Reached only when no earlier step threw.
                response.ExportOK = true;

            }
            catch (Exception ex)
            {
                response.Errors.Add(new AEIError(100, ex.ToString(), ""));
            }
        }

        /// <summary>
        /// Persists an export DataSet as a compressed file plus a parameters_export row and returns
        /// the compressed bytes. The steps run in a fixed order: serialize and compress, validate
        /// the target path, reject a file name already recorded, write the file, then insert the
        /// row.
        /// </summary>
        public static byte[] SaveExport(DBDatabase Database, DataSet exportDataSet, string exportFileName, string userCode, DateTime exportDate, int exportID)
        {

            //=========================================EXPORT=============================
            // SAVE EXPORT DATA INTO PARAMETERS_EXPORT
            byte[] serializedBuffer = AdoNetHelper.SerializeDataSet(exportDataSet);
            byte[] compressedBytes = SevenZipHelper.Compress(serializedBuffer);
            string exportFolder = ExportImportPaths.GetBasePath(ExportImportPaths.PathType.Export);
            string compressedFilePath = Path.Combine(exportFolder, exportFileName);
            if (!IsInsideFolder(exportFolder, compressedFilePath))
                throw new ArgumentException(string.Format("The Export FileName {0} is not valid", exportFileName), "exportFileName");
            // Duplicates are detected by file name through a parameterized query, not by id.
            // UploadExport checks the id itself before calling here.
            if (Database.ExecuteDataTable("select pare_id from parameters_export where pare_file_path = @file", new[] { "file" }, new object[] { exportFileName }, CommandType.Text).Rows.Count > 0)
                throw new IOException(string.Format("The Export FileName {0} already exists on server", exportFileName));
            // WriteAllBytes replaces any file already at that path that has no matching database
            // row.
            File.WriteAllBytes(compressedFilePath, compressedBytes);
            DataTable exportTable = DBC.GetPhysicalTableInstance("parameters_export", Database);
            DataRow exportRow = exportTable.NewRow();
            exportRow["pare_id"] = exportID;
            // The database version is copied from the export's own ais_options table, so the
            // DataSet must contain that table with at least one row.
            exportRow["pare_database_version"] = exportDataSet.Tables["ais_options"].Rows[0]["opt_db_version"];
            exportRow["pare_file_path"] = exportFileName;
            exportRow["pare_operation_date"] = exportDate;
            exportRow["pare_user_code"] = userCode;
            exportTable.Rows.Add(exportRow);
            // BOTableUpdate.UpdateTable writes the added row to the database.
            var dt = BOTableUpdate.UpdateTable(Database, exportTable, true);
            //=========================================EXPORT=============================
            return compressedBytes;
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks that the target starts with the folder
        /// plus one trailing separator, ignoring case. Example: folder C:\exp gives root C:\exp\,
        /// which C:\exp2\a.bin does not start with, so sibling folders sharing a prefix fail. An
        /// empty folder falls back to the current directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

    }

}
