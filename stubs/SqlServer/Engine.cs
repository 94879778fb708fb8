// Stands in for SQL Server's query engine: runs T-SQL batches, stored procedures and transactions on PostgreSQL.
using System.Globalization;
using Npgsql;

interface ISink
{
    long Result(NpgsqlDataReader r);
    void Done(byte token, int status, int cmd, long count);
    void Error(string msg);
    void Env(byte type, byte[] nv, byte[] ov);
}

sealed class Engine : IDisposable
{
    public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
    public readonly NpgsqlConnection Db;
    public bool InTx;
    long txId;
    static readonly Dictionary<string, long> Ready = new();
    static readonly bool Verbose = Environment.GetEnvironmentVariable("SQLSTANDIN_LOG") == "1";

    public static string ConnStr(string db) => $"Host=/var/run/postgresql;Username=root;Database={db};Pooling=false;Timeout=15;Command Timeout=0;No Reset On Close=true";

    public Engine(string db)
    {
        Db = new NpgsqlConnection(ConnStr(db));
        Db.Open();
        // A database made anew under the same name gets the bootstrap again and fresh type information.
        long oid; using (var c = new NpgsqlCommand("select oid::bigint from pg_database where datname = current_database()", Db)) oid = (long)c.ExecuteScalar();
        lock (Ready) if (db != "postgres" && !(Ready.TryGetValue(db, out var was) && was == oid)) { Exec(Bootstrap); Db.ReloadTypes(); Ready[db] = oid; }
        Exec("set DateStyle='ISO, MDY'");
        LoadNames();
    }

    // Declared column names by their lower-case form.
    public Dictionary<string, string> Names = new();
    // Result column names the running statement writes itself (kept as they are).
    public HashSet<string> Kept = new();
    public void LoadNames()
    {
        if (Db.Database == "postgres") return;
        using var c = new NpgsqlCommand("select lname, name from _colnames", Db);
        using var r = c.ExecuteReader();
        while (r.Read()) Names[r.GetString(0)] = r.GetString(1);
    }

    public void Dispose() => Db.Dispose();

    public void Exec(string sql) { using var c = new NpgsqlCommand(sql, Db); c.ExecuteNonQuery(); }

    static readonly HashSet<string> SqlStarts = new() { "select", "insert", "update", "delete", "create", "alter", "drop", "truncate", "with", "grant", "revoke", "merge", "values", "exec", "execute" };

