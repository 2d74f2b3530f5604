// Stand-in for SQL Server (see Program.cs). Cuts a T-SQL batch or procedure body into statements
// (T-SQL needs no semicolons between them) and parses the control-flow ones: IF/ELSE, WHILE,
// BEGIN...END, DECLARE, SET, RETURN, EXEC, BEGIN TRAN/COMMIT/ROLLBACK, RAISERROR. SELECT, INSERT,
// UPDATE, DELETE and DDL stay token lists that the translator rewrites for SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SqlServerStandIn
{
    abstract class Stmt { public int Line; }

    sealed class SqlStmt : Stmt
    {
        /// <summary>SELECT, INSERT, UPDATE, DELETE, WITH, CREATE, ALTER, DROP, TRUNCATE.</summary>
        public string Verb;
        public List<Token> Tokens;
    }

    sealed class SetOptionStmt : Stmt { public string Option; public List<Token> Args; }
    sealed class SetVarStmt : Stmt { public string Var; public List<Token> Expr; }
    sealed class DeclareStmt : Stmt { public List<VarDecl> Vars = new List<VarDecl>(); }
    sealed class VarDecl { public string Name; public SqlType Type; public List<Token> Init; public List<ColumnDef> TableColumns; }
    sealed class IfStmt : Stmt { public List<Token> Cond; public Stmt Then; public Stmt Else; }
    sealed class WhileStmt : Stmt { public List<Token> Cond; public Stmt Body; }
    sealed class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    sealed class ReturnStmt : Stmt { public List<Token> Expr; }
    sealed class BreakStmt : Stmt { }
    sealed class TranStmt : Stmt { public string Kind; public string Name; }
    sealed class ExecStmt : Stmt { public string Proc; public string ReturnVar; public List<ExecArg> Args = new List<ExecArg>(); }
    sealed class ExecArg { public string Name; public List<Token> Expr; public bool Output; }
    sealed class RaiseErrorStmt : Stmt { public List<List<Token>> Args; }
    sealed class PrintStmt : Stmt { public List<Token> Expr; }

    /// <summary>A cursor over a token list.</summary>
    class TokenCursor
    {
        protected readonly List<Token> T;
        protected int P;

        public TokenCursor(List<Token> tokens) { T = tokens; }

        public bool AtEnd { get { return P >= T.Count; } }
        public Token Peek(int k = 0) { return P + k < T.Count ? T[P + k] : null; }
        public Token Next() { if (P >= T.Count) throw Syntax("end of batch"); return T[P++]; }
        public bool PeekIs(string word, int k = 0) { var t = Peek(k); return t != null && t.Is(word); }
        public bool PeekSym(string s, int k = 0) { var t = Peek(k); return t != null && t.IsSym(s); }
        public bool Accept(string word) { if (PeekIs(word)) { P++; return true; } return false; }
        public bool AcceptSym(string s) { if (PeekSym(s)) { P++; return true; } return false; }
        public void Expect(string word) { if (!Accept(word)) throw Syntax(Peek()?.ToTSql() ?? "end"); }
        public void ExpectSym(string s) { if (!AcceptSym(s)) throw Syntax(Peek()?.ToTSql() ?? "end"); }

        public static SqlError Syntax(string near)
        {
            return new SqlError(102, 15, 1, "Incorrect syntax near '" + near + "'.");
        }

        /// <summary>Reads a possibly qualified name (a.b.c) and returns its last part; the schema
        /// part, if any, goes to schema.</summary>
        public string ReadObjectName(out string schema)
        {
            var parts = new List<string>();
            var t = Next();
            if (!t.IsName) throw Syntax(t.ToTSql());
            parts.Add(t.Text);
            while (PeekSym(".") && Peek(1) != null && Peek(1).IsName)
            {
                P++;
                parts.Add(Next().Text);
            }
            schema = parts.Count > 1 ? parts[parts.Count - 2] : null;
            return parts[parts.Count - 1];
        }

        public string ReadObjectName() { string s; return ReadObjectName(out s); }

        /// <summary>Reads a type: name [(n[,m]|max)].</summary>
        public SqlType ReadType(Catalog catalog)
        {
            string schema;
            string name = ReadObjectName(out schema);
            var args = new List<string>();
            if (PeekSym("("))
            {
                P++;
                while (!PeekSym(")"))
                {
                    var a = Next();
                    if (a.IsSym(",")) continue;
                    args.Add(a.Text);
                }
                P++;
            }
            var type = SqlType.FromName(name, args);
            if (type == null)
            {
                if (catalog != null && catalog.TableTypes.ContainsKey(name))
                    return new SqlType(TypeKind.Table) { TableTypeName = catalog.TableTypes[name].Name };
                throw new SqlError(2715, 16, 6, "Column, parameter, or variable: Cannot find data type " + name + ".");
            }
            return type;
        }

        /// <summary>Tokens of a parenthesised group, the parentheses left out; the cursor must stand on "(".</summary>
        public List<Token> ReadGroup()
        {
            ExpectSym("(");
            int depth = 1;
            var list = new List<Token>();
            while (true)
            {
                var t = Next();
                if (t.IsSym("(")) depth++;
                else if (t.IsSym(")")) { depth--; if (depth == 0) break; }
                list.Add(t);
            }
            return list;
        }

        /// <summary>Splits a token list at the commas outside parentheses.</summary>
        public static List<List<Token>> SplitTopLevel(List<Token> tokens, string sep = ",")
        {
            var result = new List<List<Token>>();
            var cur = new List<Token>();
            int depth = 0;
            foreach (var t in tokens)
            {
                if (t.IsSym("(")) depth++;
                else if (t.IsSym(")")) depth--;
                if (depth == 0 && t.IsSym(sep)) { result.Add(cur); cur = new List<Token>(); continue; }
                cur.Add(t);
            }
            if (cur.Count > 0 || result.Count > 0) result.Add(cur);
            return result;
        }
    }

    sealed class Parser : TokenCursor
    {
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "IF", "ELSE", "WHILE", "BEGIN", "END",
            "RETURN", "EXEC", "EXECUTE", "COMMIT", "ROLLBACK", "SAVE", "PRINT", "RAISERROR", "TRUNCATE",
            "DROP", "CREATE", "ALTER", "WITH", "BREAK", "CONTINUE", "GO",
        };

        readonly Catalog _catalog;

        public Parser(List<Token> tokens, Catalog catalog) : base(tokens) { _catalog = catalog; }

        public static List<Stmt> ParseBatch(string sql, Catalog catalog)
        {
            var p = new Parser(Lexer.Tokenize(sql), catalog);
            return p.ParseAll();
        }

        public List<Stmt> ParseAll()
        {
            var list = new List<Stmt>();
            while (true)
            {
                while (AcceptSym(";")) { }
                if (AtEnd) break;
                // GO is skipped here as a batch separator. SQL Server itself does not know GO,
                // which only client tools such as sqlcmd act on, and reports a syntax error when
                // GO reaches the server.
                if (PeekIs("GO")) { P++; continue; }
                list.Add(ParseStatement());
            }
            return list;
        }

        Stmt ParseStatement()
        {
            while (AcceptSym(";")) { }
            var t = Peek();
            if (t == null) throw Syntax("end of batch");
            int line = t.Line;
            Stmt s = ParseStatementCore();
            s.Line = line;
            return s;
        }

        Stmt ParseStatementCore()
        {
            var t = Peek();
            if (t.Kind != Tk.Word)
            {
                if (t.IsSym("(")) return ParseSql("SELECT");
                throw Syntax(t.ToTSql());
            }
            string w = t.Upper;
            switch (w)
            {
                // BEGIN TRY is refused with an error in this stub, whereas SQL Server runs
                // TRY...CATCH blocks.
                case "BEGIN":
                    if (PeekIs("TRAN", 1) || PeekIs("TRANSACTION", 1))
                    {
                        P += 2;
                        return new TranStmt { Kind = "BEGIN", Name = ReadTranName() };
                    }
                    if (PeekIs("TRY", 1))
                        throw new SqlError(156, 15, 1, "TRY/CATCH is not supported by the stand-in.");
                    {
                        P++;
                        var block = new BlockStmt();
                        while (true)
                        {
                            while (AcceptSym(";")) { }
                            if (AtEnd) throw Syntax("end of batch");
                            if (PeekIs("END")) { P++; break; }
                            block.Body.Add(ParseStatement());
                        }
                        return block;
                    }
                case "COMMIT":
                case "ROLLBACK":
                    P++;
                    if (!Accept("TRANSACTION")) if (!Accept("TRAN")) Accept("WORK");
                    return new TranStmt { Kind = w, Name = ReadTranName() };
                case "SAVE":
                    P++;
                    if (!Accept("TRANSACTION")) Accept("TRAN");
                    return new TranStmt { Kind = "SAVE", Name = ReadTranName() };
                case "IF":
                    {
                        P++;
                        var cond = ReadExpression();
                        var ifs = new IfStmt { Cond = cond, Then = ParseStatement() };
                        while (AcceptSym(";")) { }
                        if (Accept("ELSE")) ifs.Else = ParseStatement();
                        return ifs;
                    }
                case "WHILE":
                    {
                        P++;
                        var cond = ReadExpression();
                        return new WhileStmt { Cond = cond, Body = ParseStatement() };
                    }
                case "BREAK":
                    P++;
                    return new BreakStmt();
                case "RETURN":
                    {
                        P++;
                        var r = new ReturnStmt();
                        if (!AtEnd && !PeekSym(";") && !IsStarter(Peek())) r.Expr = ReadExpression();
                        return r;
                    }
                case "DECLARE":
                    return ParseDeclare();
                case "SET":
                    return ParseSet();
                case "EXEC":
                case "EXECUTE":
                    return ParseExec();
                case "RAISERROR":
                    {
                        P++;
                        var args = SplitTopLevel(ReadGroup());
                        // WITH NOWAIT / LOG options
                        if (Accept("WITH")) { while (Peek() != null && Peek().Kind == Tk.Word && !IsStarter(Peek())) { P++; AcceptSym(","); } }
                        // The options after WITH are passed over and not kept, so NOWAIT, LOG and
                        // SETERROR have no effect here as they would in SQL Server.
                        return new RaiseErrorStmt { Args = args };
                    }
                case "PRINT":
                    P++;
                    return new PrintStmt { Expr = ReadExpression() };
                case "SELECT": case "INSERT": case "UPDATE": case "DELETE": case "WITH":
                case "CREATE": case "ALTER": case "DROP": case "TRUNCATE":
                    return ParseSql(w);
                // Every other statement is refused here with a syntax error, though SQL Server
                // runs it. Among them are CONTINUE (listed as a starter but never parsed), GOTO,
                // labels, THROW, MERGE, USE, OPEN, FETCH and CLOSE.
                default:
                    throw Syntax(t.ToTSql());
            }
        }

        string ReadTranName()
        {
            var t = Peek();
            if (t != null && (t.Kind == Tk.QName || t.Kind == Tk.Var || (t.Kind == Tk.Word && !IsStarter(t))))
            {
                P++;
                return t.Text;
            }
            return null;
        }

        static bool IsStarter(Token t) { return t != null && t.Kind == Tk.Word && Starters.Contains(t.Text); }

        /// <summary>An expression: tokens up to the next statement start outside parentheses and CASE.</summary>
        List<Token> ReadExpression()
        {
            var list = new List<Token>();
            int depth = 0, caseDepth = 0;
            while (!AtEnd)
            {
                var t = Peek();
                if (depth == 0)
                {
                    if (t.IsSym(";") || t.IsSym(",")) break;
                    if (t.Kind == Tk.Word)
                    {
                        if (t.Is("CASE")) caseDepth++;
                        else if (t.Is("END")) { if (caseDepth == 0) break; caseDepth--; }
                        else if (caseDepth == 0 && Starters.Contains(t.Text)) break;
                    }
                }
                if (t.IsSym("(")) depth++;
                else if (t.IsSym(")")) { if (depth == 0) break; depth--; }
                list.Add(Next());
            }
            if (list.Count == 0) throw Syntax(Peek()?.ToTSql() ?? "end of batch");
            return list;
        }

        SqlStmt ParseSql(string verb)
        {
            var list = new List<Token>();
            list.Add(Next());
            int depth = 0, caseDepth = 0;
            bool seenSet = false, seenBody = false, withDone = false;
            string cur = verb;
            while (!AtEnd)
            {
                var t = Peek();
                if (depth == 0)
                {
                    if (t.IsSym(";")) break;
                    if (t.Kind == Tk.Word)
                    {
                        string w = t.Upper;
                        if (w == "CASE") caseDepth++;
                        else if (w == "END") { if (caseDepth == 0) break; caseDepth--; }
                        else if (caseDepth == 0 && Starters.Contains(w))
                        {
                            var prev = list[list.Count - 1];
                            bool cont = false;
                            if (w == "SELECT")
                                cont = prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")
                                    || (cur == "INSERT" && !seenBody) || (cur == "WITH" && !withDone) || (cur == "CREATE" || cur == "ALTER") && prev.Is("AS");
                            else if (w == "SET")
                                cont = cur == "UPDATE" && !seenSet;
                            else if ((w == "INSERT" || w == "UPDATE" || w == "DELETE") && cur == "WITH" && !withDone)
                                cont = true;
                            else if (cur == "ALTER" && (w == "DROP" || w == "ALTER"))
                                cont = true;
                            else if (cur == "CREATE" && w == "WITH")
                                cont = true;
                            if (!cont) break;
                            if (cur == "WITH" && !withDone) { withDone = true; cur = w; }
                            if (w == "SELECT") seenBody = true;
                            if (w == "SET") seenSet = true;
                        }
                        else if (w == "VALUES" || w == "DEFAULT" && cur == "INSERT") seenBody = true;
                    }
                }
                if (t.IsSym("(")) depth++;
                else if (t.IsSym(")")) { if (depth == 0) break; depth--; }
                list.Add(Next());
            }
            return new SqlStmt { Verb = cur == "WITH" ? "SELECT" : verb == "WITH" ? cur : verb, Tokens = list };
        }

        Stmt ParseSet()
        {
            P++; // SET
            var t = Peek();
            if (t != null && t.Kind == Tk.Var && !t.Text.StartsWith("@@"))
            {
                P++;
                string op = Next().Text;
                var expr = ReadExpression();
                if (op != "=")
                {
                    // SET @a += x
                    string sym = op.Substring(0, 1);
                    var e = new List<Token> { new Token(Tk.Var, t.Text), new Token(Tk.Sym, sym), new Token(Tk.Sym, "(") };
                    e.AddRange(expr);
                    e.Add(new Token(Tk.Sym, ")"));
                    expr = e;
                }
                return new SetVarStmt { Var = t.Text, Expr = expr };
            }
            var args = new List<Token>();
            string option = Next().Upper;
            while (!AtEnd && !PeekSym(";") && !(IsStarter(Peek()) && !PeekIs("SET")))
            {
                if (PeekIs("SET")) break;
                args.Add(Next());
            }
            return new SetOptionStmt { Option = option, Args = args };
        }

        Stmt ParseDeclare()
        {
            P++;
            var d = new DeclareStmt();
            while (true)
            {
                var v = Next();
                if (v.Kind != Tk.Var) throw Syntax(v.ToTSql());
                Accept("AS");
                var decl = new VarDecl { Name = v.Text };
                if (Accept("TABLE"))
                {
                    decl.TableColumns = Catalog.ParseColumnList(ReadGroup(), _catalog, null);
                    decl.Type = new SqlType(TypeKind.Table) { TableTypeName = "@table" };
                }
                else
                {
                    decl.Type = ReadType(_catalog);
                    if (AcceptSym("=")) decl.Init = ReadExpression();
                }
                d.Vars.Add(decl);
                if (!AcceptSym(",")) break;
            }
            return d;
        }

        Stmt ParseExec()
        {
            P++;
            var e = new ExecStmt();
            if (Peek() != null && Peek().Kind == Tk.Var && PeekSym("=", 1))
            {
                e.ReturnVar = Next().Text;
                P++;
            }
            // A procedure name is required here, so EXEC ('...') with dynamic SQL and EXEC @v with
            // the procedure name in a variable give a syntax error in this stub; SQL Server runs
            // both.
            e.Proc = ReadObjectName();
            while (!AtEnd && !PeekSym(";") && !IsStarter(Peek()))
            {
                var arg = new ExecArg();
                if (Peek().Kind == Tk.Var && PeekSym("=", 1))
                {
                    arg.Name = Next().Text;
                    P++;
                }
                var expr = new List<Token>();
                int depth = 0;
                while (!AtEnd)
                {
                    var t = Peek();
                    if (depth == 0 && (t.IsSym(",") || t.IsSym(";") || IsStarter(t))) break;
                    if (depth == 0 && (t.Is("OUTPUT") || t.Is("OUT"))) { arg.Output = true; P++; continue; }
                    if (t.IsSym("(")) depth++;
                    if (t.IsSym(")")) depth--;
                    expr.Add(Next());
                }
                arg.Expr = expr;
                e.Args.Add(arg);
                if (!AcceptSym(",")) break;
            }
            return e;
        }
    }
}
