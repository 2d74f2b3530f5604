// Stand-in for Microsoft SQL Server, for the back end's System.Data.SqlClient (Mono's managed
// client) on a machine with no SQL Server. It listens on 127.0.0.1:<port>, speaks the part of TDS
// that SqlClient uses, and runs the T-SQL it receives on a SQLite file built at start from the
// database folder: Schema.sql (tables, types, views with their SQL Server types and constraint
// names), Procedures/<name>.sql (one stored procedure each) and Data.sql (rows).
//
//   dotnet SqlServer.dll <port> <database folder> [<sqlite file>] [--database <name>]
//
// The database answers to the Initial Catalog of each connection string; --database names it for
// connections that give none (default LanvoRo). Without a SQLite file the database is built in a
// temporary file. The file is built anew at every start.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string port = null, folder = null, file = null, name = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--database" && i + 1 < args.Length) { name = args[++i]; continue; }
                if (port == null) port = args[i];
                else if (folder == null) folder = args[i];
                else if (file == null) file = args[i];
            }
            if (port == null || folder == null)
            {
                Console.Error.WriteLine("usage: SqlServer <port> <database folder> [<sqlite file>] [--database <name>]");
                return 2;
            }
            bool tempFile = file == null;
            if (tempFile) file = Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + Environment.ProcessId + ".db");

            var db = new Database();
            if (name != null) db.Name = name;
            try
            {
                db.Build(folder, file);
                db.LoadData(folder);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[SqlServer] cannot build the database: " + e.Message);
                return 1;
            }

            var listener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            listener.Start();
            Console.WriteLine("[SqlServer] database " + db.Name + " (" + db.Catalog.Tables.Count + " tables, "
                + db.Catalog.Procedures.Count + " procedures) on 127.0.0.1:" + port + ", file " + file);
            Console.Out.Flush();
            Action cleanup = () =>
            {
                try { listener.Stop(); } catch { }
                if (!tempFile) return;
                try { db.Connection.Close(); } catch { }
                foreach (var f in new[] { file, file + "-wal", file + "-shm" })
                    try { File.Delete(f); } catch { }
            };
            using var onTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => cleanup());
            using var onInt = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => cleanup());
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { break; }
                client.NoDelay = true;
                var thread = new Thread(() =>
                {
                    using (client)
                    using (var stream = client.GetStream())
                        new Session(db, stream).Run();
                }) { IsBackground = true };
                thread.Start();
            }
            return 0;
        }
    }
}
