/*
 * Drives the EXPORT_IMPORT_PARAMETERS command through the running service of ParametersDatabase.
 * It covers exporting to a file under the SAVE path, listing and fetching exports, uploading a
 * file, importing into the same database and into a fresh installation, and refusing an empty
 * request. Send wraps an AEIRequest in one command and expects exactly one command response.
 * Export and Import then require isok and unwrap the XML answer, leaving the checks of Errors and
 * the OK flags to each test. NewExport returns the name of a fresh export, which later serves as
 * key for both the parameters_export row and the file on disk.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using FastSerializer.Serialization;
using LanvoRo;
using TalmeRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// EXPORT_IMPORT_PARAMETERS through the program's service, on the database of
    /// ParametersDatabase.
    /// </summary>
    [Collection("ParametersDatabase")]
    public class ExportImportParametersTests
    {
        private static string ExportFolder
        {
            // Looks up the configured path named SAVE and builds ParametersExportImport/Export
            // under the host's folder. It returns null when no SAVE entry exists.
            get
            {
                PridalinConfigurationSection_Paths paths = PridalinConfigurationSection_Paths.GetConfig("AisConfiguration_Paths");
                for (int i = 0; i < paths.configpaths.Count; i++)
                    if (paths.configpaths[i].name == "SAVE")
                        return Path.Combine(ParametersDatabase.HostFolder, paths.configpaths[i].url, "ParametersExportImport", "Export");
                return null;
            }
        }

        private static LanvoRo_CmdResponse Send(AEIRequest request, string url = null)
        {
            // Without a url the shared database's endpoint is used; Import passes another
            // installation's endpoint instead.
            LanvoRo_CallResponse response = AisHost.CallAt(url ?? ParametersDatabase.Url, AisHost.User, AisHost.Cmd(AisCommandTypesEnum.EXPORT_IMPORT_PARAMETERS, LanvoRoCmdOperationTypesEnum.UNKNOWN, "aei", request));
            return Assert.Single(response.cmds);
        }

        private static AEIExportResponse Export(AEIExportOperation operation, string fileName = null)
        {
            LanvoRo_CmdResponse cmd = Send(new AEIRequest() { Export = new AEIExportRequest() { Operation = operation, FileName = fileName } });
            Assert.True(cmd.isok);
            // The command's XML answer is read as an AEIResponse, and only its Export part is
            // returned.
            return cmd.GetXmlResponseAsObj<AEIResponse>().Export;
        }

        private static AEIImportResponse Import(AEIImportRequest request, string url = null)
        {
            LanvoRo_CmdResponse cmd = Send(new AEIRequest() { Import = request }, url);
            Assert.True(cmd.isok);
            return cmd.GetXmlResponseAsObj<AEIResponse>().Import;
        }

        private static string NewExport()
        {
            AEIExportResponse export = Export(AEIExportOperation.Export);
            Assert.Empty(export.Errors);
            Assert.True(export.ExportOK);
            return export.File.Name;
        }

        [Fact]
        public void ExportWritesAFileUnderSaveAndAParametersExportRow()
        {
            // The product JEX takes actor ids 200 and 201.
            using (DBDatabase db = ParametersDatabase.Open())
                ParametersDatabase.AddProduct(db, "JEX", 200);

            AEIExportResponse export = Export(AEIExportOperation.Export);

            Assert.Empty(export.Errors);
            Assert.True(export.ExportOK);
            Assert.EndsWith("_CP.bin.zip", export.File.Name);
            // A plain Export only names the file; no bytes travel back.
            Assert.Null(export.File.Binary);
            string file = Path.Combine(ExportFolder, export.File.Name);
            Assert.True(File.Exists(file));
            // The file holds an LZMA-compressed serialized DataSet. Decompressed and deserialized,
            // it is checked for the product, its branch and its own file name in ExportHeader.
            DataSet snapshot = AdoNetHelper.DeserializeDataSet(SevenZip.Compression.LZMA.SevenZipHelper.Decompress(File.ReadAllBytes(file)));
            Assert.Equal("Product JEX", snapshot.Tables["pr_products"].Select("prd_product_code = 'JEX'").Single()["prd_l1"]);
            Assert.Equal(AisHost.BranchId, snapshot.Tables["pr_products_branches"].Select("prdb_product_code = 'JEX'").Single()["prdb_branch_id"]);
            Assert.Equal(export.File.Name, snapshot.Tables["ExportHeader"].Rows[0]["FileName"]);
            using (DBDatabase db = ParametersDatabase.Open())
            {
                // Each export leaves one parameters_export row with the user and the database
                // version.
                DataTable rows = db.ExecuteDataTable("select * from parameters_export where pare_file_path = @file", new[] { "file" }, new object[] { export.File.Name }, CommandType.Text);
                DataRow row = Assert.Single(rows.Rows.Cast<DataRow>());
                Assert.Equal(AisHost.User, row["pare_user_code"]);
                Assert.Equal("1.0", row["pare_database_version"]);
            }
        }

        [Fact]
        public void GetExportsListListsTwoExports()
        {
            string first = NewExport(), second = NewExport();

            AEIExportResponse list = Export(AEIExportOperation.GetExportsList);

            Assert.Empty(list.Errors);
            Assert.True(list.ExportOK);
            // The list arrives as a serialized DataSet holding exactly one table. Other exports
            // may be listed too, so only membership is checked.
            DataTable exports = Assert.Single(AdoNetHelper.DeserializeDataSet(list.DataSet).Tables.Cast<DataTable>());
            string[] files = exports.Rows.Cast<DataRow>().Select(r => r.AsString("pare_file_path")).ToArray();
            Assert.Contains(first, files);
            Assert.Contains(second, files);
        }

        [Fact]
        public void GetExportReturnsOneAndAnEmptyNameAnswers152()
        {
            string name = NewExport();

            AEIExportResponse got = Export(AEIExportOperation.GetExport, name);
            AEIExportResponse empty = Export(AEIExportOperation.GetExport, "");

            Assert.Empty(got.Errors);
            Assert.True(got.ExportOK);
            Assert.Equal(name, got.File.Name);
            // GetExport returns bytes identical to the file on disk.
            Assert.Equal(File.ReadAllBytes(Path.Combine(ExportFolder, name)), got.File.Binary);
            Assert.False(empty.ExportOK);
            // An empty file name gives ExportOK false and a single error with code 152.
            Assert.Equal(152, Assert.Single(empty.Errors).Code);
        }

        [Fact]
        public void UploadStoresAFileAndAMissingFileAnswers200()
        {
            // ExportAndDownload, unlike Export, returns the file's bytes in File.Binary.
            AEIExportResponse export = Export(AEIExportOperation.ExportAndDownload);
            Assert.True(export.ExportOK);
            string name = export.File.Name;
            byte[] binary = export.File.Binary;
            Assert.NotEmpty(binary);
            // The export leaves this installation: its row and file go, and it comes back by upload.
            using (DBDatabase db = ParametersDatabase.Open())
                db.ExecuteNonQuery("delete from parameters_export where pare_file_path = @file", new[] { "file" }, new object[] { name });
            File.Delete(Path.Combine(ExportFolder, name));

            AEIImportResponse upload = Import(new AEIImportRequest() { Operation = AEIImportOperation.Upload, File = new AEIFile() { Name = name, Binary = binary } });
            // An Upload with no File gives ImportOK false and a single error with code 200.
            AEIImportResponse missing = Import(new AEIImportRequest() { Operation = AEIImportOperation.Upload });

            Assert.Empty(upload.Errors);
            Assert.True(upload.ImportOK);
            // The upload writes the bytes unchanged under the export folder and adds exactly one
            // parameters_export row.
            Assert.Equal(binary, File.ReadAllBytes(Path.Combine(ExportFolder, name)));
            using (DBDatabase db = ParametersDatabase.Open())
                Assert.Equal(1, Convert.ToInt32(db.ExecuteDataTable("select count(*) from parameters_export where pare_file_path = @file", new[] { "file" }, new object[] { name }, CommandType.Text).Rows[0][0]));
            Assert.False(missing.ImportOK);
            Assert.Equal(200, Assert.Single(missing.Errors).Code);
        }

        [Fact]
        public void ImportOfAnExportWritesBackTheProductParameters()
        {
            // the product's workbook, in a folder of its own, and a report travel with the export
            string staticContent = Path.Combine(ParametersDatabase.HostFolder, "data", "StaticContent");
            // The workbook is referenced below by prdb_excel_file_name as products/JIM.xlsx, a
            // path relative to StaticContent.
            string workbook = Path.Combine(staticContent, "products", "JIM.xlsx"), report = Path.Combine(staticContent, "html", "reports", "JIM.html");
            Directory.CreateDirectory(Path.GetDirectoryName(workbook));
            Directory.CreateDirectory(Path.GetDirectoryName(report));
            File.WriteAllBytes(workbook, new byte[] { 1, 2, 3, 4 });
            File.WriteAllText(report, "<html>JIM</html>");
            using (DBDatabase db = ParametersDatabase.Open())
            {
                // Actor ids 230 and 231, clear of those used by the other products.
                ParametersDatabase.AddProduct(db, "JIM", 230);
                AisHost.Exec(db, "update pr_products_branches set prdb_excel_file_name = @p0 where prdb_product_code = @p1", "products/JIM.xlsx", "JIM");
            }
            string name = NewExport();
            int exportId;
            using (DBDatabase db = ParametersDatabase.Open())
            {
                // The export's id is read from its row, because Import takes an ExportID and not a
                // file name.
                exportId = Convert.ToInt32(AisHost.Select(db, "select pare_id from parameters_export where pare_file_path = @p0", name).Rows[0][0]);
                // the database's product parameters and files now differ from the export
                AisHost.Exec(db, "update pr_products set prd_l1 = @p0 where prd_product_code = @p1", "Changed", "JIM");
                AisHost.Exec(db, "update pr_products_variables set prdv_default_value = @p0 where prdv_product_code = @p1", "99", "JIM");
                AisHost.Exec(db, "delete from pr_products_variables_commission_taxes where prdvct_product_code = @p0", "JIM");
            }
            // The whole products folder and the report are removed, so only the import can bring
            // them back.
            Directory.Delete(Path.GetDirectoryName(workbook), true);
            File.Delete(report);

            // ExportIDSpecified is set together with ExportID so that the id counts as given.
            AEIImportResponse import = Import(new AEIImportRequest() { Operation = AEIImportOperation.Import, ExportID = exportId, ExportIDSpecified = true });

            Assert.Empty(import.Errors);
            Assert.True(import.ImportOK);
            using (DBDatabase db = ParametersDatabase.Open())
            {
                // "Product JIM", "10" and "TJIM" are the values AddProduct wrote before the
                // export. Each one coming back undoes the update, the second update and the
                // delete.
                Assert.Equal("Product JIM", AisHost.Select(db, "select prd_l1 from pr_products where prd_product_code = @p0", "JIM").Rows[0][0]);
                Assert.Equal("10", AisHost.Select(db, "select prdv_default_value from pr_products_variables where prdv_product_code = @p0", "JIM").Rows[0][0]);
                Assert.Equal("TJIM", AisHost.Select(db, "select prdvct_tax_code from pr_products_variables_commission_taxes where prdvct_product_code = @p0", "JIM").Rows[0][0]);
                DataTable imports = AisHost.Select(db, "select * from parameters_import where pari_export_id = @p0", exportId);
                // The import is logged once against the export id, under the export's file name.
                Assert.Equal(name, Assert.Single(imports.Rows.Cast<DataRow>())["pari_file_path"]);
            }
            // Both files come back byte for byte.
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(workbook));
            Assert.Equal("<html>JIM</html>", File.ReadAllText(report));
        }

        [Fact]
        public void ImportIntoANewInstallationWritesTheExportedProducts()
        {
            using (DBDatabase db = ParametersDatabase.Open())
            {
                // The two products take actor ids 260 and 261, then 270 and 271.
                ParametersDatabase.AddProduct(db, "JNA", 260);
                ParametersDatabase.AddProduct(db, "JNB", 270);
                // the branch sends through an SMTP server that a new installation lacks
                AisHost.Exec(db, "insert into nm_smtp_servers (smtp_smtpserver_code, smtp_l1, smtp_lx, smtp_host) values (@p0, @p0, @p0, @p1); update act_branches set br_smtpserver_code = @p0", "SMTPJN", "127.0.0.1");
            }
            AEIExportResponse export = Export(AEIExportOperation.ExportAndDownload);

            // A second installation with its own database and service. Disposing it at the end of
            // the block stops both.
            using (ParametersDatabase installation = new ParametersDatabase("new-installation"))
            {
                // The downloaded export is uploaded to the new installation's endpoint, since that
                // installation has no file of its own.
                Assert.Empty(Import(new AEIImportRequest() { Operation = AEIImportOperation.Upload, File = export.File }, installation.InstallationUrl).Errors);
                // The id is parsed from the first five characters of the file name; a name
                // beginning "00042" would give 42.
                int exportId = int.Parse(export.File.Name.Substring(0, 5));
                AEIImportResponse import = Import(new AEIImportRequest() { Operation = AEIImportOperation.Import, ExportID = exportId, ExportIDSpecified = true }, installation.InstallationUrl);

                // Joins the error messages into the failure text, so a failing import shows why.
                Assert.True(import.Errors.Count == 0, string.Join(" ", import.Errors.Select(e => e.Message)));
                // The joins keep a product only if its branch row, its variable tax and the tax in
                // acc_taxes all arrived. Two rows therefore mean both products came complete.
                using (DBDatabase db = ParametersDatabase.Open(installation.InstallationConnectionString))
                    Assert.Equal(2, AisHost.Select(db, "select * from pr_products inner join pr_products_branches on prdb_product_code = prd_product_code " +
                        "inner join pr_products_variables_taxes on prdvt_product_code = prd_product_code inner join acc_taxes on tax_tax_code = prdvt_tax_code where prd_product_code in (@p0, @p1)", "JNA", "JNB").Rows.Count);
            }
        }

        [Fact]
        public void ARequestWithNeitherExportNorImportIsNotAllowed()
        {
            // A request with neither Export nor Import set is refused at command level: isok is
            // false with one ERR_OPERATION_NOT_ALLOWED error.
            LanvoRo_CmdResponse cmd = Send(new AEIRequest());

            Assert.False(cmd.isok);
            Assert.Equal("ERR_OPERATION_NOT_ALLOWED", Assert.Single(cmd.errors).key);
        }
    }
}
