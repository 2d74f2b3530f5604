// Stand-in for SQL Server (see Program.cs). The SQL Server data types that the stand-in knows:
// their names as Schema.sql and the procedures declare them, how a value of each is kept in
// SQLite, and how a value read back from SQLite is turned into the .NET value that the TDS
// writer sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    enum TypeKind
    {
        TinyInt, SmallInt, Int, BigInt, Bit,
        Decimal, Numeric, Money, SmallMoney, Float, Real,
        DateTime, SmallDateTime, Date, Time, DateTime2,
        Char, VarChar, NChar, NVarChar, Text, NText,
        Binary, VarBinary, Image, Timestamp, UniqueIdentifier, Xml,
        Table
    }

    /// <summary>A SQL Server type: kind plus length (characters or bytes, -1 = max) or precision and scale.</summary>
    sealed class SqlType
    {
        public TypeKind Kind;
        public int Length;
        public byte Precision;
        public byte Scale;
        /// <summary>For a table-valued parameter: the table type's name.</summary>
        public string TableTypeName;

        public SqlType(TypeKind kind, int length = 0, byte precision = 0, byte scale = 0)
        {
            Kind = kind; Length = length; Precision = precision; Scale = scale;
        }

        public static readonly SqlType Int = new SqlType(TypeKind.Int);
        public static readonly SqlType BigInt = new SqlType(TypeKind.BigInt);
        public static readonly SqlType SmallInt = new SqlType(TypeKind.SmallInt);
        public static readonly SqlType TinyInt = new SqlType(TypeKind.TinyInt);
        public static readonly SqlType Bit = new SqlType(TypeKind.Bit);
        public static readonly SqlType Float = new SqlType(TypeKind.Float);
        public static readonly SqlType DateTime = new SqlType(TypeKind.DateTime);
        public static readonly SqlType Sysname = new SqlType(TypeKind.NVarChar, 128);
        public static readonly SqlType NVarCharMax = new SqlType(TypeKind.NVarChar, -1);
        public static readonly SqlType VarBinaryMax = new SqlType(TypeKind.VarBinary, -1);
        public static readonly SqlType Identity = new SqlType(TypeKind.Numeric, 0, 38, 0);

        static readonly Dictionary<string, TypeKind> Names = new Dictionary<string, TypeKind>(StringComparer.OrdinalIgnoreCase)
        {
            {"tinyint", TypeKind.TinyInt}, {"smallint", TypeKind.SmallInt}, {"int", TypeKind.Int}, {"integer", TypeKind.Int},
            {"bigint", TypeKind.BigInt}, {"bit", TypeKind.Bit}, {"decimal", TypeKind.Decimal}, {"dec", TypeKind.Decimal},
            {"numeric", TypeKind.Numeric}, {"money", TypeKind.Money}, {"smallmoney", TypeKind.SmallMoney},
            {"float", TypeKind.Float}, {"real", TypeKind.Real}, {"datetime", TypeKind.DateTime},
            {"smalldatetime", TypeKind.SmallDateTime}, {"date", TypeKind.Date}, {"time", TypeKind.Time},
            {"datetime2", TypeKind.DateTime2}, {"char", TypeKind.Char}, {"varchar", TypeKind.VarChar},
            {"nchar", TypeKind.NChar}, {"nvarchar", TypeKind.NVarChar}, {"sysname", TypeKind.NVarChar},
            {"text", TypeKind.Text}, {"ntext", TypeKind.NText}, {"binary", TypeKind.Binary},
            {"varbinary", TypeKind.VarBinary}, {"image", TypeKind.Image}, {"timestamp", TypeKind.Timestamp},
            {"rowversion", TypeKind.Timestamp}, {"uniqueidentifier", TypeKind.UniqueIdentifier}, {"xml", TypeKind.Xml},
        };

        public static bool IsTypeName(string name) { return Names.ContainsKey(name); }

        /// <summary>Builds a type from its name and the arguments in parentheses ("max" counts as -1).</summary>
        public static SqlType FromName(string name, IList<string> args)
        {
            TypeKind kind;
            if (!Names.TryGetValue(name, out kind))
                return null;
            var t = new SqlType(kind);
            int a0 = args != null && args.Count > 0 ? (args[0].Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(args[0], CultureInfo.InvariantCulture)) : int.MinValue;
            int a1 = args != null && args.Count > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : int.MinValue;
            switch (kind)
            {
                case TypeKind.Decimal:
                case TypeKind.Numeric:
                    t.Precision = (byte)(a0 == int.MinValue ? 18 : a0);
                    t.Scale = (byte)(a1 == int.MinValue ? 0 : a1);
                    break;
                case TypeKind.Money: t.Precision = 19; t.Scale = 4; break;
                case TypeKind.SmallMoney: t.Precision = 10; t.Scale = 4; break;
                case TypeKind.Float:
                    // float(n) with n <= 24 is real.
                    if (a0 != int.MinValue && a0 <= 24) t.Kind = TypeKind.Real;
                    break;
                case TypeKind.Char: case TypeKind.VarChar: case TypeKind.NChar: case TypeKind.NVarChar:
                case TypeKind.Binary: case TypeKind.VarBinary:
                    t.Length = a0 == int.MinValue ? (name.Equals("sysname", StringComparison.OrdinalIgnoreCase) ? 128 : 1) : a0;
                    break;
                case TypeKind.Timestamp: t.Length = 8; break;
                case TypeKind.Time: case TypeKind.DateTime2:
                    t.Scale = (byte)(a0 == int.MinValue ? 7 : a0);
                    break;
            }
            return t;
        }

        public string Name
        {
            get
            {
                switch (Kind)
                {
                    case TypeKind.Table: return TableTypeName;
                    default: return Kind.ToString().ToLowerInvariant();
                }
            }
        }

        public override string ToString()
        {
            switch (Kind)
            {
                case TypeKind.Decimal: case TypeKind.Numeric:
                    return Name + "(" + Precision + "," + Scale + ")";
                case TypeKind.Char: case TypeKind.VarChar: case TypeKind.NChar: case TypeKind.NVarChar:
                case TypeKind.Binary: case TypeKind.VarBinary:
                    return Name + "(" + (Length == -1 ? "max" : Length.ToString(CultureInfo.InvariantCulture)) + ")";
                default:
                    return Name;
            }
        }

        public bool IsInteger { get { return Kind == TypeKind.TinyInt || Kind == TypeKind.SmallInt || Kind == TypeKind.Int || Kind == TypeKind.BigInt; } }
        public bool IsExactNumeric { get { return Kind == TypeKind.Decimal || Kind == TypeKind.Numeric || Kind == TypeKind.Money || Kind == TypeKind.SmallMoney; } }
        public bool IsApproxNumeric { get { return Kind == TypeKind.Float || Kind == TypeKind.Real; } }
        public bool IsNumeric { get { return IsInteger || IsExactNumeric || IsApproxNumeric || Kind == TypeKind.Bit; } }
        public bool IsDateKind { get { return Kind == TypeKind.DateTime || Kind == TypeKind.SmallDateTime || Kind == TypeKind.Date || Kind == TypeKind.DateTime2; } }
        public bool IsCharacter { get { return Kind == TypeKind.Char || Kind == TypeKind.VarChar || Kind == TypeKind.NChar || Kind == TypeKind.NVarChar || Kind == TypeKind.Text || Kind == TypeKind.NText || Kind == TypeKind.Xml; } }
        public bool IsUnicode { get { return Kind == TypeKind.NChar || Kind == TypeKind.NVarChar || Kind == TypeKind.NText || Kind == TypeKind.Xml; } }
        public bool IsBinaryKind { get { return Kind == TypeKind.Binary || Kind == TypeKind.VarBinary || Kind == TypeKind.Image || Kind == TypeKind.Timestamp; } }
        /// <summary>Long types: the builder leaves them out of its WHERE clauses.</summary>
        public bool IsLong { get { return Kind == TypeKind.Text || Kind == TypeKind.NText || Kind == TypeKind.Image || Kind == TypeKind.Xml || Length == -1; } }

        /// <summary>The column type written in the SQLite table: the SQL Server name itself, which gives
        /// SQLite the affinity wanted (int -> INTEGER, char -> TEXT, float -> REAL, the rest NUMERIC or BLOB).</summary>
        public string SqliteDecl
        {
            get
            {
                switch (Kind)
                {
                    case TypeKind.VarBinary: case TypeKind.Binary: case TypeKind.Image: case TypeKind.Timestamp:
                        return "BLOB /*" + ToString() + "*/";
                    case TypeKind.UniqueIdentifier: case TypeKind.Time:
                        return "TEXT /*" + ToString() + "*/";
                    case TypeKind.VarChar: case TypeKind.NVarChar:
                        // SQLite takes only numbers as type arguments: (max) is left out.
                        return Length == -1 ? Name : ToString();
                    default:
                        return ToString();
                }
            }
        }

        /// <summary>CAST target in SQLite for a conversion to this type.</summary>
        public string SqliteCastTarget
        {
            get
            {
                if (IsInteger || Kind == TypeKind.Bit) return "INTEGER";
                if (IsExactNumeric || IsApproxNumeric) return "REAL";
                if (IsBinaryKind) return "BLOB";
                return "TEXT";
            }
        }

        /// <summary>SqlDbType number (for sp_procedure_params_100_managed).</summary>
        public short SqlDbTypeNumber
        {
            get
            {
                switch (Kind)
                {
                    case TypeKind.BigInt: return 0; case TypeKind.Binary: return 1; case TypeKind.Bit: return 2;
                    case TypeKind.Char: return 3; case TypeKind.DateTime: return 4; case TypeKind.Decimal: case TypeKind.Numeric: return 5;
                    case TypeKind.Float: return 6; case TypeKind.Image: return 7; case TypeKind.Int: return 8;
                    case TypeKind.Money: return 9; case TypeKind.NChar: return 10; case TypeKind.NText: return 11;
                    case TypeKind.NVarChar: return 12; case TypeKind.Real: return 13; case TypeKind.UniqueIdentifier: return 14;
                    case TypeKind.SmallDateTime: return 15; case TypeKind.SmallInt: return 16; case TypeKind.SmallMoney: return 17;
                    case TypeKind.Text: return 18; case TypeKind.Timestamp: return 19; case TypeKind.TinyInt: return 20;
                    case TypeKind.VarBinary: return 21; case TypeKind.VarChar: return 22; case TypeKind.Xml: return 25;
                    case TypeKind.Table: return 30; case TypeKind.Date: return 31; case TypeKind.Time: return 32;
                    case TypeKind.DateTime2: return 33;
                }
                return 23;
            }
        }

        /// <summary>OLE DB type number (DATA_TYPE of sp_procedure_params_100_managed).</summary>
        public short OleDbTypeNumber
        {
            get
            {
                switch (Kind)
                {
                    case TypeKind.TinyInt: return 17; case TypeKind.SmallInt: return 2; case TypeKind.Int: return 3;
                    case TypeKind.BigInt: return 20; case TypeKind.Bit: return 11; case TypeKind.Decimal: case TypeKind.Numeric: return 131;
                    case TypeKind.Money: case TypeKind.SmallMoney: return 6; case TypeKind.Float: return 5; case TypeKind.Real: return 4;
                    case TypeKind.DateTime: case TypeKind.SmallDateTime: case TypeKind.Date: case TypeKind.DateTime2: return 135;
                    case TypeKind.Char: case TypeKind.VarChar: case TypeKind.Text: return 129;
                    case TypeKind.NChar: case TypeKind.NVarChar: case TypeKind.NText: case TypeKind.Xml: return 130;
                    case TypeKind.UniqueIdentifier: return 72; case TypeKind.Table: return 143;
                }
                return 128;
            }
        }

        // ---------------------------------------------------------------- values

        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
        public const string DateFormat = "yyyy-MM-dd";
        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyyMMdd HH:mm:ss.FFFFFFF", "yyyyMMdd HH:mm", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
        };

        public static bool TryParseDate(string s, out DateTime d)
        {
            s = s.Trim();
            if (System.DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return true;
            return System.DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>Rounds a datetime to SQL Server's 1/300 second.</summary>
        public static DateTime RoundDateTime(DateTime d)
        {
            long ticksOfDay = d.TimeOfDay.Ticks;
            long sqlTicks = (long)Math.Round(ticksOfDay * 300.0 / TimeSpan.TicksPerSecond, MidpointRounding.AwayFromZero);
            return d.Date.AddTicks((long)Math.Round(sqlTicks * (double)TimeSpan.TicksPerSecond / 300.0 / TimeSpan.TicksPerMillisecond, MidpointRounding.AwayFromZero) * TimeSpan.TicksPerMillisecond);
        }

        /// <summary>A .NET value (from a parameter or a literal) as it is stored in SQLite under this type.</summary>
        public object ToStorage(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is bool b) return b ? 1L : 0L;
            if (v is DateTime dt)
            {
                if (Kind == TypeKind.Date) return dt.ToString(DateFormat, CultureInfo.InvariantCulture);
                if (Kind == TypeKind.DateTime2) return dt.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
                // smalldatetime takes this path too, so it is kept to 1/300 second like datetime,
                // whereas SQL Server rounds a smalldatetime to the minute.
                return RoundDateTime(dt).ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            }
            if (v is DateTimeOffset dto) return dto.DateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            if (v is TimeSpan ts) return ts.ToString("c", CultureInfo.InvariantCulture);
            // Decimal, numeric and money values are kept as a double, so digits past a double's 15
            // to 17 significant ones are lost, whereas SQL Server keeps up to 38 exact digits.
            if (v is decimal m) return IsInteger ? (object)(long)m : (double)m;
            if (v is double || v is float) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            if (v is byte || v is short || v is int || v is long || v is sbyte || v is ushort || v is uint) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is Guid g) return g.ToString().ToUpperInvariant();
            if (v is byte[]) return v;
            if (v is string s)
            {
                // A string given for a non-character type is converted the way SQL Server would.
                if (IsInteger || Kind == TypeKind.Bit)
                {
                    long l; decimal dm;
                    if (long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return Kind == TypeKind.Bit ? (l != 0 ? 1L : 0L) : l;
                    if (Kind == TypeKind.Bit && s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                    if (Kind == TypeKind.Bit && s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                    // A string with a fraction such as '1.5' becomes 1 here, whereas SQL Server
                    // fails when it converts that string to an integer type.
                    if (decimal.TryParse(s.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out dm)) return (long)dm;
                    // A string that is no number is stored as text unchanged, whereas SQL Server
                    // raises a conversion error for it.
                    return s;
                }
                if (IsExactNumeric || IsApproxNumeric)
                {
                    double d;
                    if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
                    // As with integers, a string that does not parse is kept as text instead of
                    // raising SQL Server's conversion error.
                    return s;
                }
                if (IsDateKind)
                {
                    DateTime d;
                    if (TryParseDate(s, out d)) return ToStorage(d);
                    return s;
                }
                if (Kind == TypeKind.Char || Kind == TypeKind.NChar)
                    return s.TrimEnd(' ');
                return s;
            }
            return v.ToString();
        }

        /// <summary>A value read from SQLite (long, double, string, byte[] or null) as the .NET value of
        /// this type; null stays null.</summary>
        public object FromStorage(object v)
        {
            if (v == null || v is DBNull) return null;
            try
            {
                switch (Kind)
                {
                    case TypeKind.TinyInt: case TypeKind.SmallInt: case TypeKind.Int: case TypeKind.BigInt:
                        if (v is long) return v;
                        if (v is double dd) return (long)Math.Truncate(dd);
                        if (v is string si) { decimal x; if (decimal.TryParse(si.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return (long)x; }
                        if (v is bool bb) return bb ? 1L : 0L;
                        return Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    case TypeKind.Bit:
                        if (v is long l) return l != 0;
                        if (v is double d1) return d1 != 0;
                        // Any string other than "1" or "true" reads back as false, whereas SQL
                        // Server raises a conversion error for a string such as 'abc' cast to bit.
                        if (v is string sb) { sb = sb.Trim(); return sb == "1" || sb.Equals("true", StringComparison.OrdinalIgnoreCase); }
                        return Convert.ToBoolean(v, CultureInfo.InvariantCulture);
                    case TypeKind.Decimal: case TypeKind.Numeric: case TypeKind.Money: case TypeKind.SmallMoney:
                        {
                            decimal m;
                            if (v is long l2) m = l2;
                            else if (v is double d2) m = (decimal)d2;
                            else if (v is string s2) m = decimal.Parse(s2.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            else m = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                            return Math.Round(m, Scale, MidpointRounding.AwayFromZero);
                        }
                    case TypeKind.Float: case TypeKind.Real:
                        if (v is string s3) return double.Parse(s3.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                        return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    case TypeKind.DateTime: case TypeKind.SmallDateTime: case TypeKind.Date: case TypeKind.DateTime2:
                        {
                            if (v is string s4)
                            {
                                DateTime d;
                                if (!TryParseDate(s4, out d)) throw new SqlError(241, 16, 1, "Conversion failed when converting date and/or time from character string.");
                                if (Kind == TypeKind.Date) return d.Date;
                                if (Kind == TypeKind.DateTime) return RoundDateTime(d);
                                // smalldatetime and datetime2 come back at the precision the
                                // string was parsed to, with no rounding to the minute that SQL
                                // Server applies to smalldatetime.
                                return d;
                            }
                            if (v is long || v is double)
                                return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                            return v;
                        }
                    case TypeKind.Time:
                        return TimeSpan.Parse(v.ToString(), CultureInfo.InvariantCulture);
                    case TypeKind.Char: case TypeKind.VarChar: case TypeKind.NChar: case TypeKind.NVarChar:
                    case TypeKind.Text: case TypeKind.NText: case TypeKind.Xml:
                        {
                            string s;
                            if (v is double d5) s = d5.ToString("0.############", CultureInfo.InvariantCulture);
                            else if (v is byte[] bytes) s = Encoding.UTF8.GetString(bytes);
                            else s = Convert.ToString(v, CultureInfo.InvariantCulture);
                            if ((Kind == TypeKind.Char || Kind == TypeKind.NChar) && Length > 0 && s.Length < Length)
                                s = s.PadRight(Length);
                            return s;
                        }
                    case TypeKind.Binary: case TypeKind.VarBinary: case TypeKind.Image: case TypeKind.Timestamp:
                        if (v is byte[]) return v;
                        if (v is long l6 && Kind == TypeKind.Timestamp)
                        {
                            var bts = BitConverter.GetBytes(l6); Array.Reverse(bts); return bts;
                        }
                        return Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    case TypeKind.UniqueIdentifier:
                        return Guid.Parse(v.ToString());
                }
            }
            catch (SqlError) { throw; }
            catch (Exception)
            {
                throw new SqlError(245, 16, 1, "Conversion failed when converting the value '" + v + "' to data type " + Name + ".");
            }
            return v;
        }

        /// <summary>Guesses a type from a value that SQLite returned, for an expression column with no hint.</summary>
        public static SqlType FromValue(object v)
        {
            if (v is long l) return l >= int.MinValue && l <= int.MaxValue ? Int : BigInt;
            if (v is double) return Float;
            if (v is byte[]) return VarBinaryMax;
            if (v is string s) return new SqlType(TypeKind.NVarChar, s.Length > 4000 ? -1 : 4000);
            return Int;
        }
    }
}