    // Runs a T-SQL batch; false when an error was reported (the rest of the batch is skipped).
    public bool Batch(string text, Dictionary<string, List<Tok>> binds, ISink s, bool inProc)
    {
        var toks = Rewrite.Tokenize(text);
        // Bound values are spliced into the batch as literal tokens before anything runs. A
        // parameter therefore carries only the type of its literal, where SQL Server passes each
        // one as a typed value.
        if (binds != null && binds.Count > 0) toks = toks.SelectMany(k => k.Kind == K.Var && binds.TryGetValue(k.Text, out var v) ? v : new List<Tok> { k }).ToList();
        int h = toks.Count > 2 && toks[1].Is("or") && toks[2].Is("alter") ? 3 : 1;
        // The procedure body is stored as text without being checked. A syntax error in it shows
        // up only when the procedure runs, while SQL Server rejects such a CREATE PROCEDURE at
        // once.
        if (toks.Count > h + 1 && (toks[0].Is("create") || toks[0].Is("alter")) && (toks[h].Is("proc") || toks[h].Is("procedure")))
            try { return DefineProc(text, toks, h + 1, s, inProc); } catch (PostgresException e) { s.Error(e.MessageText); return false; }
        if (toks.Count > h + 1 && toks[0].Is("create") && toks[h].Is("function"))
            return Run(DefineFunction(toks, h + 1), "create", s, inProc);
        var stmts = Rewrite.Split(toks);
        var vars = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
        for (int n = 0; n < stmts.Count; n++)
        try
        {
            var st = stmts[n]; string f = st[0].Kind == K.Word ? st[0].L : "";
            string second = st.Count > 1 && st[1].Kind == K.Word ? st[1].L : "";
            if (Assign(st, f, vars)) continue;
            if (vars.Count > 0) st = st.SelectMany(k => k.Kind == K.Var && vars.TryGetValue(k.Text, out var v) ? v : new List<Tok> { k }).ToList();
            switch (f)
            {
                // Every SET other than IDENTITY_INSERT … OFF is skipped. For example, SET NOCOUNT
                // ON still leaves row counts in the done messages, which SQL Server would leave
                // out.
                case "set":
                    if (second == "identity_insert" && st[^1].Is("off")) Exec("select _fix_identity(" + Rewrite.Lit(st[^2].Text) + ")");
                    continue;
                case "begin" when second is "tran" or "transaction": Begin(s); continue;
                // These statements are skipped: PRINT sends no message, USE stays in the connected
                // database and SAVE TRANSACTION makes no savepoint, though SQL Server does each of
                // these.
                case "begin": case "end": case "print": case "use": case "go": case "save": continue;
                case "commit": Commit(s); continue;
                case "rollback": Rollback(s); continue;
                // RETURN ends the batch and its value is dropped, so no return status is produced
                // for the caller as SQL Server would give.
                case "return": return true;
                case "exec": case "execute":
                    if (!Exec(st, 1, s)) return false; continue;
                case "drop" when second is "proc" or "procedure":
                    {
                        var name = st.Last(k => k.Kind is K.Word or K.QId).Text;
                        using var c = new NpgsqlCommand("delete from _procs where name = $1", Db); c.Parameters.AddWithValue(name); c.ExecuteNonQuery();
                        continue;
                    }
                case "backup" when second == "database":
                    if (!Backup(st, s, inProc)) return false; continue;
                case "if": case "while": case "backup":
                    s.Error("The SQL Server stand-in does not support " + f.ToUpperInvariant() + " statements."); return false;
            }
            if (n == 0 && !SqlStarts.Contains(f) && (st[0].Kind == K.QId || f.Length > 0)) { if (!Exec(st, 0, s)) return false; continue; }
            if (!Run(Rewrite.Statement(st, Kept = new()), f, s, inProc)) return false;
        }
        catch (PostgresException e) { s.Error(e.MessageText); return false; }
        return true;
    }

