// Stand-in for SQL Server written for IxreZa's tests: splits a T-SQL batch into statements and control flow.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServer
{
    abstract class Stmt { }
    class SqlStmt : Stmt { public List<Tok> Toks; }
    class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
    class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
    class TryStmt : Stmt { public Stmt Try, Catch; }
    class DeclareStmt : Stmt { public string Name; public string Type; public List<Tok> Init; public List<Tok> TableDef; }
    class SetStmt : Stmt { public string Name; public string Op; public List<Tok> Expr; }
    class LoopJumpStmt : Stmt { public bool Break; }
    class NoopStmt : Stmt { }

    class TSqlParser
    {
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "select", "insert", "update", "delete", "declare", "set", "while", "if", "begin", "end", "else", "create", "use",
          "exec", "execute", "drop", "print", "return", "alter", "break", "continue", "commit", "rollback" };

        readonly List<Tok> t; int p;
        TSqlParser(List<Tok> toks) { t = toks; }

        public static BlockStmt Parse(List<Tok> toks)
        {
            var ps = new TSqlParser(toks); var b = new BlockStmt();
            while (true) { ps.SkipSemis(); if (ps.p >= toks.Count) break; b.Body.Add(ps.Statement()); }
            return b;
        }

        Tok At(int k) { return p + k < t.Count ? t[p + k] : null; }
        bool AtWord(string w, int k = 0) { var x = At(k); return x != null && x.Is(w); }
        void SkipSemis() { while (p < t.Count && t[p].IsOp(";")) p++; }
        SqlError Near(Tok x)
        {
            if (x == null) return new SqlError(102, 15, "Incorrect syntax near the end of the batch.");
            return x.K == TK.Word && Starters.Contains(x.T) ? new SqlError(156, 15, "Incorrect syntax near the keyword '" + x.T + "'.")
                : new SqlError(102, 15, "Incorrect syntax near '" + x + "'.");
        }

        Stmt Statement()
        {
            SkipSemis();
            var k = At(0);
            if (k == null) throw Near(null);
            if (k.Is("begin"))
            {
                if (AtWord("try", 1))
                {
                    p += 2; var ts = new TryStmt { Try = Block("try") };
                    if (!(AtWord("begin") && AtWord("catch", 1))) throw Near(At(0));
                    p += 2; ts.Catch = Block("catch");
                    return ts;
                }
                // BEGIN TRAN here, and COMMIT or ROLLBACK below, all become the same NoopStmt,
                // which carries nothing to tell them apart. So no transaction is tracked, and
                // ROLLBACK cannot undo earlier changes as it does in SQL Server.
                if (AtWord("tran", 1) || AtWord("transaction", 1)) { p += 2; return new NoopStmt(); }
                p++; return Block(null);
            }
            if (k.Is("if"))
            {
                p++; var s = new IfStmt { Cond = Condition() };
                s.Then = Statement();
                int save = p; SkipSemis();
                if (AtWord("else")) { p++; s.Else = Statement(); } else p = save;
                return s;
            }
            if (k.Is("while")) { p++; var w = new WhileStmt { Cond = Condition() }; w.Body = Statement(); return w; }
            if (k.Is("break") || k.Is("continue")) { p++; return new LoopJumpStmt { Break = k.Is("break") }; }
            if (k.Is("commit") || k.Is("rollback")) { p++; if (AtWord("tran") || AtWord("transaction")) p++; return new NoopStmt(); }
            if (k.Is("declare")) return Declare();
            // Only SET @var with =, += or -= is parsed here. SET @x *= 2 throws a syntax error,
            // though SQL Server accepts it. SET options such as NOCOUNT fall through to a plain
            // SqlStmt.
            if (k.Is("set") && At(1) != null && At(1).K == TK.Var)
            {
                var s = new SetStmt { Name = At(1).T }; p += 2;
                var op = At(0);
                if (op == null || !(op.IsOp("=") || op.IsOp("+=") || op.IsOp("-="))) throw Near(op);
                s.Op = op.T; p++;
                s.Expr = Generic(false);
                if (s.Expr.Count == 0) throw Near(At(0));
                return s;
            }
            if (k.Is("end") || k.Is("else")) throw Near(k);
            return new SqlStmt { Toks = Generic(true) };
        }

        BlockStmt Block(string kind)
        {
            var b = new BlockStmt();
            while (true)
            {
                SkipSemis();
                if (p >= t.Count) throw Near(null);
                if (AtWord("end") && (kind == null || AtWord(kind, 1))) { p += kind == null ? 1 : 2; return b; }
                b.Body.Add(Statement());
            }
        }

        List<Tok> Condition()
        {
            var r = new List<Tok>(); int depth = 0, cases = 0;
            while (p < t.Count)
            {
                var x = t[p];
                if (depth == 0 && cases == 0 && x.K == TK.Word && Starters.Contains(x.T)) break;
                Track(x, ref depth, ref cases);
                r.Add(x); p++;
            }
            if (r.Count == 0) throw Near(At(0));
            return r;
        }

        static void Track(Tok x, ref int depth, ref int cases)
        {
            if (x.IsOp("(")) depth++;
            else if (x.IsOp(")")) depth--;
            else if (x.Is("case")) cases++;
            else if (x.Is("end") && cases > 0) cases--;
        }

        /// <summary>Tokens of one plain statement: up to ';' or the keyword that starts the next statement.</summary>
        List<Tok> Generic(bool withFirst)
        {
            var r = new List<Tok>(); int depth = 0, cases = 0;
            Tok first = withFirst ? At(0) : null;
            bool sawSet = false, sawSelect = false;
            if (withFirst) { r.Add(t[p++]); }
            while (p < t.Count)
            {
                var x = t[p];
                if (depth == 0 && x.IsOp(";")) { p++; break; }
                if (depth == 0 && cases == 0 && x.K == TK.Word && Starters.Contains(x.T))
                {
                    var prev = r.Count > 0 ? r[r.Count - 1] : null;
                    bool go = false;
                    if (x.Is("select"))
                        go = prev != null && (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect") || prev.IsOp("("))
                            || (first != null && first.Is("insert") && !sawSelect) || (first != null && (first.Is("create") || first.Is("alter")));
                    else if (x.Is("set")) go = first != null && first.Is("update") && !sawSet;
                    else if (x.Is("exec") || x.Is("execute")) go = first != null && first.Is("insert") && !sawSelect;
                    if (!go) break;
                    if (x.Is("select")) sawSelect = true;
                    if (x.Is("set")) sawSet = true;
                }
                if (depth == 0 && x.Is("values")) sawSelect = true;
                Track(x, ref depth, ref cases);
                r.Add(x); p++;
            }
            return r;
        }

        Stmt Declare()
        {
            p++;
            var b = new BlockStmt();
            while (true)
            {
                var v = At(0);
                if (v == null || v.K != TK.Var) throw Near(v);
                p++;
                if (AtWord("as")) p++;
                var d = new DeclareStmt { Name = v.T };
                if (AtWord("table"))
                {
                    p++;
                    if (At(0) == null || !At(0).IsOp("(")) throw Near(At(0));
                    int start = p, depth = 0;
                    do { if (t[p].IsOp("(")) depth++; else if (t[p].IsOp(")")) depth--; p++; } while (depth > 0 && p < t.Count);
                    if (depth > 0) throw Near(null);
                    d.TableDef = t.GetRange(start, p - start);
                    b.Body.Add(d);
                    break;
                }
                var ty = At(0);
                if (ty == null || !ty.IsName) throw Near(ty);
                d.Type = ty.T.ToLowerInvariant(); p++;
                // The length or precision in parentheses is skipped and Type keeps only the base
                // name, so DECLARE @v varchar(3) keeps no limit of 3, where SQL Server truncates
                // longer values assigned to it.
                if (At(0) != null && At(0).IsOp("(")) { while (p < t.Count && !t[p].IsOp(")")) p++; p++; }
                if (At(0) != null && At(0).IsOp("="))
                {
                    p++;
                    var init = new List<Tok>(); int depth = 0, cases = 0;
                    while (p < t.Count)
                    {
                        var x = t[p];
                        if (depth == 0 && (x.IsOp(",") || x.IsOp(";"))) break;
                        if (depth == 0 && cases == 0 && x.K == TK.Word && Starters.Contains(x.T)) break;
                        Track(x, ref depth, ref cases); init.Add(x); p++;
                    }
                    d.Init = init;
                }
                b.Body.Add(d);
                if (At(0) != null && At(0).IsOp(",")) { p++; continue; }
                break;
            }
            return b.Body.Count == 1 ? b.Body[0] : b;
        }
    }
}
