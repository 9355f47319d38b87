// Stands in for SQL Server for GarvaRo's tests and runs: listens for TDS on 127.0.0.1 and keeps each database in one SQLite file.
// Usage: sqlserver <port> <dataDir> <schemaDir>; a database met for the first time is made from <schemaDir>/<name>.sql.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

/// <summary>
/// Accepts TCP clients on the loopback address and serves each on its own background thread.
/// Session runs a batch by lexing it into statements: it handles DECLARE, SET and CREATE TABLE
/// itself, rewrites every other statement for SQLite and collects a Result for each. Db opens each
/// database once and builds a new one from its schema script, deleting the file if the script
/// fails. Its shared connection is the lock every session takes while it runs.
/// </summary>
class Result
{
    public string[] Names, Types;
    public List<object[]> Rows;
    public long Count = -1;
    public byte Cmd;
}

// one SQLite connection per database, shared by all sessions, so rows written in an open transaction are seen by every connection
class Db
{
    public static string DataDir, SchemaDir;
    static readonly Dictionary<string, Db> All = new(StringComparer.OrdinalIgnoreCase);
    public SqliteConnection C;

    public static Db Get(string name)
    {
        lock (All)
        {
            if (All.TryGetValue(name, out var db)) return db;
            var file = Path.Combine(DataDir, name + ".db");
            bool fresh = !File.Exists(file);
            db = new Db { C = new SqliteConnection($"Data Source={file};Pooling=False") };
            db.C.Open();
            Functions.Register(db.C);
            db.Exec("CREATE TEMP VIEW information_schema_columns AS SELECT 'dbo' AS TABLE_SCHEMA, m.name COLLATE TS AS TABLE_NAME, p.name COLLATE TS AS COLUMN_NAME, " +
                "p.cid + 1 AS ORDINAL_POSITION, replace(p.type, ' text', '') AS DATA_TYPE FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table'");
            var script = Path.Combine(SchemaDir, name + ".sql");
            if (fresh && File.Exists(script))
                try
                {
                    var s = new Session(db);
                    db.Exec("BEGIN");
                    foreach (var batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        if (s.Run(batch, new()).Item2 is Exception e) throw new Exception($"{script}: {e.Message} in: {Translator.Emit(s.Last)}");
                    db.Exec("COMMIT");
                }
                catch
                {
                    db.C.Close();
                    SqliteConnection.ClearAllPools();
                    File.Delete(file);
                    throw;
                }
            return All[name] = db;
        }
    }

    public void Exec(string sql) { using var c = C.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }
}

class Session
{
    static int next = 50;
    public readonly int Id = Interlocked.Increment(ref next);
    public readonly Db Db;
    public bool NoCount, InTran;
    readonly HashSet<string> temps = new();
    public List<Tok> Last;
    public Session(Db db) { Db = db; }

    public (List<Result>, Exception) Run(string sql, Dictionary<string, object> prm)
    {
        var res = new List<Result>();
        var vars = new Dictionary<string, object>(prm);
        var types = new Dictionary<string, string>();
        var tvars = new List<string>();
        lock (Db)
            try
            {
                foreach (var st in Translator.Split(Translator.Lex(sql))) { Last = st; Exec(st, vars, types, tvars, res); }
                return (res, null);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"error: {e.Message}\n  in: {Translator.Emit(Last ?? new())}");
                return (res, e);
            }
            finally
            {
                foreach (var v in tvars) Try($"DROP TABLE IF EXISTS temp.\"tv{Id}_{v[1..]}\"");
            }
    }

