/*
 * Exercises the data layer against the host's configured database. It covers saving typed
 * DataTables inside transactions, rollback and the identity that InsertDataRow returns, the names
 * of stored-procedure result tables, carrying new parent ids into child tables, and the service
 * refusing an unknown user. Each database test opens its own DBDatabase through AisHost and tags
 * its rows with a fresh GUID in dc_obs. The Collections helper filters on that marker, so the
 * counts only see rows the test itself wrote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// LanvoRo's data layer on the database of the host's configuration, with its table maps
    /// loaded as the service loads them.
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. It opens a
        /// database through AisHost.Database() and releases the connection at once; the call is
        /// kept only for what it does on the way.
        /// </summary>
        public DataLayerTests()
        {
            AisHost.Database().Dispose();
        }

        private static DataTable Collections(DBDatabase db, string obs)
        {
            return db.ExecuteDataTable("select * from doc_collections where dc_obs = @obs", new[] { "obs" }, new object[] { obs }, CommandType.Text);
        }

        [Fact]
        public void UpdateToServerSavesTwoTablesInOneTransaction()
        {
            // The "N" format gives 32 hex digits with no dashes, so rows from earlier runs never
            // match this marker.
            string obs = Guid.NewGuid().ToString("N");
            using (DBDatabase db = AisHost.Open())
            {
                DataTable collections = DBC.GetTableTypeInstance("doc_collections");
                DataRow first = collections.AddEmptyRow(true);
                first["dc_type_code"] = "CTS"; first["dc_operation_utc_date"] = DateTime.UtcNow; first["dc_obs"] = obs;
                DataRow second = collections.AddEmptyRow(true);
                second["dc_type_code"] = "CTS"; second["dc_operation_utc_date"] = DateTime.UtcNow; second["dc_obs"] = obs;
                DataTable objects = DBC.GetTableTypeInstance("obj_objects");
                DataRow obj = objects.AddEmptyRow(true);
                // Next(99999) returns 0 to 99998, so the id lies between 900000 and 999998.
                int objectId = 900000 + new Random().Next(99999);
                obj["obj_object_id"] = objectId; obj["obj_is_compressed"] = false;

                // Both tables are saved between one BeginTransaction and its CommitTransaction, so
                // the two saves commit together.
                db.BeginTransaction();
                collections.UpdateToServer(db, false, true, true, true);
                objects.UpdateToServer(db, false, true, true, true);
                db.CommitTransaction();
                Assert.Equal(2, Collections(db, obs).Rows.Count);

                DataTable saved = Collections(db, obs);
                // The table read back by the select has no name of its own. It is named
                // doc_collections before UpdateToServer, as the typed instances above are.
                saved.TableName = "doc_collections";
                saved.Rows[0]["dc_type_code"] = "X";
                // One row is changed and the other deleted, so the final check holds whichever
                // order the select returned them in.
                saved.Rows[1].Delete();
                db.BeginTransaction();
                saved.UpdateToServer(db, false, true, true, true);
                db.CommitTransaction();
                DataTable after = Collections(db, obs);
                Assert.Equal("X", Assert.Single(after.Rows.Cast<DataRow>())["dc_type_code"]);
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRowAndInsertDataRowGivesTheIdentity()
        {
            string obs = Guid.NewGuid().ToString("N");
            using (DBDatabase db = AisHost.Open())
            {
                DataTable collections = DBC.GetTableTypeInstance("doc_collections");
                DataRow row = collections.AddEmptyRow(true);
                row["dc_type_code"] = "CTS"; row["dc_operation_utc_date"] = DateTime.UtcNow; row["dc_obs"] = obs;

                db.BeginTransaction();
                // InsertDataRow returns the new identity; the rollback then removes the row, so no
                // row carries the marker.
                int id = db.InsertDataRow(row, "doc_collections");
                db.RollbackTransaction();
                Assert.Empty(Collections(db, obs).Rows);

                // Inserted again outside any transaction. The identity may equal or exceed the
                // rolled-back one, and it must match the stored dc_collection_id.
                int next = db.InsertDataRow(row, "doc_collections");
                Assert.True(next >= id);
                Assert.Equal(next, Collections(db, obs).Rows[0]["dc_collection_id"]);
            }
        }

        [Fact]
        public void ProcedureResultTablesAreNamedByTheirPrefixes()
        {
            using (DBDatabase db = AisHost.Open())
            {
                // The account id -1 is passed, and only the names given to the result tables are
                // checked, not their rows.
                DataSet ds = db.ExecuteDataSetStoredProcedure("p_acc_transaction_get_by_id", new[] { "account_id" }, new object[] { -1 });
                Assert.True(ds.Tables.Contains("acc_accounts"));
                Assert.True(ds.Tables.Contains("acc_transactions"));
            }
        }

        [Fact]
        public void NewParentIdIsCarriedToTheChildTables()
        {
            DataSet ds = new DataSet();
            DataTable accounts = DBC.GetTableTypeInstance("acc_accounts");
            DataTable transactions = DBC.GetTableTypeInstance("acc_transactions");
            // Both tables must sit in one DataSet so that UpdateTablesFKChildren can reach the
            // child table from the parent.
            ds.Tables.Add(accounts);
            ds.Tables.Add(transactions);
            accounts.AddEmptyRow(true)["a_account_id"] = -1;
            transactions.AddEmptyRow(true)["atrn_transaction_id"] = -1;

            // The map says the parent's id -1 became 55, so the child row holding -1 is expected
            // to read 55 afterwards.
            ds.UpdateTablesFKChildren("acc_accounts", "a_account_id", new Dictionary<int, int>() { { -1, 55 } });

            Assert.Equal(55, transactions.Rows[0]["atrn_transaction_id"]);
        }

        [Fact]
        public void UnknownUserIsRefused()
        {
            // The command has no payload. The user "nobody" makes the call fail before any command
            // runs, giving no command results and one error.
            LanvoRo_CallResponse response = AisHost.Call("nobody", AisHost.Cmd<object>(AisCommandTypesEnum.FILE_SYSTEM, LanvoRoCmdOperationTypesEnum.UNKNOWN, null, null));

            Assert.Empty(response.cmds);
            Assert.Equal(STRC.SRV_ERR_LOGIN_INCORRECT, Assert.Single(response.errors).key);
        }
    }
}
