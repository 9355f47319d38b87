// Stands in for SQL Server for GarvaRo's tests and runs: the TDS wire protocol (prelogin, login, batches, sp_executesql, transactions).
using System.Globalization;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

class Tds
{
    static readonly Encoding Sjis = Encoding.GetEncoding(932);
    static readonly byte[] Collation = { 0x11, 0x04, 0x10, 0x00, 0x00 }; // Japanese_CI_AS: LCID 0x0411, ignore case, code page 932
    static readonly DateTime Base = new(1900, 1, 1);
    readonly Stream io;
    readonly MemoryStream o = new();
    readonly BinaryWriter w;
    int packetSize = 4096;
    byte[] p;
    int pos;
    Session s;

    Tds(Stream stream) { io = stream; w = new BinaryWriter(o, Encoding.Unicode); }

    public static void Serve(System.Net.Sockets.TcpClient c)
    {
        var t = new Tds(c.GetStream());
        try
        {
            while (t.Request()) { }
        }
        catch (Exception e) when (e is IOException or EndOfStreamException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally
        {
            t.s?.Reset();
            c.Close();
        }
    }

    bool Request()
    {
        var ms = new MemoryStream();
        byte type = 0, status = 0;
        var h = new byte[8];
        do
        {
            if (!Fill(h)) return false;
            type = ms.Length == 0 ? h[0] : type;
            status |= h[1];
            var b = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(b)) return false;
            ms.Write(b);
        } while ((h[1] & 1) == 0);
        p = ms.ToArray();
        pos = 0;
        if ((status & 0x18) != 0) s?.Reset();
        try
        {
            switch (type)
            {
                case 18: Prelogin(); break;
                case 16: Login(); break;
                case 1: Skip(); Results(s.Run(Encoding.Unicode.GetString(p, pos, p.Length - pos), new()), false); break;
                case 3: Rpc(); break;
                case 14: Skip(); Transaction(); break;
                case 6: Done(0xFD, 0x20, 0, 0); break;
                default: throw new Exception($"Unsupported request type {type}.");
            }
        }
        catch (Exception e)
        {
            w.Flush();
            o.SetLength(0);
            Error(e);
            Done(0xFD, 2, 0, 0);
        }
        Send(4);
        return true;
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, k; n < b.Length; n += k)
            if ((k = io.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    void Send(byte type)
    {
        var data = o.ToArray();
        o.SetLength(0);
        int max = packetSize - 8, id = 1;
        for (int off = 0; off < data.Length || off == 0; off += max)
        {
            int n = Math.Min(max, data.Length - off);
            var h = new byte[] { type, (byte)(off + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, (byte)(s?.Id ?? 0), (byte)id++, 0 };
            io.Write(h);
            io.Write(data, off, n);
            if (data.Length == 0) break;
        }
        io.Flush();
    }

    // request reading
    byte U8() => p[pos++];
    ushort U16() { pos += 2; return BitConverter.ToUInt16(p, pos - 2); }
    int I32() { pos += 4; return BitConverter.ToInt32(p, pos - 4); }
    long I64() { pos += 8; return BitConverter.ToInt64(p, pos - 8); }
    byte[] Bytes(int n) { pos += n; return p[(pos - n)..pos]; }
    string BVarchar() => Encoding.Unicode.GetString(Bytes(U8() * 2));
    void Skip() { if (p.Length >= 4 && BitConverter.ToInt32(p, 0) is var n && n >= 4 && n <= p.Length) pos = n; }

    void Prelogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        byte[] body = { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 2, 0, 0 };
        int[] len = { 6, 1, 1, 0, 1 };
        int off = 5 * 5 + 1, at = 0;
        for (int i = 0; i < 5; i++) { w.Write(new[] { (byte)i, (byte)((off + at) >> 8), (byte)(off + at), (byte)0, (byte)len[i] }); at += len[i]; }
        w.Write((byte)0xFF);
        w.Write(body);
    }

    /// <summary>
    /// Only the database name is read from the login record. The user name and password are never
    /// checked, so every login succeeds once the database opens, where SQL Server rejects bad
    /// credentials.
    /// </summary>
    void Login()
    {
        uint version = BitConverter.ToUInt32(p, 4);
        packetSize = BitConverter.ToInt32(p, 8) is var ps && ps > 0 ? Math.Clamp(ps, 512, 32767) : 4096;
        string F(int at) => Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2) * 2);
        var db = F(68);
        if (db == "") db = "master";
        try { s = new Session(Db.Get(db)); }
        catch (Exception e)
        {
            Error(new Exception($"Cannot open database \"{db}\" requested by the login: {e.Message}"), 4060);
            Done(0xFD, 2, 0, 0);
            return;
        }
        Env(1, Str(db), Str("master"));
        Env(7, Collation.Prepend((byte)5).ToArray(), new byte[] { 0 });
        var prog = Encoding.Unicode.GetBytes("sqlserver");
        w.Write((byte)0xAD);
        W16(1 + 4 + 1 + prog.Length + 4);
        w.Write((byte)1);
        // This acknowledges whatever TDS version the client asked for, where SQL Server answers
        // with the version it will actually speak.
        w.Write(new[] { (byte)(version >> 24), (byte)(version >> 16), (byte)(version >> 8), (byte)version });
        w.Write((byte)(prog.Length / 2));
        w.Write(prog);
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        Env(4, Str(packetSize.ToString()), Str("4096"));
        Done(0xFD, 0, 0, 0);
    }