    void Exec(List<Tok> st, Dictionary<string, object> vars, Dictionary<string, string> types, List<string> tvars, List<Result> res)
    {
        string head = st[0].S.ToUpperInvariant();
        if (head == "DECLARE")
        {
            for (int i = 1; i < st.Count; i++)
            {
                var name = st[i++].S;
                if (st[i].Is("AS")) i++;
                if (st[i].Is("TABLE"))
                {
                    int e = Translator.Close(st, i + 1);
                    tvars.Add(name);
                    Db.Exec(Translator.CreateTable($"tv{Id}_{name[1..]}", true, st.GetRange(i + 2, e - i - 2), Id, tvars));
                    i = e + 1;
                }
                else
                {
                    int s = i, d = 0;
                    for (; i < st.Count && !(d == 0 && (st[i].Op(",") || st[i].Op("="))); i++) d += st[i].Op("(") ? 1 : st[i].Op(")") ? -1 : 0;
                    types[name] = string.Concat(st.GetRange(s, i - s).Select(x => x.S));
                    vars[name] = null;
                    if (i < st.Count && st[i].Op("="))
                    {
                        s = ++i;
                        for (d = 0; i < st.Count && !(d == 0 && st[i].Op(",")); i++) d += st[i].Op("(") ? 1 : st[i].Op(")") ? -1 : 0;
                        vars[name] = Functions.Convert(types[name], Eval(st.GetRange(s, i - s), vars, tvars), null);
                    }
                }
                if (i >= st.Count || !st[i].Op(",")) break;
            }
            return;
        }
        if (head == "SET")
        {
            if (st.Count > 2 && st[1].K == 'v' && st[2].Op("="))
            {
                var v = Eval(st.GetRange(3, st.Count - 3), vars, tvars);
                vars[st[1].S] = types.TryGetValue(st[1].S, out var ty) ? Functions.Convert(ty, v, null) : v;
            }
            else if (st.Count > 2 && st[1].Is("NOCOUNT")) NoCount = st[2].Is("ON");
            return;
        }
        // USE never changes the database here and PRINT sends no message, whereas SQL Server
        // switches the database and returns the printed text.
        if (head is "USE" or "PRINT") return;
        if (head == "CREATE" && st.Count > 3 && st[1].Is("TABLE"))
        {
            var n = Translator.MapName(st[2], Id, tvars);
            if (st[2].K == 't') temps.Add(n.S);
            int o = 3;
            if (st[3].Op(".")) { n = st[4]; o = 5; }
            Db.Exec(Translator.CreateTable(n.S, st[2].K == 't', st.GetRange(o + 1, Translator.Close(st, o) - o - 1), Id, tvars));
            res.Add(new Result { Cmd = 0xC6 });
            return;
        }
        var t = Translator.Rewrite(st, Id, tvars);
        if (head == "SELECT")
        {
            for (int i = 1, d = 0; i < t.Count - 1; i++)
            {
                d += t[i].Op("(") ? 1 : t[i].Op(")") ? -1 : 0;
                if (d != 0 || !t[i].Is("INTO")) continue;
                var target = t[i + 1];
                if (st.Any(x => x.K == 't' && target.S == $"tmp{Id}_{x.S}")) temps.Add(target.S);
                var lits = new List<Tok>();
                for (int k = 1, e = 0, b = 1; k <= i; k++)
                {
                    if (k == i || e == 0 && t[k].Op(",")) { lits.Add(t[b]); b = k + 1; }
                    e += t[k].Op("(") ? 1 : t[k].Op(")") ? -1 : 0;
                }
                t.RemoveRange(i, 2);
                SelectInto(target.S, temps.Contains(target.S), Translator.Emit(t), lits, vars, res);
                return;
            }
        }
        using var cmd = Command(Translator.Emit(t), vars);
        using var r = cmd.ExecuteReader();
        if (r.FieldCount > 0)
        {
            var q = Read(r);
            q.Cmd = 0xC1;
            q.Count = NoCount ? -1 : q.Rows.Count;
            res.Add(q);
        }
        else
        {
            r.Close();
            res.Add(new Result { Cmd = head switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 }, Count = NoCount || head is "CREATE" or "DROP" or "ALTER" ? -1 : r.RecordsAffected });
        }
    }

    // SELECT ... INTO t: the new table takes the declared types of the columns, a literal's type, else the type of the values
    void SelectInto(string target, bool temp, string select, List<Tok> lits, Dictionary<string, object> vars, List<Result> res)
    {
        Result q;
        using (var cmd = Command(select, vars))
        using (var r = cmd.ExecuteReader()) q = Read(r, false);
        string Type(int i) => lits[i].K == 'n' ? (lits[i].S.Contains('.') ? "float" : "int") : lits[i].K == 's' ? "varchar" : q.Types[i] == "blob" ? "varchar" : q.Types[i].Split(' ')[0];
        var cols = q.Names.Select((n, i) => new[] { new Tok('q', n), new Tok('w', Type(i)), new Tok('o', ",") }).SelectMany(x => x).SkipLast(1).ToList();
        Db.Exec(Translator.CreateTable(target, temp, cols, Id, Array.Empty<string>()));
        using (var cmd = Command($"INSERT INTO \"{target.Replace("\"", "\"\"")}\" {select}", vars))
            res.Add(new Result { Cmd = 0xC3, Count = NoCount ? -1 : cmd.ExecuteNonQuery() });
    }

    static Result Read(SqliteDataReader r, bool wire = true)
    {
        var q = new Result { Names = new string[r.FieldCount], Types = new string[r.FieldCount], Rows = new() };
        for (int i = 0; i < r.FieldCount; i++)
        {
            var n = r.GetName(i);
            // A name that is not a plain identifier goes out empty, so an alias with a space or a
            // leading digit comes back blank, while SQL Server returns such an alias as written.
            q.Names[i] = !wire || Regex.IsMatch(n, @"^[\w$#@]+$") && !char.IsAsciiDigit(n[0]) ? n : "";
            q.Types[i] = r.GetDataTypeName(i).ToLowerInvariant();
        }
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            r.GetValues(row);
            q.Rows.Add(row);
        }
        return q;
    }

    object Eval(List<Tok> expr, Dictionary<string, object> vars, List<string> tvars)
    {
        using var cmd = Command("SELECT " + Translator.Emit(Translator.Rewrite(expr, Id, tvars)), vars);
        var v = cmd.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    SqliteCommand Command(string sql, Dictionary<string, object> vars)
    {
        var c = Db.C.CreateCommand();
        c.CommandText = sql;
        foreach (var kv in vars) c.Parameters.AddWithValue(kv.Key, kv.Value ?? DBNull.Value);
        return c;
    }

    void Try(string sql) { try { Db.Exec(sql); } catch (SqliteException) { } }

    // transaction manager requests: 5 begin, 7 commit, 8 rollback
    public void Tran(int kind)
    {
        lock (Db)
        {
            // A savepoint on the shared connection leaves this session's uncommitted rows visible
            // to other sessions, which SQL Server's default read committed level would hide from
            // them.
            if (kind == 5 && !InTran) { Db.Exec($"SAVEPOINT s{Id}"); InTran = true; }
            else if (kind is 7 or 8 && InTran)
            {
                if (kind == 8) Try($"ROLLBACK TO s{Id}");
                Try($"RELEASE s{Id}");
                InTran = false;
            }
        }
    }

    // connection reset or close: roll back, drop #temp tables
    public void Reset()
    {
        Tran(8);
        lock (Db) foreach (var t in temps) Try($"DROP TABLE IF EXISTS temp.\"{t}\"");
        temps.Clear();
        NoCount = false;
    }
}

static class Program
{
    static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Db.DataDir = Path.GetFullPath(args[1]);
        Db.SchemaDir = Path.GetFullPath(args[2]);
        Directory.CreateDirectory(Db.DataDir);
        var l = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        l.Start();
        Console.WriteLine("listening on " + args[0]);
        while (true)
        {
            var c = l.AcceptTcpClient();
            new Thread(() => Tds.Serve(c)) { IsBackground = true }.Start();
        }
    }
}
