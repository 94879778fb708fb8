// Stands in for SQL Server's network layer: TDS 7.4 prelogin, login, batches, RPC, transactions and result tokens.
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;

sealed class TdsSession : ISink
{
    static int spids = 50;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Base1900 = new(1900, 1, 1);
    readonly TcpClient client;
    readonly NetworkStream ns;
    readonly int spid = Interlocked.Increment(ref spids);
    int pktSize = 4096;
    MemoryStream buf = new();
    BinaryWriter w;
    Engine eng;

    public TdsSession(TcpClient c) { client = c; ns = c.GetStream(); w = new BinaryWriter(buf); }

    public void Run()
    {
        try
        {
            var m = Read();
            if (m == null) return;
            // The client's prelogin packet is never looked at in this stub: PreLogin always
            // answers with the same fixed option list, whereas SQL Server reads the client's
            // options (such as its encryption request) before replying.
            if (m.Value.type == 0x12) { PreLogin(); m = Read(); if (m == null) return; }
            if (m.Value.type != 0x10 || !Login(m.Value.data)) return;
            while ((m = Read()) != null)
            {
                var (type, status, d) = m.Value;
                // An attention is only read between requests, after the request it targets has
                // already run to the end, so here it only gets the acknowledging DONE; SQL Server
                // cancels the request that is still running.
                if (type == 0x06) { Done(Engine.DONE, 0x20, 0, 0); Flush(); continue; }
                if ((status & 0x08) != 0 && eng.InTx) { try { eng.Exec("rollback"); } catch { } eng.InTx = false; }
                int p = d.Length >= 4 ? (int)BinaryPrimitives.ReadUInt32LittleEndian(d) : 0;
                if (p < 4 || p > d.Length) p = 0;
                try
                {
                    if (type == 0x01) Done(Engine.DONE, eng.Batch(Encoding.Unicode.GetString(d, p, d.Length - p), null, this, false) ? 0 : 2, 0, 0);
                    else if (type == 0x03) Rpc(d, p);
                    else if (type == 0x0E) Tm(d, p);
                    else throw new NotSupportedException("Unsupported TDS message type " + type);
                }
                catch (Exception e) when (e is PostgresException || e is not (IOException or SocketException or NpgsqlException))
                {
                    Console.WriteLine("request error: " + e.Message);
                    Error(e is PostgresException pe ? pe.MessageText : e.Message); Done(Engine.DONE, 2, 0, 0);
                }
                Flush();
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException or EndOfStreamException) { }
        catch (Exception e) { Console.WriteLine("session error: " + e); }
        finally { eng?.Dispose(); client.Close(); }
    }

    (byte type, byte status, byte[] data)? Read()
    {
        var ms = new MemoryStream(); byte type = 0, status = 0; bool first = true; var h = new byte[8];
        while (true)
        {
            if (!Fill(h)) return null;
            if (first) { type = h[0]; status = h[1]; first = false; }
            var body = new byte[((h[2] << 8) | h[3]) - 8];
            if (!Fill(body)) return null;
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        for (int o = 0; o < b.Length;) { int n = ns.Read(b, o, b.Length - o); if (n <= 0) return false; o += n; }
        return true;
    }

    void Flush(byte type = 0x04)
    {
        w.Flush(); var data = buf.ToArray(); buf.SetLength(0);
        int off = 0; byte id = 1;
        do
        {
            int n = Math.Min(pktSize - 8, data.Length - off), len = n + 8;
            ns.Write(new byte[] { type, (byte)(off + n >= data.Length ? 1 : 0), (byte)(len >> 8), (byte)len, (byte)(spid >> 8), (byte)spid, id++, 0 });
            ns.Write(data, off, n); off += n;
        } while (off < data.Length);
    }

    void PreLogin()
    {
        byte[] opts = { 0, 1, 2, 4 }; byte[][] vals = { new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++) { w.Write(opts[i]); w.Write(BE16(off)); w.Write(BE16(vals[i].Length)); off += vals[i].Length; }
        w.Write((byte)0xFF);
        foreach (var v in vals) w.Write(v);
        Flush();
    }

    static byte[] BE16(int v) => new[] { (byte)(v >> 8), (byte)v };

    /// <summary>
    /// The user name and password in the login record are never read; the login fails only when the
    /// Engine for the database cannot be opened, unlike SQL Server, which authenticates the login.
    /// </summary>
    bool Login(byte[] d)
    {
        string Str(int at) { int o = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), n = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2)); return Encoding.Unicode.GetString(d, o, n * 2); }
        int reqSize = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        string cat = Str(68), db = cat.Length == 0 || cat.Equals("master", StringComparison.OrdinalIgnoreCase) ? "postgres" : cat.ToLowerInvariant();
        try { eng = new Engine(db); }
        catch (Exception e)
        {
            Console.WriteLine($"login to '{db}' failed: {e.Message}");
            Error($"Cannot open database \"{cat}\" requested by the login. The login failed.", 4060, 11);
            Done(Engine.DONE, 2, 0, 0); Flush(); return false;
        }
        Env(1, cat.Length == 0 ? "master" : cat, "master");
        Env(7, Collation, Array.Empty<byte>());
        // The login acknowledgement always carries this fixed product name and the fixed version
        // bytes below, whatever the client sent.
        var name = "Microsoft SQL Server";
        w.Write((byte)0xAD); w.Write((ushort)(10 + name.Length * 2));
        w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); BVar(name); w.Write(new byte[] { 12, 0, 0x07, 0xD0 });
        int size = reqSize < 512 || reqSize > 32767 ? 4096 : reqSize;
        Env(4, size.ToString(CultureInfo.InvariantCulture), "4096");
        Done(Engine.DONE, 0, 0, 0); Flush();
        pktSize = size;
        return true;
    }

    void BVar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVar(string s) { w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    void Env(byte type, string nv, string ov)
    {
        w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (nv.Length + ov.Length))); w.Write(type); BVar(nv); BVar(ov);
    }

    public void Env(byte type, byte[] nv, byte[] ov)
    {
        w.Write((byte)0xE3); w.Write((ushort)(3 + nv.Length + ov.Length)); w.Write(type);
        w.Write((byte)nv.Length); w.Write(nv); w.Write((byte)ov.Length); w.Write(ov);
    }

    public void Done(byte token, int status, int cmd, long count)
    {
        w.Write(token); w.Write((ushort)status); w.Write((ushort)cmd); w.Write(count);
    }

    /// <summary>
    /// Every error raised through ISink carries number 50000 and class 16 in this stub, where SQL
    /// Server reports the number and severity of the error that actually occurred.
    /// </summary>
    public void Error(string msg) => Error(msg, 50000, 16);

    void Error(string msg, int number, byte cls)
    {
        if (msg.Length > 4000) msg = msg[..4000];
        const string srv = "SQLSTANDIN";
        w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + srv.Length * 2 + 1 + 4));
        w.Write(number); w.Write((byte)1); w.Write(cls); UsVar(msg); BVar(srv); BVar(""); w.Write(1);
    }

    // Transaction manager request: begin (5), commit (7), rollback (8), save (9).
    void Tm(byte[] d, int p)
    {
        int type = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2;
        string Name(int at) => at < d.Length ? Encoding.Unicode.GetString(d, at + 1, d[at] * 2) : "";
        switch (type)
        {
            // The isolation level and transaction name that follow the request type are not read
            // here; SQL Server applies them when it begins the transaction.
            case 5: eng.Begin(this); break;
            case 7:
                eng.Commit(this);
                { int f = p + 1 + d[p] * 2; if (f < d.Length && (d[f] & 1) != 0) eng.Begin(this); }
                break;
            case 8:
                { string sp = Name(p); if (sp.Length > 0 && eng.InTx) eng.Exec("rollback to savepoint " + Rewrite.Q(sp)); else eng.Rollback(this); }
                { int f = p + 1 + d[p] * 2; if (f < d.Length && (d[f] & 1) != 0) eng.Begin(this); }
                break;
            case 9: if (eng.InTx) eng.Exec("savepoint " + Rewrite.Q(Name(p))); break;
            default: throw new NotSupportedException("Unsupported transaction request " + type);
        }
        Done(Engine.DONE, 0, 0, 0);
    }

    void Rpc(byte[] d, int p)
    {
        while (p < d.Length)
        {
            int nl = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2;
            string proc;
            // Only procedure ID 10 gets a name here; the other ID-coded system procedures that SQL
            // Server runs, such as sp_prepare or sp_execute, reach Engine.Call as "#" plus the
            // number.
            if (nl == 0xFFFF) { int id = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2; proc = id == 10 ? "sp_executesql" : "#" + id; }
            else { proc = Encoding.Unicode.GetString(d, p, nl * 2); p += nl * 2; }
            p += 2;
            var args = new List<(string, List<Tok>)>();
            while (p < d.Length && d[p] is not (0xFF or 0x80 or 0xFE))
            {
                string pn = Encoding.Unicode.GetString(d, p + 1, d[p] * 2); p += 1 + d[p] * 2 + 1;
                args.Add((pn.Length == 0 ? null : pn, Engine.Literal(Value(d, ref p))));
            }
            proc = proc.Replace("[", "").Replace("]", ""); proc = proc[(proc.LastIndexOf('.') + 1)..];
            bool ok = eng.Call(proc, args, this);
            // The return status is always 0 and no output parameter values are sent back, unlike
            // SQL Server, which returns the procedure's status and its output parameters.
            w.Write((byte)0x79); w.Write(0);
            Done(Engine.DONEPROC, (ok ? 0 : 2) | (p < d.Length ? 1 : 0), 0xE0, 0);
            if (p < d.Length) p++;
        }
    }

    // Reads one RPC parameter (TYPE_INFO + value) into a .NET value (null for NULL).
    static object Value(byte[] d, ref int p)
    {
        byte ty = d[p++];
        int U16(ref int q) { int v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(q)); q += 2; return v; }
        long I64(int q) => BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(q));
        int I32(int q) => BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(q));
        object Fixed(byte t, int q) => t switch
        {
            0x30 => (object)d[q], 0x34 => BinaryPrimitives.ReadInt16LittleEndian(d.AsSpan(q)), 0x38 => I32(q), 0x7F => I64(q), 0x32 => d[q] != 0,
            0x3B => BitConverter.ToSingle(d, q), 0x3E => BitConverter.ToDouble(d, q),
            0x3C => ((long)I32(q) << 32 | (uint)I32(q + 4)) / 10000m, 0x7A => I32(q) / 10000m,
            0x3D => Base1900.AddDays(I32(q)).AddMilliseconds(Math.Round((uint)I32(q + 4) * 10.0 / 3)),
            0x3A => Base1900.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(q))).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(q + 2))),
            _ => throw new NotSupportedException("type " + t)
        };
        int FixLen(byte t) => t switch { 0x30 => 1, 0x34 => 2, 0x38 => 4, 0x7F => 8, 0x32 => 1, 0x3B => 4, 0x3E => 8, 0x3C => 8, 0x7A => 4, 0x3D => 8, 0x3A => 4, _ => -1 };
        if (FixLen(ty) > 0) { var v = Fixed(ty, p); p += FixLen(ty); return v; }
        switch (ty)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    p++; int len = d[p++]; if (len == 0) return null;
                    int q = p; p += len;
                    return ty switch
                    {
                        0x26 => Fixed(len switch { 1 => 0x30, 2 => 0x34, 4 => 0x38, _ => 0x7F }, q),
                        0x68 => d[q] != 0,
                        0x6D => len == 4 ? BitConverter.ToSingle(d, q) : BitConverter.ToDouble(d, q),
                        0x6E => Fixed(len == 4 ? (byte)0x7A : (byte)0x3C, q),
                        0x6F => Fixed(len == 4 ? (byte)0x3A : (byte)0x3D, q),
                        _ => new Guid(d.AsSpan(q, 16))
                    };
                }
            case 0x6A: case 0x6C:
                {
                    p++; p++; int scale = d[p++], len = d[p++]; if (len == 0) return null;
                    var mag = new BigInteger(d.AsSpan(p + 1, len - 1), true); bool neg = d[p] == 0; p += len;
                    var v = (decimal)mag; for (int i = 0; i < scale; i++) v /= 10;
                    return neg ? -v : v;
                }
            case 0x28: case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = ty == 0x28 ? 0 : d[p++], len = d[p++]; if (len == 0) return null;
                    int q = p; p += len; int tl = ty == 0x28 ? 0 : ty == 0x29 ? len : ty == 0x2A ? len - 3 : len - 5;
                    long ticks = 0; for (int i = tl - 1; i >= 0; i--) ticks = ticks << 8 | d[q + i];
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    if (ty == 0x29) return TimeSpan.FromTicks(ticks);
                    int days = d[q + tl] | d[q + tl + 1] << 8 | d[q + tl + 2] << 16;
                    var dt = DateTime.MinValue.AddDays(days).AddTicks(ticks);
                    if (ty == 0x2B) dt = dt.AddMinutes(BinaryPrimitives.ReadInt16LittleEndian(d.AsSpan(q + tl + 3)));
                    return dt;
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = U16(ref p); bool text = ty is not (0xA5 or 0xAD); if (text) p += 5;
                    byte[] raw;
                    if (max == 0xFFFF) raw = Plp(d, ref p);
                    else { int len = U16(ref p); if (len == 0xFFFF) return null; raw = d[p..(p + len)]; p += len; }
                    if (raw == null) return null;
                    return !text ? raw : ty is 0xE7 or 0xEF ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                }
            case 0x63: case 0x23: case 0x22:
                {
                    p += 4; if (ty != 0x22) p += 5;
                    int len = I32(p); p += 4; if (len < 0) return null;
                    var raw = d[p..(p + len)]; p += len;
                    return ty == 0x22 ? raw : ty == 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                }
            case 0xF1:
                {
                    if (d[p++] != 0) { p += 1 + d[p] * 2; p += 1 + d[p] * 2; p += 2 + BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)) * 2; }
                    var raw = Plp(d, ref p); return raw == null ? null : Encoding.Unicode.GetString(raw);
                }
            default: throw new NotSupportedException("Parameter type 0x" + ty.ToString("X2") + " is not supported by the SQL Server stand-in.");
        }
    }

    static byte[] Plp(byte[] d, ref int p)
    {
        ulong total = BinaryPrimitives.ReadUInt64LittleEndian(d.AsSpan(p)); p += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int n = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)); p += 4; if (n == 0) break; ms.Write(d, p, n); p += n; }
        return ms.ToArray();
    }

    enum CK { Int, Bit, Flt, Dec, Date, Str, Bin, Guid }

    // Writes COLMETADATA and ROW tokens for the current result of r; returns the row count.
    public long Result(NpgsqlDataReader r)
    {
        int n = r.FieldCount;
        var rows = new List<object[]>();
        while (r.Read()) { var a = new object[n]; for (int i = 0; i < n; i++) a[i] = r.IsDBNull(i) ? null : r.GetValue(i); rows.Add(a); }
        var schema = r.GetColumnSchema();
        var kind = new CK[n]; var size = new int[n];
        for (int i = 0; i < n; i++)
        {
            Type t; try { t = r.GetFieldType(i); } catch { t = typeof(string); }
            (kind[i], size[i]) = t == typeof(short) || t == typeof(byte) ? (CK.Int, 2) : t == typeof(int) ? (CK.Int, 4) : t == typeof(long) || t == typeof(uint) ? (CK.Int, 8)
                : t == typeof(bool) ? (CK.Bit, 1) : t == typeof(float) ? (CK.Flt, 4) : t == typeof(double) ? (CK.Flt, 8) : t == typeof(decimal) ? (CK.Dec, 0)
                : t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(DateOnly) ? (CK.Date, 8) : t == typeof(byte[]) ? (CK.Bin, 8000) : t == typeof(Guid) ? (CK.Guid, 16) : (CK.Str, 8000);
            if (kind[i] == CK.Dec)
            {
                int? sc = schema[i].NumericScale;
                size[i] = sc is >= 0 and <= 28 ? sc.Value : rows.Select(a => a[i] is decimal m ? (decimal.GetBits(m)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max();
            }
            if (kind[i] == CK.Str) for (int j = 0; j < rows.Count; j++) { if (rows[j][i] != null) { var s = Text(rows[j][i]); rows[j][i] = s; if (s.Length > 4000) size[i] = 0xFFFF; } }
            if (kind[i] == CK.Bin && rows.Any(a => a[i] is byte[] b && b.Length > 8000)) size[i] = 0xFFFF;
        }
        w.Write((byte)0x81); w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            w.Write(0u); w.Write((ushort)0x0009);
            switch (kind[i])
            {
                case CK.Int: w.Write((byte)0x26); w.Write((byte)size[i]); break;
                case CK.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case CK.Flt: w.Write((byte)0x6D); w.Write((byte)size[i]); break;
                case CK.Dec: w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write((byte)size[i]); break;
                // Every date or time column, including date and datetimeoffset ones, goes out as a
                // datetime; SQL Server keeps the column's declared type, and here offsets are lost
                // through the conversion to local time in WriteValue.
                case CK.Date: w.Write((byte)0x6F); w.Write((byte)8); break;
                case CK.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
                case CK.Bin: w.Write((byte)0xA5); w.Write((ushort)size[i]); break;
                default: w.Write((byte)0xE7); w.Write((ushort)size[i]); w.Write(Collation); break;
            }
            string name = r.GetName(i); if (name == "?column?") name = ""; else if (eng != null && !eng.Kept.Contains(name) && eng.Names.TryGetValue(name, out var declared)) name = declared; if (name.Length > 128) name = name[..128];
            BVar(name);
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++) WriteValue(kind[i], size[i], row[i]);
        }
        return rows.Count;
    }

    static string Text(object v) => v switch
    {
        string s => s, char c => c.ToString(), TimeSpan ts => ts.ToString("c", CultureInfo.InvariantCulture),
        Array a when v is not byte[] => "{" + string.Join(",", a.Cast<object>().Select(Text)) + "}",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture), _ => v.ToString()
    };

    void WriteValue(CK k, int size, object v)
    {
        bool plp = size == 0xFFFF;
        if (v == null)
        {
            if (k is CK.Str or CK.Bin) { if (plp) w.Write(ulong.MaxValue); else w.Write((ushort)0xFFFF); }
            else w.Write((byte)0);
            return;
        }
        switch (k)
        {
            case CK.Int:
                w.Write((byte)size); long l = Convert.ToInt64(v);
                if (size == 2) w.Write((short)l); else if (size == 4) w.Write((int)l); else w.Write(l);
                break;
            case CK.Bit: w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); break;
            case CK.Flt: w.Write((byte)size); if (size == 4) w.Write((float)v); else w.Write((double)v); break;
            case CK.Dec:
                {
                    var m = Math.Round((decimal)v, size); var bits = decimal.GetBits(m); int sc = (bits[3] >> 16) & 0xFF;
                    var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                    mag *= BigInteger.Pow(10, size - sc);
                    var b = new byte[16]; mag.TryWriteBytes(b, out _, true);
                    w.Write((byte)17); w.Write((byte)(m < 0 ? 0 : 1)); w.Write(b);
                    break;
                }
            case CK.Date:
                {
                    DateTime dt = v is DateTimeOffset o ? o.LocalDateTime : v is DateOnly dd ? dd.ToDateTime(TimeOnly.MinValue) : (DateTime)v;
                    if (dt.Kind == DateTimeKind.Utc) dt = dt.ToLocalTime();
                    if (dt.Year < 1753) dt = new DateTime(1753, 1, 1);
                    int days = (dt.Date - Base1900).Days; long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 3 / 100000.0);
                    if (t300 >= 300L * 86400) { days++; t300 = 0; }
                    w.Write((byte)8); w.Write(days); w.Write((uint)t300);
                    break;
                }
            case CK.Guid: w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); break;
            default:
                {
                    var b = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (!plp) { w.Write((ushort)b.Length); w.Write(b); }
                    else { w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); }
                    break;
                }
        }
    }
}
