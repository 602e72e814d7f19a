// Stand-in for SQL Server written for IxreZa's tests: splits T-SQL text into tokens.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
    enum TK { Word, Ident, Str, Num, Var, Temp, Op, Raw }

    /// <summary>One T-SQL token. Word: keyword or bare name; Ident: [x] or "x" (T holds the name);
    /// Str: string literal (T holds the unescaped text); Var: @x or @@x; Temp: #x; Raw: SQLite text made by the rewriter.</summary>
    class Tok
    {
        public TK K; public string T;
        public char Hint;   // 'S' text, 'N' number, '\0' unknown: kind of value, for '+'
        public string Db, Table;   // for table references made by the rewriter
        public Tok(TK k, string t, char hint = '\0') { K = k; T = t; Hint = hint; }
        public bool Is(string w) { return K == TK.Word && string.Equals(T, w, StringComparison.OrdinalIgnoreCase); }
        public bool IsOp(string o) { return K == TK.Op && T == o; }
        public bool IsName { get { return K == TK.Word || K == TK.Ident; } }
        public string Sql()
        {
            switch (K)
            {
                case TK.Ident: return Quote(T);
                case TK.Temp: return Quote(T);
                case TK.Str: return "'" + T.Replace("'", "''") + "'";
                default: return T;
            }
        }
        public static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }
        public override string ToString() { return K == TK.Str ? "'" + T + "'" : K == TK.Ident ? "[" + T + "]" : T; }
    }

    static class TSqlLexer
    {
        static bool WordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#' || c == '@'; }

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (i + 1 < n && s[i] == '/' && s[i + 1] == '*') { depth++; i += 2; }
                        else if (i + 1 < n && s[i] == '*' && s[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (depth > 0 && i < n);
                    if (depth > 0) throw new SqlError(113, 15, "Missing end comment mark '*/'.");
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    int start = ++i; var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new SqlError(105, 15, "Unclosed quotation mark after the character string '" + s.Substring(start) + "'.");
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TK.Str, sb.ToString(), 'S'));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    int start = ++i; var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new SqlError(105, 15, "Unclosed quotation mark after the character string '" + s.Substring(start) + "'.");
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TK.Ident, sb.ToString()));
                    continue;
                }
                // Binary constants and exponents are not read as one number here: 0x1F gives Num
                // "0" then Word "x1F", and 1E5 gives Num "1" then Word "E5", where SQL Server
                // reads one binary constant and one float constant.
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int start = i;
                    while (i < n && char.IsDigit(s[i])) i++;
                    if (i < n && s[i] == '.' && !(i + 1 < n && char.IsLetter(s[i + 1]))) { i++; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok(TK.Num, s.Substring(start, i - start), 'N'));
                    continue;
                }
                if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
                {
                    int start = i; i++;
                    while (i < n && WordChar(s[i])) i++;
                    string w = s.Substring(start, i - start);
                    r.Add(new Tok(c == '@' ? TK.Var : c == '#' ? TK.Temp : TK.Word, w));
                    continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                // Of SQL Server's compound assignment operators, only += and -= become one token
                // here; *=, /=, %=, &=, |= and ^= come out as two one-character tokens.
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||" || two == "+=" || two == "-=" || two == "!<" || two == "!>")
                { r.Add(new Tok(TK.Op, two)); i += 2; continue; }
                r.Add(new Tok(TK.Op, c.ToString())); i++;
            }
            return r;
        }
    }
}