    static byte[] Str(string v) => new[] { (byte)v.Length }.Concat(Encoding.Unicode.GetBytes(v)).ToArray();

    void Env(byte type, byte[] nv, byte[] ov)
    {
        w.Write((byte)0xE3);
        W16(1 + nv.Length + ov.Length);
        w.Write(type);
        w.Write(nv);
        w.Write(ov);
    }

    void Transaction()
    {
        int kind = U16();
        s.Tran(kind);
        var desc = new byte[] { 8, (byte)s.Id, 0, 0, 0, 0, 0, 0, 1 };
        if (kind == 5) Env(8, desc, new byte[] { 0 });
        else if (kind is 7 or 8) Env((byte)(kind + 2), new byte[] { 0 }, desc);
        Done(0xFD, 0, 0, 0);
    }

    void Rpc()
    {
        Skip();
        int n = U16();
        var proc = n == 0xFFFF ? (U16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(Bytes(n * 2));
        U16();
        var args = new List<(string, object)>();
        while (pos < p.Length && p[pos] < 0x80)
        {
            var name = BVarchar();
            U8();
            args.Add((name, Value()));
        }
        // Only sp_executesql runs. Any other procedure name gets error 2812, where SQL Server
        // would execute a procedure defined in the database.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
        {
            Error(new Exception($"Could not find stored procedure '{proc}'."), 2812);
            Done(0xFE, 2, 0, 0);
            return;
        }
        var prm = new Dictionary<string, object>();
        foreach (var (name, v) in args.Skip(2)) prm["@" + Translator.Fold(name.TrimStart('@')).ToUpperInvariant()] = v;
        Results(s.Run((string)args[0].Item2, prm), true);
    }

    // one parameter: TYPE_INFO then the value, as SQLite values (dates in the canonical text form)
    object Value()
    {
        byte t = U8();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                {
                    U8();
                    int len = U8();
                    if (len == 0) return null;
                    return t switch
                    {
                        0x26 or 0x68 => len switch { 1 => (long)U8(), 2 => (long)BitConverter.ToInt16(Bytes(2)), 4 => (long)I32(), _ => I64() },
                        0x6D => len == 4 ? BitConverter.ToSingle(Bytes(4)) : BitConverter.ToDouble(Bytes(8)),
                        0x6E => len == 4 ? I32() / 10000.0 : Money(),
                        _ => len == 4 ? Base.AddDays(U16()).AddMinutes(U16()).ToString(Functions.Canon, CultureInfo.InvariantCulture) : DateTime8()
                    };
                }
            case 0x6A: case 0x6C:
                {
                    U8(); U8();
                    int scale = U8(), len = U8();
                    if (len == 0) return null;
                    int sign = U8();
                    var v = (double)new BigInteger(Bytes(len - 1).Append((byte)0).ToArray()) / Math.Pow(10, scale);
                    return sign == 1 ? v : -v;
                }
            case 0x28: return U8() == 0 ? null : Date3(Bytes(3)).ToString(Functions.Canon, CultureInfo.InvariantCulture);
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = U16();
                    bool text = t is 0xA7 or 0xAF or 0xE7 or 0xEF;
                    if (text) pos += 5;
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { int len = U16(); b = len == 0xFFFF ? null : Bytes(len); }
                    return b == null ? null : !text ? b : t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Sjis.GetString(b);
                }
            case 0x23: case 0x63: case 0x22:
                {
                    I32();
                    if (t != 0x22) pos += 5;
                    int len = I32();
                    if (len == -1) return null;
                    var b = Bytes(len);
                    return t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : Sjis.GetString(b);
                }
            // Any parameter type outside these cases fails the whole request, where SQL Server
            // accepts all of its own types.
            default: throw new Exception($"Unsupported parameter type 0x{t:X2}.");
        }
    }

    double Money() { long hi = I32(); long lo = (uint)I32(); return (hi << 32 | lo) / 10000.0; }
    string DateTime8() => Base.AddDays(I32()).AddMilliseconds(Math.Round((uint)I32() * 10 / 3.0)).ToString(Functions.Canon, CultureInfo.InvariantCulture);
    static DateTime Date3(byte[] b) => DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16);

    byte[] Plp()
    {
        if (I64() == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }

    // results: COLMETADATA, ROW and DONE tokens per statement, ERROR for a failure
    void Results((List<Result> list, Exception err) r, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        long start = o.Length;
        try
        {
            foreach (var q in r.list)
            {
                if (q.Names != null) Rows(q);
                Done(done, (ushort)(1 | (q.Count >= 0 ? 0x10 : 0)), q.Cmd, Math.Max(q.Count, 0));
            }
        }
        catch (Exception e)
        {
            w.Flush();
            // If writing any result fails, every token written for this batch is dropped and only
            // the error follows, where SQL Server would keep the results it had already sent.
            o.SetLength(start);
            r.err ??= e;
        }
        if (r.err != null) Error(r.err);
        if (rpc)
        {
            w.Write((byte)0x79);
            w.Write(0);
        }
        Done(rpc ? (byte)0xFE : (byte)0xFD, (ushort)(r.err != null ? 2 : 0), 0, 0);
    }

    void Error(Exception e, int number = 0)
    {
        var m = e.Message;
        if (e is SqliteException)
        {
            m = Regex.Replace(m, @"^SQLite Error \d+: '(.*)'\.?$", "$1", RegexOptions.Singleline);
            number = m.Contains("no such table") ? 208 : m.Contains("no such column") ? 207 : m.Contains("UNIQUE") ? 2627 : m.Contains("syntax") ? 102 : 50000;
        }
        var msg = Encoding.Unicode.GetBytes(m);
        var srv = Encoding.Unicode.GetBytes("sqlserver");
        w.Write((byte)0xAA);
        W16(4 + 1 + 1 + 2 + msg.Length + 1 + srv.Length + 1 + 4);
        w.Write(number == 0 ? 50000 : number);
        w.Write((byte)1);
        w.Write((byte)16);
        W16(msg.Length / 2);
        w.Write(msg);
        w.Write((byte)(srv.Length / 2));
        w.Write(srv);
        w.Write((byte)0);
        w.Write(1);
    }

    void Done(byte token, ushort status, ushort cmd, long count)
    {
        w.Write(token);
        W16(status);
        W16(cmd);
        w.Write(count);
    }

    void W16(int v) => w.Write((ushort)v);

    static readonly Regex CanonRx = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");

    // wire type of a column: from its declared type, else from its values
    static char Kind(string decl, IEnumerable<object> vals)
    {
        switch (decl.Split(' ', '(')[0])
        {
            case "datetime": case "smalldatetime": case "date": case "datetime2": return 'd';
            case "money": case "smallmoney": return 'm';
            case "decimal": case "numeric": return 'c';
            case "int": case "smallint": case "tinyint": return 'i';
            case "bigint": return 'I';
            case "bit": return 'b';
            case "float": case "real": return 'f';
            case "char": case "varchar": return 'v';
            case "nchar": case "nvarchar": case "ntext": return 'n';
        }
        // When the declared type is not in the list above, the wire type comes from the values.
        // All integers give int or bigint depending on their range, any mix with doubles gives
        // float, and all canonical date strings give datetime. A column with no rows or only nulls
        // gives nvarchar. SQL Server always sends the declared type.
        var v = vals.Where(x => x is not DBNull).ToList();
        if (v.Count == 0) return 'n';
        if (v.All(x => x is long)) return v.All(x => (long)x is >= int.MinValue and <= int.MaxValue) ? 'i' : 'I';
        if (v.All(x => x is long or double)) return 'f';
        return v.All(x => x is string s && CanonRx.IsMatch(s)) ? 'd' : 'n';
    }

    void Rows(Result q)
    {
        int n = q.Names.Length;
        var kinds = new char[n];
        var big = new bool[n];
        var scale = new int[n];
        w.Write((byte)0x81);
        W16(n);
        for (int i = 0; i < n; i++)
        {
            var col = q.Rows.Select(r => r[i]);
            char k = kinds[i] = Kind(q.Types[i], col);
            w.Write(0);
            W16(0x09);
            switch (k)
            {
                case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                case 'I': w.Write(new byte[] { 0x26, 8 }); break;
                case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                case 'm': w.Write(new byte[] { 0x6E, 8 }); break;
                case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                case 'b': w.Write(new byte[] { 0x68, 1 }); break;
                case 'c':
                    // The scale is the longest fraction found among the values, capped at 10,
                    // rather than the column's declared precision and scale as SQL Server sends
                    // them.
                    scale[i] = Math.Min(10, col.Where(x => x is not DBNull).Select(x => ((decimal)Convert.ToDouble(Functions.Num(x))).ToString(CultureInfo.InvariantCulture))
                        .Select(s => s.Contains('.') ? s.Length - s.IndexOf('.') - 1 : 0).DefaultIfEmpty(0).Max());
                    w.Write(new byte[] { 0x6A, 17, 38, (byte)scale[i] });
                    break;
                default:
                    // char and varchar share one wire type, as do nchar, nvarchar, ntext and
                    // columns inferred as text. The declared length is 8000 unless some value is
                    // longer, never the column's own length. Values go out as stored, without the
                    // padding SQL Server gives char columns.
                    big[i] = col.Any(x => x is not DBNull && Text(k, x).Length > 8000);
                    w.Write(k == 'v' ? (byte)0xA7 : (byte)0xE7);
                    W16(big[i] ? 0xFFFF : 8000);
                    w.Write(Collation);
                    break;
            }
            var name = q.Names[i].Length > 128 ? q.Names[i][..128] : q.Names[i];
            w.Write((byte)name.Length);
            w.Write(Encoding.Unicode.GetBytes(name));
        }
        foreach (var row in q.Rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++)
            {
                var v = row[i];
                char k = kinds[i];
                if (v is DBNull)
                {
                    if (k is 'v' or 'n') { if (big[i]) w.Write(-1L); else W16(0xFFFF); }
                    else w.Write((byte)0);
                    continue;
                }
                switch (k)
                {
                    case 'i': w.Write((byte)4); w.Write((int)Convert.ToInt64(Functions.Num(v))); break;
                    case 'I': w.Write((byte)8); w.Write(Convert.ToInt64(Functions.Num(v))); break;
                    case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(Functions.Num(v))); break;
                    case 'b': w.Write((byte)1); w.Write((byte)(Convert.ToDouble(Functions.Num(v)) != 0 ? 1 : 0)); break;
                    case 'm':
                        var m = (long)Math.Round((decimal)Convert.ToDouble(Functions.Num(v)) * 10000m);
                        w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((uint)m);
                        break;
                    case 'd':
                        var d = Functions.Dt(v);
                        w.Write((byte)8); w.Write((d.Date - Base).Days); w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    case 'c':
                        var c = new BigInteger(Math.Round((decimal)Convert.ToDouble(Functions.Num(v)) * (decimal)Math.Pow(10, scale[i])));
                        w.Write((byte)17); w.Write((byte)(c.Sign >= 0 ? 1 : 0));
                        var b = BigInteger.Abs(c).ToByteArray();
                        w.Write(b.Concat(new byte[16]).Take(16).ToArray());
                        break;
                    default:
                        var t = Text(k, v);
                        if (!big[i]) { W16(t.Length); w.Write(t); }
                        else { w.Write((long)t.Length); if (t.Length > 0) { w.Write(t.Length); w.Write(t); } w.Write(0); }
                        break;
                }
            }
        }
    }

    static byte[] Text(char k, object v) => k == 'v' ? Sjis.GetBytes(Functions.Str(v)) : Encoding.Unicode.GetBytes(Functions.Str(v));
}
