// Stands in for SQL Server: a TDS listener on 127.0.0.1 backed by PostgreSQL; --load runs a T-SQL script into a database.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Npgsql;

static class Program
{
    static int Main(string[] args)
    {
        int li = Array.IndexOf(args, "--load"), di = Array.IndexOf(args, "--db");
        if (li >= 0) return Load(args[li + 1], di >= 0 ? args[di + 1] : "dratefen");
        int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
        var l = new TcpListener(IPAddress.Loopback, port);
        l.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var c = l.AcceptTcpClient(); c.NoDelay = true;
            new Thread(() => new TdsSession(c).Run()) { IsBackground = true }.Start();
        }
    }

    sealed class ConsoleSink : ISink
    {
        public int Errors;
        public long Result(NpgsqlDataReader r) { long n = 0; while (r.Read()) n++; return n; }
        public void Done(byte token, int status, int cmd, long count) { }
        public void Error(string msg) { Errors++; Console.Error.WriteLine("error: " + msg); }
        public void Env(byte type, byte[] nv, byte[] ov) { }
    }

    // Creates the database when missing and runs a T-SQL script (batches split on GO lines) into it.
    static int Load(string file, string db)
    {
        db = db.ToLowerInvariant();
        if (!Regex.IsMatch(db, "^[a-z_][a-z0-9_]*$")) { Console.Error.WriteLine("bad database name " + db); return 2; }
        bool created = false;
        using (var c = new NpgsqlConnection(Engine.ConnStr("postgres")))
        {
            c.Open();
            using var q = new NpgsqlCommand("select 1 from pg_database where datname = $1", c);
            q.Parameters.AddWithValue(db);
            if (q.ExecuteScalar() == null) { new NpgsqlCommand("create database " + db, c).ExecuteNonQuery(); created = true; }
        }
        var sink = new ConsoleSink();
        using (var e = new Engine(db))
        {
            int n = 0;
            // A line such as GO 2 is not matched here and stays inside the batch text, while
            // sqlcmd reads the number as how many times to run the batch.
            foreach (var batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                n++;
                if (batch.Trim().Length == 0) continue;
                if (!e.Batch(batch, null, sink, false)) Console.Error.WriteLine($"  in batch {n}: {batch.Trim()[..Math.Min(120, batch.Trim().Length)]}");
            }
            e.Exec("select _fix_identity(null)");
        }
        NpgsqlConnection.ClearAllPools();
        if (sink.Errors > 0 && created)
        {
            using var c = new NpgsqlConnection(Engine.ConnStr("postgres")); c.Open();
            new NpgsqlCommand("drop database " + db, c).ExecuteNonQuery();
            Console.Error.WriteLine($"{sink.Errors} error(s); database {db} dropped again");
        }
        Console.WriteLine(sink.Errors == 0 ? $"loaded {file} into {db}" : $"{sink.Errors} error(s) loading {file}");
        return sink.Errors == 0 ? 0 : 1;
    }
}
