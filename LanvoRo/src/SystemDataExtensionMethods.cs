using System.Data;
using System.Data.SqlClient;

namespace LanvoRo
{
    public static class SystemDataExtensionMethods
    {
        /// <summary>
        /// Configure the SqlCommand using an AIS DBDatabase
        /// </summary>
        /// <param name="command"></param>
        /// <param name="Database"></param>
        public static void SetDatabaseParams(this SqlCommand command, DBDatabase Database, bool setUpdatedRowSourceNull = false)
        {
            command.Connection = Database.DBConnection;
            // Cleared explicitly when no transaction is open, so a reused command does not carry a
            // finished one. SqlClient rejects a command whose transaction differs from the
            // connection's pending transaction.
            if (Database.DbTransaction != null)
                command.Transaction = Database.DbTransaction;
            else
                command.Transaction = null;
            command.CommandTimeout = Database.QueryTimeout;

            // With None, command output is not written back into the DataRow during an adapter
            // update.
            if (setUpdatedRowSourceNull) //mandatory to use xcommit
            {
                //http://msdn.microsoft.com/en-us/library/501a9x5b.aspx
                command.UpdatedRowSource = UpdateRowSource.None;
            }
        }
    }
}
