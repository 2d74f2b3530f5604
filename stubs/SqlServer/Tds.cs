// Stand-in for SQL Server (see Program.cs). The TDS wire format, as far as SqlClient uses it:
// packets, the tokens of a response (COLMETADATA, TABNAME, COLINFO, ROW, DONE*, RETURNSTATUS,
// ENVCHANGE, ERROR/INFO, LOGINACK) and the reading of RPC parameters (TYPE_INFO and values,
// table-valued parameters included).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Speaks the server side of TDS for SqlClient. PacketStream joins incoming packets into one
    /// message and splits outgoing payloads into packets, each with an 8-byte header. TdsReader
    /// walks a request payload: ALL_HEADERS, RPC names, parameter TYPE_INFO and values, and
    /// table-valued parameters. Response builds one buffer of response tokens and keeps the
    /// position of the last DONE, so that the next token sets that DONE's MORE bit and
    /// MarkLastDoneError can still set its ERROR bit. NOT NULL columns of fixed-size types are
    /// described and sent in fixed-length form with no length byte. TdsConst supplies the token
    /// codes, the one collation and the code page 1252 encoding used for non-Unicode text.
    /// </summary>
    static class TdsConst
    {
        public const byte PktSqlBatch = 0x01, PktRpc = 0x03, PktResponse = 0x04, PktAttention = 0x06,
            PktLogin7 = 0x10, PktTransaction = 0x0E, PktPreLogin = 0x12;
        public const byte StatusEom = 0x01, StatusResetConnection = 0x08, StatusResetConnectionSkipTran = 0x10;
        public const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneInXact = 0x04, DoneCount = 0x10, DoneAttn = 0x20, DoneSrvError = 0x100;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdOther = 0x00;
        /// <summary>SQL_Latin1_General_CP1_CI_AS: LCID 0x409, case and width insensitive, sort id 52.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static readonly Encoding Ansi;

        static TdsConst()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Ansi = Encoding.GetEncoding(1252);
        }
    }

    /// <summary>Reads and writes whole TDS messages (one or more packets) on a socket.</summary>
    sealed class PacketStream
    {
        readonly Stream _s;
        public int PacketSize = 4096;
        byte _packetId;

        public PacketStream(Stream s) { _s = s; }

        void ReadExact(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = _s.Read(buf, got, count - got);
                if (n == 0) throw new EndOfStreamException();
                got += n;
            }
        }

        /// <summary>Reads packets up to the end-of-message one; returns the message type, the status
        /// of its first packet and the payload.</summary>
        public byte[] ReadMessage(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            var head = new byte[8];
            type = 0; status = 0;
            bool first = true;
            while (true)
            {
                ReadExact(head, 8);
                int len = (head[2] << 8) | head[3];
                if (first) { type = head[0]; status = head[1]; first = false; }
                var body = new byte[len - 8];
                ReadExact(body, body.Length);
                ms.Write(body, 0, body.Length);
                if ((head[1] & TdsConst.StatusEom) != 0) break;
            }
            return ms.ToArray();
        }

        public void WriteMessage(byte type, byte[] payload, int spid)
        {
            int max = PacketSize - 8;
            int off = 0;
            var outBuf = new MemoryStream();
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                int len = n + 8;
                outBuf.WriteByte(type);
                outBuf.WriteByte((byte)(last ? TdsConst.StatusEom : 0));
                outBuf.WriteByte((byte)(len >> 8));
                outBuf.WriteByte((byte)len);
                outBuf.WriteByte((byte)(spid >> 8));
                outBuf.WriteByte((byte)spid);
                outBuf.WriteByte(++_packetId);
                outBuf.WriteByte(0);
                outBuf.Write(payload, off, n);
                off += n;
            } while (off < payload.Length);
            var bytes = outBuf.ToArray();
            _s.Write(bytes, 0, bytes.Length);
            _s.Flush();
        }
    }

    /// <summary>A column of a result set as it is described in COLMETADATA (and, in browse mode, COLINFO).</summary>
    sealed class OutColumn
    {
        public string Name = "";
        public SqlType Type;
        public bool Nullable = true;
        public bool Identity;
        public bool Computed;
        public bool Updatable;
        public int TableIndex;
        public string BaseColumn;
        public bool Key;
        public bool Hidden;
        public bool Expression;
        public string TableName;
    }

    /// <summary>Builds the payload of a response message token by token.</summary>
    class TdsBuffer
    {
        protected readonly MemoryStream Ms = new MemoryStream();

        public void Byte(byte b) { Ms.WriteByte(b); }
        public void UShort(int v) { Ms.WriteByte((byte)v); Ms.WriteByte((byte)(v >> 8)); }
        public void Int(int v) { UShort(v & 0xFFFF); UShort((v >> 16) & 0xFFFF); }
        public void UInt(uint v) { Int((int)v); }
        public void Long(long v) { Int((int)v); Int((int)(v >> 32)); }
        public void Bytes(byte[] b) { Ms.Write(b, 0, b.Length); }
        public void BVarChar(string s) { s = s ?? ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public int Position { get { return (int)Ms.Length; } }
        public byte[] ToArray() { return Ms.ToArray(); }
        public void Patch(int pos, byte b) { var buf = Ms.GetBuffer(); buf[pos] = b; }
        public byte Peek(int pos) { return Ms.GetBuffer()[pos]; }
    }

    sealed class Response : TdsBuffer
    {
        int _lastDone = -1;
        public bool Empty { get { return Ms.Length == 0; } }
        public bool EndsWithDone { get { return _lastDone >= 0; } }

        /// <summary>Starts a token: a DONE written before it gets its MORE bit.</summary>
        void Token(byte t)
        {
            if (_lastDone >= 0) { Patch(_lastDone + 1, (byte)(Peek(_lastDone + 1) | TdsConst.DoneMore)); _lastDone = -1; }
            Byte(t);
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            Token(token);
            _lastDone = Position - 1;
            UShort(status);
            UShort(curCmd);
            Long(count);
        }

        /// <summary>Sets the ERROR bit of the last DONE token written.</summary>
        public void MarkLastDoneError()
        {
            if (_lastDone >= 0) Patch(_lastDone + 1, (byte)(Peek(_lastDone + 1) | TdsConst.DoneError));
        }

        public void ReturnStatus(int v) { Token(0x79); Int(v); }

        public void Message(bool error, int number, byte state, byte cls, string text, string proc, int line)
        {
            var b = new TdsBuffer();
            // Every ERROR and INFO token names the server "localhost", whereas SQL Server puts its
            // own server name there.
            b.Int(number); b.Byte(state); b.Byte(cls); b.UsVarChar(text); b.BVarChar("localhost"); b.BVarChar(proc ?? ""); b.Int(line);
            var bytes = b.ToArray();
            Token((byte)(error ? 0xAA : 0xAB));
            UShort(bytes.Length);
            Bytes(bytes);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var b = new TdsBuffer();
            b.Byte(type); b.BVarChar(newValue); b.BVarChar(oldValue);
            var bytes = b.ToArray();
            Token(0xE3); UShort(bytes.Length); Bytes(bytes);
        }

        public void EnvChangeBinary(byte type, byte[] newValue, byte[] oldValue)
        {
            var b = new TdsBuffer();
            b.Byte(type);
            b.Byte((byte)newValue.Length); b.Bytes(newValue);
            b.Byte((byte)oldValue.Length); b.Bytes(oldValue);
            var bytes = b.ToArray();
            Token(0xE3); UShort(bytes.Length); Bytes(bytes);
        }

        public void LoginAck(uint tdsVersion)
        {
            var b = new TdsBuffer();
            b.Byte(1);
            b.Byte((byte)(tdsVersion >> 24)); b.Byte((byte)(tdsVersion >> 16)); b.Byte((byte)(tdsVersion >> 8)); b.Byte((byte)tdsVersion);
            b.BVarChar("Microsoft SQL Server");
            // The server name and program version are the same on every login, whereas SQL Server
            // reports its own build; only the TDS version comes from the caller.
            b.Byte(11); b.Byte(0); b.Byte(0x0C); b.Byte(0x38); // 11.0.3128
            var bytes = b.ToArray();
            Token(0xAD); UShort(bytes.Length); Bytes(bytes);
        }

        public void ColMetadata(IList<OutColumn> cols)
        {
            Token(0x81);
            UShort(cols.Count);
            foreach (var c in cols)
            {
                Int(c.Type.Kind == TypeKind.Timestamp ? 0x50 : 0);
                int flags = 0;
                if (c.Nullable) flags |= 0x01;
                // usUpdateable: 2 (unknown) rather than 1 (read/write); SqlClient reads the bits with
                // the mask 0x0B, so only this value keeps the column writable for SqlCommandBuilder.
                if (c.Updatable) flags |= 0x08;
                if (c.Identity) flags |= 0x10;
                if (c.Computed) flags |= 0x20;
                if (c.Hidden) flags |= 0x2000;
                if (c.Key) flags |= 0x4000;
                UShort(flags);
                TypeInfo(c.Type, c.TableName, c.Nullable);
                BVarChar(c.Name);
            }
        }

        public void TabName(IList<string> tables)
        {
            var b = new TdsBuffer();
            foreach (var t in tables) { b.Byte(1); b.UsVarChar(t); }
            var bytes = b.ToArray();
            Token(0xA4); UShort(bytes.Length); Bytes(bytes);
        }

        public void ColInfo(IList<OutColumn> cols)
        {
            var b = new TdsBuffer();
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                byte status = 0;
                if (c.Expression) status |= 0x04;
                if (c.Key) status |= 0x08;
                if (c.Hidden) status |= 0x10;
                bool different = !c.Expression && c.BaseColumn != null && !string.Equals(c.BaseColumn, c.Name, StringComparison.Ordinal);
                if (different) status |= 0x20;
                b.Byte((byte)(i + 1));
                b.Byte((byte)c.TableIndex);
                b.Byte(status);
                if (different) b.BVarChar(c.BaseColumn);
            }
            var bytes = b.ToArray();
            Token(0xA5); UShort(bytes.Length); Bytes(bytes);
        }

        public void Row(IList<OutColumn> cols, object[] values)
        {
            Token(0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                if (!cols[i].Nullable && FixedValue(cols[i].Type, values[i])) continue;
                Value(cols[i].Type, values[i]);
            }
        }

        static int DecimalLength(byte precision)
        {
            if (precision <= 9) return 5;
            if (precision <= 19) return 9;
            if (precision <= 28) return 13;
            return 17;
        }

        static int TimeLength(byte scale) { return scale <= 2 ? 3 : scale <= 4 ? 4 : 5; }

        /// <summary>The fixed-length TDS type that SQL Server uses for a NOT NULL column, or 0.</summary>
        static byte FixedType(SqlType t)
        {
            switch (t.Kind)
            {
                case TypeKind.TinyInt: return 0x30;
                case TypeKind.Bit: return 0x32;
                case TypeKind.SmallInt: return 0x34;
                case TypeKind.Int: return 0x38;
                case TypeKind.BigInt: return 0x7F;
                case TypeKind.Real: return 0x3B;
                case TypeKind.Float: return 0x3E;
                case TypeKind.Money: return 0x3C;
                case TypeKind.SmallMoney: return 0x7A;
                case TypeKind.DateTime: return 0x3D;
                case TypeKind.SmallDateTime: return 0x3A;
            }
            return 0;
        }

        /// <summary>Writes a NOT NULL column's value in its fixed-length form (no length byte);
        /// false when the type has no such form.</summary>
        bool FixedValue(SqlType t, object v)
        {
            if (FixedType(t) == 0) return false;
            var tmp = new Response();
            tmp.Value(t, v);
            var bytes = tmp.ToArray();
            Ms.Write(bytes, 1, bytes.Length - 1);
            return true;
        }

        void TypeInfo(SqlType t, string tableName, bool nullable)
        {
            byte fixedType = nullable ? (byte)0 : FixedType(t);
            if (fixedType != 0) { Byte(fixedType); return; }
            switch (t.Kind)
            {
                case TypeKind.TinyInt: Byte(0x26); Byte(1); break;
                case TypeKind.SmallInt: Byte(0x26); Byte(2); break;
                case TypeKind.Int: Byte(0x26); Byte(4); break;
                case TypeKind.BigInt: Byte(0x26); Byte(8); break;
                case TypeKind.Bit: Byte(0x68); Byte(1); break;
                case TypeKind.Decimal: case TypeKind.Numeric:
                    Byte((byte)(t.Kind == TypeKind.Numeric ? 0x6C : 0x6A)); Byte((byte)DecimalLength(t.Precision)); Byte(t.Precision); Byte(t.Scale); break;
                case TypeKind.Money: Byte(0x6E); Byte(8); break;
                case TypeKind.SmallMoney: Byte(0x6E); Byte(4); break;
                case TypeKind.Float: Byte(0x6D); Byte(8); break;
                case TypeKind.Real: Byte(0x6D); Byte(4); break;
                case TypeKind.DateTime: Byte(0x6F); Byte(8); break;
                case TypeKind.SmallDateTime: Byte(0x6F); Byte(4); break;
                case TypeKind.Date: Byte(0x28); break;
                case TypeKind.Time: Byte(0x29); Byte(t.Scale); break;
                case TypeKind.DateTime2: Byte(0x2A); Byte(t.Scale); break;
                // Every character column is described with the single collation in TdsConst,
                // whereas SQL Server sends each column's own collation.
                case TypeKind.Char: Byte(0xAF); UShort(t.Length); Bytes(TdsConst.Collation); break;
                case TypeKind.VarChar: Byte(0xA7); UShort(t.Length == -1 ? 0xFFFF : t.Length); Bytes(TdsConst.Collation); break;
                case TypeKind.NChar: Byte(0xEF); UShort(t.Length * 2); Bytes(TdsConst.Collation); break;
                case TypeKind.NVarChar: Byte(0xE7); UShort(t.Length == -1 ? 0xFFFF : t.Length * 2); Bytes(TdsConst.Collation); break;
                case TypeKind.Text: Byte(0x23); Int(int.MaxValue); Bytes(TdsConst.Collation); TableNameParts(tableName); break;
                case TypeKind.NText: Byte(0x63); Int(int.MaxValue - 1); Bytes(TdsConst.Collation); TableNameParts(tableName); break;
                case TypeKind.Image: Byte(0x22); Int(int.MaxValue); TableNameParts(tableName); break;
                case TypeKind.Binary: Byte(0xAD); UShort(t.Length); break;
                case TypeKind.VarBinary: Byte(0xA5); UShort(t.Length == -1 ? 0xFFFF : t.Length); break;
                case TypeKind.Timestamp: Byte(0xAD); UShort(8); break;
                case TypeKind.UniqueIdentifier: Byte(0x24); Byte(16); break;
                case TypeKind.Xml: Byte(0xF1); Byte(0); break;
                default: throw new SqlError(50000, 16, 1, "Type " + t + " cannot be sent by the stand-in.");
            }
        }

        void TableNameParts(string table)
        {
            if (string.IsNullOrEmpty(table)) { Byte(0); return; }
            // Text, ntext and image columns always get a two-part name with schema dbo, whereas
            // SQL Server sends the table's actual schema.
            Byte(2); UsVarChar("dbo"); UsVarChar(table);
        }

        void Plp(byte[] data)
        {
            if (data == null) { Long(-1); return; }
            Long(data.Length);
            if (data.Length > 0) { Int(data.Length); Bytes(data); }
            Int(0);
        }

        public void Value(SqlType t, object v)
        {
            switch (t.Kind)
            {
                case TypeKind.TinyInt: if (v == null) Byte(0); else { Byte(1); Byte((byte)Convert.ToInt64(v)); } break;
                case TypeKind.SmallInt: if (v == null) Byte(0); else { Byte(2); UShort((short)Convert.ToInt64(v)); } break;
                case TypeKind.Int: if (v == null) Byte(0); else { Byte(4); Int(checked((int)Convert.ToInt64(v))); } break;
                case TypeKind.BigInt: if (v == null) Byte(0); else { Byte(8); Long(Convert.ToInt64(v)); } break;
                case TypeKind.Bit: if (v == null) Byte(0); else { Byte(1); Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); } break;
                case TypeKind.Decimal: case TypeKind.Numeric:
                    if (v == null) { Byte(0); break; }
                    {
                        int len = DecimalLength(t.Precision);
                        decimal m = Math.Round(Convert.ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                        var mag = BigInteger.Abs(new BigInteger(m * Pow10(t.Scale)));
                        Byte((byte)len);
                        Byte((byte)(m < 0 ? 0 : 1));
                        var bytes = mag.ToByteArray();
                        var outBytes = new byte[len - 1];
                        Array.Copy(bytes, outBytes, Math.Min(bytes.Length, outBytes.Length));
                        Bytes(outBytes);
                    }
                    break;
                case TypeKind.Money:
                    if (v == null) { Byte(0); break; }
                    {
                        long cents = (long)Math.Round(Convert.ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero);
                        Byte(8); Int((int)(cents >> 32)); Int((int)cents);
                    }
                    break;
                case TypeKind.SmallMoney:
                    if (v == null) { Byte(0); break; }
                    Byte(4); Int((int)Math.Round(Convert.ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero));
                    break;
                case TypeKind.Float: if (v == null) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
                case TypeKind.Real: if (v == null) Byte(0); else { Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); } break;
                case TypeKind.DateTime:
                    if (v == null) { Byte(0); break; }
                    {
                        var d = (DateTime)v;
                        int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond, MidpointRounding.AwayFromZero);
                        if (ticks >= 25920000) { days++; ticks -= 25920000; }
                        Byte(8); Int(days); Int((int)ticks);
                    }
                    break;
                case TypeKind.SmallDateTime:
                    if (v == null) { Byte(0); break; }
                    {
                        var d = (DateTime)v;
                        Byte(4); UShort((d.Date - new DateTime(1900, 1, 1)).Days); UShort((int)Math.Round(d.TimeOfDay.TotalMinutes));
                    }
                    break;
                case TypeKind.Date:
                    if (v == null) { Byte(0); break; }
                    Byte(3); Date3((DateTime)v);
                    break;
                case TypeKind.Time:
                    if (v == null) { Byte(0); break; }
                    Byte((byte)TimeLength(t.Scale)); Time(((TimeSpan)v).Ticks, t.Scale);
                    break;
                case TypeKind.DateTime2:
                    if (v == null) { Byte(0); break; }
                    {
                        var d = (DateTime)v;
                        Byte((byte)(TimeLength(t.Scale) + 3)); Time(d.TimeOfDay.Ticks, t.Scale); Date3(d);
                    }
                    break;
                case TypeKind.Char: case TypeKind.VarChar:
                    {
                        var bytes = v == null ? null : TdsConst.Ansi.GetBytes((string)v);
                        if (t.Length == -1) Plp(bytes);
                        else if (bytes == null) UShort(0xFFFF);
                        else { UShort(bytes.Length); Bytes(bytes); }
                    }
                    break;
                case TypeKind.NChar: case TypeKind.NVarChar:
                    {
                        var bytes = v == null ? null : Encoding.Unicode.GetBytes((string)v);
                        if (t.Length == -1) Plp(bytes);
                        else if (bytes == null) UShort(0xFFFF);
                        else { UShort(bytes.Length); Bytes(bytes); }
                    }
                    break;
                case TypeKind.Xml:
                    Plp(v == null ? null : Encoding.Unicode.GetBytes((string)v));
                    break;
                case TypeKind.Binary: case TypeKind.VarBinary: case TypeKind.Timestamp:
                    {
                        var bytes = (byte[])v;
                        if (t.Length == -1) Plp(bytes);
                        else if (bytes == null) UShort(0xFFFF);
                        else { UShort(bytes.Length); Bytes(bytes); }
                    }
                    break;
                case TypeKind.Text: case TypeKind.NText: case TypeKind.Image:
                    {
                        if (v == null) { Byte(0); break; }
                        byte[] bytes = t.Kind == TypeKind.Image ? (byte[])v : t.Kind == TypeKind.Text ? TdsConst.Ansi.GetBytes((string)v) : Encoding.Unicode.GetBytes((string)v);
                        // The 16-byte text pointer and 8-byte timestamp are all zeros, whereas SQL
                        // Server sends a real text pointer and timestamp for the stored value.
                        Byte(16); Bytes(new byte[16]); Bytes(new byte[8]); Int(bytes.Length); Bytes(bytes);
                    }
                    break;
                case TypeKind.UniqueIdentifier:
                    if (v == null) Byte(0); else { Byte(16); Bytes(((Guid)v).ToByteArray()); }
                    break;
                default:
                    throw new SqlError(50000, 16, 1, "Type " + t + " cannot be sent by the stand-in.");
            }
        }

        void Date3(DateTime d)
        {
            int days = (d.Date - DateTime.MinValue).Days;
            Byte((byte)days); Byte((byte)(days >> 8)); Byte((byte)(days >> 16));
        }

        void Time(long ticks, byte scale)
        {
            long v = ticks / (long)Math.Pow(10, 7 - scale);
            int len = TimeLength(scale);
            for (int i = 0; i < len; i++) { Byte((byte)v); v >>= 8; }
        }

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
    }

    /// <summary>A table-valued parameter's value: the type name, column types and rows.</summary>
    sealed class TvpValue
    {
        public string Schema;
        public string TypeName;
        public List<SqlType> ColumnTypes = new List<SqlType>();
        public List<bool> DefaultColumns = new List<bool>();
        public List<object[]> Rows = new List<object[]>();
    }

    sealed class RpcParam
    {
        public string Name;
        public byte Status;
        public SqlType Type;
        public object Value;
        public bool Output { get { return (Status & 0x01) != 0; } }
    }

    sealed class RpcRequest
    {
        public string Name;
        public int ProcId;
        public List<RpcParam> Params = new List<RpcParam>();
    }

    /// <summary>Reads request payloads: ALL_HEADERS, SQL batch text, RPC calls with their parameters.</summary>
    sealed class TdsReader
    {
        readonly byte[] _b;
        int _p;

        public TdsReader(byte[] b) { _b = b; }

        public bool End { get { return _p >= _b.Length; } }
        public int Remaining { get { return _b.Length - _p; } }
        public byte PeekByte() { return _b[_p]; }
        public byte Byte() { return _b[_p++]; }
        public ushort UShort() { ushort v = (ushort)(_b[_p] | (_b[_p + 1] << 8)); _p += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(_b, _p); _p += 4; return v; }
        public uint UInt() { return (uint)Int(); }
        public long Long() { long v = BitConverter.ToInt64(_b, _p); _p += 8; return v; }
        public ulong ULong() { return (ulong)Long(); }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(_b, _p, r, 0, n); _p += n; return r; }
        public void Skip(int n) { _p += n; }
        public string Chars(int n) { var s = Encoding.Unicode.GetString(_b, _p, n * 2); _p += n * 2; return s; }
        public string BVarChar() { return Chars(Byte()); }
        public string UsVarChar() { return Chars(UShort()); }
        public string RestAsUnicode() { var s = Encoding.Unicode.GetString(_b, _p, _b.Length - _p); _p = _b.Length; return s; }

        /// <summary>Skips ALL_HEADERS (TDS 7.2 and later start every request with them).</summary>
        public void SkipAllHeaders()
        {
            // ALL_HEADERS are skipped without being read, so the transaction descriptor and
            // outstanding request count, which SQL Server acts on, have no effect here.
            if (Remaining < 4) return;
            int total = BitConverter.ToInt32(_b, _p);
            if (total >= 4 && total <= Remaining) _p += total;
        }

        public List<RpcRequest> ReadRpcBatch()
        {
            SkipAllHeaders();
            var list = new List<RpcRequest>();
            while (!End)
            {
                var rpc = new RpcRequest();
                ushort nameLen = UShort();
                if (nameLen == 0xFFFF) rpc.ProcId = UShort();
                else rpc.Name = Chars(nameLen);
                // The option flags, such as recompile or no-metadata, are read and dropped,
                // whereas SQL Server acts on them.
                UShort(); // option flags
                while (!End && PeekByte() != 0xFF && PeekByte() != 0xFE && PeekByte() != 0x80)
                    rpc.Params.Add(ReadParam());
                list.Add(rpc);
                if (!End) Byte();
                // Each RPC of a batch may start with its own ALL_HEADERS in some client versions.
                if (!End && Remaining >= 22)
                {
                    int total = BitConverter.ToInt32(_b, _p);
                    int hlen = BitConverter.ToInt32(_b, _p + 4);
                    ushort htype = (ushort)(_b[_p + 8] | (_b[_p + 9] << 8));
                    if (total >= 18 && total <= Remaining && hlen == 18 && htype == 2) _p += total;
                }
            }
            return list;
        }

        RpcParam ReadParam()
        {
            var p = new RpcParam { Name = BVarChar(), Status = Byte() };
            object v;
            p.Type = ReadTypeAndValue(out v);
            p.Value = v;
            return p;
        }

        sealed class TypeInfo
        {
            public byte Tds;
            public int Len;
            public byte Precision, Scale;
            public bool Plp;
            public SqlType Type;
        }

        TypeInfo ReadTypeInfo()
        {
            var ti = new TypeInfo { Tds = Byte() };
            switch (ti.Tds)
            {
                case 0x1F: ti.Type = SqlType.Int; break; // NULL type
                case 0x30: ti.Len = 1; ti.Type = SqlType.TinyInt; break;
                case 0x32: ti.Len = 1; ti.Type = SqlType.Bit; break;
                case 0x34: ti.Len = 2; ti.Type = SqlType.SmallInt; break;
                case 0x38: ti.Len = 4; ti.Type = SqlType.Int; break;
                case 0x7F: ti.Len = 8; ti.Type = SqlType.BigInt; break;
                case 0x3A: ti.Len = 4; ti.Type = new SqlType(TypeKind.SmallDateTime); break;
                case 0x3B: ti.Len = 4; ti.Type = new SqlType(TypeKind.Real); break;
                case 0x3C: ti.Len = 8; ti.Type = new SqlType(TypeKind.Money, 0, 19, 4); break;
                case 0x3D: ti.Len = 8; ti.Type = SqlType.DateTime; break;
                case 0x3E: ti.Len = 8; ti.Type = SqlType.Float; break;
                case 0x7A: ti.Len = 4; ti.Type = new SqlType(TypeKind.SmallMoney, 0, 10, 4); break;
                case 0x24: ti.Len = Byte(); ti.Type = new SqlType(TypeKind.UniqueIdentifier); break;
                case 0x26:
                    ti.Len = Byte();
                    ti.Type = ti.Len == 1 ? SqlType.TinyInt : ti.Len == 2 ? SqlType.SmallInt : ti.Len == 4 ? SqlType.Int : SqlType.BigInt;
                    break;
                case 0x68: ti.Len = Byte(); ti.Type = SqlType.Bit; break;
                case 0x6D: ti.Len = Byte(); ti.Type = ti.Len == 4 ? new SqlType(TypeKind.Real) : SqlType.Float; break;
                case 0x6E: ti.Len = Byte(); ti.Type = ti.Len == 4 ? new SqlType(TypeKind.SmallMoney, 0, 10, 4) : new SqlType(TypeKind.Money, 0, 19, 4); break;
                case 0x6F: ti.Len = Byte(); ti.Type = ti.Len == 4 ? new SqlType(TypeKind.SmallDateTime) : SqlType.DateTime; break;
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    ti.Len = Byte(); ti.Precision = Byte(); ti.Scale = Byte();
                    ti.Type = new SqlType(TypeKind.Decimal, 0, ti.Precision, ti.Scale);
                    break;
                case 0x28: ti.Type = new SqlType(TypeKind.Date); break;
                case 0x29: ti.Scale = Byte(); ti.Type = new SqlType(TypeKind.Time, 0, 0, ti.Scale); break;
                case 0x2A: ti.Scale = Byte(); ti.Type = new SqlType(TypeKind.DateTime2, 0, 0, ti.Scale); break;
                // A datetimeoffset parameter becomes datetime2 here. ReadValue adds the offset to
                // the time and then drops it, whereas SQL Server keeps the offset as part of the
                // value.
                case 0x2B: ti.Scale = Byte(); ti.Type = new SqlType(TypeKind.DateTime2, 0, 0, ti.Scale); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        ti.Len = UShort();
                        Skip(5);
                        ti.Plp = ti.Len == 0xFFFF;
                        var kind = ti.Tds == 0xA7 ? TypeKind.VarChar : ti.Tds == 0xAF ? TypeKind.Char : ti.Tds == 0xE7 ? TypeKind.NVarChar : TypeKind.NChar;
                        int chars = ti.Plp ? -1 : (kind == TypeKind.NVarChar || kind == TypeKind.NChar ? ti.Len / 2 : ti.Len);
                        ti.Type = new SqlType(kind, chars);
                    }
                    break;
                case 0xA5: case 0xAD:
                    ti.Len = UShort();
                    ti.Plp = ti.Len == 0xFFFF;
                    ti.Type = new SqlType(ti.Tds == 0xA5 ? TypeKind.VarBinary : TypeKind.Binary, ti.Plp ? -1 : ti.Len);
                    break;
                case 0x23: case 0x63:
                    ti.Len = Int(); Skip(5);
                    ti.Type = new SqlType(ti.Tds == 0x23 ? TypeKind.Text : TypeKind.NText);
                    break;
                case 0x22:
                    ti.Len = Int();
                    ti.Type = new SqlType(TypeKind.Image);
                    break;
                case 0xF1:
                    if (Byte() != 0) { BVarChar(); BVarChar(); UsVarChar(); }
                    ti.Plp = true;
                    ti.Type = new SqlType(TypeKind.Xml);
                    break;
                case 0xF3:
                    ti.Type = new SqlType(TypeKind.Table);
                    break;
                default:
                    // Any type not listed, such as sql_variant or a CLR user-defined type, ends
                    // the call with error 8009 here, although SQL Server accepts such parameters.
                    throw new SqlError(8009, 16, 1, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x" + ti.Tds.ToString("X2") + " is not supported by the stand-in.");
            }
            return ti;
        }

        SqlType ReadTypeAndValue(out object value)
        {
            var ti = ReadTypeInfo();
            if (ti.Tds == 0xF3)
            {
                var tvp = ReadTvp();
                ti.Type.TableTypeName = tvp.TypeName;
                value = tvp;
                return ti.Type;
            }
            value = ReadValue(ti);
            return ti.Type;
        }

        byte[] ReadPlp()
        {
            ulong total = ULong();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0) break;
                ms.Write(_b, _p, chunk);
                _p += chunk;
            }
            return ms.ToArray();
        }

        object ReadValue(TypeInfo ti)
        {
            switch (ti.Tds)
            {
                case 0x1F: return null;
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3A: case 0x3B: case 0x3C: case 0x3D: case 0x3E: case 0x7A:
                    return FixedValue(ti.Tds, ti.Len);
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        int len = Byte();
                        if (len == 0) return null;
                        switch (ti.Tds)
                        {
                            case 0x26: return FixedValue(len == 1 ? (byte)0x30 : len == 2 ? (byte)0x34 : len == 4 ? (byte)0x38 : (byte)0x7F, len);
                            case 0x68: return Byte() != 0;
                            case 0x6D: return len == 4 ? FixedValue(0x3B, 4) : FixedValue(0x3E, 8);
                            case 0x6E: return len == 4 ? FixedValue(0x7A, 4) : FixedValue(0x3C, 8);
                            case 0x6F: return len == 4 ? FixedValue(0x3A, 4) : FixedValue(0x3D, 8);
                            default: return new Guid(Bytes(16));
                        }
                    }
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    {
                        int len = Byte();
                        if (len == 0) return null;
                        bool positive = Byte() == 1;
                        var mag = Bytes(len - 1);
                        var withSign = new byte[mag.Length + 1];
                        Array.Copy(mag, withSign, mag.Length);
                        var bi = new BigInteger(withSign);
                        decimal d = (decimal)bi;
                        for (int i = 0; i < ti.Scale; i++) d /= 10;
                        return positive ? d : -d;
                    }
                case 0x28:
                    {
                        int len = Byte();
                        if (len == 0) return null;
                        return Date3();
                    }
                case 0x29:
                    {
                        int len = Byte();
                        if (len == 0) return null;
                        return new TimeSpan(TimeTicks(len, ti.Scale));
                    }
                case 0x2A:
                    {
                        int len = Byte();
                        if (len == 0) return null;
                        long t = TimeTicks(len - 3, ti.Scale);
                        return Date3().AddTicks(t);
                    }
                case 0x2B:
                    {
                        int len = Byte();
                        if (len == 0) return null;
                        long t = TimeTicks(len - 5, ti.Scale);
                        var d = Date3().AddTicks(t);
                        short offset = (short)UShort();
                        return d.AddMinutes(offset);
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        byte[] bytes;
                        if (ti.Plp) bytes = ReadPlp();
                        else
                        {
                            int len = UShort();
                            if (len == 0xFFFF) return null;
                            bytes = Bytes(len);
                        }
                        if (bytes == null) return null;
                        return ti.Tds == 0xE7 || ti.Tds == 0xEF ? Encoding.Unicode.GetString(bytes) : TdsConst.Ansi.GetString(bytes);
                    }
                case 0xA5: case 0xAD:
                    {
                        if (ti.Plp) return ReadPlp();
                        int len = UShort();
                        if (len == 0xFFFF) return null;
                        return Bytes(len);
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        int len = Int();
                        if (len == -1) return null;
                        var bytes = Bytes(len);
                        if (ti.Tds == 0x22) return bytes;
                        return ti.Tds == 0x63 ? Encoding.Unicode.GetString(bytes) : TdsConst.Ansi.GetString(bytes);
                    }
                case 0xF1:
                    {
                        var bytes = ReadPlp();
                        return bytes == null ? null : Encoding.Unicode.GetString(bytes);
                    }
            }
            throw new SqlError(8009, 16, 1, "Unsupported parameter type.");
        }

        object FixedValue(byte tds, int len)
        {
            switch (tds)
            {
                case 0x30: return (long)Byte();
                case 0x32: return Byte() != 0;
                case 0x34: return (long)(short)UShort();
                case 0x38: return (long)Int();
                case 0x7F: return Long();
                case 0x3B: { var f = BitConverter.ToSingle(_b, _p); _p += 4; return (double)f; }
                case 0x3E: { var d = BitConverter.ToDouble(_b, _p); _p += 8; return d; }
                case 0x3C: { long hi = Int(); long lo = UInt(); return ((hi << 32) | lo) / 10000m; }
                case 0x7A: return Int() / 10000m;
                case 0x3D:
                    {
                        int days = Int(); uint ticks = UInt();
                        var ms = Math.Round(ticks * 10.0 / 3.0, MidpointRounding.AwayFromZero);
                        return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(ms);
                    }
                case 0x3A:
                    {
                        int days = UShort(); int minutes = UShort();
                        return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(minutes);
                    }
            }
            throw new SqlError(8009, 16, 1, "Unsupported fixed type.");
        }

        DateTime Date3()
        {
            int days = Byte() | (Byte() << 8) | (Byte() << 16);
            return DateTime.MinValue.AddDays(days);
        }

        long TimeTicks(int len, byte scale)
        {
            long v = 0;
            for (int i = 0; i < len; i++) v |= (long)Byte() << (8 * i);
            return v * (long)Math.Pow(10, 7 - scale);
        }

        TvpValue ReadTvp()
        {
            var tvp = new TvpValue();
            BVarChar(); // database
            tvp.Schema = BVarChar();
            tvp.TypeName = BVarChar();
            ushort count = UShort();
            var infos = new List<TypeInfo>();
            if (count != 0xFFFF)
            {
                for (int i = 0; i < count; i++)
                {
                    UInt(); // user type
                    ushort flags = UShort();
                    var ti = ReadTypeInfo();
                    BVarChar(); // column name (empty)
                    infos.Add(ti);
                    tvp.ColumnTypes.Add(ti.Type);
                    tvp.DefaultColumns.Add((flags & 0x200) != 0);
                }
            }
            // Optional order/unique and column ordering tokens, then TVP_END.
            while (true)
            {
                byte tok = Byte();
                if (tok == 0x00) break;
                if (tok == 0x10) { int n = UShort(); Skip(n * 3); }
                else if (tok == 0x11) { int n = UShort(); Skip(n * 2); }
                else throw new SqlError(8009, 16, 1, "Bad table-valued parameter metadata.");
            }
            while (true)
            {
                byte tok = Byte();
                if (tok == 0x00) break;
                if (tok != 0x01) throw new SqlError(8009, 16, 1, "Bad table-valued parameter row.");
                var row = new object[infos.Count];
                for (int i = 0; i < infos.Count; i++)
                    row[i] = tvp.DefaultColumns[i] ? null : ReadValue(infos[i]);
                tvp.Rows.Add(row);
            }
            return tvp;
        }
    }
}
