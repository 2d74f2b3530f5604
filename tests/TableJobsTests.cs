/*
 * Each test makes its own codes with AisHost.NewCode, so its rows cannot clash with those of other
 * runs, and seeds what it needs with AisHost.Exec. Tables are sent through AisHost.DataSetCmd or
 * hand-built commands. The tests check both the DataSet returned by AisHost.Result and the rows
 * read back with AisHost.Select. Tables that need new ids carry negative temporary ids (-1,
 * -2...), and child rows refer to those ids; the service replaces them with real ids and relinks
 * the children.
 */
using System;
using System.Data;
using System.Linq;
using LanvoRo;
using QuateNo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// TABLE_UPDATE, TABLE_UPDATE_IDENTITY, GRID, STAT, DYN and INPUT_DATA_DUMP through the service,
    /// and the ids of AisCache.TableIdentity.
    /// </summary>
    public class TableJobsTests
    {
        private static void AddType(string code, string l1)
        {
            // Inserts a dump type directly, so headers and grids have a parent type to refer to.
            AisHost.Exec("insert into nm_input_data_dump_types (iddt_type_code, iddt_l1) values (@p0, @p1)", code, l1);
        }

        private static DataTable Headers(string typeCode, params string[] names)
        {
            // Builds header rows for one type, with temporary ids -1, -2... in the order of the
            // names.
            DataTable t = AisHost.Table("input_data_dump_header", "iddh_header_id", "iddh_type_code", "iddh_name");
            foreach (string n in names)
                t.Rows.Add(-1 - t.Rows.Count, typeCode, n);
            return t;
        }

        [Fact]
        public void TableUpdateInsertsChangesAndDeletesRows()
        {
            // Four new codes: a and b exist before the update, and c and d are new.
            string a = AisHost.NewCode("T"), b = AisHost.NewCode("T"), c = AisHost.NewCode("T"), d = AisHost.NewCode("T");
            AddType(a, "a");
            AddType(b, "b");
            DataTable t = AisHost.Table("nm_input_data_dump_types", "iddt_type_code", "iddt_l1");
            t.Rows.Add(a, "a");
            t.Rows.Add(b, "b");
            // AcceptChanges marks a and b Unchanged, as if they had been read from the database.
            // The edits that follow then give one Modified row (a), one Deleted row (b) and two
            // Added rows (c, d).
            t.AcceptChanges();
            t.Rows.Add(c, "c");
            t.Rows.Add(d, "d");
            t.Rows[0]["iddt_l1"] = "a2";
            t.Rows[1].Delete();
            // users whose usr_date_setup came from getdate(), read back and changed: the date goes back as the original value
            string[] users = Enumerable.Range(0, 5).Select(i => AisHost.NewCode("U")).ToArray();
            foreach (string user in users)
                AisHost.Exec("insert into usr_users (usr_user_code, usr_profil_code, usr_name, usr_culture_code, usr_action_code__fn, usr_action_code__fnr, usr_action_code__cs, usr_action_code__ct) values (@p0, @p1, @p2, @p3, @p4, @p4, @p4, @p4)", user, "admin", "u", "fr-BE", "A");
            // select * also brings back usr_date_setup with its stored value.
            DataTable u = AisHost.Select("select * from usr_users where usr_user_code in (@p0, @p1, @p2, @p3, @p4)", users);
            // Named after the database table that the service must update.
            u.TableName = "usr_users";
            foreach (DataRow r in u.Rows)
                r["usr_name"] = "u2";

            // Both tables go in one TABLE_UPDATE command.
            DataSet saved = AisHost.Result(AisHost.CallOk(AisHost.DataSetCmd(AisCommandTypesEnum.TABLE_UPDATE, LanvoRoCmdOperationTypesEnum.UNKNOWN, null, t, u)).cmds[0]);

            Assert.Equal(new[] { a + "=a2", c + "=c", d + "=d" },
                saved.Tables["nm_input_data_dump_types"].Rows.Cast<DataRow>().Select(r => r["iddt_type_code"] + "=" + r["iddt_l1"]).ToArray());
            // Every returned row has its changes accepted, and the deleted row is absent.
            Assert.All(saved.Tables[0].Rows.Cast<DataRow>(), r => Assert.Equal(DataRowState.Unchanged, r.RowState));
            // Reading each code on its own: b returns no row, so the array holds the three
            // remaining codes in the order a, c, d.
            string[] stored = new[] { a, b, c, d }
                .SelectMany(code => AisHost.Select("select iddt_type_code, iddt_l1 from nm_input_data_dump_types where iddt_type_code = @p0", code).Rows.Cast<DataRow>())
                .Select(r => r["iddt_type_code"] + "=" + r["iddt_l1"]).ToArray();
            Assert.Equal(new[] { a + "=a2", c + "=c", d + "=d" }, stored);
            // The sixth parameter is "u2", so all five users must carry the new name.
            Assert.Equal(5, AisHost.Select("select * from usr_users where usr_name = @p5 and usr_user_code in (@p0, @p1, @p2, @p3, @p4)", users.Concat(new[] { "u2" }).ToArray()).Rows.Count);
        }

        [Fact]
        public void TableUpdateIdentityGivesNewRowsTheirIds()
        {
            string type = AisHost.NewCode("T");
            AddType(type, "identity");

            // Two new headers in one TABLE_UPDATE_IDENTITY command.
            DataSet saved = AisHost.Result(AisHost.CallOk(AisHost.DataSetCmd(AisCommandTypesEnum.TABLE_UPDATE_IDENTITY, LanvoRoCmdOperationTypesEnum.UNKNOWN, null, Headers(type, "first", "second"))).cmds[0]);

            DataRow[] rows = saved.Tables["input_data_dump_header"].Rows.Cast<DataRow>().ToArray();
            int id = (int)rows[0]["iddh_header_id"];
            Assert.True(id > 0);
            // Real ids are positive and follow row order, consecutive within the command.
            Assert.Equal(id + 1, (int)rows[1]["iddh_header_id"]);
            DataTable stored = AisHost.Select("select iddh_header_id, iddh_name from input_data_dump_header where iddh_type_code = @p0 order by iddh_header_id", type);
            Assert.Equal(new[] { id + "=first", (id + 1) + "=second" },
                stored.Rows.Cast<DataRow>().Select(r => r["iddh_header_id"] + "=" + r["iddh_name"]).ToArray());
        }

        [Fact]
        public void NextIdAndInsertRowWithIdentityShareOneCounter()
        {
            string type = AisHost.NewCode("T");
            AddType(type, "counter");
            DataTable t = Headers(type, "inserted");
            using (DBDatabase db = AisHost.Database())
            {
                // Reserves two ids from the same counter that the insert then uses. If 100 is
                // returned, 100 and 101 are taken and the insert gets 102.
                int reserved = AisCache.TableIdentity.NextId("input_data_dump_header", 2);
                int inserted = AisCache.TableIdentity.InsertRowWithIdentity(db, t.Rows[0], "input_data_dump_header", "iddh_header_id");

                Assert.Equal(reserved + 2, inserted);
                // The new id is also written back into the row that was inserted.
                Assert.Equal(inserted, (int)t.Rows[0]["iddh_header_id"]);
            }
            // After the database object is disposed, the row is readable through a separate
            // select.
            Assert.Equal("inserted", AisHost.Select("select iddh_name from input_data_dump_header where iddh_header_id = @p0", t.Rows[0]["iddh_header_id"]).Rows[0][0]);
        }

        [Fact]
        public void GridReturnsAValueTableGridAndAProcedureGrid()
        {
            string type = AisHost.NewCode("T"), other = AisHost.NewCode("T");
            AddType(type, "grid");
            AddType(other, "other");
            // Two headers are saved for type so the header grid has rows to return; other gets
            // none and only checks the filter.
            AisHost.Result(AisHost.CallOk(AisHost.DataSetCmd(AisCommandTypesEnum.TABLE_UPDATE_IDENTITY, LanvoRoCmdOperationTypesEnum.UNKNOWN, null, Headers(type, "h1", "h2"))).cmds[0]);

            // Each item's extra names a grid and its fields filter that grid; each grid comes back
            // as a table under the same name.
            LanvoRo_Cmd cmd = new LanvoRo_Cmd(false, AisCommandTypesEnum.GRID, "grid", LanvoRoCmdOperationTypesEnum.UNKNOWN) { items = new LanvoRo_CmdItems() };
            cmd.items.Add(new LanvoRo_CmdItem() { extra = "md.input_data_dump_types", fields = new LanvoRo_Fields() { new LanvoRo_Field("iddt_type_code", type) } });
            cmd.items.Add(new LanvoRo_CmdItem() { extra = "md.input_data_dump_headers", fields = new LanvoRo_Fields() { new LanvoRo_Field("iddh_type_code", type) } });
            DataSet grids = AisHost.Result(AisHost.CallOk(cmd).cmds[0]);

            // A single row comes back although other also exists, so the filter on iddt_type_code
            // applied.
            DataRow typeRow = Assert.Single(grids.Tables["md.input_data_dump_types"].Rows.Cast<DataRow>());
            Assert.Equal("grid", typeRow["iddt_l1"]);
            Assert.Equal(new[] { "h1", "h2" }, grids.Tables["md.input_data_dump_headers"].Rows.Cast<DataRow>().Select(r => (string)r["iddh_name"]).ToArray());
        }

        [Fact]
        public void StatRunsItsQueryWithAParameter()
        {
            string type = AisHost.NewCode("T");
            AddType(type, "stat");

            // The last argument gives the command a first item; its fields are bound to the query
            // parameters by name, here @code.
            LanvoRo_Cmd cmd = new LanvoRo_Cmd(false, AisCommandTypesEnum.STAT, "stat", LanvoRoCmdOperationTypesEnum.UNKNOWN, true)
            {
                extra = "select iddt_l1 from nm_input_data_dump_types where iddt_type_code = @code"
            };
            cmd.items[0].fields.Add(new LanvoRo_Field("code", type));
            DataSet stat = AisHost.Result(AisHost.CallOk(cmd).cmds[0]);

            Assert.Equal("stat", Assert.Single(stat.Tables[0].Rows.Cast<DataRow>())["iddt_l1"]);
        }

        [Fact]
        public void DynSavesOneFormWithItsUsedFields()
        {
            string code = AisHost.NewCode("T");
            DataTable forms = AisHost.Table("dyn_forms", "frm_form_code", "frm_xml_form_definition");
            forms.Rows.Add(code, "<form/>");
            DataTable fields = AisHost.Table("dyn_forms_used_fields", "frmuf_form_code", "frmuf_table_name", "frmuf_field_name");
            fields.Rows.Add(code, "input_data_dump_header", "iddh_name");
            fields.Rows.Add(code, "input_data_dump_header", "iddh_type_code");
            // Clone copies only the columns, so twoForms starts empty and then receives two forms
            // in one command.
            DataTable twoForms = forms.Clone();
            twoForms.Rows.Add(AisHost.NewCode("T"), "<one/>");
            twoForms.Rows.Add(AisHost.NewCode("T"), "<two/>");
            DataTable unknownForm = forms.Clone();
            unknownForm.Rows.Add(AisHost.NewCode("T"), "<form/>");
            DataTable unknownField = fields.Clone();
            // A used field named iddh_nowhere, attached to a form of its own.
            unknownField.Rows.Add(unknownForm.Rows[0][0], "input_data_dump_header", "iddh_nowhere");

            // Three commands in one call, each accepted or refused on its own.
            LanvoRo_CallResponse response = AisHost.CallOk(
                AisHost.DataSetCmd(AisCommandTypesEnum.DYN, LanvoRoCmdOperationTypesEnum.UNKNOWN, null, forms, fields),
                AisHost.DataSetCmd(AisCommandTypesEnum.DYN, LanvoRoCmdOperationTypesEnum.UNKNOWN, null, twoForms),
                AisHost.DataSetCmd(AisCommandTypesEnum.DYN, LanvoRoCmdOperationTypesEnum.UNKNOWN, null, unknownForm, unknownField));

            // The saved form comes back, and both of its used fields are stored.
            Assert.Equal("<form/>", Assert.Single(AisHost.Result(response.cmds[0]).Tables[0].Rows.Cast<DataRow>())["frm_xml_form_definition"]);
            Assert.Equal(new[] { "iddh_name", "iddh_type_code" },
                AisHost.Select("select frmuf_field_name from dyn_forms_used_fields where frmuf_form_code = @p0 order by frmuf_field_name", code)
                    .Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
            // Two forms in one command and an unknown used field are both refused with
            // ERR_INVALID_DATA, and the refused form is not stored.
            Assert.False(response.cmds[1].isok);
            Assert.Equal("ERR_INVALID_DATA", Assert.Single(response.cmds[1].errors).key);
            Assert.False(response.cmds[2].isok);
            Assert.Equal("ERR_INVALID_DATA", Assert.Single(response.cmds[2].errors).key);
            Assert.Equal(0, AisHost.Select("select frm_form_code from dyn_forms where frm_form_code = @p0", unknownForm.Rows[0][0]).Rows.Count);
        }

        [Fact]
        public void InputDataDumpSavesAHeaderWithItsObjectsAndHistory()
        {
            string type = AisHost.NewCode("T");
            AddType(type, "dump");
            // obj_objects is built by hand, with binary contents under temporary ids -1 and -2.
            DataTable objects = new DataTable("obj_objects");
            objects.Columns.Add("obj_object_id", typeof(int));
            objects.Columns.Add("obj_binary", typeof(byte[]));
            objects.Columns.Add("obj_is_compressed", typeof(bool));
            objects.Rows.Add(-1, new byte[] { 1, 2 }, false);
            objects.Rows.Add(-2, new byte[] { 3 }, false);
            DataTable history = AisHost.Table("input_data_dump_history", "iddhh_history_id", "iddhh_header_id", "iddhh_object_id", "iddhh_operation_utc_date");
            // Both history rows point to header -1, one to each object; the first row has the
            // earlier operation date.
            history.Rows.Add(-1, -1, -1, new DateTime(2024, 1, 2));
            history.Rows.Add(-2, -1, -2, new DateTime(2024, 1, 3));

            DataSet saved = AisHost.Result(AisHost.CallOk(AisHost.DataSetCmd(AisCommandTypesEnum.INPUT_DATA_DUMP, LanvoRoCmdOperationTypesEnum.PolLoadInputDataDump, null,
                Headers(type, "dump"), objects, history)).cmds[0]);

            int headerId = (int)Assert.Single(saved.Tables["input_data_dump_header"].Rows.Cast<DataRow>())["iddh_header_id"];
            Assert.True(headerId > 0);
            DataRow[] savedHistory = saved.Tables["input_data_dump_history"].Rows.Cast<DataRow>().ToArray();
            Assert.Equal(2, savedHistory.Length);
            // The history rows get positive ids and are relinked from header -1 to the header's
            // real id.
            Assert.All(savedHistory, r => Assert.True((int)r["iddhh_history_id"] > 0));
            Assert.All(savedHistory, r => Assert.Equal(headerId, (int)r["iddhh_header_id"]));

            // The service stamps iddh_last_update on the saved header.
            Assert.False(AisHost.Select("select iddh_last_update from input_data_dump_header where iddh_header_id = @p0", headerId).Rows[0].IsNull(0));
            // Ordered by operation date, so row 0 is the first history row and holds the bytes of
            // object -1.
            DataTable stored = AisHost.Select("select iddhh_history_id, obj_binary from input_data_dump_history inner join obj_objects on obj_object_id = iddhh_object_id " +
                "where iddhh_header_id = @p0 order by iddhh_operation_utc_date", headerId);
            Assert.Equal(savedHistory.Select(r => (int)r["iddhh_history_id"]).ToArray(), stored.Rows.Cast<DataRow>().Select(r => (int)r[0]).ToArray());
            Assert.Equal(new byte[] { 1, 2 }, (byte[])stored.Rows[0][1]);
            Assert.Equal(new byte[] { 3 }, (byte[])stored.Rows[1][1]);
        }
    }
}
