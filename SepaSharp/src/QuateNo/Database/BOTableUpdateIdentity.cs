/*
 * Assigns primary-key values to the new rows of each table in the command's data set, then hands
 * the command to BOTableUpdate to write the changes. A table is passed on unchanged when it has no
 * cached identity, no Added or Detached rows, or no primary-key column.
 */
using System;
using System.Linq;
using System.Data;

using LanvoRo;

using QuateNo;

namespace QuateNo.Database
{
    internal class BOTableUpdateIdentity : IAisBusinessObject
    {
        public AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            DataSet ds = cmd.DataSet;
            // identity column
            foreach (DataTable t in ds.Tables)
                IdentityInit(t);
            
            cmd.DataSet = ds;
            // Keys are assigned before this call, so the update sees rows that already hold their
            // new ids.
            return new BOTableUpdate().Execute(cmd, customData);
        }

        public void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {

        }

        private void IdentityInit(DataTable t)
        {
            if (!AisCache.TableIdentity.HasIdentity(t.TableName))
                return;


            // get add, detached records count
            int toAddCount = t.Rows.Cast<DataRow>()
                .Where(r => r.RowState == DataRowState.Added ||
                    r.RowState == DataRowState.Detached).Count();
            // get next table identity
            if (toAddCount == 0)
                return;

            TableKeys dbKeys = DBC_PK_FK.TablesKeys[t.TableName];
            if (dbKeys.PrimaryKey.Value.Count == 0)                  // pnly PK needed
                return;
            string pkColumn = dbKeys.PrimaryKey.Value[0];            // for primary key choose only one column

            // The returned value is used as the first of toAddCount consecutive ids. For example,
            // with three new rows and a returned 100, the rows get 100, 101 and 102 in row order.
            int nextId = AisCache.TableIdentity.NextId(t.TableName, toAddCount);
            foreach (DataRow r in t.Rows)
            {
                if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Detached)
                    r[pkColumn] = nextId++;
            }

        }

    }
}
