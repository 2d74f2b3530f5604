// Stand-in for SQL Server (see Program.cs). Rewrites one T-SQL statement into SQLite SQL, only
// for the forms the back end sends: dbo. and table hints such as (nolock) are dropped,
// isnull/convert/cast/scope_identity()/@@ROWCOUNT/getdate() map to SQLite or to functions the
// stand-in registers, "alias = expr" in a select list becomes "expr AS alias", TOP n becomes
// LIMIT n, a table-valued parameter or table variable (@t) becomes its temporary table, and
// 'a' + 'b' becomes 'a' || 'b'. Variables keep their names (lower-cased) as SQLite parameters.
// It also reads the top-level select list so that expression columns get a SQL Server type.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Rewrites one tokenized T-SQL statement into SQLite text. For the first SELECT at parenthesis
    /// depth zero, it also records each select-list item's name and a guessed SQL Server type.
    /// Translate runs FindTables before Emit so that the column lookups in IsText and Hint can
    /// search the tables the statement names. Only the rewrites coded here are made, and several
    /// SQL Server behaviours are dropped or fixed, as noted below.
    /// </summary>
    interface IScope
    {
        /// <summary>The SQLite temporary table that stands for a table variable or TVP, or null.</summary>
        string TableFor(string var);
        /// <summary>The declared type of a scalar variable, or null.</summary>
        SqlType VarType(string var);
    }

    sealed class SelectItem
    {
        public string Name;
        public bool Star;
        public bool Expression;
        public SqlType Hint;
        public string AssignVar;
    }

    sealed class Translation
    {
        public string Sql;
        public readonly List<string> Params = new List<string>();
        public List<SelectItem> Items;
        public string Target;
        public readonly List<string> Tables = new List<string>();
        public bool IsAssignment { get { return Items != null && Items.Count > 0 && Items.All(i => i.AssignVar != null); } }
    }

    sealed class Translator
    {
        /// <summary>
        /// SQL Server applies these locking and seek hints; here Emit removes any WITH (...) or
        /// bare (...) group made only of them, so they have no effect at all.
        /// </summary>
        static readonly HashSet<string> TableHints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READUNCOMMITTED", "READCOMMITTED", "READPAST", "TABLOCK",
            "TABLOCKX", "XLOCK", "PAGLOCK", "SERIALIZABLE", "REPEATABLEREAD", "NOWAIT", "FORCESEEK",
        };

        static readonly HashSet<string> SelectListEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "FROM", "INTO", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "OPTION", "FOR",
        };

        static readonly Dictionary<string, string> FunctionNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"isnull", "ifnull"}, {"substring", "substr"}, {"left", "__left"}, {"right", "__right"},
            {"scope_identity", "__scope_identity"}, {"ident_current", "__ident_current"},
            {"newid", "__newid"}, {"len", "__len"}, {"datalength", "__datalength"}, {"charindex", "__charindex"},
            {"year", "__year"}, {"month", "__month"}, {"day", "__day"}, {"replicate", "__replicate"},
            {"space", "__space"}, {"ceiling", "__ceiling"}, {"floor", "__floor"}, {"str", "__str"},
            {"dateadd", "__dateadd"}, {"datediff", "__datediff"}, {"datepart", "__datepart"},
            {"object_id", "__object_id"}, {"db_name", "__db_name"}, {"user_name", "__user_name"}, {"suser_sname", "__user_name"},
        };

        const string GetDateSql = "__datetime(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
        const string GetUtcDateSql = "__datetime(strftime('%Y-%m-%d %H:%M:%f','now'))";

        readonly List<Token> T;
        readonly IScope _scope;
        readonly Catalog _catalog;
        readonly Translation _result = new Translation();
        readonly Dictionary<int, string> _insertBefore = new Dictionary<int, string>();
        StringBuilder _sb = new StringBuilder();
        bool _topSelectSeen;

        Translator(List<Token> tokens, IScope scope, Catalog catalog)
        {
            T = tokens; _scope = scope; _catalog = catalog;
        }

        public static Translation Translate(List<Token> tokens, IScope scope, Catalog catalog)
        {
            var tr = new Translator(tokens, scope, catalog);
            tr.FindTables();
            tr.Emit(0, tokens.Count);
            tr._result.Sql = tr._sb.ToString();
            return tr._result;
        }

        /// <summary>A constant expression (column default, check) in SQLite form.</summary>
        public static string TranslateConstant(List<Token> tokens)
        {
            return Translate(tokens, null, null).Sql;
        }

        void FindTables()
        {
            for (int i = 0; i < T.Count - 1; i++)
            {
                var t = T[i];
                if (t.Is("FROM") || t.Is("JOIN") || t.Is("INTO") || t.Is("UPDATE") || (t.Is("DELETE") && !T[i + 1].Is("FROM")) || t.Is("TABLE"))
                {
                    int j = i + 1;
                    if (T[j].Kind == Tk.Var) { var tn = _scope?.TableFor(T[j].Text); if (tn != null) _result.Tables.Add(tn); }
                    if (!T[j].IsName) continue;
                    if ((T[j].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)) && j + 2 < T.Count && T[j + 1].IsSym(".")) j += 2;
                    if (T[j].IsName) _result.Tables.Add(T[j].Text);
                    if (_result.Target == null && (t.Is("INTO") && i > 0 && T[i - 1].Is("INSERT") || t.Is("UPDATE") || t.Is("DELETE")))
                        _result.Target = T[j].Text;
                    if (_result.Target == null && t.Is("FROM") && i > 0 && T[i - 1].Is("DELETE"))
                        _result.Target = T[j].Text;
                }
                if (t.Is("INSERT") && T[i + 1].IsName && !T[i + 1].Is("INTO") && _result.Target == null)
                {
                    int j = i + 1;
                    if (T[j].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && j + 2 < T.Count && T[j + 1].IsSym(".")) j += 2;
                    _result.Target = T[j].Text;
                }
            }
        }

        void Out(string s)
        {
            if (_sb.Length > 0 && s.Length > 0)
            {
                char last = _sb[_sb.Length - 1];
                if (!(last == '(' || last == ' ' || last == '.') && !(s[0] == ')' || s[0] == ',' || s[0] == '.' || s[0] == ' '))
                    _sb.Append(' ');
            }
            _sb.Append(s);
        }

        int MatchParen(int open)
        {
            int depth = 0;
            for (int i = open; i < T.Count; i++)
            {
                if (T[i].IsSym("(")) depth++;
                else if (T[i].IsSym(")")) { depth--; if (depth == 0) return i; }
            }
            throw Parser.Syntax("(");
        }

        bool IsHintGroup(int open)
        {
            if (open + 1 >= T.Count || !T[open].IsSym("(")) return false;
            int close = MatchParen(open);
            if (close == open + 1) return false;
            for (int i = open + 1; i < close; i++)
            {
                if (T[i].IsSym(",")) continue;
                if (T[i].Kind != Tk.Word || !TableHints.Contains(T[i].Text)) return false;
            }
            return true;
        }

        /// <summary>Splits [from, to) at the commas outside parentheses; returns (start, end) pairs.</summary>
        List<(int, int)> SplitArgs(int from, int to)
        {
            var list = new List<(int, int)>();
            int depth = 0, start = from;
            for (int i = from; i < to; i++)
            {
                if (T[i].IsSym("(")) depth++;
                else if (T[i].IsSym(")")) depth--;
                else if (depth == 0 && T[i].IsSym(",")) { list.Add((start, i)); start = i + 1; }
            }
            list.Add((start, to));
            return list;
        }

        void Emit(int from, int to)
        {
            for (int i = from; i < to; i++)
            {
                string ins;
                if (_insertBefore.TryGetValue(i, out ins)) { Out(ins); _insertBefore.Remove(i); }
                var t = T[i];
                switch (t.Kind)
                {
                    case Tk.Word:
                    case Tk.QName:
                        if (t.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < to && T[i + 1].IsSym("."))
                        {
                            i++;
                            continue;
                        }
                        if (t.Kind == Tk.Word)
                        {
                            if (t.Is("WITH") && i + 1 < to && IsHintGroup(i + 1)) { i = MatchParen(i + 1); continue; }
                            if (t.Is("SELECT")) { i = EmitSelect(i, to) - 1; continue; }
                            if (t.Is("TRUNCATE") && i + 1 < to && T[i + 1].Is("TABLE")) { Out("DELETE FROM"); i++; continue; }
                            if (i + 1 < to && T[i + 1].IsSym("("))
                            {
                                int n = EmitFunction(i, to);
                                if (n >= 0) { i = n; continue; }
                            }
                            if (t.Is("GETDATE") || t.Is("CURRENT_TIMESTAMP")) { Out(GetDateSql); continue; }
                            Out(t.Text);
                        }
                        else Out(Catalog.Quote(t.Text));
                        break;
                    case Tk.Var:
                        EmitVar(t);
                        break;
                    case Tk.Str:
                        Out("'" + t.Text.Replace("'", "''") + "'");
                        break;
                    case Tk.Num:
                        Out(t.Text);
                        break;
                    case Tk.Blob:
                        Out("X'" + (t.Text.Length % 2 == 1 ? "0" : "") + t.Text + "'");
                        break;
                    case Tk.Sym:
                        if (t.IsSym("(") && IsHintGroup(i)) { i = MatchParen(i); continue; }
                        if (t.IsSym("+") && ((i > from && IsText(T[i - 1])) || (i + 1 < to && IsText(T[i + 1]))))
                        {
                            Out("||");
                            continue;
                        }
                        if (t.IsSym("!<")) { Out(">="); continue; }
                        if (t.IsSym("!>")) { Out("<="); continue; }
                        if (t.IsSym(".") || t.IsSym(",") || t.IsSym(")"))
                        {
                            while (_sb.Length > 0 && _sb[_sb.Length - 1] == ' ') _sb.Length--;
                            _sb.Append(t.Text);
                            if (t.IsSym(".")) continue;
                            continue;
                        }
                        Out(t.Text);
                        break;
                }
            }
            string tail;
            if (_insertBefore.TryGetValue(to, out tail)) { Out(tail); _insertBefore.Remove(to); }
        }

        /// <summary>True for an operand of + that is text: a string literal, a character variable or column.</summary>
        bool IsText(Token t)
        {
            if (t.Kind == Tk.Str) return true;
            SqlType type = null;
            if (t.Kind == Tk.Var) type = _scope?.VarType(t.Text);
            else if (t.IsName) type = _catalog?.FindColumnAnywhere(t.Text, _result.Tables)?.Type;
            return type != null && type.IsCharacter;
        }

        void EmitVar(Token t)
        {
            string up = t.Text.ToUpperInvariant();
            switch (up)
            {
                case "@@ROWCOUNT": Out("__rowcount()"); return;
                case "@@IDENTITY": Out("__identity()"); return;
                case "@@TRANCOUNT": Out("__trancount()"); return;
                // In SQL Server, @@ERROR gives the error number of the previous statement; here it
                // is always the literal 0.
                case "@@ERROR": Out("0"); return;
                case "@@SPID": Out("__spid()"); return;
                // SQL Server returns its real version description and server name; here both are
                // fixed strings.
                case "@@VERSION": Out("'Microsoft SQL Server (stand-in on SQLite)'"); return;
                case "@@SERVERNAME": Out("'localhost'"); return;
            }
            var table = _scope?.TableFor(t.Text);
            if (table != null) { Out("temp." + Catalog.Quote(table)); return; }
            string name = t.Text.ToLowerInvariant();
            if (!_result.Params.Contains(name)) _result.Params.Add(name);
            Out(name);
        }

        /// <summary>Function calls that need rewriting; returns the index of the closing parenthesis,
        /// or -1 when the call is written as it is.</summary>
        int EmitFunction(int i, int to)
        {
            var name = T[i].Text;
            int open = i + 1, close = MatchParen(open);
            // SQL Server uses CONVERT's optional third argument as a style code for date and text
            // formats; here only the first two arguments are read, so any style is ignored.
            // TRY_CONVERT and TRY_CAST take the same path as CONVERT and CAST, whereas SQL Server
            // makes them give NULL on a failed conversion instead of an error.
            if (name.Equals("convert", StringComparison.OrdinalIgnoreCase) || name.Equals("try_convert", StringComparison.OrdinalIgnoreCase))
            {
                var args = SplitArgs(open + 1, close);
                var type = TypeOf(args[0].Item1, args[0].Item2);
                EmitCast(type, args[1].Item1, args[1].Item2);
                return close;
            }
            if (name.Equals("cast", StringComparison.OrdinalIgnoreCase) || name.Equals("try_cast", StringComparison.OrdinalIgnoreCase))
            {
                int asAt = -1, depth = 0;
                for (int k = open + 1; k < close; k++)
                {
                    if (T[k].IsSym("(")) depth++; else if (T[k].IsSym(")")) depth--;
                    else if (depth == 0 && T[k].Is("AS")) asAt = k;
                }
                if (asAt < 0) throw Parser.Syntax("CAST");
                var type = TypeOf(asAt + 1, close);
                EmitCast(type, open + 1, asAt);
                return close;
            }
            // SQL Server's SYSDATETIME returns datetime2 with finer precision than GETDATE; here
            // both give the same text, and Hint types both as DateTime.
            if (name.Equals("getdate", StringComparison.OrdinalIgnoreCase) || name.Equals("sysdatetime", StringComparison.OrdinalIgnoreCase))
            {
                Out(GetDateSql);
                return close;
            }
            if (name.Equals("getutcdate", StringComparison.OrdinalIgnoreCase) || name.Equals("sysutcdatetime", StringComparison.OrdinalIgnoreCase))
            {
                Out(GetUtcDateSql);
                return close;
            }
            if (name.Equals("count_big", StringComparison.OrdinalIgnoreCase))
            {
                Out("count(");
                Emit(open + 1, close);
                Out(")");
                return close;
            }
            string mapped;
            if (FunctionNames.TryGetValue(name, out mapped))
            {
                Out(mapped + "(");
                if (name.StartsWith("date", StringComparison.OrdinalIgnoreCase) && close > open + 1 && T[open + 1].IsName)
                {
                    // dateadd(day, ...): the date part is a keyword, passed on as text.
                    _sb.Append("'" + T[open + 1].Text.ToLowerInvariant() + "'");
                    Emit(open + 2, close);
                }
                else Emit(open + 1, close);
                Out(")");
                return close;
            }
            return -1;
        }

        SqlType TypeOf(int from, int to)
        {
            var c = new TokenCursor(T.GetRange(from, to - from));
            return c.ReadType(_catalog);
        }

        void EmitCast(SqlType type, int from, int to)
        {
            if (type.IsDateKind)
            {
                Out(type.Kind == TypeKind.Date ? "__date(" : "__datetime(");
                Emit(from, to);
                Out(")");
            }
            else if (type.Kind == TypeKind.Bit)
            {
                Out("__bit(");
                Emit(from, to);
                Out(")");
            }
            else if (type.IsExactNumeric)
            {
                // SQL Server keeps decimal and numeric values exact; here the value goes through a
                // SQLite REAL and is rounded to the type's scale, so wide or long-fraction values
                // can lose digits.
                Out("round(CAST(");
                Emit(from, to);
                Out("AS REAL), " + type.Scale + ")");
            }
            else if (type.IsInteger)
            {
                Out("__int(");
                Emit(from, to);
                Out(")");
            }
            else
            {
                Out("CAST(");
                Emit(from, to);
                Out("AS " + type.SqliteCastTarget + ")");
            }
        }

        /// <summary>SELECT [DISTINCT] [TOP n] list ...: rewrites the list, returns the index after it.</summary>
        int EmitSelect(int i, int to)
        {
            bool top = !_topSelectSeen && Depth(i) == 0;
            _topSelectSeen = true;
            Out("SELECT");
            int j = i + 1;
            if (j < to && (T[j].Is("DISTINCT") || T[j].Is("ALL"))) { Out(T[j].Text.ToUpperInvariant()); j++; }
            if (j < to && T[j].Is("TOP"))
            {
                j++;
                string limit;
                if (T[j].IsSym("("))
                {
                    int c = MatchParen(j);
                    var save = _sb; _sb = new StringBuilder();
                    Emit(j + 1, c);
                    limit = _sb.ToString(); _sb = save;
                    j = c + 1;
                }
                else limit = T[j++].Text;
                // SQL Server's TOP n PERCENT returns n percent of the rows, and WITH TIES adds
                // rows tied with the last one; here both words are skipped, so the LIMIT is always
                // n rows.
                if (j < to && T[j].Is("PERCENT")) j++;
                if (j < to && T[j].Is("WITH") && j + 1 < to && T[j + 1].Is("TIES")) j += 2;
                int scopeEnd = ScopeEnd(i);
                string prev;
                _insertBefore[scopeEnd] = (_insertBefore.TryGetValue(scopeEnd, out prev) ? prev + " " : "") + "LIMIT " + limit;
            }
            int end = j, depth = 0;
            for (; end < to; end++)
            {
                if (T[end].IsSym("(")) depth++;
                else if (T[end].IsSym(")")) { if (depth == 0) break; depth--; }
                else if (depth == 0 && T[end].Kind == Tk.Word && SelectListEnd.Contains(T[end].Text)) break;
                else if (depth == 0 && T[end].IsSym(";")) break;
            }
            var items = top ? new List<SelectItem>() : null;
            bool first = true;
            foreach (var (a, b) in SplitArgs(j, end))
            {
                if (!first) _sb.Append(',');
                first = false;
                if (b <= a) continue;
                var item = new SelectItem();
                if (b - a >= 3 && T[a].IsName && T[a + 1].IsSym("="))
                {
                    Emit(a + 2, b);
                    Out("AS " + Catalog.Quote(T[a].Text));
                    item.Name = T[a].Text;
                    item.Hint = Hint(a + 2, b);
                    item.Expression = true;
                }
                else if (b - a >= 3 && T[a].Kind == Tk.Var && T[a + 1].IsSym("="))
                {
                    Emit(a + 2, b);
                    item.AssignVar = T[a].Text;
                    item.Name = "";
                    item.Hint = Hint(a + 2, b);
                }
                else
                {
                    Emit(a, b);
                    NameItem(item, a, b);
                }
                items?.Add(item);
            }
            if (top) _result.Items = items;
            return end;
        }

        int Depth(int at)
        {
            int d = 0;
            for (int k = 0; k < at; k++) { if (T[k].IsSym("(")) d++; else if (T[k].IsSym(")")) d--; }
            return d;
        }

        int ScopeEnd(int from)
        {
            int d = 0;
            for (int k = from; k < T.Count; k++)
            {
                if (T[k].IsSym("(")) d++;
                else if (T[k].IsSym(")")) { if (d == 0) return k; d--; }
                else if (d == 0 && T[k].IsSym(";")) return k;
            }
            return T.Count;
        }

        void NameItem(SelectItem item, int a, int b)
        {
            int n = b - a;
            if (n == 1 && T[a].IsSym("*") || n == 3 && T[a + 2].IsSym("*")) { item.Star = true; return; }
            if (n == 1 && T[a].IsName) { item.Name = T[a].Text; return; }
            if (n == 3 && T[a].IsName && T[a + 1].IsSym(".") && T[a + 2].IsName) { item.Name = T[a + 2].Text; return; }
            if (n == 5 && T[a].IsName && T[a + 1].IsSym(".") && T[a + 2].IsName && T[a + 3].IsSym(".") && T[a + 4].IsName) { item.Name = T[a + 4].Text; return; }
            var last = T[b - 1];
            if (n >= 2 && (last.IsName || last.Kind == Tk.Str) && !T[b - 2].IsSym("."))
            {
                var before = T[b - 2];
                if (before.Is("AS") || before.IsName || before.Kind == Tk.Num || before.Kind == Tk.Str || before.IsSym(")") || before.Kind == Tk.Var)
                {
                    if (!(last.Kind == Tk.Word && (last.Is("END") || last.Is("NULL"))))
                    {
                        item.Name = last.Text;
                        item.Expression = !(n == 2 && T[a].IsName || n == 3 && before.Is("AS") && T[a].IsName);
                        item.Hint = Hint(a, before.Is("AS") ? b - 2 : b - 1);
                        return;
                    }
                }
            }
            item.Name = "";
            item.Expression = true;
            item.Hint = Hint(a, b);
        }

        /// <summary>The SQL Server type an expression would have, when it can be told from its text.</summary>
        SqlType Hint(int a, int b)
        {
            while (b - a >= 2 && T[a].IsSym("(") && MatchParen(a) == b - 1) { a++; b--; }
            if (b <= a) return null;
            var t = T[a];
            if (b - a == 1)
            {
                switch (t.Kind)
                {
                    case Tk.Num:
                        if (t.Text.Contains("e") || t.Text.Contains("E")) return SqlType.Float;
                        if (t.Text.Contains("."))
                        {
                            int dot = t.Text.IndexOf('.');
                            return new SqlType(TypeKind.Numeric, 0, (byte)Math.Max(1, t.Text.Length - 1), (byte)(t.Text.Length - dot - 1));
                        }
                        long l;
                        return long.TryParse(t.Text, out l) && l <= int.MaxValue ? SqlType.Int : new SqlType(TypeKind.Numeric, 0, (byte)t.Text.Length, 0);
                    case Tk.Str:
                        return new SqlType(t.Unicode ? TypeKind.NVarChar : TypeKind.VarChar, Math.Max(1, t.Text.Length));
                    case Tk.Var:
                        {
                            string up = t.Text.ToUpperInvariant();
                            if (up == "@@ROWCOUNT" || up == "@@TRANCOUNT" || up == "@@ERROR" || up == "@@SPID") return SqlType.Int;
                            if (up == "@@IDENTITY") return SqlType.Identity;
                            return _scope?.VarType(t.Text);
                        }
                    case Tk.Word:
                    case Tk.QName:
                        if (t.Is("NULL")) return null;
                        return _catalog?.FindColumnAnywhere(t.Text, _result.Tables)?.Type;
                }
            }
            if (b - a == 3 && T[a].IsName && T[a + 1].IsSym(".") && T[a + 2].IsName)
                return _catalog?.FindColumnAnywhere(T[a + 2].Text, _result.Tables)?.Type;
            if (t.Kind == Tk.Word && a + 1 < b && T[a + 1].IsSym("(") && MatchParen(a + 1) == b - 1)
            {
                string f = t.Text.ToLowerInvariant();
                int close = b - 1;
                var args = SplitArgs(a + 2, close);
                switch (f)
                {
                    case "convert": case "try_convert": return TypeOf(args[0].Item1, args[0].Item2);
                    case "cast": case "try_cast":
                        for (int k = close - 1; k > a + 1; k--) if (T[k].Is("AS")) return TypeOf(k + 1, close);
                        return null;
                    case "count": return SqlType.Int;
                    case "count_big": return SqlType.BigInt;
                    case "scope_identity": case "ident_current": return SqlType.Identity;
                    case "getdate": case "getutcdate": case "sysdatetime": case "dateadd": return SqlType.DateTime;
                    case "datediff": case "datepart": case "year": case "month": case "day": case "len": case "charindex": case "datalength":
                        return SqlType.Int;
                    case "newid": return new SqlType(TypeKind.UniqueIdentifier);
                    case "sum":
                        {
                            var inner = Hint(args[0].Item1, args[0].Item2);
                            if (inner == null) return null;
                            if (inner.IsExactNumeric) return inner.Kind == TypeKind.Money ? inner : new SqlType(TypeKind.Decimal, 0, 38, inner.Scale);
                            if (inner.Kind == TypeKind.TinyInt || inner.Kind == TypeKind.SmallInt || inner.Kind == TypeKind.Bit) return SqlType.Int;
                            return inner;
                        }
                    case "avg":
                        {
                            var inner = Hint(args[0].Item1, args[0].Item2);
                            if (inner != null && inner.IsExactNumeric) return new SqlType(TypeKind.Decimal, 0, 38, (byte)Math.Max(6, (int)inner.Scale));
                            return inner;
                        }
                    case "min": case "max": case "abs": case "round": case "isnull": case "coalesce": case "ifnull": case "floor": case "ceiling":
                    case "upper": case "lower": case "ltrim": case "rtrim": case "left": case "right": case "substring": case "replace":
                        for (int k = 0; k < args.Count; k++)
                        {
                            var h = Hint(args[k].Item1, args[k].Item2);
                            if (h != null) return h;
                        }
                        return null;
                }
            }
            if (t.Is("CASE"))
            {
                int depth = 0;
                for (int k = a + 1; k < b; k++)
                {
                    if (T[k].IsSym("(")) depth++; else if (T[k].IsSym(")")) depth--;
                    else if (depth == 0 && (T[k].Is("THEN") || T[k].Is("ELSE")))
                    {
                        int e = k + 1, d2 = 0, c2 = 0;
                        for (; e < b; e++)
                        {
                            if (T[e].IsSym("(")) d2++; else if (T[e].IsSym(")")) d2--;
                            else if (d2 == 0 && T[e].Is("CASE")) c2++;
                            else if (d2 == 0 && T[e].Is("END")) { if (c2 == 0) break; c2--; }
                            else if (d2 == 0 && c2 == 0 && (T[e].Is("WHEN") || T[e].Is("ELSE"))) break;
                        }
                        var h = Hint(k + 1, e);
                        if (h != null) return h;
                    }
                }
                return null;
            }
            // Arithmetic: the widest numeric type among the columns and variables it uses.
            SqlType best = null;
            bool concat = false;
            for (int k = a; k < b; k++)
            {
                SqlType h = null;
                if (T[k].IsSym("||") || (T[k].IsSym("+") && (k > a && T[k - 1].Kind == Tk.Str || k + 1 < b && T[k + 1].Kind == Tk.Str))) concat = true;
                if (T[k].Kind == Tk.Var) h = _scope?.VarType(T[k].Text);
                else if (T[k].IsName && !(k + 1 < b && (T[k + 1].IsSym("(") || T[k + 1].IsSym(".")))) h = _catalog?.FindColumnAnywhere(T[k].Text, _result.Tables)?.Type;
                if (h == null || !h.IsNumeric) { if (h != null && h.IsCharacter) concat = concat || false; continue; }
                if (best == null) best = h;
                else if (h.IsApproxNumeric || best.IsApproxNumeric) best = SqlType.Float;
                else if (h.IsExactNumeric || best.IsExactNumeric)
                    best = new SqlType(TypeKind.Decimal, 0, 38, Math.Max(h.IsExactNumeric ? h.Scale : (byte)0, best.IsExactNumeric ? best.Scale : (byte)0));
                else if (h.Kind == TypeKind.BigInt || best.Kind == TypeKind.BigInt) best = SqlType.BigInt;
                else best = SqlType.Int;
            }
            // SQL Server sizes a concatenation from its operands and keeps varchar when no operand
            // is Unicode; here any detected concatenation is typed as NVarChar of length 4000.
            if (concat) return new SqlType(TypeKind.NVarChar, 4000);
            return best;
        }
    }
}
