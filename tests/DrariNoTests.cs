using System;
using System.Data;
using System.IO;
using System.Linq;
using DrariNo;
using LanvoRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the parameter export and import rest on (002_DrariNo), run directly on the
    /// database of ParametersDatabase.
    /// </summary>
    [Collection("ParametersDatabase")]
    public class DrariNoTests
    {
        [Fact]
        public void ExportOfTwoListedTablesComesBackWithTheirRows()
        {
            using (DBDatabase db = ParametersDatabase.Open())
            {
                ParametersDatabase.AddProduct(db, "DXP", 100);
                int products = Convert.ToInt32(db.ExecuteScalar("select count(*) from pr_products"));
                db.BeginTransaction();
                try
                {
                    db.ExecuteNonQuery("delete from md_tables_export");
                    db.ExecuteNonQuery("insert into md_tables_export (tble_table_name, tble_insert_order, tble_delete_order) values ('pr_products', 1, 2)");
                    db.ExecuteNonQuery("insert into md_tables_export (tble_table_name, tble_insert_order, tble_delete_order) values ('pr_products_branches', 2, 1)");

                    DataSet ds = new Export().ReadParamsToDataSet(db);

                    Assert.Equal(new[] { "pr_products", "pr_products_branches" }, ds.Tables.Cast<DataTable>().Select(t => t.TableName).ToArray());
                    Assert.Equal(products, ds.Tables["pr_products"].Rows.Count);
                    DataRow product = ds.Tables["pr_products"].Select("prd_product_code = 'DXP'").Single();
                    Assert.Equal("Product DXP", product["prd_l1"]);
                    Assert.Equal("FDXP", product["prd_family_code"]);
                    DataRow productBranch = ds.Tables["pr_products_branches"].Select("prdb_product_code = 'DXP'").Single();
                    Assert.Equal(AisHost.BranchId, productBranch["prdb_branch_id"]);
                }
                finally
                {
                    db.RollbackTransaction();
                }
            }
        }

        [Fact]
        public void ImportOfAChangedSnapshotWritesTheChange()
        {
            string excelFrom = AisHost.NewFolder("drarino-"), reportFrom = AisHost.NewFolder("drarino-"), excelTo = AisHost.NewFolder("drarino-"), reportTo = AisHost.NewFolder("drarino-");
            File.WriteAllBytes(Path.Combine(excelFrom, "DIM.xlsx"), new byte[] { 1, 2, 3, 4 });
            Directory.CreateDirectory(Path.Combine(reportFrom, "reports"));
            File.WriteAllText(Path.Combine(reportFrom, "reports", "DIM.html"), "<html>DIM</html>");
            using (DBDatabase db = ParametersDatabase.Open())
            {
                ParametersDatabase.AddProduct(db, "DIM", 110);
                db.ExecuteNonQuery("update pr_products_branches set prdb_excel_file_name = 'DIM.xlsx' where prdb_product_code = 'DIM'");

                try
                {
                    ImportChangedSnapshot(db, excelFrom, reportFrom, excelTo, reportTo);
                }
                finally
                {
                    // the workbook is in this test's folder only: the other exports go without it
                    db.ExecuteNonQuery("update pr_products_branches set prdb_excel_file_name = null where prdb_product_code = 'DIM'");
                }
            }
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(Path.Combine(excelTo, "DIM.xlsx")));
            Assert.Equal("<html>DIM</html>", File.ReadAllText(Path.Combine(reportTo, "reports", "DIM.html")));
        }

        private static void ImportChangedSnapshot(DBDatabase db, string excelFrom, string reportFrom, string excelTo, string reportTo)
        {
            DataSet snapshot = new Export().DoExport(db, 1, excelFrom, reportFrom);
            snapshot.Tables["pr_products"].Select("prd_product_code = 'DIM'").Single()["prd_l1"] = "Product DIM imported";
            snapshot.Tables["pr_products_variables"].Select("prdv_product_code = 'DIM'").Single()["prdv_default_value"] = "25";
            DataRow variable = snapshot.Tables["pr_products_variables"].NewRow();
            variable["prdv_product_code"] = "DIM";
            variable["prdv_variable_code"] = "V2";
            variable["prdv_default_value"] = "7";
            snapshot.Tables["pr_products_variables"].Rows.Add(variable);
            snapshot.AcceptChanges();

            Import import = new Import();
            import.PrepareData(db, snapshot, AisHost.BranchId, excelTo, reportTo);
            import.SaveModifications(db);
            import.WriteExcelFiles();
            import.WriteReportFiles();

            Assert.Equal("Product DIM imported", db.ExecuteScalar("select prd_l1 from pr_products where prd_product_code = 'DIM'"));
            Assert.Equal("25", db.ExecuteScalar("select prdv_default_value from pr_products_variables where prdv_product_code = 'DIM' and prdv_variable_code = 'V1'"));
            Assert.Equal("7", db.ExecuteScalar("select prdv_default_value from pr_products_variables where prdv_product_code = 'DIM' and prdv_variable_code = 'V2'"));
            // Nothing else of the database differed from the snapshot.
            Assert.Equal(new[] { "pr_products", "pr_products_variables" },
                import.ImportAddEditDataSet.Tables.Cast<DataTable>().Where(t => t.Rows.Count > 0).Select(t => t.TableName).OrderBy(n => n).ToArray());
            Assert.DoesNotContain(import.ImportDeleteDataSet.Tables.Cast<DataTable>(), t => t.Rows.Count > 0);
        }

        private static DataTable ComplementField(DBDatabase db, string name, string type, int size)
        {
            DataTable fields = db.ExecuteDataTable("select * from md_fields_cpl where 1 = 2");
            fields.TableName = "md_fields_cpl";
            DataRow field = fields.NewRow();
            field["fld_table_name"] = "act_cpl";
            field["fld_field_name"] = name;
            field["fld_l1"] = name;
            field["fld_type"] = type;
            field["fld_size"] = size;
            field["fld_nullable"] = true;
            field["fld_ordinal_position"] = 0;
            fields.Rows.Add(field);
            return fields;
        }

        private static DataStorage Column(DBDatabase db, string name)
        {
            DataStorage columns = HelperMetadata.GetMetadataTableAsDataStorage(db, "act_cpl");
            return columns.ContainsKey(name) ? columns.AsDataStorage(name) : null;
        }

        [Fact]
        public void ComplementsUpdateAddsRenamesAndDropsAComplementColumn()
        {
            using (DBDatabase db = ParametersDatabase.Open())
            {
                // added: the column takes the prefix of the complement table's key
                DataTable fields = ComplementField(db, "dnote", "nvarchar", 30);
                new ComplementsUpdate().Execute(fields, db, false);
                DataStorage column = Column(db, "acpl_dnote");
                Assert.NotNull(column);
                Assert.Equal("nvarchar", column.AsString("DATA_TYPE"));
                Assert.Equal(30, column.AsInteger("CHARACTER_MAXIMUM_LENGTH"));

                AisHost.Exec(db, "insert into act_actors (act_actor_id, act_type_code) values (@p0, @p1)", 120, "CIE");
                AisHost.Exec(db, "insert into act_cpl (acpl_actor_id, acpl_dnote) values (@p0, @p1)", 120, "42");

                // new type: the column is made again under a temporary name, filled from the old one,
                // and renamed back
                fields = ComplementField(db, "dnote", "nvarchar", 30);
                fields.AcceptChanges();
                fields.Rows[0]["fld_type"] = "int";
                new ComplementsUpdate().Execute(fields, db, false);
                column = Column(db, "acpl_dnote");
                Assert.NotNull(column);
                Assert.Equal("int", column.AsString("DATA_TYPE"));
                Assert.Equal(42, Convert.ToInt32(AisHost.Select(db, "select acpl_dnote from act_cpl where acpl_actor_id = @p0", 120).Rows[0][0]));
                Assert.DoesNotContain(HelperMetadata.GetMetadataTableAsDataStorage(db, "act_cpl").Keys, k => k.StartsWith("acpl_dnote", StringComparison.OrdinalIgnoreCase) && k.Length > "acpl_dnote".Length);

                // deleted
                fields = ComplementField(db, "dnote", "int", 0);
                fields.AcceptChanges();
                fields.Rows[0].Delete();
                new ComplementsUpdate().Execute(fields, db, false);
                Assert.Null(Column(db, "acpl_dnote"));
                Assert.Equal(120, Convert.ToInt32(AisHost.Select(db, "select acpl_actor_id from act_cpl where acpl_actor_id = @p0", 120).Rows[0][0]));
            }
        }
    }
}