    bool Run(string pg, string verb, ISink s, bool inProc)
    {
        if (Verbose) Console.WriteLine("SQL: " + pg);
        byte tok = inProc ? DONEINPROC : DONE;
        try
        {
            if (InTx) Exec("savepoint _s");
            using (var c = new NpgsqlCommand(pg, Db))
            using (var r = c.ExecuteReader())
            {
                bool rows = false;
                do { if (r.FieldCount > 0) { long n = s.Result(r); s.Done(tok, 0x11, 0xC1, n); rows = true; } } while (r.NextResult());
                r.Close();
                if (!rows)
                {
                    int cmd = verb switch { "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };
                    s.Done(tok, cmd != 0 ? 0x11 : 0x01, cmd, cmd != 0 ? Math.Max(0, r.RecordsAffected) : 0);
                }
            }
            if (InTx) Exec("release savepoint _s");
            if (verb is "create" or "alter") LoadNames();
            return true;
        }
        catch (Exception e) when (e is PostgresException or InvalidCastException or OverflowException or NotSupportedException or FormatException)
        {
            Console.WriteLine("ERROR " + e.Message + "\n  in: " + pg);
            if (InTx && Db.FullState == System.Data.ConnectionState.Open) try { Exec("rollback to savepoint _s"); } catch { }
            s.Error(e is PostgresException p ? p.MessageText : e.Message);
            return false;
        }
    }

    public void Begin(ISink s)
    {
        // A BEGIN TRAN inside an open transaction does not nest, because no count is kept. The
        // first COMMIT therefore ends everything, where SQL Server commits only at the outermost
        // COMMIT.
        if (!InTx) { Exec("begin"); InTx = true; txId++; }
        s.Env(8, BitConverter.GetBytes(txId), Array.Empty<byte>());
    }

    public void Commit(ISink s)
    {
        // With no open transaction this returns silently, while SQL Server reports an error that
        // the COMMIT has no corresponding BEGIN TRANSACTION.
        if (!InTx) return;
        Exec("commit"); InTx = false; s.Env(9, Array.Empty<byte>(), BitConverter.GetBytes(txId));
    }

    public void Rollback(ISink s)
    {
        // With no open transaction this returns silently, while SQL Server reports an error for
        // the ROLLBACK.
        if (!InTx) return;
        Exec("rollback"); InTx = false; s.Env(10, Array.Empty<byte>(), BitConverter.GetBytes(txId));
    }

    // CREATE [OR ALTER] PROC name [(] @p type [= default] [OUTPUT], ... [)] AS body
    bool DefineProc(string text, List<Tok> t, int i, ISink s, bool inProc)
    {
        string name = t[i].Text; i++;
        // Only the last part of a dotted name is kept. Procedures of the same name under different
        // schemas share one entry here, unlike in SQL Server.
        while (i + 1 < t.Count && t[i].IsOp(".")) { name = t[i + 1].Text; i += 2; }
        int asAt = i, d = 0;
        for (; asAt < t.Count; asAt++) { if (t[asAt].IsOp("(")) d++; else if (t[asAt].IsOp(")")) d--; else if (d == 0 && t[asAt].Is("as")) break; }
        if (asAt >= t.Count) { s.Error("CREATE PROCEDURE without AS"); return false; }
        var ps = new List<string>();
        for (int j = i; j < asAt; j++)
        {
            if (t[j].Kind != K.Var) continue;
            int k = j + 1, dd = 0, eq = -1;
            for (; k < asAt; k++)
            {
                if (t[k].IsOp("(")) dd++;
                else if (t[k].IsOp(")") && --dd < 0) break;
                else if (dd == 0 && (t[k].IsOp(",") || t[k].Kind == K.Var)) break;
                else if (dd == 0 && t[k].IsOp("=") && eq < 0) eq = k;
            }
            int end = k; while (end > eq + 1 && t[end - 1].Kind == K.Word && t[end - 1].L is "output" or "out" or "readonly") end--;
            ps.Add(t[j].Text + "\t" + (eq < 0 || end <= eq + 1 ? "" : text[t[eq + 1].Pos..t[end - 1].End]));
            j = k - 1;
        }
        // An existing procedure of the same name is replaced even without OR ALTER, where SQL
        // Server refuses a plain CREATE for a name already in use.
        using var c = new NpgsqlCommand("insert into _procs(name, params, body) values($1, $2, $3) on conflict (name) do update set params = excluded.params, body = excluded.body", Db);
        c.Parameters.AddWithValue(name); c.Parameters.AddWithValue(string.Join("\n", ps)); c.Parameters.AddWithValue(text[t[asAt].End..]);
        c.ExecuteNonQuery();
        s.Done(inProc ? DONEINPROC : DONE, 0x01, 0, 0);
        return true;
    }

    // Batch variables: DECLARE @v type [= expr], SET @v = expr and SELECT @v = expr, … [FROM …] keep values that later
    // statements of the batch read.
    bool Assign(List<Tok> st, string f, Dictionary<string, List<Tok>> vars)
    {
        List<Tok> Sub(IEnumerable<Tok> ts) => ts.SelectMany(k => k.Kind == K.Var && vars.TryGetValue(k.Text, out var v) ? v : new List<Tok> { k }).ToList();
        List<List<Tok>> Items(int from, int to)
        {
            var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            for (int i = from; i < to; i++)
            {
                if (st[i].IsOp("(")) d++; else if (st[i].IsOp(")")) d--;
                if (d == 0 && st[i].IsOp(",")) { r.Add(cur); cur = new List<Tok>(); } else cur.Add(st[i]);
            }
            r.Add(cur); return r;
        }
        object[] Row(List<Tok> sel)
        {
            using var c = new NpgsqlCommand(Rewrite.Statement(sel), Db);
            using var r = c.ExecuteReader();
            if (!r.Read()) return null;
            var vals = new object[r.FieldCount]; r.GetValues(vals);
            return vals.Select(v => v is DBNull ? null : v).ToArray();
        }
        var nul = new List<Tok> { new Tok(K.Word, "NULL") };
        if (f == "declare")
        {
            foreach (var it in Items(1, st.Count).Where(x => x.Count > 0 && x[0].Kind == K.Var))
            {
                int eq = it.FindIndex(x => x.IsOp("="));
                vars[it[0].Text] = eq < 0 ? nul : Literal(Row(new[] { new Tok(K.Word, "select") }.Concat(Sub(it.Skip(eq + 1))).ToList())?[0]);
            }
            return true;
        }
        if (f == "set" && st.Count > 2 && st[1].Kind == K.Var && st[2].IsOp("="))
        {
            vars[st[1].Text] = Literal(Row(new[] { new Tok(K.Word, "select") }.Concat(Sub(st.Skip(3))).ToList())?[0]);
            return true;
        }
        if (f != "select") return false;
        int j = 1;
        if (j < st.Count && st[j].Is("top")) j += st[j + 1].IsOp("(") ? 4 : 2;
        if (j + 1 >= st.Count || st[j].Kind != K.Var || !st[j + 1].IsOp("=")) return false;
        int end = j, dd = 0;
        for (; end < st.Count; end++) { if (st[end].IsOp("(")) dd++; else if (st[end].IsOp(")")) dd--; else if (dd == 0 && st[end].Is("from")) break; }
        var items = Items(j, end);
        var sel = st.Take(j).ToList();
        for (int i = 0; i < items.Count; i++) { if (i > 0) sel.Add(new Tok(K.Op, ",")); sel.AddRange(Sub(items[i].Skip(2))); }
        sel.AddRange(Sub(st.Skip(end)));
        var row = Row(sel);
        if (row != null) for (int i = 0; i < items.Count; i++) vars[items[i][0].Text] = Literal(row[i]);
        return true;
    }

    // CREATE FUNCTION name(@p type, ...) RETURNS type AS BEGIN RETURN expr END: a PostgreSQL SQL function.
    static string DefineFunction(List<Tok> t, int i)
    {
        string name = t[i].Text; i++;
        while (i + 1 < t.Count && t[i].IsOp(".")) { name = t[i + 1].Text; i += 2; }
        int ret = t.FindIndex(i, x => x.Is("returns")), asAt = t.FindIndex(ret, x => x.Is("as")), rAt = t.FindIndex(asAt, x => x.Is("return"));
        int end = t.FindLastIndex(x => x.Is("end"));
        var ps = new List<string>();
        for (int j = i; j < ret; j++)
            if (t[j].Kind == K.Var)
            {
                int k = j + 1, d = 0;
                for (; k < ret; k++) { if (t[k].IsOp("(")) d++; else if (t[k].IsOp(")") && --d < 0) break; else if (d == 0 && t[k].IsOp(",")) break; }
                ps.Add("p_" + t[j].Text[1..].ToLowerInvariant() + " " + Rewrite.MapType(t, j + 1, k));
                j = k;
            }
        var body = new List<Tok> { new Tok(K.Word, "select") };
        body.AddRange(t.Skip(rAt + 1).Take((end > rAt ? end : t.Count) - rAt - 1).Select(x => x.Kind == K.Var ? new Tok(K.Word, "p_" + x.Text[1..].ToLowerInvariant()) : x));
        // Only the tokens after RETURN, up to the last END, become the function body. Functions
        // with several statements, which SQL Server allows, have no counterpart here.
        return $"create or replace function {Rewrite.Ident(name)}({string.Join(", ", ps)}) returns {Rewrite.MapType(t, ret + 1, asAt)} language sql stable as $fn$ {Rewrite.Statement(body)} $fn$";
    }

    // BACKUP DATABASE name TO DISK = expr: pg_dump of the connection's database into that file.
    bool Backup(List<Tok> st, ISink s, bool inProc)
    {
        var sel = new List<Tok> { new Tok(K.Word, "select") }; sel.AddRange(st.Skip(st.FindIndex(x => x.IsOp("=")) + 1));
        string file;
        using (var c = new NpgsqlCommand(Rewrite.Statement(sel), Db)) file = Convert.ToString(c.ExecuteScalar()).Replace('\\', '/');
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The backup is a pg_dump archive in its custom format, not a SQL Server backup file,
            // and backslashes in the path have been turned into slashes.
            using var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pg_dump", new[] { "-h", "/var/run/postgresql", "-U", "root", "-Fc", "-f", file, Db.Database }) { WorkingDirectory = "/" });
            p.WaitForExit();
            if (p.ExitCode != 0) throw new IOException("pg_dump exited with " + p.ExitCode);
        }
        catch (Exception e) when (e is IOException or System.ComponentModel.Win32Exception) { s.Error("BACKUP DATABASE is terminating abnormally. " + e.Message); return false; }
        s.Done(inProc ? DONEINPROC : DONE, 0x01, 0, 0);
        return true;
    }

