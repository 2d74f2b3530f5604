/*
 * Handles parameter-import requests with two operations. Upload registers an export DataSet
 * received from a client, and Import applies a previously registered export to this database.
 * Upload decompresses and deserializes the bytes and reads the ExportHeader row; if its ExportID
 * is not yet in parameters_export, it stores the export through ExportParameters.SaveExport under
 * that same id. Import looks up the export row, requires exactly one branch and an options row,
 * and loads the stored file. DrariNo.Import then prepares and saves the changes in one transaction
 * together with a new parameters_import row, after which the add/edit and delete DataSets are
 * written to the import folder. Failures are collected as AEIError entries rather than thrown.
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
using Ionic.Zlib;
using QuateNo.Database;
using SevenZip.Compression.LZMA;

namespace QuateNo.Export_Import_Parameters
{
    class ImportParameters
    {
        /// <summary>
        /// ImportOK is set whenever the error list is still empty after dispatch, including for an
        /// operation that matches no case.
        /// </summary>
        public AEIResponse Import(AEIImportRequest request, AisCustomData customData)
        {
            AEIResponse wrapperResponse = new AEIResponse()
            {
                Import = new AEIImportResponse()
                {
                    Errors = new List<AEIError>(),
                    Operation = request.Operation
                }
            };

            switch (request.Operation)
            {
                case AEIImportOperation.Import:
                    ExecuteImport(request, wrapperResponse.Import, customData);
                    break;
                case AEIImportOperation.Upload:
                    UploadExport(request, wrapperResponse.Import, customData);
                    break;
            }

            if (wrapperResponse.Import.Errors.Count == 0)
            {
                wrapperResponse.Import.ImportOK = true;
            }

            return wrapperResponse;
        }


        /// <summary>
        /// Returns early with code 200 or 201 when the file object or its bytes are missing. Any
        /// later failure, such as bytes that are not a compressed serialized DataSet, is caught and
        /// reported as 202.
        /// </summary>
        private void UploadExport(AEIImportRequest request, AEIImportResponse response, AisCustomData customData)
        {
            
            try
            {
                if (request.File == null)
                {
                    response.Errors.Add(new AEIError(200, "The File object cannot be empty", ""));
                    return;
                }

                if (request.File.Binary == null)
                {
                    response.Errors.Add(new AEIError(201, "The File Binary object cannot be empty", ""));
                    return;
                }

                byte[] compressedBinary = request.File.Binary;
                // Uploads are expected in the form SaveExport produces: an LZMA-compressed
                // serialized DataSet.
                byte[] decompressedBuffer = SevenZipHelper.Decompress(compressedBinary);
                DataSet exportDS = AdoNetHelper.DeserializeDataSet(decompressedBuffer);

                var dateTimeRow = exportDS.Tables["ExportHeader"].Rows[0];
                var date = dateTimeRow.AsDateTime("Timestamp");
                string file = dateTimeRow.AsString("FileName");
                // The header's ExportID becomes pare_id, so the registered export keeps the id it
                // was created with.
                var id = dateTimeRow.AsInt("ExportID");
                using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
                {
                    //verify if an export with the same id already exists
                    string query = string.Format("select * from {0} where {1} = {2}", "parameters_export", "pare_id", id);
                    // An existing row with this id stops the upload with code 202 before anything
                    // is written. A clash on the file name is caught separately inside SaveExport.
                    DataTable exportTable = db.ExecuteDataTable(query);

                    if (exportTable.Rows.Count > 0)
                    {
                        response.Errors.Add(new AEIError(202, string.Format("Export ID {0}, file {1} already exists into database!", id, file), ""));
                        return;
                    }

                    // SaveExport serializes and compresses the deserialized DataSet again, so the
                    // stored file is rebuilt from the DataSet rather than copied from the uploaded
                    // bytes.
                    ExportParameters.SaveExport(db, exportDS, file, customData.User.Code, date, id);
                }

            }
            catch (Exception ex)
            {
                response.Errors.Add(new AEIError(202, ex.ToString(), ""));
            }
        }

        /// <summary>
        /// Applies the export identified by request.ExportID. Every check before the transaction
        /// returns with an error code and leaves the database unchanged. Saving the modifications,
        /// writing the parameters_import row, the Excel and report files and the routines all run
        /// between BeginTransaction and CommitTransaction. Any exception in that block rolls back,
        /// is rethrown, and is recorded by the outer catch as code 320.
        /// </summary>
        private void ExecuteImport(AEIImportRequest request, AEIImportResponse response, AisCustomData customData)
        {
            int currBranch;
            DataRow branch;
            DataRow option;
            DataTable importParameters;
            try
            {

                // ExportID must have been supplied and be at least 1; a missing, zero or negative
                // value gives code 300.
                if (!(request.ExportIDSpecified && request.ExportID >= 1))
                {
                    response.Errors.Add(new AEIError(300, "ExportID incorrect", ""));
                    return;
                }


                string queryExportTable = string.Format("select * from {0} where {1} = {2}", "parameters_export", "pare_id", request.ExportID);
                string queryBranchTable = string.Format("select * from {0}", "act_branches");
                string queryOptionTable = string.Format("select * from {0}", "ais_options");
                using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
                {

                    DataTable exportTable = db.ExecuteDataTable(queryExportTable);
                    // Code 301 when no parameters_export row has the requested id.
                    if (exportTable.Rows.Count == 0)
                    {
                        response.Errors.Add(new AEIError(301, string.Format("ExportID {0} not found into database", request.ExportID), ""));
                        return;
                    }

                    //x - recuperare tabella branch
                    DataTable branchTable = db.ExecuteDataTable(queryBranchTable);
                    // Exactly one act_branches row is required because its br_actor_id is passed
                    // to the importer as the current branch. No rows gives code 302 and several
                    // rows give code 303.
                    if (branchTable.Rows.Count == 0)
                    {
                        response.Errors.Add(new AEIError(302, string.Format("There are no branches into database"), ""));
                        return;
                    }

                    if (branchTable.Rows.Count > 1)
                    {
                        response.Errors.Add(new AEIError(303, string.Format("There are more than one branch into database"), ""));
                        return;
                    }

                    DataTable optionsTable = db.ExecuteDataTable(queryOptionTable);
                    // The first ais_options row supplies the database version recorded on the
                    // import row.
                    if (optionsTable.Rows.Count == 0)
                    {
                        response.Errors.Add(new AEIError(302, string.Format("There are no options into database {0}", "ais_options"), ""));
                        return;
                    }

                    option = optionsTable.Rows[0];
                    string dbVersion = option.AsString("opt_db_version");

                    //x - recuperare la riga di ActBranches
                    branch = branchTable.Rows[0];
                    currBranch = branch.AsInt("br_actor_id");

                    //x - prendere quella dell'export con export id giusto
                    DataRow infoRow = exportTable.Rows[0];
                    string filename = infoRow.AsString("pare_file_path");
                    int exportID = infoRow.AsInt("pare_id");

                    //x - verificare se il file esiste
                    string sourceFileName = Path.Combine(ExportImportPaths.GetBasePath(ExportImportPaths.PathType.Export), filename);
                    // The file name comes from the stored row and is combined with the export
                    // folder; a row whose file is gone gives code 302.
                    if (!File.Exists(sourceFileName))
                    {
                        response.Errors.Add(new AEIError(302, string.Format("ExportID {0} file {1} not found", request.ExportID, filename), ""));
                        return;
                    }

                    string mainSourcePath = RessourcesFactory.GetBasePath(FileSystemBasePathType.StaticContent_Root, null, true);
                    string htmlSourcePath = RessourcesFactory.GetBasePath(FileSystemBasePathType.StaticContent_Html, null, true);                    

                    // The parameters_import row is built before the transaction without pari_id,
                    // which is filled in only inside the transaction.
                    importParameters = GetImportTable(db, exportID, filename, DateTime.Now, customData.User.Code, dbVersion);
                    //x - decomprimere e caricare in dataset
                    byte[] compressedBuffer = File.ReadAllBytes(sourceFileName);
                    byte[] decompressedBuffer = SevenZipHelper.Decompress(compressedBuffer);
                    DataSet sourceExport = AdoNetHelper.DeserializeDataSet(decompressedBuffer);

                    DrariNo.Import importer = new DrariNo.Import();
                    // A failure in PrepareData reaches the outer catch before any transaction has
                    // been started.
                    importer.PrepareData(db, sourceExport, currBranch, mainSourcePath, htmlSourcePath, false);


                    int newImportID = 0;
                    try
                    {
                        //x - eseguire import

                        db.BeginTransaction();

                        importer.SaveModifications(db);

                        // The import id is drawn inside the transaction, right before the row that
                        // uses it is written.
                        newImportID = AisCache.TableIdentity.NextId("parameters_import", 1);
                        importParameters.Rows[0]["pari_id"] = newImportID;
                        importParameters.UpdateToServer(db, false, false);

                        importer.WriteExcelFiles();
                        importer.WriteReportFiles();
                        importer.SaveRoutines(db, sourceExport);


                        db.CommitTransaction();

                    }
                    catch (Exception)
                    {
                        // Rollback undoes the database work, and rethrowing hands the exception to
                        // the outer catch, which records it as code 320.
                        db.RollbackTransaction();
                        throw;
                    }



                    // Output names combine the new import id and the export file name. For
                    // example, import 7 of file P.bin gives Import_7_P.bin_addedit and
                    // Import_7_P.bin_delete, each then written with .bin.zip and .xml extensions.
                    var name = string.Format("Import_{0}_{1}_addedit", newImportID, filename);
                    SaveDataSet(importer.ImportAddEditDataSet, name);

                    name = string.Format("Import_{0}_{1}_delete", newImportID, filename);
                    SaveDataSet(importer.ImportDeleteDataSet, name);

                    response.ImportOK = true;
                }




            }
            catch (Exception ex)
            {
                response.Errors.Add(new AEIError(320, ex.ToString(), ""));
            }
        }

        /// <summary>
        /// Collects the codes of dyn_forms rows in the importer's add/edit data whose form
        /// definition contains the text AisActor, in any case, after gzip decompression. Null or
        /// empty definitions are skipped. A null importer, null ImportTables or missing dyn_forms
        /// entry gives an empty list.
        /// </summary>
        private List<AEIImportFormToRecompile> GetFormsToRecompile(DrariNo.Import import)
        {
            var formsToRecompile = new List<AEIImportFormToRecompile>();
            if (import != null && import.ImportTables != null)
            {
                if (import.ImportTables.ContainsKey("dyn_forms"))
                {
                    ImportTable formsToProcess = import.ImportTables["dyn_forms"];
                    foreach (DataRow row in formsToProcess.ImportAddEditDataTable.Rows)
                    {
                        if (row.IsNull("frm_xml_form_definition")) continue;
                        byte[] formDefinition = (byte[])row["frm_xml_form_definition"];

                        if (formDefinition == null || formDefinition.Length == 0) continue;

                        // The column holds gzip-compressed text, so it is decompressed before the
                        // search.
                        string xmlDefintion = GZipStream.UncompressString(formDefinition);
                        if (xmlDefintion.IndexOf("AisActor", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            formsToRecompile.Add(new AEIImportFormToRecompile { FormCode = row.AsString("frm_form_code") });
                        }
                    }
                }
            }


            return formsToRecompile;
        }

        /// <summary>
        /// Writes the DataSet twice under the import folder. One copy is the serialized bytes,
        /// gzip-compressed, as baseName.bin.zip; the other is the XML from DataSet.GetXml, which
        /// carries the data without the schema, as baseName.xml. Existing files with those names
        /// are overwritten.
        /// </summary>
        private void SaveDataSet(DataSet dataSet, string baseName)
        {
            string outPath = ExportImportPaths.GetBasePath(ExportImportPaths.PathType.Import);

            byte[] serializedDS = AdoNetHelper.SerializeDataSet(dataSet);
            byte[] gzip = GZipStream.CompressBuffer(serializedDS);
            string fname = Path.Combine(outPath, baseName + ".bin.zip");
            File.WriteAllBytes(fname, gzip);

            fname = Path.Combine(outPath, baseName + ".xml");

            File.WriteAllText(fname, dataSet.GetXml());
        }

        /// <summary>
        /// Returns a parameters_import table holding one new, unsaved row with the export id, file
        /// path, date, user and database version. ExecuteImport sets pari_id on that row and saves
        /// it inside its transaction.
        /// </summary>
        private DataTable GetImportTable(DBDatabase Database, int exportID, string exportFilePath, DateTime operationDate, string userCode, string databaseVersion)
        {
            //=========================================IMPORT=============================
            DataTable importTable = DBC.GetPhysicalTableInstance("parameters_import", Database);
            DataRow importRow = importTable.NewRow();
            importRow["pari_export_id"] = exportID;
            importRow["pari_file_path"] = exportFilePath;
            importRow["pari_operation_date"] = operationDate;
            importRow["pari_user_code"] = userCode;
            importRow["pari_database_version"] = databaseVersion;
            importTable.Rows.Add(importRow);
            //=========================================IMPORT=============================
            return importTable;
        }
    }

    

}
