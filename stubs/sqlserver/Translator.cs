// Stands in for SQL Server for GarvaRo's tests and runs: T-SQL text split into statements and rewritten for SQLite.
using System.Text;

class Tok
{
    public char K; // w word, q quoted name, s string, n number, o operator, v @variable, t #temp
    public string S;
    public Tok(char k, string s) { K = k; S = s; }
    public bool Is(string w) => K == 'w' && string.Equals(S, w, StringComparison.OrdinalIgnoreCase);
    public bool Op(string o) => K == 'o' && S == o;
    public bool Name => K is 'w' or 'q' or 't' or 'v';
}

static class Translator
{
    static readonly HashSet<string> Stop = new(StringComparer.OrdinalIgnoreCase) { "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "WHEN", "THEN", "ELSE",
        "CASE", "SET", "AS", "BY", "HAVING", "IN", "LIKE", "BETWEEN", "IS", "VALUES", "DISTINCT", "TOP", "ALL", "UNION", "INTO", "JOIN", "ORDER", "GROUP",
        "DESC", "ASC", "EXISTS", "WITH", "RETURN", "LIMIT", "ESCAPE" };
    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase) { "NOLOCK", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "READUNCOMMITTED", "TABLOCK", "XLOCK" };
    static readonly string[] Cmp = { "=", "<>", "!=", "<", ">", "<=", ">=" };

    // T-SQL names ignore case and width: names are kept in NFKC (SQLite ignores ASCII case itself), variables also upper-cased
    public static string Fold(string s) => s.Normalize(NormalizationForm.FormKC);

    public static List<Tok> Lex(string q)
    {
        var r = new List<Tok>();
        bool W(int i) => i < q.Length && (char.IsLetterOrDigit(q[i]) || q[i] is '_' or '$' or '#' or '@' || q[i] > 127 && !char.IsWhiteSpace(q[i]));
        for (int i = 0; i < q.Length;)
        {
            char c = q[i], d = i + 1 < q.Length ? q[i + 1] : '\0';
            int j = i + 1;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && d == '-') { while (i < q.Length && q[i] != '\n') i++; continue; }
            if (c == '/' && d == '*') { i = q.IndexOf("*/", i + 2) is var e and >= 0 ? e + 2 : q.Length; continue; }
            if (c == '\'' || c is 'N' or 'n' && d == '\'' && !W(i - 1 < 0 ? q.Length : i - 1))
            {
                var sb = new StringBuilder();
                for (j = q.IndexOf('\'', i) + 1; j < q.Length; j++)
                    if (q[j] != '\'') sb.Append(q[j]);
                    else if (j + 1 < q.Length && q[j + 1] == '\'') sb.Append(q[j++]);
                    else break;
                r.Add(new Tok('s', sb.ToString())); i = j + 1; continue;
            }
            if (c is '[' or '"')
            {
                char end = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                for (; j < q.Length; j++)
                    if (q[j] != end) sb.Append(q[j]);
                    else if (j + 1 < q.Length && q[j + 1] == end) sb.Append(q[j++]);
                    else break;
                r.Add(new Tok('q', Fold(sb.ToString()))); i = j + 1; continue;
            }
            if (char.IsAsciiDigit(c) || c == '.' && char.IsAsciiDigit(d))
            {
                while (j < q.Length && (char.IsAsciiDigit(q[j]) || q[j] == '.' || q[j] is 'e' or 'E' && j + 1 < q.Length && (char.IsAsciiDigit(q[j + 1]) || q[j + 1] is '+' or '-'))) j += q[j] is 'e' or 'E' ? 2 : 1;
                r.Add(new Tok('n', q[i..j])); i = j; continue;
            }
            if (W(i))
            {
                while (W(j)) j++;
                var s = Fold(q[i..j]);
                r.Add(c == '@' && d != '@' ? new Tok('v', s.ToUpperInvariant()) : c == '#' ? new Tok('t', s[1..]) : new Tok('w', s));
                i = j; continue;
            }
            var two = q.Substring(i, Math.Min(2, q.Length - i));
            if (two is "<=" or ">=" or "<>" or "!=" or "||" or "!<" or "!>") { r.Add(new Tok('o', two)); i += 2; continue; }
            r.Add(new Tok('o', c.ToString())); i++;
        }
        return r;
    }

    // a batch into statements: by ';' or by the keyword that begins the next one
    public static List<List<Tok>> Split(List<Tok> ts)
    {
        var res = new List<List<Tok>>();
        List<Tok> cur = null;
        int depth = 0;
        bool body = false;
        foreach (var t in ts)
        {
            if (depth == 0 && t.Op(";")) { cur = null; continue; }
            if (depth == 0 && t.K == 'w' && cur != null)
            {
                string k = cur[0].S.ToUpperInvariant(), w = t.S.ToUpperInvariant(), prev = cur[^1].S.ToUpperInvariant();
                bool start = w switch
                {
                    "DECLARE" or "CREATE" or "DROP" or "DELETE" or "TRUNCATE" or "ALTER" or "INSERT" or "UPDATE" or "USE" or "PRINT" => true,
                    "SET" => !(k == "UPDATE" && !body),
                    "SELECT" => !(prev is "UNION" or "ALL" or "EXCEPT" or "INTERSECT" || k == "INSERT" && !body),
                    _ => false
                };
                if (w is "SET" or "SELECT" or "VALUES") body = true;
                if (start) cur = null;
            }
            if (cur == null) { res.Add(cur = new List<Tok>()); body = false; }
            if (t.Op("(")) depth++;
            if (t.Op(")")) depth--;
            cur.Add(t);
        }
        return res;
    }

    public static int Close(List<Tok> t, int open)
    {
        for (int d = 0, i = open; i < t.Count; i++)
            if (t[i].Op("(")) d++;
            else if (t[i].Op(")") && --d == 0) return i;
        throw new Exception("Incorrect syntax: missing ')'.");
    }

    static int Open(List<Tok> t, int close)
    {
        for (int d = 0, i = close; i >= 0; i--)
            if (t[i].Op(")")) d++;
            else if (t[i].Op("(") && --d == 0) return i;
        return 0;
    }

    static int CaseEnd(List<Tok> t, int i, int step)
    {
        for (int d = 0; i >= 0 && i < t.Count; i += step)
            if (t[i].Is(step > 0 ? "CASE" : "END")) d++;
            else if (t[i].Is(step > 0 ? "END" : "CASE") && --d == 0) return i;
        throw new Exception("Incorrect syntax near CASE.");
    }

    static string Text(IEnumerable<Tok> ts) => string.Concat(ts.Select(x => x.S));

    public static string Emit(IEnumerable<Tok> ts) => string.Join(" ", ts.Select(t => t.K switch
    {
        's' => "'" + t.S.Replace("'", "''") + "'",
        'q' => "\"" + t.S.Replace("\"", "\"\"") + "\"",
        _ => t.S
    }));

    // the session's #temp tables and the batch's table variables become SQLite temp tables with these names
    public static Tok MapName(Tok t, int sid, ICollection<string> tvars) =>
        t.K == 't' ? new Tok('q', $"tmp{sid}_{t.S}") : t.K == 'v' && tvars.Contains(t.S) ? new Tok('q', $"tv{sid}_{t.S[1..]}") : new Tok(t.K, t.S);

    public static List<Tok> Rewrite(List<Tok> src, int sid, ICollection<string> tvars)
    {
        var t = src.Select(x => MapName(x, sid, tvars)).ToList();
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            bool call = i + 1 < t.Count && t[i + 1].Op("(");
            if ((x.Is("dbo") || x.K == 'q' && x.S == "dbo") && i + 1 < t.Count && t[i + 1].Op(".")) { t.RemoveRange(i--, 2); continue; }
            if (x.Is("INFORMATION_SCHEMA") && i + 2 < t.Count && t[i + 1].Op(".")) { t.RemoveRange(i, 2); t[i] = new Tok('w', "information_schema_" + t[i].S); continue; }
            if (x.Is("WITH") && call && i + 2 < t.Count && Hints.Contains(t[i + 2].S)) { t.RemoveRange(i, Close(t, i + 1) - i + 1); i--; continue; }
            if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED")) { t.RemoveAt(i--); continue; }
            if (!call) continue;
            switch (x.S.ToUpperInvariant())
            {
                // SQLite's ifnull returns the replacement value unchanged. SQL Server's ISNULL
                // converts the replacement to the type of its first argument.
                case "ISNULL": x.S = "ifnull"; break;
                case "LEFT": x.S = "tsleft"; break;
                case "RIGHT": x.S = "tsright"; break;
                case "DATEPART": case "DATENAME": case "DATEDIFF": case "DATEADD":
                    if (t[i + 2].K == 'w') t[i + 2] = new Tok('s', t[i + 2].S);
                    break;
                case "CONVERT":
                    {
                        int c = i + 2, d = 0;
                        for (; c < t.Count && !(d == 0 && t[c].Op(",")); c++) d += t[c].Op("(") ? 1 : t[c].Op(")") ? -1 : 0;
                        var ty = new Tok('s', Text(t.GetRange(i + 2, c - i - 2)));
                        t.RemoveRange(i + 2, c - i - 2); t.Insert(i + 2, ty); x.S = "tsconvert";
                        break;
                    }
                case "CAST":
                    {
                        int e = Close(t, i + 1), a = e, d = 0;
                        for (int k = i + 2; k < e; k++) { d += t[k].Op("(") ? 1 : t[k].Op(")") ? -1 : 0; if (d == 0 && t[k].Is("AS")) a = k; }
                        var ty = new Tok('s', Text(t.GetRange(a + 1, e - a - 1)));
                        t.RemoveRange(a, e - a); t.Insert(i + 2, ty); t.Insert(i + 3, new Tok('o', ",")); x.S = "tsconvert";
                        break;
                    }
            }
        }
        // TOP n -> LIMIT n at the end of that SELECT
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("TOP") || i == 0 || !(t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT") || t[i - 1].Is("ALL"))) continue;
            bool p = t[i + 1].Op("(");
            var lim = t[i + (p ? 2 : 1)].S;
            t.RemoveRange(i, p ? 4 : 2);
            int j = i, d = 0;
            for (; j < t.Count && d >= 0; j++) d += t[j].Op("(") ? 1 : t[j].Op(")") ? -1 : 0;
            if (d < 0) j--;
            t.InsertRange(j, new[] { new Tok('w', "LIMIT"), new Tok('n', lim) });
        }
        // string vs number: a number literal next to a comparison gets numeric affinity, so the other side is compared as a number
        for (int i = 0; i < t.Count; i++)
        {
            // SQL Server compares a string with a number by converting the string, and it raises
            // an error on text that is not numeric. Here the cast literal carries NUMERIC
            // affinity, so SQLite compares a numeric-looking string as a number and ranks any
            // other text above every number, without an error.
            if (t[i].K != 'n' || !(i > 0 && t[i - 1].K == 'o' && Cmp.Contains(t[i - 1].S) || i + 1 < t.Count && t[i + 1].K == 'o' && Cmp.Contains(t[i + 1].S))) continue;
            t.InsertRange(i, new[] { new Tok('w', "CAST"), new Tok('o', "(") });
            t.InsertRange(i + 3, new[] { new Tok('w', "AS"), new Tok('w', "NUMERIC"), new Tok('o', ")") });
            i += 5;
        }
        // a + b: concatenation of two strings, else addition (decided per value at run time)
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Op("+") || i == 0 || t[i - 1].K == 'o' && !t[i - 1].Op(")") || t[i - 1].K == 'w' && Stop.Contains(t[i - 1].S)) continue;
            int s = i - 1;
            for (; s >= 0; s--)
            {
                var x = t[s];
                if (x.Op(")")) s = Open(t, s);
                else if (x.Is("END")) s = CaseEnd(t, s, -1);
                else if (x.K == 'o' && !(x.S is "+" or "-" or "*" or "/" or "%" or "." or "||") || x.K == 'w' && Stop.Contains(x.S)) break;
            }
            s++;
            int e = Primary(t, i + 1);
            while (e < t.Count && t[e].K == 'o' && t[e].S is "*" or "/" or "%") e = Primary(t, e + 1);
            var l = t.GetRange(s, i - s);
            var r = t.GetRange(i + 1, e - i - 1);
            t.RemoveRange(s, e - s);
            t.InsertRange(s, new[] { new Tok('w', "tsplus"), new Tok('o', "(") }.Concat(l).Append(new Tok('o', ",")).Concat(r).Append(new Tok('o', ")")));
            i = s + 1;
        }
        // INSERT @t SELECT -> INSERT INTO; UPDATE t SET t.c = -> SET c =
        if (t.Count > 1 && t[0].Is("INSERT") && !t[1].Is("INTO")) t.Insert(1, new Tok('w', "INTO"));
        if (t.Count > 0 && t[0].Is("UPDATE"))
            for (int i = 1, d = 0, set = -1; i + 3 < t.Count; i++)
            {
                d += t[i].Op("(") ? 1 : t[i].Op(")") ? -1 : 0;
                if (d == 0 && set < 0 && t[i].Is("SET")) set = i;
                if (d == 0 && set >= 0 && (i == set + 1 || t[i - 1].Op(",")) && t[i].Name && t[i + 1].Op(".") && t[i + 3].Op("=")) t.RemoveRange(i, 2);
            }
        return t;
    }

    static int Primary(List<Tok> t, int j)
    {
        while (j < t.Count && (t[j].Op("-") || t[j].Op("+") || t[j].Op("~"))) j++;
        if (j >= t.Count) return j;
        if (t[j].Op("(")) return Close(t, j) + 1;
        if (t[j].Is("CASE")) return CaseEnd(t, j, 1) + 1;
        for (j++; j + 1 < t.Count && t[j].Op("."); j += 2) { }
        if (j < t.Count && t[j].Op("("))
        {
            j = Close(t, j) + 1;
            if (j + 1 < t.Count && t[j].Is("OVER")) j = Close(t, j + 1) + 1;
        }
        return j;
    }

    // SQL Server column types -> SQLite declared type (which also tells the wire type back), collation and write-time fix
    public static (string Decl, char Cls) MapType(string b, string arg) => b.ToLowerInvariant() switch
    {
        "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" => (b, 's'),
        "datetime" or "smalldatetime" or "datetime2" or "date" => ("datetime text", 'd'),
        "int" or "bigint" or "smallint" or "tinyint" or "integer" or "bit" or "money" or "smallmoney" or "float" or "real" => (b, 'n'),
        "decimal" or "numeric" => ($"decimal({arg})", 'n'),
        _ => (b, ' ')
    };

    // CREATE TABLE body (tokens inside the parentheses) -> CREATE TABLE plus triggers that normalise dates and numbers written to it
    public static string CreateTable(string name, bool temp, List<Tok> body, int sid, ICollection<string> tvars)
    {
        var els = new List<string>();
        var fix = new List<string>();
        var parts = new List<List<Tok>>();
        int d = 0;
        parts.Add(new List<Tok>());
        foreach (var x in body)
        {
            d += x.Op("(") ? 1 : x.Op(")") ? -1 : 0;
            if (d == 0 && x.Op(",")) parts.Add(new List<Tok>()); else parts[^1].Add(x);
        }
        bool ident = parts.Any(p => p.Any(x => x.Is("IDENTITY")));
        foreach (var p in parts.Where(p => p.Count > 0))
        {
            if (p[0].K == 'w' && p[0].S.ToUpperInvariant() is "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "FOREIGN" or "CHECK" or "INDEX")
            {
                // Inline INDEX clauses are dropped. Any PRIMARY KEY clause is also dropped when
                // the table has an IDENTITY column, because that column becomes the SQLite INTEGER
                // PRIMARY KEY. SQL Server would create that index and enforce that key.
                if (!(ident && p.Any(x => x.Is("PRIMARY"))) && !p[0].Is("INDEX")) els.Add(Emit(Rewrite(p, sid, tvars)));
                continue;
            }
            int i = 2;
            string arg = "";
            if (p.Count > 2 && p[2].Op("(")) { int e = Close(p, 2); arg = Text(p.GetRange(3, e - 3)); i = e + 1; }
            var (decl, cls) = MapType(p[1].S, arg);
            var rest = p.Skip(i).ToList();
            bool id = false;
            for (int k = 0; k < rest.Count; k++)
            {
                // The IDENTITY seed and increment are discarded. The column becomes INTEGER
                // PRIMARY KEY AUTOINCREMENT, which counts from 1 in steps of 1, whatever seed and
                // step SQL Server would have used.
                if (rest[k].Is("IDENTITY")) { id = true; rest.RemoveRange(k, k + 1 < rest.Count && rest[k + 1].Op("(") ? Close(rest, k + 1) - k + 1 : 1); k--; }
                else if (rest[k].Is("COLLATE")) rest.RemoveRange(k--, 2);
                else if (rest[k].Is("ROWGUIDCOL") || rest[k].Is("SPARSE")) rest.RemoveAt(k--);
                else if (rest[k].Is("DEFAULT") && k + 1 < rest.Count && !rest[k + 1].Op("("))
                {
                    int v = rest[k + 1].Op("-") ? k + 2 : k + 1, e = v + 1 < rest.Count && rest[v + 1].Op("(") ? Close(rest, v + 1) + 1 : v + 1;
                    rest.Insert(e, new Tok('o', ")")); rest.Insert(k + 1, new Tok('o', "("));
                }
            }
            var col = Emit(new[] { p[0] });
            els.Add($"{col} {(id ? "INTEGER PRIMARY KEY AUTOINCREMENT" : $"\"{decl}\"")}{(cls == 's' ? " COLLATE TS" : cls == 'd' ? " COLLATE DT" : "")} {Emit(Rewrite(rest, sid, tvars))}");
            if (cls is 'd' or 'n' && !id) fix.Add($"{col} = {(cls == 'd' ? "tsdt" : "tsnum")}({col})");
        }
        string tmp = temp ? "TEMP " : "", n = "\"" + name.Replace("\"", "\"\"") + "\"";
        var sql = $"CREATE {tmp}TABLE {n} ({string.Join(", ", els)});";
        if (fix.Count > 0)
            foreach (var ev in new[] { "INSERT", "UPDATE" })
                sql += $" CREATE {tmp}TRIGGER \"{name.Replace("\"", "\"\"")}_{ev}\" AFTER {ev} ON {n} BEGIN UPDATE {n} SET {string.Join(", ", fix)} WHERE rowid = NEW.rowid; END;";
        return sql;
    }
}
