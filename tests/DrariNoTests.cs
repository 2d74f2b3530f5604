/*
 * Checks that ComplementsUpdate turns changes to md_fields_cpl rows into column changes on
 * act_cpl. An added row creates a column, a changed type rebuilds the column and keeps its data,
 * and a deleted row drops it. ComplementField builds a one-row field table in memory, and Column
 * reads act_cpl's column metadata to see the result. The class belongs to the ParametersDatabase
 * collection, so xUnit runs it on that database and never in parallel with the export and import
 * tests.
 */
using System;
using System.Data;
using System.Linq;
using DrariNo;
using LanvoRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the parameter export and import rest on (DrariNo), run directly on the
    /// database of ParametersDatabase.
    /// </summary>
    [Collection("ParametersDatabase")]
    public class DrariNoTests
    {
        private static DataTable ComplementField(DBDatabase db, string name, string type, int size)
        {
            // "where 1 = 2" returns no rows but every column, giving an empty table with
            // md_fields_cpl's schema.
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
            // The row is left in the Added state, which is how an added field is told apart from a
            // changed one.
            fields.Rows.Add(field);
            return fields;
        }

        private static DataStorage Column(DBDatabase db, string name)
        {
            DataStorage columns = HelperMetadata.GetMetadataTableAsDataStorage(db, "act_cpl");
            // Null when act_cpl has no such column, so the tests can assert that a column is
            // absent.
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

                // Actor 120 and a complement value "42" give the type change data to carry over.
                AisHost.Exec(db, "insert into act_actors (act_actor_id, act_type_code) values (@p0, @p1)", 120, "CIE");
                AisHost.Exec(db, "insert into act_cpl (acpl_actor_id, acpl_dnote) values (@p0, @p1)", 120, "42");

                // new type: the column is made again under a temporary name, filled from the old one,
                // and renamed back
                fields = ComplementField(db, "dnote", "nvarchar", 30);
                // AcceptChanges before the edit makes the row Modified instead of Added.
                fields.AcceptChanges();
                fields.Rows[0]["fld_type"] = "int";
                new ComplementsUpdate().Execute(fields, db, false);
                column = Column(db, "acpl_dnote");
                Assert.NotNull(column);
                Assert.Equal("int", column.AsString("DATA_TYPE"));
                // The text "42" must survive as the integer 42 once the column is int.
                Assert.Equal(42, Convert.ToInt32(AisHost.Select(db, "select acpl_dnote from act_cpl where acpl_actor_id = @p0", 120).Rows[0][0]));
                // No column whose name starts with acpl_dnote and runs longer may remain, so the
                // temporary column is gone.
                Assert.DoesNotContain(HelperMetadata.GetMetadataTableAsDataStorage(db, "act_cpl").Keys, k => k.StartsWith("acpl_dnote", StringComparison.OrdinalIgnoreCase) && k.Length > "acpl_dnote".Length);

                // deleted
                fields = ComplementField(db, "dnote", "int", 0);
                fields.AcceptChanges();
                // The row is accepted first because deleting an Added row in ADO.NET detaches it,
                // leaving no Deleted row to act on.
                fields.Rows[0].Delete();
                new ComplementsUpdate().Execute(fields, db, false);
                Assert.Null(Column(db, "acpl_dnote"));
                // Dropping the column keeps the act_cpl row of actor 120.
                Assert.Equal(120, Convert.ToInt32(AisHost.Select(db, "select acpl_actor_id from act_cpl where acpl_actor_id = @p0", 120).Rows[0][0]));
            }
        }
    }
}
