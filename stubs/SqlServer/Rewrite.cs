// Stands in for SQL Server's T-SQL parser: splits T-SQL batches and rewrites statements into PostgreSQL.
using System.Text;

enum K { Word, QId, Str, Num, Hex, Var, Sys, Op, Raw }

sealed class Tok
{
    public K Kind; public string Text; public int Pos, End;
    public Tok(K k, string t, int p = 0, int e = 0) { Kind = k; Text = t; Pos = p; End = e; }
    public string L => Text.ToLowerInvariant();
    public bool Is(string w) => (Kind == K.Word) && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => Kind == K.Op && Text == o;
    public override string ToString() => Kind + ":" + Text;
}

static class Rewrite
{
    public static List<Tok> Tokenize(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i]; int st = i;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int d = s.IndexOf("*/", i + 2); i = d < 0 ? n : d + 2; continue; }
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : c; var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new Tok(c == '\'' ? K.Str : K.QId, sb.ToString(), st, i)); continue;
            }
            if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; r.Add(new Tok(K.Hex, s.Substring(st + 2, i - st - 2), st, i)); continue; }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok(K.Num, s[st..i], st, i)); continue;
            }
            if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
            {
                i++; if (c == '@' && i < n && s[i] == '@') i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#' || s[i] == '@')) i++;
                string w = s[st..i];
                r.Add(new Tok(w.StartsWith("@@") ? K.Sys : w[0] == '@' ? K.Var : K.Word, w, st, i)); continue;
            }
            string two = i + 1 < n ? s.Substring(i, 2) : "";
            if (two is "<>" or "!=" or "<=" or ">=" or "!<" or "!>" or "||" or "::") { r.Add(new Tok(K.Op, two, st, i + 2)); i += 2; continue; }
            r.Add(new Tok(K.Op, c.ToString(), st, i + 1)); i++;
        }
        return r;
    }

    static readonly HashSet<string> Starters = new() { "select", "insert", "update", "delete", "declare", "exec", "execute", "set", "if", "while", "return", "print", "create", "drop", "alter", "truncate", "begin", "end", "commit", "rollback", "use", "save", "backup" };

    // Splits a token list into statements on ';' and on statement keywords at depth 0.
    public static List<List<Tok>> Split(List<Tok> t)
    {
        var res = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0, cas = 0; bool sawSel = false, sawSet = false, sawVal = false;
        void Flush() { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); cas = 0; sawSel = sawSet = sawVal = false; }
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (k.IsOp("(")) depth++; else if (k.IsOp(")")) depth--;
            if (depth == 0 && k.IsOp(";")) { Flush(); continue; }
            if (depth == 0 && k.Kind == K.Word && cur.Count > 0 && cur[0].Kind == K.Word && !(cur[0].L is "create" or "alter" && !(cur.Count > 1 && cur[1].L is "table" or "index")))
            {
                string w = k.L, first = cur[0].L, pv = cur[^1].Kind == K.Word ? cur[^1].L : "";
                if (w == "case") cas++;
                bool split = Starters.Contains(w) && !(pv is "union" or "all" or "except" or "intersect") && !(w is "insert" or "update" or "delete" && pv is "on" or "for" or "of");
                if (w == "end" && cas > 0) { cas--; split = false; }
                if (w == "if" && pv is "table" or "procedure" or "proc" or "view" or "function" or "index" or "trigger") split = false;
                if (w == "select" && first is "insert" or "with" && !sawSel && !sawVal) split = false;
                if (w == "set" && first == "update" && !sawSet) split = false;
                if (first == "begin" && cur.Count == 1 && !(w is "tran" or "transaction")) split = true;
                if (split) Flush();
                if (w == "select") sawSel = true; if (w == "set") sawSet = true; if (w == "values") sawVal = true;
            }
            else if (k.Is("case")) cas++;
            else if (k.Is("end") && cas > 0) cas--;
            cur.Add(k);
        }
        Flush();
        return res;
    }

    static readonly HashSet<string> Kw = new() { "select", "from", "where", "and", "or", "not", "as", "on", "join", "inner", "left", "right", "outer", "full", "cross", "group", "order", "by", "having", "union", "all", "distinct", "top", "case", "when", "then", "else", "is", "in", "like", "between", "exists", "into", "values", "set", "asc", "desc", "with", "over", "partition", "escape", "collate", "percent", "any", "some", "except", "intersect", "end", "null" };
    static readonly HashSet<string> PgReserved = new() { "all", "analyse", "analyze", "and", "any", "array", "as", "asc", "asymmetric", "both", "case", "cast", "check", "collate", "column", "constraint", "create", "current_date", "current_role", "current_time", "current_timestamp", "current_user", "default", "deferrable", "desc", "distinct", "do", "else", "end", "except", "false", "fetch", "for", "foreign", "from", "grant", "group", "having", "in", "initially", "intersect", "into", "lateral", "leading", "limit", "localtime", "localtimestamp", "not", "null", "offset", "on", "only", "or", "order", "placing", "primary", "references", "returning", "select", "session_user", "some", "symmetric", "table", "then", "to", "trailing", "true", "union", "unique", "user", "using", "variadic", "when", "where", "window", "with", "authorization", "binary", "collation", "concurrently", "cross", "freeze", "full", "ilike", "inner", "is", "isnull", "join", "left", "like", "natural", "notnull", "outer", "overlaps", "right", "similar", "tablesample", "verbose" };

    public static string Q(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

    // A bracketed/quoted identifier: unquoted (folded) when PostgreSQL allows, else quoted in lower case.
    public static string Ident(string name)
    {
        string l = name.ToLowerInvariant();
        bool plain = l.Length > 0 && (char.IsLetter(l[0]) || l[0] == '_') && l.All(ch => ch == '_' || ch == '$' || (ch < 128 && char.IsLetterOrDigit(ch)));
        return plain && !PgReserved.Contains(l) ? l : Q(l);
    }

    static string Emit(Tok k) => k.Kind switch
    {
        K.Str => Lit(k.Text),
        K.QId => Ident(k.Text),
        K.Hex => "'\\x" + k.Text + "'::bytea",
        _ => k.Text
    };

    public static string MapType(List<Tok> t, int s, int e)
    {
        if (s >= e) return "";
        string n = t[s].Kind == K.QId ? t[s].Text.ToLowerInvariant() : t[s].L;
        string args = "";
        if (s + 1 < e && t[s + 1].IsOp("(")) args = "(" + string.Concat(t.Skip(s + 2).Take(e - s - 3).Select(x => x.Text)) + ")";
        string rest = string.Join(" ", t.Skip(s + 1).Take(e - s - 1).Select(x => x.Text));
        switch (n)
        {
            case "int": case "integer": return "int";
            case "bigint": return "bigint";
            // tinyint becomes smallint here, so values below 0 or above 255 are stored, where SQL
            // Server rejects them as out of range.
            case "smallint": case "tinyint": return "smallint";
            case "bit": return "boolean";
            case "money": case "smallmoney": return "numeric(19,4)";
            // decimal with no precision becomes unconstrained numeric here and keeps fractional
            // digits, while SQL Server reads it as decimal(18,0) and rounds them away.
            case "decimal": case "numeric": case "dec": return "numeric" + args;
            // float(n) with n up to 24 is real in SQL Server, but here every float is double
            // precision.
            case "float": return "double precision";
            case "real": return "real";
            // datetime2 and datetimeoffset keep up to 100-nanosecond precision in SQL Server, and
            // datetimeoffset keeps its UTC offset; here all four become timestamp(3), cut to
            // milliseconds with no offset.
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return "timestamp(3)";
            case "date": return "date";
            case "time": return "time";
            // Declared lengths are dropped for every string type here, so over-long values are
            // stored, where SQL Server fails the insert with a truncation error.
            case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname": case "xml": case "sql_variant": return "citext";
            // timestamp and rowversion are plain bytea columns here that nothing fills, while SQL
            // Server sets a new value on every insert and update.
            case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return "bytea";
            case "uniqueidentifier": return "uuid";
            default: return n + (rest.Length > 0 ? " " + rest : "");
        }
    }

    static int Close(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++) { if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")") && --d == 0) return i; }
        return t.Count;
    }

    static List<(int s, int e)> Args(List<Tok> t, int open, int close)
    {
        var r = new List<(int, int)>(); int d = 0, st = open + 1;
        for (int i = open + 1; i < close; i++)
        {
            if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
            else if (d == 0 && t[i].IsOp(",")) { r.Add((st, i)); st = i + 1; }
        }
        if (close > open + 1) r.Add((st, close));
        return r;
    }

    static string Join(IEnumerable<string> parts)
    {
        var sb = new StringBuilder();
        foreach (var p in parts)
        {
            if (p.Length == 0) continue;
            if (sb.Length > 0 && p is not ("," or ")" or ".") && sb[^1] is not ('(' or '.')) sb.Append(' ');
            sb.Append(p);
        }
        return sb.ToString();
    }

    // Rewrites one T-SQL statement (token range) into PostgreSQL text.
    [ThreadStatic] static HashSet<string> aliased;

    // Rewrites one statement and collects the result column names it keeps as written.
    public static string Statement(List<Tok> t, HashSet<string> kept)
    {
        aliased = kept;
        try { return Statement(t); } finally { aliased = null; }
    }

    public static string Statement(List<Tok> t)
    {
        if (t.Count > 2 && t[0].Is("create") && t[1].Is("table")) return CreateTable(t);
        if (t.Count > 3 && t[0].Is("alter") && t[1].Is("table")) return AlterTable(t);
        if (t.Count > 3 && t[0].Is("create") && t[1].Is("view")) return CreateView(t);
        return Rw(t, 0, t.Count);
    }

    static string CreateTable(List<Tok> t)
    {
        int open = t.FindIndex(x => x.IsOp("(")); if (open < 0) return Rw(t, 0, t.Count);
        int close = Close(t, open);
        var cols = Args(t, open, close).Select(a => ColumnDef(t, a.s, a.e)).ToList();
        return "create table " + Rw(t, 2, open) + " (" + string.Join(", ", cols.Where(c => c.Length > 0)) + ")" + Declared(t, Args(t, open, close).Select(a => a.s));
    }

    // Keeps the case in which columns were declared, so results name them as SQL Server would.
    static string Declared(List<Tok> t, IEnumerable<int> starts)
    {
        var names = starts.Where(s => t[s].Kind is K.Word or K.QId && !(t[s].L is "constraint" or "primary" or "unique" or "foreign" or "check" or "index"))
            .Select(s => t[s].Kind == K.QId ? t[s].Text.Trim('[', ']', '"') : t[s].Text).Where(n => n != n.ToLowerInvariant() && !n.Contains('\'')).ToList();
        return names.Count == 0 ? "" : "; insert into _colnames values " + string.Join(", ", names.Select(n => "('" + n.ToLowerInvariant() + "', '" + n + "')")) + " on conflict do nothing";
    }

    // A view's column aliases become its plain (folded) column names; their declared case is kept in _colnames.
    static string CreateView(List<Tok> t)
    {
        int asAt = t.FindIndex(x => x.Is("as"));
        var own = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        string sel = Rw(t, asAt + 1, t.Count, null, own);
        foreach (var a in own.Keys) sel = sel.Replace(Q(a), Ident(a));
        var names = own.Keys.Where(n => n != n.ToLowerInvariant()).ToList();
        // create or replace succeeds on an existing view, where SQL Server's CREATE VIEW fails
        // when the name is taken.
        return "create or replace view " + Rw(t, 2, asAt) + " as " + sel
            + (names.Count == 0 ? "" : "; insert into _colnames values " + string.Join(", ", names.Select(n => "('" + n.ToLowerInvariant() + "', '" + n + "')")) + " on conflict do nothing");
    }

    static string AlterTable(List<Tok> t)
    {
        int add = t.FindIndex(x => x.Is("add"));
        if (add < 0 || add + 1 >= t.Count || t[add + 1].Is("constraint") || t[add + 1].Is("primary") || t[add + 1].Is("foreign") || t[add + 1].Is("unique") || t[add + 1].Is("default")) return Rw(t, 0, t.Count);
        var defs = new List<string>(); int d = 0, st = add + 1;
        for (int i = add + 1; i <= t.Count; i++)
        {
            if (i < t.Count && t[i].IsOp("(")) d++; else if (i < t.Count && t[i].IsOp(")")) d--;
            // With if not exists, adding a column that already exists does nothing here; SQL
            // Server fails such an ALTER TABLE ADD.
            if (i == t.Count || (d == 0 && t[i].IsOp(","))) { defs.Add("add column if not exists " + ColumnDef(t, st, i)); st = i + 1; }
        }
        return Rw(t, 0, add) + " " + string.Join(", ", defs) + Declared(t, Enumerable.Range(add + 1, t.Count - add - 1).Where(i => i == add + 1 || t[i - 1].IsOp(",")));
    }

    static string ColumnDef(List<Tok> t, int s, int e)
    {
        if (t[s].Kind == K.Word && t[s].L is "constraint" or "primary" or "unique" or "foreign" or "check" or "index") return System.Text.RegularExpressions.Regex.Replace(Rw(t, s, e), @"\s+(nonclustered|clustered|asc|desc)\b", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        int te = s + 2; if (te < e && t[te].IsOp("(")) te = Close(t, te) + 1;
        string name = t[s].Kind == K.QId ? Ident(t[s].Text) : t[s].L;
        var sb = new StringBuilder(name + " " + MapType(t, s + 1, Math.Min(te, e)));
        for (int i = te; i < e; i++)
        {
            var k = t[i];
            // The identity seed and increment are skipped here. Generated by default also lets an
            // insert supply the column, which SQL Server rejects unless IDENTITY_INSERT is on.
            if (k.Is("identity")) { sb.Append(" generated by default as identity"); if (i + 1 < e && t[i + 1].IsOp("(")) i = Close(t, i + 1); continue; }
            if (k.Is("clustered") || k.Is("nonclustered") || k.Is("rowguidcol")) continue;
            if (k.Is("collate")) { i++; continue; }
            if (k.Is("not") && i + 2 < e && t[i + 1].Is("for") && t[i + 2].Is("replication")) { i += 2; continue; }
            int j = i; while (j < e && !t[j].Is("identity") && !t[j].Is("clustered") && !t[j].Is("nonclustered") && !t[j].Is("collate")) { if (t[j].IsOp("(")) j = Close(t, j); j++; }
            sb.Append(' ').Append(Rw(t, i, Math.Min(j, e))); i = j - 1;
        }
        return sb.ToString();
    }

    static bool AliasPrev(Tok p) => p.Kind is K.Str or K.Num or K.Hex or K.Raw or K.QId || p.IsOp(")") || (p.Kind == K.Word && (!Kw.Contains(p.L) || p.L is "end" or "null"));
    static bool AliasNext(List<Tok> t, int i, int e) => i >= e || t[i].IsOp(",") || (t[i].Kind == K.Word && t[i].L is "from" or "into" or "union" or "except" or "intersect" or "order");

    // Rewrites tokens [s,e) at one parenthesis level; "outer" holds case-kept column aliases visible here, "own" receives this level's aliases.
    static string Rw(List<Tok> t, int s, int e, Dictionary<string, string> outer = null, Dictionary<string, string> own = null)
    {
        var o = new List<string>(); bool sel = false, order = false, from = false; string limit = null; int afterSel = -1;
        var aliases = own ?? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var vis = new Dictionary<string, string>(outer ?? new(), StringComparer.OrdinalIgnoreCase); var dtabs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        for (int i = s; i < e; i++)
        {
            if (t[i].Is("from")) from = true; else if (t[i].Kind == K.Word && t[i].L is "where" or "group" or "order" or "union") from = false;
            if (t[i].IsOp("("))
            {
                int c = Close(t, i);
                if (from && i + 1 < e && t[i + 1].Is("select"))
                {
                    var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); Rw(t, i + 1, c, null, d); foreach (var kv in d) vis.TryAdd(kv.Key, kv.Value);
                    int n = c + 1 < e && t[c + 1].Is("as") ? c + 2 : c + 1; if (n < e && t[n].Kind is K.Word or K.QId) dtabs.Add(t[n].Text);
                }
                i = c;
            }
        }
        string Alias(string a) { aliases.TryAdd(a, a); aliased?.Add(a); return Q(a); }
        bool Start(int j) => j == afterSel || (j > s && t[j - 1].IsOp(","));
        for (int i = s; i < e; i++)
        {
            var k = t[i]; string w = k.Kind == K.Word ? k.L : null; Tok prev = i == afterSel ? new Tok(K.Word, "select") : i > s ? t[i - 1] : null;
            bool call = i + 1 < e && t[i + 1].IsOp("(");
            if (w == "select")
            {
                sel = true; order = false; o.Add("select");
                int j = i + 1; if (j < e && (t[j].Is("distinct") || t[j].Is("all"))) { o.Add(t[j].L); j++; }
                if (j < e && t[j].Is("top"))
                {
                    if (j + 1 < e && t[j + 1].IsOp("(")) { int c = Close(t, j + 1); limit = Rw(t, j + 2, c, vis); j = c + 1; }
                    else { limit = t[j + 1].Text; j += 2; }
                    // TOP n PERCENT is read as n rows and WITH TIES is dropped, where SQL Server
                    // returns n percent of the rows plus rows tied on the ORDER BY.
                    if (j < e && t[j].Is("percent")) j++;
                    if (j + 1 < e && t[j].Is("with") && t[j + 1].Is("ties")) j += 2;
                }
                i = j - 1; afterSel = j; continue;
            }
            if (w is "from" or "where" or "group" or "having" or "into" or "union" or "except" or "intersect") { sel = false; order = false; }
            if (w == "order" && i + 1 < e && t[i + 1].Is("by")) { sel = false; order = true; }
            if ((w == "dbo" || (k.Kind == K.QId && k.L == "dbo")) && i + 1 < e && t[i + 1].IsOp(".")) { i++; continue; }
            if (w == "as" && sel && i + 1 < e && t[i + 1].Kind is K.Str or K.QId or K.Word && !(i + 2 < e && t[i + 2].IsOp("(")))
            { o.Add("as"); o.Add(Alias(t[i + 1].Text)); i++; continue; }
            if (w == "delete" && i == s && i + 1 < e && !t[i + 1].Is("from")) { o.Add("delete from"); continue; }
            if (w == "with" && call)
            {
                int c = Close(t, i + 1);
                if (t.Skip(i + 2).Take(c - i - 2).All(x => x.IsOp(",") || (x.Kind == K.Word && x.L is "nolock" or "readuncommitted" or "rowlock" or "updlock" or "holdlock" or "readpast" or "tablock" or "tablockx" or "paglock" or "nowait"))) { i = c; continue; }
            }
            // scope_identity and ident_current both become tsql_identity() and the table argument
            // is ignored, while SQL Server returns the last identity for that table or for the
            // current scope.
            if (call && w is "convert" or "cast" or "datediff" or "dateadd" or "datepart" or "datename" or "scope_identity" or "ident_current" or "isnull")
            {
                int c = Close(t, i + 1); var a = Args(t, i + 1, c);
                string R((int s, int e) x) => Rw(t, x.s, x.e, vis);
                if (w == "convert" && a.Count >= 2)
                {
                    string ty = MapType(t, a[0].s, a[0].e);
                    // The style argument is used only when converting to a string type, so a date
                    // parsed with a style such as 103 ignores it here, where SQL Server parses by
                    // that style.
                    o.Add(a.Count > 2 && ty == "citext" ? "tsql_style(" + R(a[1]) + ", " + R(a[2]) + ")" : t[a[0].s].Is("bit") ? "tsql_bit(" + R(a[1]) + ")" : "cast(" + R(a[1]) + " as " + ty + ")");
                }
                else if (w == "cast" && a.Count == 1)
                {
                    int d = 0, asAt = -1;
                    for (int j = i + 2; j < c; j++) { if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--; else if (d == 0 && t[j].Is("as")) asAt = j; }
                    o.Add(asAt < 0 ? "cast(" + R((i + 2, c)) + ")" : t[asAt + 1].Is("bit") ? "tsql_bit(" + R((i + 2, asAt)) + ")" : "cast(" + R((i + 2, asAt)) + " as " + MapType(t, asAt + 1, c) + ")");
                }
                else if (w is "scope_identity" or "ident_current") o.Add("tsql_identity()");
                else if (w == "isnull" && a.Count == 2 && a[1].e - a[1].s <= 2 && t[a[1].e - 1].Kind == K.Num && (a[1].e - a[1].s == 1 || t[a[1].s].IsOp("-")))
                    o.Add("isnull(" + R(a[0]) + ", " + Lit(string.Concat(t.Skip(a[1].s).Take(a[1].e - a[1].s).Select(x => x.Text))) + ")");
                else if (w == "isnull") o.Add("isnull(" + string.Join(", ", a.Select(R)) + ")");
                else if (a.Count >= 1) o.Add(w + "(" + Lit(t[a[0].s].Text.ToLowerInvariant()) + string.Concat(a.Skip(1).Select(x => ", " + R(x))) + ")");
                else o.Add(w + "()");
                i = c; continue;
            }
            // (SELECT expr FROM ... FOR XML PATH('')) joins the rows' values into one string.
            if (k.IsOp("(") && i + 1 < e && t[i + 1].Is("select") && Math.Min(Close(t, i), e) is int cx && cx - i > 8 && t[cx - 6].Is("for") && t[cx - 5].Is("xml")
                && t[cx - 4].Is("path") && t[cx - 2].Kind == K.Str && t[cx - 2].Text == "")
            {
                int f = i + 2, d = 0;
                for (; f < cx - 6 && !(d == 0 && t[f].Is("from")); f++) { if (t[f].IsOp("(")) d++; else if (t[f].IsOp(")")) d--; }
                // Values are joined as they are, whereas SQL Server's FOR XML PATH('') writes
                // characters such as & and < as XML entities.
                o.Add("(select string_agg((" + Rw(t, i + 2, f) + ")::text, '') " + Rw(t, f, cx - 6) + ")"); i = cx; continue;
            }
            if (k.IsOp("("))
            {
                int c = Math.Min(Close(t, i), e); o.Add("("); o.Add(Rw(t, i + 1, c, i + 1 < e && t[i + 1].Is("select") ? null : vis)); o.Add(")"); i = c; continue;
            }
            // 'true'/'false' compared with or set into a bit column is 1/0, as SQL Server converts it.
            if (k.Kind == K.Str && k.L is "true" or "false" && ((prev != null && prev.Kind == K.Op && prev.Text is "=" or "<>" or "!=")
                || (i + 1 < e && t[i + 1].Kind == K.Op && t[i + 1].Text is "=" or "<>" or "!=")))
            { o.Add(k.L == "true" ? "1" : "0"); continue; }
            // An empty string compared with a number or a date is converted by SQL Server (to 0, 1900-01-01) where PostgreSQL
            // fails to read it: typed as text it takes the comparison operators Engine.cs adds, where it is no value (no match).
            if (k.Kind == K.Str && k.Text == "" && ((prev != null && prev.Kind == K.Op && prev.Text is "=" or "<>" or "!=")
                || (i + 1 < e && t[i + 1].Kind == K.Op && t[i + 1].Text is "=" or "<>" or "!=")))
            { o.Add("''::text"); continue; }
            // @@error and @@trancount are always 0 here; SQL Server gives the last statement's
            // error number and the count of open transactions.
            if (k.Kind == K.Sys) { o.Add(k.L is "@@identity" ? "tsql_identity()" : k.L is "@@error" or "@@trancount" ? "0" : k.Text); continue; }
            // A bare column in the select list is named as the query writes it, as SQL Server names it.
            if (sel && k.Kind is K.Word or K.QId && !call && !(w != null && Kw.Contains(w)) && AliasNext(t, i + 1, e)
                && (Start(i) || (i >= s + 2 && t[i - 1].IsOp(".") && t[i - 2].Kind is K.Word or K.QId && Start(i - 2))))
            {
                o.Add(vis.TryGetValue(k.Text, out var a0) && (prev == null || !prev.IsOp(".") || dtabs.Contains(t[i - 2].Text)) ? Q(a0) : Emit(k));
                o.Add("as"); o.Add(Alias(k.Text)); continue;
            }
            if (sel && prev != null && (k.Kind is K.Str or K.QId || (w != null && !Kw.Contains(w) && !call)) && AliasPrev(prev) && !prev.IsOp(".")
                && AliasNext(t, i + 1, e) && !(i + 1 < e && t[i + 1].IsOp(".")))
            { o.Add(Alias(k.Text)); continue; }
            if (k.Kind is K.Word or K.QId && !call && !(i + 1 < e && t[i + 1].IsOp(".")))
            {
                if (order && !(prev != null && prev.IsOp(".")) && aliases.TryGetValue(k.Text, out var a1)) { o.Add(Q(a1)); continue; }
                if (vis.TryGetValue(k.Text, out var a2) && (prev == null || !prev.IsOp(".") || (i > s + 1 && dtabs.Contains(t[i - 2].Text)))) { o.Add(Q(a2)); continue; }
            }
            o.Add(Emit(k));
        }
        if (limit != null) o.Add("limit " + limit);
        return Join(o);
    }
}
