// Stand-in for SQL Server (see Program.cs). One client connection: pre-login (encryption not
// supported), login (LOGINACK TDS 7.4 with the database, collation and packet size ENVCHANGEs),
// then SQL batches, RPCs, transaction manager requests, attention and the reset-connection flag
// of pooled connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    sealed partial class Session
    {
        static int _nextSpid = 51;
        static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_TRACE") == "1";

        public readonly Database Db;
        public readonly int Spid;
        /// <summary>The database name the client logged in to (Initial Catalog).</summary>
        public string DbName;
        readonly PacketStream _net;
        Response _out = new Response();
        readonly byte[] _noTx = new byte[0];

        // Session state that the reset-connection flag clears.
        public long RowCount;
        public long? ScopeIdentity;
        public int TranCount;
        public bool NoCount, FmtOnly, BrowseMode;
        byte[] _txDescriptor;

        public Session(Database db, Stream stream)
        {
            Db = db;
            DbName = db.Name;
            Spid = Interlocked.Increment(ref _nextSpid);
            if (stream != null) _net = new PacketStream(stream);
        }

        public void Run()
        {
            try
            {
                byte type, status;
                var pre = _net.ReadMessage(out type, out status);
                if (type != TdsConst.PktPreLogin) return;
                _net.WriteMessage(TdsConst.PktResponse, PreLoginResponse(), 0);

                var login = _net.ReadMessage(out type, out status);
                if (type != TdsConst.PktLogin7) return;
                _net.WriteMessage(TdsConst.PktResponse, LoginResponse(login), Spid);

                var reader = new Thread(ReadRequests) { IsBackground = true };
                reader.Start();
                foreach (var msg in _requests.GetConsumingEnumerable())
                {
                    type = msg.Type; status = msg.Status;
                    var payload = msg.Payload;
                    _out = new Response();
                    if (type == TdsConst.PktAttention)
                    {
                        _out.Done(TdsConst.TokDone, TdsConst.DoneAttn, 0, 0);
                        _net.WriteMessage(TdsConst.PktResponse, _out.ToArray(), Spid);
                        continue;
                    }
                    lock (_attnLock) { _busy = true; _attention = false; }
                    lock (Db.Sync)
                    {
                        Db.Current = this;
                        try
                        {
                            if ((status & (TdsConst.StatusResetConnection | TdsConst.StatusResetConnectionSkipTran)) != 0)
                                ResetSession((status & TdsConst.StatusResetConnectionSkipTran) == 0);
                            switch (type)
                            {
                                case TdsConst.PktSqlBatch: HandleBatch(payload); break;
                                case TdsConst.PktRpc: HandleRpc(payload); break;
                                case TdsConst.PktTransaction: HandleTransaction(payload); break;
                                default:
                                    // Every other message type gets error 4014 and a DONE with the
                                    // error bit, bulk load included, which SQL Server accepts.
                                    SendError(new SqlError(4014, 20, 1, "Unsupported TDS message type 0x" + type.ToString("X2") + "."));
                                    _out.Done(TdsConst.TokDone, TdsConst.DoneError, 0, 0);
                                    break;
                            }
                        }
                        catch (SqlError e)
                        {
                            SendError(e);
                            _out.Done(TdsConst.TokDone, TdsConst.DoneError, 0, 0);
                        }
                        catch (Exception e)
                        {
                            Console.Error.WriteLine("[SqlServer] spid " + Spid + ": " + e);
                            SendError(new SqlError(50000, 16, 1, "Stand-in internal error: " + e.Message));
                            _out.Done(TdsConst.TokDone, TdsConst.DoneError, 0, 0);
                        }
                        finally
                        {
                            DropTempTables();
                            CheckTransactionLost();
                        }
                    }
                    if (!_out.EndsWithDone) _out.Done(TdsConst.TokDone, 0, 0, 0);
                    bool attention;
                    lock (_attnLock) { _busy = false; attention = _attention; _attention = false; }
                    // An attention that came during the request is answered at its end.
                    if (attention) _out.Done(TdsConst.TokDone, TdsConst.DoneAttn, 0, 0);
                    if (Trace) Console.Error.WriteLine("[SqlServer] spid " + Spid + " request 0x" + type.ToString("X2") + " " + Convert.ToHexString(payload) + "\n  response " + Convert.ToHexString(_out.ToArray()));
                    _net.WriteMessage(TdsConst.PktResponse, _out.ToArray(), Spid);
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
            catch (Exception e)
            {
                Console.Error.WriteLine("[SqlServer] spid " + Spid + " ended: " + e);
            }
            finally
            {
                lock (Db.Sync)
                {
                    Db.Current = this;
                    if (Db.TxOwner == this)
                    {
                        try { Db.Exec("ROLLBACK"); } catch { }
                        EndTransactionOwnership();
                    }
                    DropTempTables();
                }
            }
        }

        // ------------------------------------------------------------ attention

        sealed class Request { public byte Type, Status; public byte[] Payload; }

        readonly System.Collections.Concurrent.BlockingCollection<Request> _requests = new System.Collections.Concurrent.BlockingCollection<Request>();
        readonly object _attnLock = new object();
        bool _busy, _attention, _inSqlite;

        /// <summary>Reads the client's messages on its own thread, so that an attention (cancel or
        /// timeout) reaches a request that is still running: it interrupts the SQLite statement
        /// or the wait for another session's transaction.</summary>
        void ReadRequests()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    var payload = _net.ReadMessage(out type, out status);
                    if (type == TdsConst.PktAttention)
                    {
                        if (Trace) Console.Error.WriteLine("[SqlServer] spid " + Spid + " attention");
                        lock (_attnLock)
                        {
                            if (_busy)
                            {
                                _attention = true;
                                if (_inSqlite) SQLitePCL.raw.sqlite3_interrupt(Db.Handle);
                                continue;
                            }
                        }
                    }
                    _requests.Add(new Request { Type = type, Status = status, Payload = payload });
                }
            }
            catch (Exception) { }
            finally
            {
                // The client is gone: a request still running is stopped.
                lock (_attnLock)
                {
                    _attention = true;
                    if (_inSqlite) SQLitePCL.raw.sqlite3_interrupt(Db.Handle);
                }
                _requests.CompleteAdding();
            }
        }

        /// <summary>Throws when the client has cancelled the running request.</summary>
        void CheckAttention()
        {
            lock (_attnLock)
                if (_attention) throw new SqlError(0, 11, 0, "Operation cancelled by user.");
        }

        void EnterSqlite()
        {
            lock (_attnLock)
            {
                if (_attention) throw new SqlError(0, 11, 0, "Operation cancelled by user.");
                _inSqlite = true;
            }
        }

        void LeaveSqlite()
        {
            lock (_attnLock) _inSqlite = false;
        }

        static byte[] PreLoginResponse()
        {
            // Options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS.
            var data = new List<byte[]>
            {
                new byte[] { 11, 0, 0x0C, 0x38, 0, 0 },
                new byte[] { 2 },
                new byte[] { 0 },
                new byte[0],
                new byte[] { 0 },
            };
            var b = new TdsBuffer();
            int offset = data.Count * 5 + 1;
            for (int i = 0; i < data.Count; i++)
            {
                b.Byte((byte)i);
                b.Byte((byte)(offset >> 8)); b.Byte((byte)offset);
                b.Byte((byte)(data[i].Length >> 8)); b.Byte((byte)data[i].Length);
                offset += data[i].Length;
            }
            b.Byte(0xFF);
            foreach (var d in data) b.Bytes(d);
            return b.ToArray();
        }

        byte[] LoginResponse(byte[] login)
        {
            // The login record's user name and password are never read, so every login succeeds
            // here, whereas SQL Server checks the credentials before it sends a LOGINACK.
            var r = new TdsReader(login);
            r.Int(); // length
            uint tdsVersion = r.UInt();
            int packetSize = r.Int();
            string database = ReadLoginString(login, 68);
            // The one database answers to whatever name the connection string gives it.
            if (!string.IsNullOrEmpty(database)) DbName = database;
            if (packetSize < 512 || packetSize > 32767) packetSize = 4096;

            var o = new Response();
            o.EnvChange(1, DbName, "master");
            o.Message(false, 5701, 2, 0, "Changed database context to '" + DbName + "'.", "", 1);
            o.EnvChange(2, "us_english", "");
            o.Message(false, 5703, 1, 0, "Changed language setting to us_english.", "", 1);
            o.EnvChangeBinary(7, TdsConst.Collation, new byte[0]);
            // The TDS version the client asked for, read into tdsVersion above, plays no part: the
            // LOGINACK always names TDS 7.4, whereas SQL Server answers an older client with the
            // older version they agree on.
            o.LoginAck(0x74000004);
            o.EnvChange(4, packetSize.ToString(), "4096");
            o.Done(TdsConst.TokDone, 0, 0, 0);
            var bytes = o.ToArray();
            _net.PacketSize = packetSize;
            return bytes;
        }

        static string ReadLoginString(byte[] login, int at)
        {
            int off = login[at] | (login[at + 1] << 8);
            int len = login[at + 2] | (login[at + 3] << 8);
            if (len == 0 || off + len * 2 > login.Length) return "";
            return Encoding.Unicode.GetString(login, off, len * 2);
        }

        void ResetSession(bool rollback)
        {
            if (rollback && Db.TxOwner == this)
            {
                try { Db.Exec("ROLLBACK"); } catch { }
                EndTransactionOwnership();
            }
            // Only the row count, the scope identity, these three SET flags and the temp tables
            // are cleared, whereas SQL Server's reset also puts the session's other SET options
            // back to their login values.
            RowCount = 0;
            ScopeIdentity = null;
            NoCount = FmtOnly = BrowseMode = false;
            DropTempTables();
            _out.EnvChangeBinary(18, new byte[0], new byte[0]);
        }

        void SendError(SqlError e)
        {
            _out.Message(true, e.Number, e.State, e.Class, e.Message, e.Proc ?? "", e.Line == 0 ? 1 : e.Line);
            if (e.StatementTerminated)
                _out.Message(false, 3621, 0, 0, "The statement has been terminated.", e.Proc ?? "", e.Line == 0 ? 1 : e.Line);
        }

        // ------------------------------------------------------------ requests

        void HandleBatch(byte[] payload)
        {
            var r = new TdsReader(payload);
            r.SkipAllHeaders();
            RunBatchText(r.RestAsUnicode());
        }

        /// <summary>Runs a SQL batch and writes its results; returns the error messages (for Data.sql).</summary>
        public List<string> RunBatchText(string text)
        {
            var errors = new List<string>();
            var frame = new Frame(this) { InProc = false };
            try
            {
                if (CatalogQueries.TryAnswer(this, text, frame)) return errors;
                var stmts = Parser.ParseBatch(text, Db.Catalog);
                RunStatements(stmts, frame);
            }
            catch (SqlError e)
            {
                errors.Add(e.Number + ": " + e.Message + " (line " + e.Line + ")");
                SendError(e);
                _out.Done(TdsConst.TokDone, TdsConst.DoneError, 0, 0);
            }
            return errors;
        }

        void HandleRpc(byte[] payload)
        {
            var calls = new TdsReader(payload).ReadRpcBatch();
            foreach (var rpc in calls)
            {
                string name = null;
                try
                {
                    name = RpcName(rpc);
                    ExecRpc(name, rpc);
                }
                catch (SqlError e)
                {
                    if (e.Proc == null && name != null && !name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) e.Proc = name;
                    SendError(e);
                    _out.Done(TdsConst.TokDoneProc, TdsConst.DoneError, 0, 0);
                }
                finally
                {
                    DropTempTables();
                    CheckTransactionLost();
                }
            }
        }

        static string RpcName(RpcRequest rpc)
        {
            if (rpc.Name == null)
            {
                switch (rpc.ProcId)
                {
                    // Of the procedure ids a client may send in place of a name, only 10 is known;
                    // SQL Server also answers the cursor ids and sp_prepare, sp_execute,
                    // sp_prepexec and sp_unprepare, which here give error 2812.
                    case 10: return "sp_executesql";
                    default: throw new SqlError(2812, 16, 62, "Could not find stored procedure with id " + rpc.ProcId + ".");
                }
            }
            var tokens = Lexer.Tokenize(rpc.Name);
            var cur = new TokenCursor(tokens);
            return cur.ReadObjectName();
        }

        void HandleTransaction(byte[] payload)
        {
            var r = new TdsReader(payload);
            r.SkipAllHeaders();
            int request = r.UShort();
            switch (request)
            {
                case 5: // TM_BEGIN_XACT
                    BeginTransaction();
                    break;
                case 7: // TM_COMMIT_XACT
                    {
                        string name = r.Remaining > 0 ? r.BVarChar() : "";
                        byte flags = r.Remaining > 0 ? r.Byte() : (byte)0;
                        CommitTransaction(true);
                        if ((flags & 1) != 0) BeginTransaction();
                    }
                    break;
                case 8: // TM_ROLLBACK_XACT
                    {
                        string name = r.Remaining > 0 ? r.BVarChar() : "";
                        byte flags = r.Remaining > 0 ? r.Byte() : (byte)0;
                        if (!string.IsNullOrEmpty(name) && TranCount > 0) RollbackToSavepoint(name);
                        else RollbackTransaction();
                        if ((flags & 1) != 0) BeginTransaction();
                    }
                    break;
                case 9: // TM_SAVE_XACT
                    {
                        string name = r.BVarChar();
                        if (TranCount == 0) throw new SqlError(628, 16, 0, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                        Db.Exec("SAVEPOINT " + Catalog.Quote(name));
                    }
                    break;
                default:
                    throw new SqlError(8525, 16, 1, "Distributed transactions are not supported by the stand-in.");
            }
            _out.Done(TdsConst.TokDone, 0, 0, 0);
        }

        // ------------------------------------------------------------ transactions

        void WaitForOtherTransaction()
        {
            // Only one session at a time may hold a transaction over the whole database, and
            // another session's BEGIN waits for it to end or fails with 1222 after LockTimeoutMs,
            // whereas SQL Server lets many sessions run transactions at once and locks only the
            // rows and pages they touch.
            if (Db.TxOwner == null || Db.TxOwner == this) return;
            var deadline = DateTime.UtcNow.AddMilliseconds(Db.LockTimeoutMs);
            while (Db.TxOwner != null && Db.TxOwner != this)
            {
                var left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0) throw new SqlError(1222, 16, 51, "Lock request time out period exceeded.");
                Monitor.Wait(Db.Sync, Math.Min(left, 200));
                CheckAttention();
            }
            Db.Current = this;
        }

        public void BeginTransaction()
        {
            if (TranCount == 0)
            {
                WaitForOtherTransaction();
                Db.Exec("BEGIN");
                Db.TxOwner = this;
                _txDescriptor = BitConverter.GetBytes(Db.NextTransactionId());
                _out.EnvChangeBinary(8, _txDescriptor, _noTx);
            }
            TranCount++;
        }

        public void CommitTransaction(bool all)
        {
            if (TranCount == 0)
                throw new SqlError(3902, 16, 1, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = all ? 0 : TranCount - 1;
            if (TranCount == 0)
            {
                Db.Exec("COMMIT");
                _out.EnvChangeBinary(9, _noTx, _txDescriptor ?? new byte[8]);
                EndTransactionOwnership();
            }
        }

        public void RollbackTransaction()
        {
            if (TranCount == 0)
                throw new SqlError(3903, 16, 1, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            Db.Exec("ROLLBACK");
            _out.EnvChangeBinary(10, _noTx, _txDescriptor ?? new byte[8]);
            EndTransactionOwnership();
        }

        void RollbackToSavepoint(string name)
        {
            Db.Exec("ROLLBACK TO " + Catalog.Quote(name));
        }

        void EndTransactionOwnership()
        {
            TranCount = 0;
            _txDescriptor = null;
            if (Db.TxOwner == this) Db.TxOwner = null;
            Monitor.PulseAll(Db.Sync);
        }

        /// <summary>SQLite ends a transaction by itself after some errors; the client is told so.</summary>
        void CheckTransactionLost()
        {
            if (Db.TxOwner == this && SQLitePCL.raw.sqlite3_get_autocommit(Db.Handle) != 0)
            {
                _out.EnvChangeBinary(10, _noTx, _txDescriptor ?? new byte[8]);
                EndTransactionOwnership();
            }
        }
    }
}
