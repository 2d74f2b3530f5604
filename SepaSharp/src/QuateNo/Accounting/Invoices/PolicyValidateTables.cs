using System.Collections.Generic;
using System.Data;
using LanvoRo;

namespace QuateNo.Accounting.Invoices
{
    /// <summary>
    /// Tables to save together: kept in the order they were added (parent first) and saved in one
    /// transaction.
    /// </summary>
    public class PolicyValidateTables
    {
        private List<DataTable> _tables = new List<DataTable>();

        public void AddDataTable(DataTable table)
        {
            _tables.Add(table);
        }

        /// <summary>
        /// Saves every table in order. The rows keep their states while the tables are saved, so a
        /// parent's rows, accepted, do not accept with them (cascading keys) the child rows still
        /// to be inserted.
        /// </summary>
        public void Save(DBDatabase db)
        {
            db.BeginTransaction();
            foreach (DataTable table in _tables)
            {
                table.UpdateToServer(db, false, true, true, false);
            }
            db.CommitTransaction();
        }
    }
}