    // EXEC [@rc =] name args, or a bare "name args" batch.
    bool Exec(List<Tok> st, int i, ISink s)
    {
        if (i + 1 < st.Count && st[i].Kind == K.Var && st[i + 1].IsOp("=")) i += 2;
        if (i >= st.Count) return true;
        string name = st[i].Text; i++;
        while (i + 1 < st.Count && st[i].IsOp(".")) { name = st[i + 1].Text; i += 2; }
        var args = new List<(string, List<Tok>)>();
        var cur = new List<Tok>(); int d = 0;
        for (; i <= st.Count; i++)
        {
            if (i == st.Count || (d == 0 && st[i].IsOp(",")))
            {
                string pn = null;
                if (cur.Count > 1 && cur[0].Kind == K.Var && cur[1].IsOp("=")) { pn = cur[0].Text; cur.RemoveRange(0, 2); }
                // OUTPUT markers are removed, so output parameters never hand a value back to the
                // caller's variables as they do in SQL Server.
                cur.RemoveAll(k => k.Is("output") || k.Is("out"));
                if (cur.Count > 0 || pn != null) args.Add((pn, cur));
                cur = new List<Tok>(); continue;
            }
            if (st[i].IsOp("(")) d++; else if (st[i].IsOp(")")) d--;
            cur.Add(st[i]);
        }
        return Call(name, args, s);
    }

