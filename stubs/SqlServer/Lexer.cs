// Stand-in for SQL Server (see Program.cs). Splits T-SQL text into tokens: words, [quoted] names,
// 'strings' (N'...' too), numbers, @variables, 0x blobs and symbols. Comments are dropped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    enum Tk { Word, QName, Str, Num, Var, Sym, Blob }

    sealed class Token
    {
        public Tk Kind;
        /// <summary>Word: as written; QName: the name without brackets; Str: the value; Var: "@name";
        /// Sym: the symbol; Num: the digits; Blob: the hex digits.</summary>
        public string Text;
        public bool Unicode;
        public int Line;

        public Token(Tk kind, string text) { Kind = kind; Text = text; }

        public bool Is(string word) { return Kind == Tk.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsSym(string s) { return Kind == Tk.Sym && Text == s; }
        public bool IsName { get { return Kind == Tk.Word || Kind == Tk.QName; } }
        public string Upper { get { return Text.ToUpperInvariant(); } }

        /// <summary>The token written back as T-SQL.</summary>
        public string ToTSql()
        {
            switch (Kind)
            {
                case Tk.QName: return "[" + Text.Replace("]", "]]") + "]";
                case Tk.Str: return (Unicode ? "N'" : "'") + Text.Replace("'", "''") + "'";
                case Tk.Blob: return "0x" + Text;
                default: return Text;
            }
        }

        public override string ToString() { return ToTSql(); }
    }

    static class Lexer
    {
        public static List<Token> Tokenize(string sql)
        {
            var list = new List<Token>();
            int i = 0, n = sql.Length, line = 1;
            while (i < n)
            {
                char c = sql[i];
                if (c == '\n') { line++; i++; continue; }
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int depth = 0;
                    // A block comment that is never closed here just runs to the end of the text,
                    // and the tokens read before it stand; SQL Server instead rejects the batch
                    // with a missing end comment mark error.
                    while (i < n)
                    {
                        if (sql[i] == '/' && i + 1 < n && sql[i + 1] == '*') { depth++; i += 2; continue; }
                        if (sql[i] == '*' && i + 1 < n && sql[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; continue; }
                        if (sql[i] == '\n') line++;
                        i++;
                    }
                    continue;
                }
                Token t;
                int start = i;
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'')
                {
                    i++;
                    t = new Token(Tk.Str, ReadQuoted(sql, ref i, '\'', '\'', ref line)) { Unicode = true };
                }
                else if (c == '\'')
                {
                    t = new Token(Tk.Str, ReadQuoted(sql, ref i, '\'', '\'', ref line));
                }
                else if (c == '[')
                {
                    t = new Token(Tk.QName, ReadQuoted(sql, ref i, '[', ']', ref line));
                }
                else if (c == '"')
                {
                    // Double quotes always delimit a name in this stub, while SQL Server does so
                    // only with QUOTED_IDENTIFIER on and reads them as a string delimiter when it
                    // is off.
                    t = new Token(Tk.QName, ReadQuoted(sql, ref i, '"', '"', ref line));
                }
                else if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    t = new Token(Tk.Blob, sql.Substring(start + 2, i - start - 2));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || ((sql[i + 1] == '-' || sql[i + 1] == '+') && i + 2 < n && char.IsDigit(sql[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    t = new Token(Tk.Num, sql.Substring(start, i - start));
                }
                else if (c == '@')
                {
                    i++;
                    if (i < n && sql[i] == '@') i++;
                    while (i < n && IsIdentChar(sql[i])) i++;
                    t = new Token(Tk.Var, sql.Substring(start, i - start));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && IsIdentChar(sql[i])) i++;
                    t = new Token(Tk.Word, sql.Substring(start, i - start));
                }
                else
                {
                    string two = i + 1 < n ? sql.Substring(i, 2) : null;
                    if (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "!<" || two == "!>" || two == "||" || two == "::")
                    {
                        i += 2;
                        t = new Token(Tk.Sym, two);
                    }
                    else
                    {
                        i++;
                        t = new Token(Tk.Sym, c.ToString());
                    }
                }
                t.Line = line;
                list.Add(t);
            }
            return list;
        }

        static bool IsIdentChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@'; }

        static string ReadQuoted(string sql, ref int i, char open, char close, ref int line)
        {
            var sb = new StringBuilder();
            i++; // opening quote
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == close)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                if (c == '\n') line++;
                sb.Append(c);
                i++;
            }
            throw new SqlError(105, 15, 1, "Unclosed quotation mark after the character string '" + sb + "'.");
        }

        /// <summary>Writes tokens back as T-SQL text (for messages and catalog texts).</summary>
        public static string ToTSql(IEnumerable<Token> tokens)
        {
            var sb = new StringBuilder();
            Token prev = null;
            foreach (var t in tokens)
            {
                if (prev != null && NeedsSpace(prev, t)) sb.Append(' ');
                sb.Append(t.ToTSql());
                prev = t;
            }
            return sb.ToString();
        }

        static bool NeedsSpace(Token prev, Token t)
        {
            if (prev.IsSym("(") || prev.IsSym(".") || t.IsSym(")") || t.IsSym(".") || t.IsSym(",")) return false;
            if (t.IsSym("(") && (prev.Kind == Tk.Word || prev.Kind == Tk.QName)) return false;
            return true;
        }

        public static string NumText(double d) { return d.ToString("R", CultureInfo.InvariantCulture); }
    }
}
