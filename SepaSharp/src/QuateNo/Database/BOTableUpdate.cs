using System.Data;

using LanvoRo;

namespace QuateNo.Database
{
    /// <summary>
    /// Saves the changes of every table of the command's DataSet, in the DataSet's order, in one
    /// transaction, and returns the DataSet as saved: its rows accepted, with the keys they were
    /// saved under.
    /// </summary>
    internal class BOTableUpdate : IAisBusinessObject
    {
        public AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            DataSet ds = cmd.DataSet;
            using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
            {
                db.BeginTransaction();
                foreach (DataTable t in ds.Tables)
                    UpdateTable(db, t, false);
                db.CommitTransaction();
            }
            return new AisBOResult(ds);
        }

        public void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {

        }

        /// <summary>
        /// Saves the changes of one table. With useNewTransaction the save runs in a transaction of
        /// its own unless one is already open on the database.
        /// </summary>
        public static DataTable UpdateTable(DBDatabase db, DataTable table, bool useNewTransaction)
        {
            return table.UpdateToServer(db, useNewTransaction);
        }
    }
}