    // Runs a stored procedure (or sp_executesql) with bound arguments; results are "in proc".
    public bool Call(string name, List<(string name, List<Tok> val)> args, ISink s)
    {
        var binds = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            if (args.Count == 0 || args[0].val.Count != 1 || args[0].val[0].Kind != K.Str) { s.Error("sp_executesql needs a statement"); return false; }
            // The second argument, the parameter definition list, is skipped, so the types it
            // declares are never applied, and only named arguments are bound.
            foreach (var a in args.Skip(2)) if (a.name != null) binds[a.name] = a.val;
            return Batch(args[0].val[0].Text, binds, s, true);
        }
        string ps, body;
        using (var c = new NpgsqlCommand("select params, body from _procs where name = $1", Db))
        {
            c.Parameters.AddWithValue(name);
            using var r = c.ExecuteReader();
            if (!r.Read()) { s.Error($"Could not find stored procedure '{name}'."); return false; }
            ps = r.GetString(0); body = r.GetString(1);
        }
        var decl = ps.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')).ToList();
        for (int k = 0; k < decl.Count; k++)
        {
            string pn = decl[k][0];
            var v = args.FirstOrDefault(a => pn.Equals(a.name, StringComparison.OrdinalIgnoreCase)).val
                ?? (k < args.Count && args[k].name == null ? args[k].val : null);
            // A parameter with neither an argument nor a default gets NULL, where SQL Server
            // reports that the procedure expects a parameter which was not supplied.
            if (v == null || (v.Count == 1 && v[0].Is("default"))) v = decl[k].Length > 1 && decl[k][1].Length > 0 ? Rewrite.Tokenize(decl[k][1]) : new List<Tok> { new Tok(K.Word, "NULL") };
            binds[pn] = v;
        }
        return Batch(body, binds, s, true);
    }

    // A .NET parameter value as T-SQL literal tokens.
    public static List<Tok> Literal(object v)
    {
        string Num(IFormattable f, string fmt) { var x = f.ToString(fmt, CultureInfo.InvariantCulture); return x.StartsWith("-") ? "(" + x + ")" : x; }
        Tok t = v switch
        {
            null => new Tok(K.Word, "NULL"),
            bool b => new Tok(K.Num, b ? "1" : "0"),
            string str => new Tok(K.Str, str),
            byte[] bin => new Tok(K.Hex, Convert.ToHexString(bin)),
            DateTime dt => new Tok(K.Raw, "timestamp '" + dt.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture) + "'"),
            TimeSpan or Guid => new Tok(K.Str, Convert.ToString(v, CultureInfo.InvariantCulture)),
            double or float => new Tok(K.Raw, Num((IFormattable)v, "R")),
            IFormattable f => new Tok(K.Raw, Num(f, null)),
            _ => new Tok(K.Str, Convert.ToString(v, CultureInfo.InvariantCulture))
        };
        return new List<Tok> { t };
    }

    /// <summary>
    /// A blank string compared with a number or a date becomes NULL through nullif in the operators
    /// below, so the comparison is unknown. SQL Server instead converts '' to 0 or to 1900-01-01
    /// before comparing.
    /// </summary>
    const string Bootstrap = """
create extension if not exists citext;
create table if not exists _colnames(lname text primary key, name text not null);
create table if not exists _procs(name citext primary key, params text not null default '', body text not null);
-- A bit (a column declared bit, CONVERT(bit, x)) is a boolean, as SQL Server's bit reads in .NET; an integer is
-- stored into a bit column (0 false, else true) and a bit into an integer column, as SQL Server converts them.
update pg_cast set castcontext = 'a' where castcontext = 'e' and (castsource, casttarget) in (('int'::regtype, 'boolean'::regtype), ('boolean'::regtype, 'int'::regtype));
create or replace function tsql_bit(boolean) returns boolean language sql immutable as $$ select $1 $$;
create or replace function tsql_bit(numeric) returns boolean language sql immutable as $$ select $1 <> 0 $$;
create or replace function tsql_bit(bigint) returns boolean language sql immutable as $$ select $1 <> 0 $$;
create or replace function tsql_bit(int) returns boolean language sql immutable as $$ select $1 <> 0 $$;
create or replace function tsql_bit(smallint) returns boolean language sql immutable as $$ select $1 <> 0 $$;
create or replace function tsql_bit(text) returns boolean language sql immutable as $$
  select case when trim($1) ~ '^[-+]?[0-9.]+$' then trim($1)::numeric <> 0 else trim($1)::boolean end $$;
create or replace function db_name() returns text language sql stable as $$ select current_database()::text $$;
create or replace function getdate() returns timestamp language sql stable as $$ select localtimestamp(3)::timestamp $$;
create or replace function isnull(anycompatible, anycompatible) returns anycompatible language sql immutable as $$ select coalesce($1, $2) $$;
create or replace function tsql_identity() returns bigint language plpgsql as $$ begin return lastval(); exception when others then return null; end $$;
create or replace function len(text) returns int language sql immutable as $$ select length(rtrim($1)) $$;
create or replace function len(numeric) returns int language sql immutable as $$ select length($1::text) $$;
create or replace function space(int) returns text language sql immutable as $$ select repeat(' ', $1) $$;
create or replace function replace(numeric, text, text) returns text language sql immutable as $$ select replace($1::text, $2, $3) $$;
create or replace function charindex(text, text, int default 1) returns int language sql immutable as $$
  select case when $3 <= 1 then strpos(lower($2), lower($1)) else coalesce(nullif(strpos(lower(substr($2, $3)), lower($1)), 0) + $3 - 1, 0) end $$;
create or replace function isnumeric(text) returns int language sql immutable as $$
  select case when $1 ~ '^\s*[-+$]?\s*(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' then 1 else 0 end $$;
create or replace function isnumeric(numeric) returns int language sql immutable as $$ select 1 $$;
create or replace function patindex(text, text) returns int language plpgsql immutable as $$
declare p text := $1; r text := ''; i int := 1; c text; j int;
begin
  if p is null or $2 is null then return null; end if;
  if left(p, 1) = '%' then p := substr(p, 2); else r := '^'; end if;
  while i <= length(p) loop
    c := substr(p, i, 1);
    if c = '%' and i = length(p) then exit;
    elsif c = '%' then r := r || '.*';
    elsif c = '_' then r := r || '.';
    elsif c = '[' then j := strpos(substr(p, i), ']'); r := r || substr(p, i, j); i := i + j - 1;
    elsif c ~ '[\\.^$|?*+(){}]' then r := r || '\' || c;
    else r := r || c; end if;
    i := i + 1;
  end loop;
  if right($1, 1) <> '%' or length($1) < 2 then r := r || '$'; end if;
  return regexp_instr($2, r, 1, 1, 0, 'i');
end $$;
create or replace function tsql_unit(text) returns text language sql immutable as $$
  select case lower($1) when 'yy' then 'year' when 'yyyy' then 'year' when 'year' then 'year' when 'mm' then 'month' when 'm' then 'month' when 'month' then 'month'
    when 'dd' then 'day' when 'd' then 'day' when 'day' then 'day' when 'hh' then 'hour' when 'hour' then 'hour' when 'mi' then 'minute' when 'n' then 'minute'
    when 'minute' then 'minute' when 'ss' then 'second' when 's' then 'second' when 'second' then 'second' when 'wk' then 'week' when 'ww' then 'week' when 'week' then 'week'
    when 'dw' then 'weekday' when 'weekday' then 'weekday' when 'dy' then 'dayofyear' when 'dayofyear' then 'dayofyear' else lower($1) end $$;
create or replace function datediff(text, timestamp, timestamp) returns int language sql immutable as $$
  select case tsql_unit($1)
    when 'year' then extract(year from $3)::int - extract(year from $2)::int
    when 'month' then (extract(year from $3)::int * 12 + extract(month from $3)::int) - (extract(year from $2)::int * 12 + extract(month from $2)::int)
    when 'day' then $3::date - $2::date
    when 'week' then (($3::date - extract(dow from $3)::int) - ($2::date - extract(dow from $2)::int)) / 7
    when 'hour' then (extract(epoch from date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)::int
    when 'minute' then (extract(epoch from date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)::int
    when 'second' then extract(epoch from date_trunc('second', $3) - date_trunc('second', $2))::int end $$;
create or replace function dateadd(text, int, timestamp) returns timestamp language sql immutable as $$
  select $3 + case tsql_unit($1) when 'year' then make_interval(years => $2) when 'month' then make_interval(months => $2) when 'week' then make_interval(weeks => $2)
    when 'hour' then make_interval(hours => $2) when 'minute' then make_interval(mins => $2) when 'second' then make_interval(secs => $2) else make_interval(days => $2) end $$;
create or replace function datepart(text, timestamp) returns int language sql immutable as $$
  select case tsql_unit($1) when 'weekday' then extract(dow from $2)::int + 1 when 'dayofyear' then extract(doy from $2)::int
    else date_part(tsql_unit($1), $2)::int end $$;
create or replace function tsql_style(timestamp, int) returns text language sql immutable as $$
  select to_char($1, case $2 when 101 then 'MM/DD/YYYY' when 1 then 'MM/DD/YY' when 108 then 'HH24:MI:SS' when 8 then 'HH24:MI:SS' when 103 then 'DD/MM/YYYY'
    when 110 then 'MM-DD-YYYY' when 112 then 'YYYYMMDD' when 111 then 'YYYY/MM/DD' when 120 then 'YYYY-MM-DD HH24:MI:SS' when 121 then 'YYYY-MM-DD HH24:MI:SS.MS'
    when 23 then 'YYYY-MM-DD' when 106 then 'DD Mon YYYY' when 107 then 'Mon DD, YYYY' else 'Mon DD YYYY HH12:MIAM' end) $$;
create or replace function tsql_style(text, int) returns text language sql immutable as $$ select tsql_style($1::timestamp, $2) $$;
create or replace function tsql_style(numeric, int) returns text language sql immutable as $$ select $1::text $$;
create or replace function _fix_identity(t text) returns void language plpgsql as $$
declare r record; m bigint;
begin
  for r in select c.table_name tn, c.column_name cn from information_schema.columns c
           where c.table_schema = 'public' and c.is_identity = 'YES' and (t is null or c.table_name = lower(t)) loop
    execute format('select coalesce(max(%I), 0) from %I', r.cn, r.tn) into m;
    perform setval(pg_get_serial_sequence(quote_ident(r.tn), r.cn), m + 1, false);
  end loop;
end $$;
do $$ begin
  if not exists (select 1 from pg_operator where oprname = '+' and oprleft = 'text'::regtype and oprright = 'text'::regtype) then
    create operator + (leftarg = text, rightarg = text, function = textcat);
  end if;
end $$;
-- A string compared with a date or a number is converted to the other side's type, as SQL Server does.
do $$ declare s text; o text; x text; f text; n int := 0; begin
  foreach s in array array['text', 'citext'] loop foreach x in array array['timestamp', 'int', 'bigint', 'numeric'] loop
    foreach o in array array['=', '<>', '<', '>', '<=', '>='] loop
      n := n + 1; f := '_cmp_' || s || '_' || replace(x, ' ', '') || '_' || n;
      if not exists (select 1 from pg_operator where oprname = o and oprleft = s::regtype and oprright = x::regtype) then
        execute format('create function %s(%s, %s) returns bool language sql immutable as $f$ select nullif(trim($1), '''')::%s %s $2 $f$', f, s, x, x, o);
        execute format('create operator %s (leftarg = %s, rightarg = %s, function = %s)', o, s, x, f);
      end if;
      if not exists (select 1 from pg_operator where oprname = o and oprleft = x::regtype and oprright = s::regtype) then
        execute format('create function %s_r(%s, %s) returns bool language sql immutable as $f$ select $1 %s nullif(trim($2), '''')::%s $f$', f, x, s, o, x);
        execute format('create operator %s (leftarg = %s, rightarg = %s, function = %s_r)', o, x, s, f);
      end if;
    end loop; end loop; end loop;
  -- A bit compared with a number: 0 is false, anything else true.
  foreach x in array array['int', 'smallint', 'bigint', 'numeric'] loop foreach o in array array['=', '<>'] loop
    n := n + 1; f := '_cmp_bool_' || x || '_' || n;
    if not exists (select 1 from pg_operator where oprname = o and oprleft = 'boolean'::regtype and oprright = x::regtype) then
      execute format('create function %s(boolean, %s) returns bool language sql immutable as $f$ select $1 %s ($2 <> 0) $f$', f, x, o);
      execute format('create operator %s (leftarg = boolean, rightarg = %s, function = %s)', o, x, f);
      execute format('create function %s_r(%s, boolean) returns bool language sql immutable as $f$ select ($1 <> 0) %s $2 $f$', f, x, o);
      execute format('create operator %s (leftarg = %s, rightarg = boolean, function = %s_r)', o, x, f);
    end if;
  end loop; end loop;
end $$;
""";
}
