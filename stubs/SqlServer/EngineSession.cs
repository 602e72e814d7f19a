// Stand-in for SQL Server written for IxreZa's tests: one client session over SQLite, running T-SQL batches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class Session : IDisposable
    {
        class Var { public string Type; public object Value; }
        class LoopJump : Exception { public bool Break; }
        class ReturnSignal : Exception { }

        readonly Engine engine;
        readonly SqliteConnection con;
        readonly string loginDb;
        readonly List<string> attached = new List<string>();
        Dictionary<string, Var> vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> tableVars = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // database -> table -> column -> declared type; and the tables whose INTEGER PRIMARY KEY is an identity
        readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> schema = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, HashSet<string>> identityTables = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        List<ResultSet> results;
        int lastDml = -1;

        public string Login { get; private set; }
        public string CurrentDatabase { get; private set; }
        internal Engine Engine { get { return engine; } }
        internal object Identity;
        internal int RowCount;
        internal SqlError LastError;

        internal Session(Engine engine, string login, string database)
        {
            this.engine = engine; Login = login; loginDb = database;
            con = new SqliteConnection("Data Source=:memory:");
            con.Open();
            Raw("PRAGMA busy_timeout = 10000");
            CurrentDatabase = database;
            Attach();
        }

        public void Dispose()
        {
            lock (engine.Sync) con.Dispose();
        }

        /// <summary>Back to the login's database; temp tables, variables and table variables dropped.</summary>
        public void Reset()
        {
            lock (engine.Sync)
            {
                var names = new List<string>();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = "SELECT name FROM temp.sqlite_master WHERE type = 'table'";
                    using (var r = cmd.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
                }
                foreach (var n in names) Raw("DROP TABLE IF EXISTS temp." + Tok.Quote(n));
                tableVars.Clear(); vars.Clear();
                Identity = null; LastError = null; RowCount = 0;
                schema.Remove("temp");
                if (!string.Equals(CurrentDatabase, loginDb, StringComparison.OrdinalIgnoreCase)) { CurrentDatabase = loginDb; Attach(); }
            }
        }

        /// <summary>Every database attached under its own name, the current one first, so that unqualified names find its tables.</summary>
        void Attach()
        {
            foreach (var d in attached) Raw("DETACH DATABASE " + Tok.Quote(d));
            attached.Clear();
            foreach (var d in new[] { CurrentDatabase }.Concat(Engine.Databases.Where(x => x != CurrentDatabase)))
            {
                Raw("ATTACH DATABASE '" + engine.FileOf(d).Replace("'", "''") + "' AS " + Tok.Quote(d));
                attached.Add(d);
            }
        }

        void SetDatabase(string name)
        {
            string db = engine.DatabaseName(name);
            if (db == null) throw new SqlError(911, 16, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            if (db == CurrentDatabase) return;
            CurrentDatabase = db;
            Attach();
        }

        void Raw(string sql)
        {
            using (var cmd = con.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        // ---------- batches ----------

        public List<ResultSet> Execute(string sql, IList<KeyValuePair<string, object>> parameters, out int rowsAffected)
        {
            lock (engine.Sync)
            {
                results = new List<ResultSet>(); lastDml = -1;
                vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                if (parameters != null)
                    foreach (var p in parameters)
                        vars[p.Key.StartsWith("@") ? p.Key : "@" + p.Key] = ParamVar(p.Value);
                try { Run(TSqlParser.Parse(TSqlLexer.Lex(sql ?? ""))); }
                catch (ReturnSignal) { }
                catch (LoopJump) { throw new SqlError(135, 15, "Cannot use a BREAK statement outside the scope of a WHILE statement."); }
                catch (SqlError) { throw; }
                catch (SqliteException ex) { throw Map(ex); }
                catch (Exception ex) { throw new SqlError(50000, 16, ex.Message); }
                finally
                {
                    foreach (var t in tableVars) try { Raw("DROP TABLE IF EXISTS temp." + Tok.Quote(TableVarName(t))); } catch { }
                    if (tableVars.Count > 0) schema.Remove("temp");
                    tableVars.Clear(); vars.Clear();
                }
                rowsAffected = lastDml;
                return results;
            }
        }

        static Var ParamVar(object v)
        {
            if (v == null) v = DBNull.Value;
            string type = v is string ? "nvarchar" : v is bool ? "bit" : v is int || v is short || v is byte ? "int" : v is long ? "bigint"
                : v is double || v is float || v is decimal ? "float" : v is DateTime ? "datetime" : "sql_variant";
            return new Var { Type = type, Value = Coerce(v, type) };
        }

        void Run(Stmt st)
        {
            if (st is BlockStmt) { foreach (var x in ((BlockStmt)st).Body) Run(x); }
            else if (st is SqlStmt) RunSql(((SqlStmt)st).Toks);
            else if (st is IfStmt)
            {
                var i = (IfStmt)st;
                if (Condition(i.Cond)) Run(i.Then); else if (i.Else != null) Run(i.Else);
            }
            else if (st is WhileStmt)
            {
                var w = (WhileStmt)st;
                while (Condition(w.Cond))
                {
                    try { Run(w.Body); }
                    catch (LoopJump j) { if (j.Break) break; }
                }
            }
            else if (st is TryStmt)
            {
                var t = (TryStmt)st;
                try { Run(t.Try); }
                catch (SqlError e) { LastError = e; Run(t.Catch); }
            }
            else if (st is DeclareStmt) Declare((DeclareStmt)st);
            else if (st is SetStmt)
            {
                var s = (SetStmt)st;
                var v = Variable(s.Name);
                var expr = s.Expr;
                if (s.Op != "=")
                {
                    expr = new List<Tok> { new Tok(TK.Var, s.Name), new Tok(TK.Op, s.Op.Substring(0, 1)), new Tok(TK.Op, "(") };
                    expr.AddRange(s.Expr); expr.Add(new Tok(TK.Op, ")"));
                }
                v.Value = Coerce(Scalar(expr), v.Type);
            }
            else if (st is LoopJumpStmt) throw new LoopJump { Break = ((LoopJumpStmt)st).Break };
        }

        void Declare(DeclareStmt d)
        {
            if (d.TableDef != null)
            {
                if (tableVars.Contains(d.Name)) return;   // declared again in a loop: T-SQL keeps the table
                var rw = new Rewritten { Kind = "create" };
                string cols = new TSqlRewriter(this).RewritePart(d.TableDef, rw);
                Sql(() => { Raw("CREATE TEMP TABLE " + Tok.Quote(TableVarName(d.Name)) + " " + cols); return 0; });
                tableVars.Add(d.Name);
                schema.Remove("temp");
                return;
            }
            var v = new Var { Type = d.Type, Value = DBNull.Value };
            if (d.Init != null) v.Value = Coerce(Scalar(d.Init), d.Type);
            vars[d.Name] = v;
        }

        bool Condition(List<Tok> cond)
        {
            var t = new List<Tok> { new Tok(TK.Word, "SELECT"), new Tok(TK.Word, "CASE"), new Tok(TK.Word, "WHEN") };
            t.AddRange(cond);
            t.AddRange(new[] { new Tok(TK.Word, "THEN"), new Tok(TK.Num, "1"), new Tok(TK.Word, "ELSE"), new Tok(TK.Num, "0"), new Tok(TK.Word, "END") });
            var v = Scalar(t, false);
            return v is long && (long)v == 1;
        }

        object Scalar(List<Tok> expr, bool addSelect = true)
        {
            var t = addSelect ? new List<Tok> { new Tok(TK.Word, "SELECT") } : new List<Tok>();
            t.AddRange(expr);
            var rw = new TSqlRewriter(this).Rewrite(t);
            return Sql(() =>
            {
                using (var cmd = Command(rw))
                using (var r = cmd.ExecuteReader())
                    return r.Read() ? Read(r, 0) : DBNull.Value;
            });
        }

        static readonly HashSet<string> WriteKinds = new HashSet<string> { "insert", "update", "delete", "create", "drop", "alter" };

        void RunSql(List<Tok> toks)
        {
            var first = toks[0];
            if (first.Is("use"))
            {
                if (toks.Count < 2 || !toks[1].IsName) throw new SqlError(102, 15, "Incorrect syntax near 'use'.");
                SetDatabase(toks[1].T); return;
            }
            if (first.Is("exec") || first.Is("execute")) { Exec(toks); return; }
            // PRINT and SET statements do nothing in this stub: no message reaches the client and
            // no session option changes. In SQL Server, PRINT sends an informational message to
            // the client and SET changes options such as NOCOUNT or DATEFORMAT.
            if (first.Is("print") || first.Is("set")) return;
            if (first.Is("return")) throw new ReturnSignal();
            var rw = new TSqlRewriter(this).Rewrite(toks);
            // Outside temp tables, a write only needs the login to be a member of some role in
            // master, whichever role and whichever object. SQL Server instead checks the specific
            // INSERT, UPDATE, DELETE or DDL permission on the object or database.
            if (WriteKinds.Contains(rw.Kind) && rw.TargetDb != "temp" && !HasAnyRole())
            {
                if (rw.Kind == "create" || rw.Kind == "drop" || rw.Kind == "alter")
                    throw new SqlError(262, 14, rw.Kind.ToUpperInvariant() + " permission denied in database '" + CurrentDatabase + "'.");
                throw new SqlError(229, 14, "The " + rw.Kind.ToUpperInvariant() + " permission was denied on the object '" + rw.TargetTable + "', database '"
                    + (rw.TargetDb ?? CurrentDatabase) + "', schema 'dbo'.");
            }
            if (rw.IsQuery) { results.Add(Query(rw)); return; }
            int n = Sql(() => { using (var cmd = Command(rw)) return cmd.ExecuteNonQuery(); });
            if (rw.Kind == "insert" || rw.Kind == "update" || rw.Kind == "delete") { lastDml = n; RowCount = n; }
            // The identity value is taken from SQLite's last rowid, and only when the target table
            // has exactly one primary key column of declared type INTEGER. SQL Server sets it from
            // a column that carries the IDENTITY property, whatever its integer type.
            if (rw.Kind == "insert" && n > 0 && IsIdentityTable(rw.TargetDb, rw.TargetTable))
                Identity = Sql(() => { using (var cmd = con.CreateCommand()) { cmd.CommandText = "SELECT last_insert_rowid()"; return cmd.ExecuteScalar(); } });
            if (rw.Kind == "create" || rw.Kind == "drop" || rw.Kind == "alter") schema.Clear();
        }

        T Sql<T>(Func<T> f)
        {
            try { return f(); }
            catch (SqliteException ex) { throw Map(ex); }
        }

        SqliteCommand Command(Rewritten rw)
        {
            var cmd = con.CreateCommand();
            cmd.CommandText = rw.Sql;
            if (Environment.GetEnvironmentVariable("SQLSERVER_TRACE") != null) Console.Error.WriteLine("SQLITE: " + rw.Sql);
            foreach (var p in rw.Params) cmd.Parameters.AddWithValue(p.Key, Bindable(p.Value));
            return cmd;
        }

        static object Bindable(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is int || v is short || v is byte) return Convert.ToInt64(v);
            if (v is decimal || v is float) return Convert.ToDouble(v);
            // Dates are bound as text to the whole second, so fractions of a second are lost. SQL
            // Server's datetime keeps them to about 3 milliseconds.
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return v;
        }

        // ---------- EXEC ----------

        void Exec(List<Tok> toks)
        {
            int i = 1; var parts = new List<string>();
            while (i < toks.Count && toks[i].IsName)
            {
                parts.Add(toks[i].T); i++;
                if (i < toks.Count && toks[i].IsOp(".")) { i++; while (i < toks.Count && toks[i].IsOp(".")) { parts.Add(""); i++; } }
                else break;
            }
            if (parts.Count == 0) throw new SqlError(102, 15, "Incorrect syntax near 'EXEC'.");
            string proc = parts[parts.Count - 1];
            string db = parts.Count >= 3 ? parts[parts.Count - 3] : CurrentDatabase;
            var args = new List<KeyValuePair<string, object>>();
            var cur = new List<Tok>();
            for (int k = i; k <= toks.Count; k++)
            {
                if (k == toks.Count || toks[k].IsOp(","))
                {
                    if (cur.Count > 0)
                    {
                        string name = null;
                        if (cur.Count > 2 && cur[0].K == TK.Var && cur[1].IsOp("=")) { name = cur[0].T; cur = cur.Skip(2).ToList(); }
                        object v = cur.Count == 1 && cur[0].K == TK.Str ? cur[0].T : Scalar(cur);
                        args.Add(new KeyValuePair<string, object>(name, v));
                    }
                    cur = new List<Tok>();
                }
                else cur.Add(toks[k]);
            }
            switch (proc.ToLowerInvariant())
            {
                case "sp_addrolemember": RoleMember(true, args); return;
                case "sp_droprolemember": RoleMember(false, args); return;
                case "sp_executesql":
                    {
                        var saved = vars;
                        vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                        // sp_executesql ignores its second argument, the parameter definition
                        // string, and types each named argument from its .NET value. Positional
                        // arguments after the first two are dropped. SQL Server declares the
                        // parameters from that definition string instead.
                        foreach (var a in args.Skip(2)) if (a.Key != null) vars[a.Key] = ParamVar(a.Value);
                        try { Run(TSqlParser.Parse(TSqlLexer.Lex(Convert.ToString(args.Count > 0 ? args[0].Value : "")))); }
                        finally { vars = saved; }
                        return;
                    }
            }
            Procedure(db, proc, args);
        }

        void Procedure(string dbName, string proc, List<KeyValuePair<string, object>> args)
        {
            string db = engine.DatabaseName(dbName);
            object body = null;
            if (db != null)
                try
                {
                    using (var cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT Body FROM " + Tok.Quote(db) + ".__Procedure WHERE Name = @n COLLATE NOCASE";
                        cmd.Parameters.AddWithValue("@n", proc);
                        body = cmd.ExecuteScalar();
                    }
                }
                catch (SqliteException) { }
            if (body == null || body is DBNull) throw new SqlError(2812, 16, "Could not find stored procedure '" + proc + "'.");
            string saveDb = CurrentDatabase;
            var saveVars = vars;
            vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            // Only arguments written as @name = value reach the procedure; positional arguments
            // are dropped. SQL Server binds positional arguments in order to the procedure's
            // declared parameters. The body is also read as text from a __Procedure table rather
            // than from the server's own catalog.
            foreach (var a in args) if (a.Key != null) vars[a.Key] = ParamVar(a.Value);
            try
            {
                SetDatabase(db);
                try { Run(TSqlParser.Parse(TSqlLexer.Lex((string)body))); }
                catch (ReturnSignal) { }
            }
            finally { vars = saveVars; SetDatabase(saveDb); }
        }

        void RoleMember(bool add, List<KeyValuePair<string, object>> args)
        {
            string role = args.Count > 0 ? Convert.ToString(args[0].Value) : "", user = args.Count > 1 ? Convert.ToString(args[1].Value) : "";
            if (!IsRoleMember("db_owner") && !IsRoleMember("Administrator"))
                throw new SqlError(15151, 16, "Cannot alter the role '" + role + "', because it does not exist or you do not have permission.");
            // Roles and role memberships are always read from master, whatever the current
            // database is. SQL Server keeps roles and memberships separately in each database.
            object roleId = MasterScalar("SELECT principal_id FROM master.database_principals WHERE type = 'R' AND name = @a COLLATE NOCASE", role, null);
            if (roleId == null || roleId is DBNull)
                throw new SqlError(15151, 16, "Cannot alter the role '" + role + "', because it does not exist or you do not have permission.");
            object userId = MasterScalar("SELECT principal_id FROM master.database_principals WHERE type <> 'R' AND name = @a COLLATE NOCASE", user, null);
            if (userId == null || userId is DBNull)
                throw new SqlError(15151, 16, "Cannot " + (add ? "add" : "drop") + " the principal '" + user + "', because it does not exist or you do not have permission.");
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = add
                    ? "INSERT INTO master.database_role_members(role_principal_id, member_principal_id) SELECT @r, @u WHERE NOT EXISTS "
                      + "(SELECT 1 FROM master.database_role_members WHERE role_principal_id = @r AND member_principal_id = @u)"
                    : "DELETE FROM master.database_role_members WHERE role_principal_id = @r AND member_principal_id = @u";
                cmd.Parameters.AddWithValue("@r", roleId); cmd.Parameters.AddWithValue("@u", userId);
                Sql(() => cmd.ExecuteNonQuery());
            }
        }

        object MasterScalar(string sql, string a, string b)
        {
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@a", a ?? "");
                if (b != null) cmd.Parameters.AddWithValue("@b", b);
                return Sql(() => cmd.ExecuteScalar());
            }
        }

        internal bool IsRoleMember(string role)
        {
            var n = MasterScalar("SELECT COUNT(*) FROM master.database_role_members m JOIN master.database_principals r ON r.principal_id = m.role_principal_id "
                + "JOIN master.database_principals u ON u.principal_id = m.member_principal_id WHERE r.name = @a COLLATE NOCASE AND u.name = @b COLLATE NOCASE", role, Login);
            return Convert.ToInt64(n) > 0;
        }

        bool HasAnyRole()
        {
            var n = MasterScalar("SELECT COUNT(*) FROM master.database_role_members m JOIN master.database_principals u ON u.principal_id = m.member_principal_id "
                + "WHERE u.name = @a COLLATE NOCASE", Login, null);
            return Convert.ToInt64(n) > 0;
        }

        // ---------- variables ----------

        internal static string TableVarName(string name) { return "__tv_" + name.Substring(1).ToLowerInvariant(); }
        internal bool IsTableVar(string name) { return tableVars.Contains(name); }

        Var Variable(string name)
        {
            Var v;
            if (!vars.TryGetValue(name, out v)) throw new SqlError(137, 15, "Must declare the scalar variable \"" + name + "\".");
            return v;
        }

        internal object VarValue(string name) { return Variable(name).Value; }

        internal Type VarType(string name)
        {
            Var v;
            if (!vars.TryGetValue(name, out v)) return null;
            return TSqlRewriter.NetType(v.Type) ?? (v.Value is string ? typeof(string) : v.Value is long ? typeof(long) : v.Value is double ? typeof(double) : null);
        }

        internal char VarKind(string name)
        {
            var t = VarType(name);
            return t == typeof(string) ? 'S' : t == null || t == typeof(DateTime) ? '\0' : 'N';
        }

        /// <summary>A value kept in the form SQLite binds: long, double, string or DBNull.</summary>
        static object Coerce(object v, string type)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            var t = TSqlRewriter.NetType(type ?? "");
            try
            {
                if (t == typeof(int) || t == typeof(long) || t == typeof(bool))
                {
                    if (v is bool) return (bool)v ? 1L : 0L;
                    // A string that is not a whole number is cut to a number ("1.5" gives 1) or
                    // becomes NULL ("abc"). SQL Server raises conversion error 245 for both of
                    // these.
                    if (v is string) { long l; double d; return long.TryParse((string)v, out l) ? l : double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : (object)DBNull.Value; }
                    if (v is DateTime) return DBNull.Value;
                    return Convert.ToInt64(v, CultureInfo.InvariantCulture);
                }
                if (t == typeof(double)) return Convert.ToDouble(v is bool ? ((bool)v ? 1 : 0) : v, CultureInfo.InvariantCulture);
                if (t == typeof(string) || t == typeof(DateTime))
                    return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            catch (Exception) { throw new SqlError(245, 16, "Conversion failed when converting the value '" + v + "' to data type " + type + "."); }
            return Bindable(v);
        }

        // ---------- results ----------

        static object Read(SqliteDataReader r, int i)
        {
            try { return r.IsDBNull(i) ? DBNull.Value : r.GetValue(i); }
            catch (Exception) { try { return r.GetString(i); } catch (Exception) { return DBNull.Value; } }
        }

        ResultSet Query(Rewritten rw)
        {
            return Sql(() =>
            {
                var rs = new ResultSet();
                using (var cmd = Command(rw))
                using (var r = cmd.ExecuteReader())
                {
                    int n = r.FieldCount;
                    var types = new Type[n];
                    bool meta = rw.ColTypes != null && rw.ColTypes.Count == n;
                    for (int i = 0; i < n; i++)
                    {
                        string name = r.GetName(i);
                        if (meta && rw.ColNames[i] != null) name = rw.ColNames[i];
                        rs.Names.Add(name);
                        types[i] = (meta ? rw.ColTypes[i] : null) ?? TSqlRewriter.NetType(r.GetDataTypeName(i) ?? "");
                    }
                    while (r.Read())
                    {
                        var row = new object[n];
                        for (int i = 0; i < n; i++) row[i] = Read(r, i);
                        rs.Rows.Add(row);
                    }
                    for (int i = 0; i < n; i++)
                    {
                        // Column types come from the rewriter's metadata or SQLite's declared
                        // type, and otherwise are inferred from the rows read. An expression
                        // column's type can therefore change with the data returned. SQL Server
                        // fixes every column's type before any row is sent.
                        var t = types[i] ?? Infer(rs.Rows, i);
                        if (t == typeof(int) && rs.Rows.Any(x => !(x[i] is DBNull) && IsNumber(x[i]) && !FitsInt(x[i]))) t = typeof(long);
                        rs.Types.Add(t);
                        foreach (var row in rs.Rows) row[i] = To(row[i], t);
                    }
                }
                return rs;
            });
        }

        static bool IsNumber(object v) { return v is long || v is int || v is double || v is decimal; }
        static bool FitsInt(object v) { var d = Convert.ToDouble(v, CultureInfo.InvariantCulture); return d >= int.MinValue && d <= int.MaxValue; }

        static Type Infer(List<object[]> rows, int i)
        {
            bool anyLong = false, anyDouble = false, anyString = false, anyDate = false, anyBool = false, big = false;
            foreach (var row in rows)
            {
                var v = row[i];
                if (v is DBNull) continue;
                if (v is long || v is int) { anyLong = true; if (!FitsInt(v)) big = true; }
                else if (v is double || v is decimal || v is float) anyDouble = true;
                else if (v is DateTime) anyDate = true;
                else if (v is bool) anyBool = true;
                else anyString = true;
            }
            if (anyString || (anyDate && (anyLong || anyDouble))) return typeof(string);
            if (anyDate) return typeof(DateTime);
            if (anyDouble) return typeof(double);
            if (anyLong) return big ? typeof(long) : typeof(int);
            if (anyBool) return typeof(bool);
            return typeof(string);
        }

        static object To(object v, Type t)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v.GetType() == t) return v;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                if (t == typeof(string))
                {
                    if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", inv);
                    if (v is bool) return (bool)v ? "1" : "0";
                    if (v is double) return ((double)v).ToString("R", inv);
                    if (v is byte[]) return System.Text.Encoding.UTF8.GetString((byte[])v);
                    return Convert.ToString(v, inv);
                }
                if (t == typeof(bool))
                {
                    if (v is string) { var s = ((string)v).Trim(); return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase); }
                    return Convert.ToDouble(v, inv) != 0;
                }
                if (t == typeof(DateTime))
                {
                    DateTime d;
                    return v is string && DateTime.TryParse((string)v, inv, DateTimeStyles.None, out d) ? d : (object)DBNull.Value;
                }
                if (v is bool) v = (bool)v ? 1 : 0;
                if (v is string)
                {
                    double d;
                    if (!double.TryParse((string)v, NumberStyles.Float, inv, out d)) return DBNull.Value;
                    v = d;
                }
                if (t == typeof(int)) return v is double ? (int)(double)v : Convert.ToInt32(v, inv);
                if (t == typeof(long)) return v is double ? (long)(double)v : Convert.ToInt64(v, inv);
                if (t == typeof(double)) return Convert.ToDouble(v, inv);
            }
            catch (Exception) { return DBNull.Value; }
            return v;
        }

        // ---------- schema look-ups (column kinds for '+', identity tables) ----------

        IEnumerable<string> SearchOrder() { return new[] { "temp" }.Concat(attached); }

        Dictionary<string, Dictionary<string, string>> Tables(string db)
        {
            Dictionary<string, Dictionary<string, string>> t;
            if (schema.TryGetValue(db, out t)) return t;
            t = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            var ident = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var names = new List<string>();
            try
            {
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = "SELECT name FROM " + Tok.Quote(db) + ".sqlite_master WHERE type IN ('table', 'view')";
                    using (var r = cmd.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
                }
                foreach (var n in names)
                {
                    var cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    int pks = 0; bool intPk = false;
                    using (var cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "PRAGMA " + Tok.Quote(db) + ".table_info(" + Tok.Quote(n) + ")";
                        using (var r = cmd.ExecuteReader())
                            while (r.Read())
                            {
                                string type = r.IsDBNull(2) ? "" : r.GetString(2);
                                cols[r.GetString(1)] = type;
                                if (Convert.ToInt64(r.GetValue(5)) > 0) { pks++; intPk = type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase); }
                            }
                    }
                    t[n] = cols;
                    if (pks == 1 && intPk) ident.Add(n);
                }
            }
            catch (SqliteException) { }
            schema[db] = t; identityTables[db] = ident;
            return t;
        }

        bool IsIdentityTable(string db, string table)
        {
            if (table == null) return false;
            foreach (var d in db != null ? new[] { db } : SearchOrder())
                if (Tables(d).ContainsKey(table)) return identityTables[d].Contains(table);
            return false;
        }

        static char Kind(string declType)
        {
            var t = TSqlRewriter.NetType(declType);
            return t == typeof(string) ? 'S' : t == null || t == typeof(DateTime) ? '\0' : 'N';
        }

        /// <summary>Kind of a column: of that table when given (db null: found by search order), else of every column of that name.</summary>
        internal char ColumnKind(string db, string table, string col, bool exact = false)
        {
            if (table != null)
            {
                foreach (var d in db != null ? new[] { db } : SearchOrder())
                {
                    Dictionary<string, string> cols;
                    if (!Tables(d).TryGetValue(table, out cols)) continue;
                    string type;
                    if (cols.TryGetValue(col, out type)) return Kind(type);
                    break;
                }
                if (exact) return '\0';
            }
            char k = '\0'; bool first = true;
            foreach (var d in SearchOrder())
                foreach (var tb in Tables(d).Values)
                {
                    string type;
                    if (!tb.TryGetValue(col, out type)) continue;
                    char kk = Kind(type);
                    if (first) { k = kk; first = false; } else if (kk != k) return '\0';
                }
            return k;
        }

        // ---------- errors ----------

        static SqlError Map(SqliteException ex)
        {
            var lines = ex.Message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string m = lines.Length > 0 ? lines[lines.Length - 1].Trim() : ex.Message;
            Match x;
            if ((x = Regex.Match(m, @"no such table: (\S+)")).Success)
            {
                string name = x.Groups[1].Value;
                int tv = name.IndexOf("__tv_", StringComparison.Ordinal);
                if (tv >= 0) return new SqlError(1087, 16, "Must declare the table variable \"@" + name.Substring(tv + 5) + "\".");
                int dot = name.LastIndexOf('.');
                if (dot > 0) name = name.Substring(0, dot) + ".dbo" + name.Substring(dot);
                return new SqlError(208, 16, "Invalid object name '" + name + "'.");
            }
            if ((x = Regex.Match(m, @"no such column: (\S+)")).Success)
                return x.Groups[1].Value.Contains(".") ? new SqlError(4104, 16, "The multi-part identifier \"" + x.Groups[1].Value + "\" could not be bound.")
                    : new SqlError(207, 16, "Invalid column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"ambiguous column name: (\S+)")).Success) return new SqlError(209, 16, "Ambiguous column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"(table|index|view) ""?([^""\s]+)""? already exists")).Success)
                return x.Groups[1].Value == "index" ? new SqlError(1913, 16, "The operation failed because an index or statistics with name '" + x.Groups[2].Value + "' already exists.")
                    : new SqlError(2714, 16, "There is already an object named '" + x.Groups[2].Value + "' in the database.");
            // Every UNIQUE failure is reported as error 2627 on a constraint named PK_ plus the
            // table name, even when a unique index caused it. SQL Server reports a unique index
            // violation as 2601 with the index's own name.
            if ((x = Regex.Match(m, @"UNIQUE constraint failed: (\S+?)\.")).Success)
                return new SqlError(2627, 14, "Violation of PRIMARY KEY constraint 'PK_" + x.Groups[1].Value + "'. Cannot insert duplicate key in object 'dbo." + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"NOT NULL constraint failed: (\S+?)\.(\S+)")).Success)
                return new SqlError(515, 16, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table 'dbo." + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
            if ((x = Regex.Match(m, @"near ""([^""]*)"": syntax error")).Success) return new SqlError(102, 15, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"no such function: (\S+)")).Success) return new SqlError(195, 15, "'" + x.Groups[1].Value + "' is not a recognized built-in function name.");
            if (m.Contains("database is locked") || m.Contains("busy")) return new SqlError(1222, 16, "Lock request time out period exceeded.");
            return new SqlError(50000, 16, m);
        }
    }
}
