// Stand-in for SQL Server written for IxreZa's tests: rewrites one T-SQL statement into SQLite SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServer
{
    /// <summary>A statement ready for SQLite: its text, the values of its parameters and what is known of its result columns.</summary>
    class Rewritten
    {
        public string Sql;
        public Dictionary<string, object> Params = new Dictionary<string, object>();
        public List<Type> ColTypes;      // per result column: a type forced by the select list, or null
        public List<string> ColNames;    // per result column: null = SQLite's name, "" = no name (expression without alias)
        public string Kind;              // first keyword, lower case
        public string TargetDb, TargetTable; // table written by insert/update/delete (TargetDb null = found by search order)
        public bool IsQuery { get { return Kind == "select" || Kind == "with"; } }
    }

    class TSqlRewriter
    {
        static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "on", "where", "inner", "left", "right", "full", "outer", "cross", "join", "group", "order", "having", "union", "with", "set",
          "as", "select", "from", "values", "limit", "except", "intersect", "natural", "using", "default", "output", "and", "or", "when", "then", "else", "end" };
        static readonly HashSet<string> TextFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "substring", "substr", "right", "ltrim", "rtrim", "trim", "upper", "lower", "replace", "char", "nchar", "concat", "user_name",
          "suser_sname", "suser_name", "str", "format", "stuff", "replicate", "space", "quotename", "error_message" };
        static readonly HashSet<string> NumFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "len", "count", "count_big", "year", "month", "day", "datediff", "abs", "round", "floor", "ceiling",
          "row_number", "scope_identity", "is_rolemember", "sum", "avg", "error_number" };

        readonly Session s;
        List<Tok> a;
        Rewritten rw;
        readonly Dictionary<string, Tok> aliases = new Dictionary<string, Tok>(StringComparer.OrdinalIgnoreCase);

        public TSqlRewriter(Session session) { s = session; }

        public Rewritten Rewrite(List<Tok> toks)
        {
            rw = new Rewritten();
            a = new List<Tok>(toks);
            rw.Kind = a.Count > 0 && a[0].K == TK.Word ? a[0].T.ToLowerInvariant() : "";
            StripHints();
            Names();
            Aliases();
            if (rw.IsQuery) SelectMeta();
            Plus();
            RowNumberTies();
            Top();
            Forms();
            Functions(0, a.Count);
            Vars();
            Like();
            rw.Sql = Render(a);
            return rw;
        }

        /// <summary>Rewrites an expression or a column list on its own (no statement forms).</summary>
        public string RewritePart(List<Tok> toks, Rewritten into)
        {
            rw = into; a = new List<Tok>(toks);
            StripHints(); Names(); Aliases(); Plus(); Functions(0, a.Count); Vars(); Like();
            return Render(a);
        }

        public static string Render(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                if (i > 0 && !t[i].IsOp(".") && !t[i - 1].IsOp(".")) sb.Append(' ');
                sb.Append(t[i].Sql());
            }
            return sb.ToString();
        }

        int Match(int open)
        {
            int d = 0;
            for (int i = open; i < a.Count; i++)
            {
                if (a[i].IsOp("(")) d++;
                else if (a[i].IsOp(")") && --d == 0) return i;
            }
            throw new SqlError(102, 15, "Incorrect syntax near '('.");
        }

        int MatchBack(int close)
        {
            int d = 0;
            for (int i = close; i >= 0; i--)
            {
                if (a[i].IsOp(")")) d++;
                else if (a[i].IsOp("(") && --d == 0) return i;
            }
            throw new SqlError(102, 15, "Incorrect syntax near ')'.");
        }

        /// <summary>Index of the first token at depth 0 (from 'from') that is one of the words, or -1.</summary>
        int FindTop(int from, params string[] words)
        {
            int d = 0;
            for (int i = from; i < a.Count; i++)
            {
                if (a[i].IsOp("(")) d++;
                else if (a[i].IsOp(")")) d--;
                else if (d == 0 && a[i].K == TK.Word && words.Any(w => a[i].Is(w))) return i;
            }
            return -1;
        }

        void StripHints()
        {
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i].Is("nonclustered") || a[i].Is("clustered")) { a.RemoveAt(i--); continue; }
                // Only NOLOCK, ROWLOCK and READUNCOMMITTED are recognised, and only as the first
                // hint in the WITH list; the whole WITH (...) is removed, so any other hints
                // listed with them go too.
                if (a[i].Is("with") && i + 2 < a.Count && a[i + 1].IsOp("(") && (a[i + 2].Is("nolock") || a[i + 2].Is("rowlock") || a[i + 2].Is("readuncommitted")))
                { a.RemoveRange(i, Match(i + 1) - i + 1); i--; continue; }
                // IDENTITY(seed, increment) in CREATE is removed whole, so its seed and increment
                // have no effect here, unlike SQL Server, which starts and steps the column by
                // them.
                if (a[i].Is("identity") && i + 1 < a.Count && a[i + 1].IsOp("(") && rw.Kind == "create") { a.RemoveRange(i, Match(i + 1) - i + 1); i--; }
            }
        }

        static Tok TableTok(string db, string table)
        {
            var t = new Tok(TK.Raw, (db != null ? Tok.Quote(db) + "." : "") + Tok.Quote(table));
            t.Db = db; t.Table = table;
            return t;
        }

        /// <summary>Multi-part names, sys.* and INFORMATION_SCHEMA views, table variables.</summary>
        void Names()
        {
            for (int i = 0; i < a.Count; i++)
            {
                var x = a[i];
                if (x.K == TK.Var && !x.T.StartsWith("@@") && s.IsTableVar(x.T)) { a[i] = TableTok("temp", Session.TableVarName(x.T)); continue; }
                if (x.K == TK.Temp) { var t = TableTok(null, x.T); t.Db = "temp"; a[i] = t; continue; }
                if (!(x.IsName && i + 1 < a.Count && a[i + 1].IsOp("."))) continue;
                var parts = new List<Tok> { x };
                int j = i + 1;
                while (j < a.Count && a[j].IsOp("."))
                {
                    j++;
                    if (j < a.Count && a[j].IsOp(".")) { parts.Add(null); continue; }
                    if (j < a.Count && (a[j].IsName || a[j].IsOp("*"))) { parts.Add(a[j]); j++; } else break;
                }
                var repl = new List<Tok>();
                // Only dbo or an empty schema part is taken as the schema; a name under any other
                // schema is left as written.
                int schema = parts.FindIndex(p => p == null || (p.IsName && p.T.Equals("dbo", StringComparison.OrdinalIgnoreCase)));
                int info = parts.FindIndex(p => p != null && p.IsName && p.T.Equals("information_schema", StringComparison.OrdinalIgnoreCase));
                if (info >= 0 && info + 1 < parts.Count)
                {
                    string db = info >= 1 ? s.Engine.DatabaseName(parts[info - 1].T) ?? parts[info - 1].T : s.CurrentDatabase;
                    repl.Add(new Tok(TK.Raw, InfoSchema(parts[info + 1].T, db)));
                    j = SkipParts(i, info + 2);
                }
                else if (parts[0].IsName && parts[0].T.Equals("sys", StringComparison.OrdinalIgnoreCase) && parts.Count >= 2)
                {
                    repl.Add(SysView(parts[1].T));
                    j = SkipParts(i, 2);
                }
                else if (schema >= 0 && schema + 1 < parts.Count && parts[schema + 1] != null)
                {
                    var tb = parts[schema + 1];
                    string db = schema >= 1 && parts[schema - 1] != null ? (s.Engine.DatabaseName(parts[schema - 1].T) ?? parts[schema - 1].T) : null;
                    if (db == null) { var t = new Tok(TK.Ident, tb.T); repl.Add(t); }
                    else repl.Add(TableTok(db, tb.T));
                    j = SkipParts(i, schema + 2);
                }
                else continue;
                a.RemoveRange(i, j - i);
                a.InsertRange(i, repl);
            }
        }

        /// <summary>Index after the first n name parts starting at i (parts separated by '.', empty parts allowed).</summary>
        int SkipParts(int i, int n)
        {
            int j = i, got = 0;
            while (got < n && j < a.Count)
            {
                if (a[j].IsOp(".")) { if (j + 1 < a.Count && a[j + 1].IsOp(".")) got++; j++; continue; }
                got++; j++;
            }
            // leave a following ".column" in place
            return j;
        }

        string InfoSchema(string view, string db)
        {
            string q = Tok.Quote(db), lit = "'" + db.Replace("'", "''") + "'";
            // TABLE_SCHEMA is always 'dbo', and of the INFORMATION_SCHEMA views only TABLES and
            // COLUMNS exist; COLUMNS gives just the eight columns built below, fewer than SQL
            // Server's view.
            string tables = "SELECT " + lit + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, CASE m.type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM "
                + q + ".sqlite_master m WHERE m.type IN ('table', 'view') AND m.name NOT LIKE 'sqlite%' AND m.name <> '__Procedure'";
            switch (view.ToLowerInvariant())
            {
                case "tables": return "(" + tables + ")";
                case "columns":
                    return "(SELECT " + lit + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, c.name AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION, "
                        + "lower(CASE WHEN instr(c.type, '(') > 0 THEN substr(c.type, 1, instr(c.type, '(') - 1) ELSE c.type END) AS DATA_TYPE, "
                        + "CASE WHEN c.\"notnull\" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, "
                        + "CASE WHEN instr(c.type, '(') > 0 THEN CAST(substr(c.type, instr(c.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH "
                        + "FROM " + q + ".sqlite_master m JOIN pragma_table_info(m.name, " + lit + ") c "
                        + "WHERE m.type IN ('table', 'view') AND m.name NOT LIKE 'sqlite%' AND m.name <> '__Procedure')";
                default: throw new SqlError(208, 16, "Invalid object name 'INFORMATION_SCHEMA." + view + "'.");
            }
        }

        Tok SysView(string view)
        {
            switch (view.ToLowerInvariant())
            {
                case "databases":
                    var sb = new StringBuilder("(SELECT ");
                    // sys.databases here has only name and database_id. It leaves out master and
                    // numbers the other databases from 5 in Engine.Databases order, where SQL
                    // Server also lists master and its other system databases.
                    int id = 5;
                    foreach (var d in Engine.Databases.Where(d => d != "master"))
                        sb.Append(id == 5 ? "" : " UNION ALL SELECT ").Append("'" + d + "' AS name, " + (id++) + " AS database_id");
                    return new Tok(TK.Raw, sb.Append(")").ToString());
                case "database_principals":
                case "database_role_members":
                    // These two views are always read from the master database, whatever the
                    // current one is, while in SQL Server each database has its own.
                    return TableTok("master", view.ToLowerInvariant());
                case "tables":
                case "objects":
                    // sys.tables and sys.objects give the same two columns, name and type, for the
                    // current database only. Views also appear as 'V' in sys.tables, which in SQL
                    // Server lists tables only.
                    return new Tok(TK.Raw, "(SELECT name, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type FROM " + Tok.Quote(s.CurrentDatabase)
                        + ".sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%')");
                default: throw new SqlError(208, 16, "Invalid object name 'sys." + view + "'.");
            }
        }

        static bool IsTable(Tok t) { return t.K == TK.Ident || t.K == TK.Temp || (t.K == TK.Raw && t.Table != null) || (t.K == TK.Word && !NotAlias.Contains(t.T)); }

        /// <summary>Alias (or table name) -> table token, from FROM / JOIN / UPDATE / INTO clauses.</summary>
        void Aliases()
        {
            bool inFrom = false;
            for (int i = 0; i + 1 < a.Count; i++)
            {
                var x = a[i];
                if (x.Is("where") || x.Is("group") || x.Is("order") || x.Is("having") || x.Is("on") || x.Is("union") || x.Is("set") || x.Is("select") || x.Is("values")) inFrom = false;
                bool expect = x.Is("from") || x.Is("join") || x.Is("into") || (x.IsOp(",") && inFrom);
                if (x.Is("from")) inFrom = true;
                if (!expect) continue;
                var t = a[i + 1];
                if (!IsTable(t) || (i + 2 < a.Count && a[i + 2].IsOp("("))) continue;
                if (t.K != TK.Raw) { var c = new Tok(t.K, t.T) { Db = t.K == TK.Temp ? "temp" : null, Table = t.T }; t = c; }
                aliases[t.Table] = t;
                int k = i + 2;
                if (k < a.Count && a[k].Is("as")) k++;
                if (k < a.Count && a[k].IsName && !NotAlias.Contains(a[k].T)) aliases[a[k].T] = t;
            }
        }

        // ---------- kinds of values, for '+' ----------

        char ColKind(string qual, string col)
        {
            Tok t;
            if (qual != null && aliases.TryGetValue(qual, out t)) return s.ColumnKind(t.Db, t.Table, col);
            if (qual == null)
                foreach (var tb in aliases.Values.Distinct())
                {
                    char k = s.ColumnKind(tb.Db, tb.Table, col, true);
                    if (k != '\0') return k;
                }
            return s.ColumnKind(null, null, col);
        }

        static char TypeKind(string type)
        {
            type = type.ToLowerInvariant();
            if (type.Contains("char") || type.Contains("text") || type == "sysname" || type == "uniqueidentifier") return 'S';
            if (type.Contains("int") || type == "bit" || type == "float" || type == "real" || type == "decimal" || type == "numeric" || type.Contains("money")) return 'N';
            return '\0';
        }

        char VarKind(Tok v)
        {
            if (v.T.StartsWith("@@")) return 'N';
            return s.VarKind(v.T);
        }

        char FuncKind(int name, int open, int close)
        {
            string f = a[name].T;
            if (TextFuncs.Contains(f)) return 'S';
            if (NumFuncs.Contains(f)) return 'N';
            if (f.Equals("cast", StringComparison.OrdinalIgnoreCase))
            {
                int asIdx = LastTopAs(open, close);
                return asIdx > 0 && asIdx + 1 < close ? TypeKind(a[asIdx + 1].T) : '\0';
            }
            if (f.Equals("convert", StringComparison.OrdinalIgnoreCase)) return TypeKind(a[open + 1].T);
            int end = close, d = 0;
            for (int i = open + 1; i < close; i++)
            {
                if (a[i].IsOp("(")) d++; else if (a[i].IsOp(")")) d--;
                else if (d == 0 && a[i].IsOp(",")) { end = i; break; }
            }
            return RangeKind(open + 1, end);
        }

        int LastTopAs(int open, int close)
        {
            int d = 0, r = -1;
            for (int i = open + 1; i < close; i++)
            {
                if (a[i].IsOp("(")) d++; else if (a[i].IsOp(")")) d--;
                else if (d == 0 && a[i].Is("as")) r = i;
            }
            return r;
        }

        /// <summary>Kind of an expression: text when any operand at its top level is text.</summary>
        char RangeKind(int from, int to)
        {
            char found = '\0';
            for (int i = from; i < to; i++)
            {
                var x = a[i]; char k = '\0';
                if (x.IsOp("(")) { int m = Match(i); k = RangeKind(i + 1, m); i = m; }
                else if (x.Is("case")) { int e = CaseEnd(i); k = CaseKind(i, e); i = e; }
                else if (x.K == TK.Str) k = 'S';
                else if (x.IsOp("||")) k = 'S';
                else if (x.K == TK.Num) k = 'N';
                else if (x.K == TK.Var) k = VarKind(x);
                else if (x.K == TK.Word && i + 1 < to && a[i + 1].IsOp("(")) { int m = Match(i + 1); k = FuncKind(i, i + 1, m); i = m; }
                else if (x.IsName && i + 2 < to && a[i + 1].IsOp(".") && a[i + 2].IsName) { k = ColKind(x.T, a[i + 2].T); i += 2; }
                else if (x.IsName && !NotAlias.Contains(x.T) && !x.Is("null") && !x.Is("is") && !x.Is("not")) k = ColKind(null, x.T);
                if (k == 'S') return 'S';
                if (k == 'N') found = 'N';
            }
            return found;
        }

        int CaseEnd(int c)
        {
            int d = 0;
            for (int i = c; i < a.Count; i++)
            {
                if (a[i].Is("case")) d++;
                else if (a[i].Is("end") && --d == 0) return i;
            }
            throw new SqlError(102, 15, "Incorrect syntax near 'CASE'.");
        }

        int CaseStart(int e)
        {
            int d = 0;
            for (int i = e; i >= 0; i--)
            {
                if (a[i].Is("end")) d++;
                else if (a[i].Is("case") && --d == 0) return i;
            }
            return -1;
        }

        char CaseKind(int c, int e)
        {
            char found = '\0';
            int d = 0, start = -1, pd = 0;
            for (int i = c + 1; i <= e; i++)
            {
                var x = a[i];
                if (x.IsOp("(")) pd++; else if (x.IsOp(")")) pd--;
                bool top = d == 0 && pd == 0;
                if (top && (x.Is("when") || x.Is("else") || x.Is("end") || x.Is("then")) && start >= 0)
                {
                    char k = RangeKind(start, i); start = -1;
                    if (k == 'S') return 'S'; if (k == 'N') found = 'N';
                }
                if (top && (x.Is("then") || x.Is("else"))) start = i + 1;
                if (x.Is("case")) d++; else if (x.Is("end") && i != e) d--;
            }
            return found;
        }

        char LeftKind(int i, out int start)
        {
            var x = a[i - 1]; start = i - 1;
            if (x.IsOp(")"))
            {
                int o = MatchBack(i - 1);
                if (o > 0 && a[o - 1].K == TK.Word && !NotAlias.Contains(a[o - 1].T) && !a[o - 1].Is("in") && !a[o - 1].Is("exists"))
                { start = o - 1; return FuncKind(o - 1, o, i - 1); }
                start = o; return RangeKind(o + 1, i - 1);
            }
            if (x.Is("end")) { int c = CaseStart(i - 1); start = c; return c >= 0 ? CaseKind(c, i - 1) : '\0'; }
            if (x.K == TK.Str) return 'S';
            if (x.K == TK.Num) return 'N';
            if (x.K == TK.Var) return VarKind(x);
            if (x.IsName)
            {
                if (i >= 3 && a[i - 2].IsOp(".") && a[i - 3].IsName) { start = i - 3; return ColKind(a[i - 3].T, x.T); }
                return ColKind(null, x.T);
            }
            return x.Hint;
        }

        char RightKind(int i)
        {
            if (i + 1 >= a.Count) return '\0';
            var x = a[i + 1];
            if (x.IsOp("(")) return RangeKind(i + 2, Match(i + 1));
            if (x.Is("case")) return CaseKind(i + 1, CaseEnd(i + 1));
            if (x.K == TK.Str) return 'S';
            if (x.K == TK.Num || x.IsOp("-")) return 'N';
            if (x.K == TK.Var) return VarKind(x);
            if (x.K == TK.Word && i + 2 < a.Count && a[i + 2].IsOp("(")) return FuncKind(i + 1, i + 2, Match(i + 2));
            if (x.IsName)
            {
                if (i + 3 < a.Count && a[i + 2].IsOp(".") && a[i + 3].IsName) return ColKind(x.T, a[i + 3].T);
                return ColKind(null, x.T);
            }
            return x.Hint;
        }

        /// <summary>'+' between text values becomes SQLite's '||'.</summary>
        void Plus()
        {
            for (int i = 1; i < a.Count - 1; i++)
            {
                if (!a[i].IsOp("+")) continue;
                var prev = a[i - 1];
                if (prev.K == TK.Op && !prev.IsOp(")")) continue;   // unary plus
                int start;
                char l = LeftKind(i, out start);
                bool chain = start > 0 && a[start - 1].IsOp("||");
                // Any text operand turns '+' into concatenation, so '1' + 1 gives '11', where SQL
                // Server converts the text to int and gives 2. When neither kind is known, '+'
                // stays arithmetic.
                if (chain || l == 'S' || RightKind(i) == 'S') a[i] = new Tok(TK.Op, "||");
            }
        }

        // ---------- result columns ----------

        void SelectMeta()
        {
            int i = 1;
            if (i < a.Count && (a[i].Is("distinct") || a[i].Is("all"))) i++;
            if (i < a.Count && a[i].Is("top")) { i++; if (i < a.Count && a[i].IsOp("(")) i = Match(i); i++; if (i < a.Count && a[i].Is("percent")) i++; }
            int end = FindTop(i, "from", "into", "where", "group", "order", "union", "except", "intersect", "having");
            if (end < 0) end = a.Count;
            var types = new List<Type>(); var names = new List<string>();
            int d = 0, st = i;
            for (int k = i; k <= end; k++)
            {
                if (k < end && a[k].IsOp("(")) d++;
                else if (k < end && a[k].IsOp(")")) d--;
                else if (k == end || (d == 0 && a[k].IsOp(",")))
                {
                    if (!Item(st, k, types, names)) return;
                    st = k + 1;
                }
            }
            rw.ColTypes = types; rw.ColNames = names;
        }

        bool Item(int from, int to, List<Type> types, List<string> names)
        {
            int n = to - from;
            if (n <= 0) return false;
            if (a[to - 1].IsOp("*")) return false;
            string alias = null; int exprEnd = to;
            if (n >= 3 && a[to - 2].Is("as")) { alias = a[to - 1].T; exprEnd = to - 2; }
            else if (n >= 2 && (a[to - 1].IsName || a[to - 1].K == TK.Str) && !a[to - 1].Is("end") && !a[to - 2].IsOp(".") && !(a[to - 2].K == TK.Op && !a[to - 2].IsOp(")")))
            { alias = a[to - 1].T; exprEnd = to - 1; }
            var x = a[from];
            Type t = null;
            bool simpleCol = (exprEnd - from == 1 && x.IsName) || (exprEnd - from == 3 && x.IsName && a[from + 1].IsOp(".") && a[from + 2].IsName);
            if (x.K == TK.Word && from + 1 < exprEnd && a[from + 1].IsOp("(") && Match(from + 1) == exprEnd - 1)
            {
                string f = x.T.ToLowerInvariant();
                if (f == "cast") { int asIdx = LastTopAs(from + 1, exprEnd - 1); if (asIdx > 0) t = NetType(a[asIdx + 1].T); }
                else if (f == "convert") t = NetType(a[from + 2].T);
                else if (f == "count" || f == "len" || f == "is_rolemember") t = typeof(int);
                else if (f == "row_number" || f == "count_big" || f == "scope_identity") t = typeof(long);
                else if (f == "getdate" || f == "sysdatetime") t = typeof(DateTime);
                else if (TextFuncs.Contains(f)) t = typeof(string);
            }
            else if (exprEnd - from == 1)
            {
                if (x.K == TK.Str) t = typeof(string);
                else if (x.K == TK.Num) t = x.T.Contains(".") ? typeof(double) : typeof(int);
                else if (x.K == TK.Var) t = x.T.StartsWith("@@") ? typeof(long) : s.VarType(x.T);
            }
            types.Add(t);
            names.Add(alias ?? (simpleCol ? null : ""));
            return true;
        }

        public static Type NetType(string type)
        {
            type = type.ToLowerInvariant();
            int p = type.IndexOf('('); if (p >= 0) type = type.Substring(0, p);
            type = type.Trim();
            if (type == "bit" || type == "boolean") return typeof(bool);
            if (type == "bigint") return typeof(long);
            if (type.Contains("int")) return typeof(int);
            // decimal, numeric and money map to double, so these values come out as floating point
            // rather than as SQL Server's exact decimal.
            if (type == "float" || type == "real" || type == "double" || type == "decimal" || type == "numeric" || type.Contains("money")) return typeof(double);
            if (type.Contains("date") || type.Contains("time")) return typeof(DateTime);
            if (type.Contains("char") || type.Contains("text") || type == "sysname" || type == "uniqueidentifier" || type == "xml") return typeof(string);
            return null;
        }

        static string SqliteType(string type)
        {
            var t = NetType(type);
            if (t == typeof(bool) || t == typeof(int) || t == typeof(long)) return "INTEGER";
            if (t == typeof(double)) return "REAL";
            if (t == typeof(string) || t == typeof(DateTime)) return "TEXT";
            return "NUMERIC";
        }

        // ---------- TOP, ROW_NUMBER ----------

        void Top()
        {
            for (int i = 0; i < a.Count; i++)
            {
                if (!a[i].Is("select")) continue;
                int k = i + 1;
                if (k < a.Count && (a[k].Is("distinct") || a[k].Is("all"))) k++;
                // TOP is turned into LIMIT only right after SELECT; UPDATE TOP and DELETE TOP are
                // left as written, and PERCENT and WITH TIES get no treatment of their own.
                if (k >= a.Count || !a[k].Is("top")) continue;
                List<Tok> n; int after;
                if (a[k + 1].IsOp("(")) { int m = Match(k + 1); n = a.GetRange(k + 2, m - k - 2); after = m + 1; }
                else { n = new List<Tok> { a[k + 1] }; after = k + 2; }
                a.RemoveRange(k, after - k);
                int d = 0, pos = a.Count;
                for (int j = i; j < a.Count; j++)
                {
                    if (a[j].IsOp("(")) d++;
                    else if (a[j].IsOp(")") && --d < 0) { pos = j; break; }
                }
                var ins = new List<Tok> { new Tok(TK.Word, "LIMIT") };
                ins.AddRange(n);
                a.InsertRange(pos, ins);
            }
        }

        /// <summary>ROW_NUMBER() OVER(ORDER BY x): ties are broken by the statement's own ORDER BY, as the rows come in that order.</summary>
        void RowNumberTies()
        {
            int ob = -1;
            for (int i = FindTop(0, "order"); i >= 0; i = FindTop(i + 1, "order")) ob = i;
            if (ob < 0 || ob + 1 >= a.Count || !a[ob + 1].Is("by")) return;
            int obEnd = FindTop(ob + 2, "limit", "offset"); if (obEnd < 0) obEnd = a.Count;
            var items = a.GetRange(ob + 2, obEnd - ob - 2);
            // only plain column references (q.col [ASC|DESC]); select-list aliases are not visible inside OVER
            if (!items.All(t => t.IsName || t.IsOp(".") || t.IsOp(",")) || !items.Any(t => t.IsOp("."))) return;
            for (int i = 0; i + 1 < ob; i++)
            {
                if (!(a[i].Is("over") && a[i + 1].IsOp("("))) continue;
                int m = Match(i + 1);
                var inner = a.GetRange(i + 2, m - i - 2);
                if (!inner.Any(t => t.Is("order")) || inner.Any(t => t.Is("partition"))) continue;
                var ins = new List<Tok> { new Tok(TK.Op, ",") }; ins.AddRange(items);
                a.InsertRange(m, ins);
                ob += ins.Count;
                i = m + ins.Count;
            }
        }

        // ---------- statement forms ----------

        Tok Resolve(Tok target)
        {
            Tok t;
            if (aliases.TryGetValue(target.K == TK.Raw ? target.Table : target.T, out t)) return t;
            return target;
        }

        void SetTarget(Tok t)
        {
            rw.TargetDb = t.Db; rw.TargetTable = t.K == TK.Raw ? t.Table : t.T;
        }

        void Forms()
        {
            if (a.Count < 2) return;
            if (rw.Kind == "insert")
            {
                if (!a[1].Is("into")) a.Insert(1, new Tok(TK.Word, "INTO"));
                SetTarget(a[2]);
                if (a[2].K == TK.Temp) rw.TargetDb = "temp";
            }
            else if (rw.Kind == "create") CreateForms();
            else if (rw.Kind == "update") UpdateForm();
            else if (rw.Kind == "delete") DeleteForm();
        }

        void CreateForms()
        {
            int k = 1;
            if (a[k].Is("table"))
            {
                var t = a[k + 1];
                if (t.Db == "temp") { a.Insert(k, new Tok(TK.Word, "TEMP")); rw.TargetDb = "temp"; }
                else if (t.IsName) { a[k + 1] = TableTok(s.CurrentDatabase, t.T); rw.TargetDb = s.CurrentDatabase; }
                else rw.TargetDb = t.Db;
                return;
            }
            if (a[k].Is("unique")) k++;
            if (!a[k].Is("index") || k + 3 >= a.Count || !a[k + 2].Is("on")) return;
            var tb = a[k + 3];
            string db = tb.Db ?? s.CurrentDatabase;
            a[k + 1] = new Tok(TK.Raw, Tok.Quote(db) + "." + Tok.Quote(a[k + 1].T));
            a[k + 3] = new Tok(TK.Raw, Tok.Quote(tb.K == TK.Raw ? tb.Table : tb.T));
            rw.TargetDb = db;
        }

        void UpdateForm()
        {
            var target = a[1];
            int set = FindTop(2, "set");
            if (set < 0) return;
            int from = FindTop(set + 1, "from");
            int where = FindTop(from > 0 ? from : set + 1, "where");
            int setEnd = from > 0 ? from : where > 0 ? where : a.Count;
            // SET a.col = ... -> SET col = ...
            int d = 0;
            for (int i = set + 1; i < setEnd; i++)
            {
                if (a[i].IsOp("(")) d++; else if (a[i].IsOp(")")) d--;
                bool start = i == set + 1 || (d == 0 && a[i - 1].IsOp(","));
                if (start && i + 3 < setEnd && a[i].IsName && a[i + 1].IsOp(".") && a[i + 2].IsName && a[i + 3].IsOp("="))
                { a.RemoveRange(i, 2); setEnd -= 2; if (from > 0) from -= 2; if (where > 0) where -= 2; }
            }
            var table = Resolve(target);
            SetTarget(table);
            if (from < 0) return;
            string key = target.K == TK.Raw ? target.Table : target.T;
            int end = where > 0 ? where : a.Count, tIdx = -1; string alias = null;
            for (int k = from + 1; k < end && tIdx < 0; k++)
            {
                if (!IsTable(a[k]) || !(k == from + 1 || a[k - 1].IsOp(",") || a[k - 1].Is("join"))) continue;
                alias = k + 2 < end && a[k + 1].Is("as") ? a[k + 2].T : k + 1 < end && a[k + 1].IsName && !NotAlias.Contains(a[k + 1].T) ? a[k + 1].T : null;
                if (string.Equals(alias ?? (a[k].K == TK.Raw ? a[k].Table : a[k].T), key, StringComparison.OrdinalIgnoreCase)) tIdx = k;
            }
            if (tIdx < 0) return;   // UPDATE T SET .. FROM U WHERE T.x = U.y: SQLite reads it the same way
            // SQLite's UPDATE .. FROM sees no rowid of the FROM tables, so the target's row id comes from a subquery
            a[tIdx] = new Tok(TK.Raw, "(SELECT rowid AS __rid, * FROM " + table.Sql() + ")");
            if (alias == null) { a.Insert(tIdx + 1, new Tok(TK.Ident, key)); if (where > 0) where++; }
            var res = new List<Tok> { new Tok(TK.Word, "UPDATE"), table, new Tok(TK.Word, "AS"), new Tok(TK.Word, "__u") };
            res.AddRange(a.GetRange(set, (where > 0 ? where : a.Count) - set));
            res.Add(new Tok(TK.Word, "WHERE"));
            res.Add(new Tok(TK.Raw, "__u.rowid = " + Tok.Quote(key) + ".__rid"));
            if (where > 0)
            {
                res.Add(new Tok(TK.Word, "AND")); res.Add(new Tok(TK.Op, "("));
                res.AddRange(a.GetRange(where + 1, a.Count - where - 1));
                res.Add(new Tok(TK.Op, ")"));
            }
            a = res;
        }

        static string RowidOf(Tok t) { return t.Sql() + ".rowid"; }

        void DeleteForm()
        {
            if (a[1].Is("from"))
            {
                SetTarget(a[2]);
                int from2 = FindTop(3, "from");
                if (from2 < 0) return;
                a.RemoveAt(1);   // DELETE FROM T FROM T a ... -> DELETE T FROM T a ...
            }
            var target = a[1];
            if (a.Count < 3 || !a[2].Is("from"))
            {
                a.Insert(1, new Tok(TK.Word, "FROM"));
                SetTarget(Resolve(target));
                return;
            }
            var table = Resolve(target);
            SetTarget(table);
            var res = new List<Tok> { new Tok(TK.Word, "DELETE"), new Tok(TK.Word, "FROM"), table, new Tok(TK.Word, "WHERE"), new Tok(TK.Word, "rowid"),
                new Tok(TK.Word, "IN"), new Tok(TK.Op, "("), new Tok(TK.Word, "SELECT"), new Tok(TK.Raw, RowidOf(target)) };
            res.AddRange(a.GetRange(2, a.Count - 2));
            res.Add(new Tok(TK.Op, ")"));
            a = res;
        }

        // ---------- functions, variables, LIKE ----------

        void Functions(int from, int to)
        {
            for (int i = from; i < a.Count; i++)
            {
                var x = a[i];
                // CURRENT_TIMESTAMP, GETDATE() and SYSDATETIME() all give local time as text to
                // the second, while SQL Server returns date and time values with fractional
                // seconds.
                if (x.Is("current_timestamp")) { a[i] = new Tok(TK.Raw, "datetime('now','localtime')"); continue; }
                if (!(x.K == TK.Word && i + 1 < a.Count && a[i + 1].IsOp("("))) continue;
                int close = Match(i + 1);
                switch (x.T.ToLowerInvariant())
                {
                    case "len":
                        a[i] = new Tok(TK.Word, "length");
                        a.Insert(close, new Tok(TK.Op, ")"));
                        a.InsertRange(i + 2, new[] { new Tok(TK.Word, "rtrim"), new Tok(TK.Op, "(") });
                        break;
                    case "isnull": a[i] = new Tok(TK.Word, "ifnull"); break;
                    case "substring": a[i] = new Tok(TK.Word, "substr"); break;
                    case "count_big": a[i] = new Tok(TK.Word, "count"); break;
                    case "getdate": case "sysdatetime":
                        Replace(i, close, new Tok(TK.Raw, "datetime('now','localtime')")); break;
                    case "user_name": case "suser_sname": case "suser_name":
                        // USER_NAME, SUSER_SNAME and SUSER_NAME all give the session's login and
                        // drop any argument, while SQL Server's USER_NAME gives the database user,
                        // which may differ from the login.
                        Replace(i, close, new Tok(TK.Str, s.Login, 'S')); break;
                    case "is_rolemember":
                        {
                            var arg = a[i + 2];
                            string role = arg.K == TK.Str ? arg.T : arg.K == TK.Var ? Convert.ToString(s.VarValue(arg.T), CultureInfo.InvariantCulture) : arg.T;
                            // The role is read once, when the statement is rewritten, and the
                            // second argument is ignored. The result is always 0 or 1, while SQL
                            // Server returns NULL for a role or principal that is not valid.
                            Replace(i, close, new Tok(TK.Num, s.IsRoleMember(role) ? "1" : "0", 'N'));
                            break;
                        }
                    // SCOPE_IDENTITY() and @@IDENTITY both give s.Identity, without the difference
                    // of scope that SQL Server makes for triggers.
                    case "scope_identity": Replace(i, close, new Tok(TK.Raw, s.Identity == null ? "NULL" : s.Identity.ToString())); break;
                    case "error_message": Replace(i, close, s.LastError == null ? new Tok(TK.Raw, "NULL") : new Tok(TK.Str, s.LastError.Message, 'S')); break;
                    case "error_number": Replace(i, close, new Tok(TK.Raw, s.LastError == null ? "NULL" : s.LastError.Number.ToString())); break;
                    case "cast":
                        {
                            int asIdx = LastTopAs(i + 1, close);
                            if (asIdx < 0) break;
                            a.RemoveRange(asIdx + 1, close - asIdx - 1);
                            // Length, precision and scale are dropped. So CAST('abcd' AS
                            // varchar(2)) gives 'abcd', where SQL Server gives 'ab', and CAST(x AS
                            // decimal(10,2)) is not rounded to two places as it is in SQL Server.
                            a.Insert(asIdx + 1, new Tok(TK.Word, SqliteType(TypeName(asIdx + 1))));
                            break;
                        }
                    case "convert": ConvertCall(i, close); break;
                }
            }
        }

        /// <summary>Type name at from, as written, without a length: varchar of varchar(10) etc.</summary>
        string TypeName(int from)
        {
            var t = a[from];
            return t.T;
        }

        List<List<Tok>> Args(int open, int close)
        {
            var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            for (int i = open + 1; i < close; i++)
            {
                if (a[i].IsOp("(")) d++; else if (a[i].IsOp(")")) d--;
                if (d == 0 && a[i].IsOp(",")) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(a[i]);
            }
            r.Add(cur);
            return r;
        }

        void Replace(int i, int close, Tok t) { a.RemoveRange(i, close - i + 1); a.Insert(i, t); }

        /// <summary>CONVERT(type, x [, style]): dates with a style become strftime, anything else a CAST.</summary>
        void ConvertCall(int i, int close)
        {
            var args = Args(i + 1, close);
            if (args.Count < 2 || args[0].Count == 0) return;
            string type = args[0][0].T;
            int len = 0;
            if (args[0].Count >= 3 && args[0][1].IsOp("(") && args[0][2].K == TK.Num) int.TryParse(args[0][2].T, out len);
            var res = new List<Tok>();
            string fmt = null;
            // A style applies only when the target is a text type and the style is one of those
            // below; with another style or none, CONVERT becomes a CAST and the style is ignored.
            if (args.Count >= 3 && args[2].Count == 1 && TypeKind(type) == 'S')
            {
                switch (args[2][0].T)
                {
                    case "102": fmt = "%Y.%m.%d"; break;
                    case "104": fmt = "%d.%m.%Y"; break;
                    case "103": fmt = "%d/%m/%Y"; break;
                    case "101": fmt = "%m/%d/%Y"; break;
                    case "112": fmt = "%Y%m%d"; break;
                    case "108": fmt = "%H:%M:%S"; break;
                    case "23": fmt = "%Y-%m-%d"; break;
                    // Styles 121 and 126 lose their milliseconds here, and 126 has a space where
                    // SQL Server puts 'T' between the date and the time.
                    case "20": case "120": case "121": case "126": fmt = "%Y-%m-%d %H:%M:%S"; break;
                }
            }
            if (fmt != null)
            {
                // A length cuts the formatted text, as SQL Server does: CONVERT(varchar(10), d,
                // 120) becomes substr(strftime(...), 1, 10) and keeps only the date part.
                if (len > 0) res.Add(new Tok(TK.Raw, "substr("));
                res.Add(new Tok(TK.Raw, "strftime('" + fmt + "',"));
                res.AddRange(args[1]);
                res.Add(new Tok(TK.Op, ")"));
                if (len > 0) res.Add(new Tok(TK.Raw, ", 1, " + len + ")"));
            }
            else
            {
                res.Add(new Tok(TK.Word, "CAST")); res.Add(new Tok(TK.Op, "("));
                res.AddRange(args[1]);
                res.Add(new Tok(TK.Word, "AS")); res.Add(new Tok(TK.Word, SqliteType(type))); res.Add(new Tok(TK.Op, ")"));
            }
            a.RemoveRange(i, close - i + 1);
            a.InsertRange(i, res);
        }

        void Vars()
        {
            for (int i = 0; i < a.Count; i++)
            {
                var x = a[i];
                if (x.K != TK.Var) continue;
                string n = x.T.ToLowerInvariant();
                if (n.StartsWith("@@"))
                {
                    switch (n)
                    {
                        case "@@identity": a[i] = new Tok(TK.Raw, s.Identity == null ? "NULL" : s.Identity.ToString()); break;
                        case "@@rowcount": a[i] = new Tok(TK.Num, s.RowCount.ToString()); break;
                        // @@ERROR and @@TRANCOUNT are always 0, where SQL Server's @@ERROR gives
                        // the number of the last error.
                        case "@@error": case "@@trancount": a[i] = new Tok(TK.Num, "0"); break;
                        // Any other @@ name, such as @@VERSION or @@SERVERNAME, which SQL Server
                        // knows, fails here as an undeclared variable.
                        default: throw new SqlError(137, 15, "Must declare the scalar variable \"" + x.T + "\".");
                    }
                    continue;
                }
                object v = s.VarValue(x.T);   // throws 137 when not declared
                string p = "@v_" + n.Substring(1);
                rw.Params[p] = v;
                a[i] = new Tok(TK.Raw, p);
            }
        }

        /// <summary>LIKE 'a[_]b%': SQL Server's one-character classes become escapes.</summary>
        void Like()
        {
            for (int i = 0; i + 1 < a.Count; i++)
            {
                if (!a[i].Is("like") || a[i + 1].K != TK.Str || !a[i + 1].T.Contains("[")) continue;
                // A pattern that already has an ESCAPE clause is left alone, so any [x] classes in
                // it are not rewritten.
                if (i + 2 < a.Count && a[i + 2].Is("escape")) continue;
                string p = a[i + 1].T; var sb = new StringBuilder();
                for (int k = 0; k < p.Length; k++)
                {
                    // Only one-character classes such as [_] are rewritten. A range such as [a-z]
                    // or a negation such as [^a] stays in the text, and SQLite's LIKE matches
                    // those brackets literally, unlike SQL Server.
                    if (p[k] == '[' && k + 2 < p.Length && p[k + 2] == ']') { char c = p[k + 1]; if (c == '_' || c == '%' || c == '\\') sb.Append('\\'); sb.Append(c); k += 2; }
                    else if (p[k] == '\\') sb.Append("\\\\");
                    else sb.Append(p[k]);
                }
                a[i + 1] = new Tok(TK.Str, sb.ToString(), 'S');
                a.Insert(i + 2, new Tok(TK.Raw, "ESCAPE '\\'"));
            }
        }
    }
}
