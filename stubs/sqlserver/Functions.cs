// Stands in for SQL Server for GarvaRo's tests and runs: the T-SQL functions, conversions and collations, registered in SQLite.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Functions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly CompareInfo Ja = CultureInfo.GetCultureInfo("ja-JP").CompareInfo;
    static readonly Regex DateRx = new(@"^(?:(\d{4})([-/.]?)(\d{1,2})\2(\d{1,2}))?(?:[ T]*(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?)?$");
    static readonly string[] Week = { "日曜日", "月曜日", "火曜日", "水曜日", "木曜日", "金曜日", "土曜日" };
    public const string Canon = "yyyy-MM-dd HH:mm:ss.fff";

    public static void Register(SqliteConnection c)
    {
        // strings: case- and width-insensitive, trailing blanks ignored; datetimes: compared as dates in any accepted form
        c.CreateCollation("TS", (a, b) => Ja.Compare(Translator.Fold(a).TrimEnd(' '), Translator.Fold(b).TrimEnd(' '), CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth));
        c.CreateCollation("DT", (a, b) => string.CompareOrdinal(DtText(a), DtText(b)));
        c.CreateFunction("tsconvert", (object t, object v) => Convert((string)t, v, null));
        c.CreateFunction("tsconvert", (object t, object v, object s) => Convert((string)t, v, s));
        c.CreateFunction("tsdt", (object v) => Nul(v) ? null : Dt(v).ToString(Canon, Inv));
        c.CreateFunction("tsnum", (object v) => Nul(v) ? null : Num(v));
        c.CreateFunction("tsplus", (object a, object b) => Plus(a, b));
        c.CreateFunction("tsleft", (object s, object n) => Nul(s) || Nul(n) ? null : Left(Str(s), (int)Int(n)));
        c.CreateFunction("tsright", (object s, object n) => { if (Nul(s) || Nul(n)) return null; var x = Str(s); int k = (int)Math.Min(Int(n), x.Length); return x.Substring(x.Length - k); });
        c.CreateFunction("len", (object s) => Nul(s) ? null : (object)(long)Str(s).TrimEnd(' ').Length);
        c.CreateFunction("str", (object v) => StrFn(v, 10L, 0L));
        c.CreateFunction("str", (object v, object n) => StrFn(v, n, 0L));
        c.CreateFunction("str", (object v, object n, object d) => StrFn(v, n, d));
        c.CreateFunction("charindex", (object f, object s) => CharIndex(f, s, 1L));
        c.CreateFunction("charindex", (object f, object s, object st) => CharIndex(f, s, st));
        c.CreateFunction("getdate", () => DateTime.Now.ToString(Canon, Inv));
        c.CreateFunction("year", (object d) => Nul(d) ? null : (object)(long)Dt(d).Year);
        c.CreateFunction("month", (object d) => Nul(d) ? null : (object)(long)Dt(d).Month);
        c.CreateFunction("day", (object d) => Nul(d) ? null : (object)(long)Dt(d).Day);
        c.CreateFunction("datepart", (object p, object d) => Nul(d) ? null : (object)DatePart((string)p, Dt(d)));
        // Weekday names are always Japanese, where SQL Server names them in the session language.
        c.CreateFunction("datename", (object p, object d) => Nul(d) ? null : Part((string)p) == "dw" ? Week[(int)Dt(d).DayOfWeek] : DatePart((string)p, Dt(d)).ToString(Inv));
        c.CreateFunction("datediff", (object p, object a, object b) => Nul(a) || Nul(b) ? null : (object)DateDiff((string)p, Dt(a), Dt(b)));
    }

    public static bool TryDate(object v, out DateTime d)
    {
        d = new DateTime(1900, 1, 1);
        if (v is long or double) { d = d.AddDays(System.Convert.ToDouble(v)); return true; }
        var m = DateRx.Match(((string)v).Trim());
        if (!m.Success) return DateTime.TryParse((string)v, Inv, DateTimeStyles.None, out d);
        int G(int i) => m.Groups[i].Success ? int.Parse(m.Groups[i].Value) : 0;
        try
        {
            d = m.Groups[1].Success ? new DateTime(G(1), G(3), G(4)) : d;
            d = d.Add(new TimeSpan(0, G(5), G(6), G(7), m.Groups[8].Success ? int.Parse(m.Groups[8].Value.PadRight(3, '0')[..3]) : 0));
            return G(5) < 24 && G(6) < 60 && G(7) < 60;
        }
        catch (ArgumentException) { return false; }
    }

    static string DtText(string s) => s.Length == 23 && s[4] == '-' && s[10] == ' ' ? s : TryDate(s, out var d) ? d.ToString(Canon, Inv) : s;

    public static DateTime Dt(object v) => TryDate(v, out var d) ? d : throw new Exception("Conversion failed when converting date and/or time from character string.");

    public static object Num(object v)
    {
        if (v is long or double) return v;
        var s = Str(v).Trim();
        if (s == "") return 0L;
        if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out var l)) return l;
        if (double.TryParse(s, NumberStyles.Float, Inv, out var d)) return d;
        if (bool.TryParse(s, out var b)) return b ? 1L : 0L;
        throw new Exception($"Conversion failed when converting the varchar value '{s}' to a number.");
    }

    static bool Nul(object v) => v is null or DBNull;

    static long Int(object v) => Num(v) is long l ? l : (long)Math.Truncate((double)Num(v));

    public static string Str(object v) => v switch { string s => s, double d => d.ToString(Inv), byte[] b => System.Convert.ToHexString(b), _ => System.Convert.ToString(v, Inv) };

    static object Plus(object a, object b)
    {
        if (Nul(a) || Nul(b)) return null;
        if (a is string x && b is string y) return x + y;
        a = Num(a); b = Num(b);
        return a is long p && b is long q ? (object)(p + q) : System.Convert.ToDouble(a) + System.Convert.ToDouble(b);
    }

    static string Left(string s, int n) => s.Length > n ? s[..Math.Max(n, 0)] : s;

    static object StrFn(object v, object n, object d)
    {
        if (Nul(v)) return null;
        int w = (int)Int(n), k = (int)Int(d);
        var s = Math.Round(System.Convert.ToDouble(Num(v)), k, MidpointRounding.AwayFromZero).ToString("F" + k, Inv);
        return s.Length > w ? new string('*', w) : s.PadLeft(w);
    }

    static object CharIndex(object f, object s, object st) => Nul(f) || Nul(s) ? null :
        (object)(long)(Str(s).IndexOf(Str(f), (int)Math.Clamp(Int(st) - 1, 0, Str(s).Length), StringComparison.OrdinalIgnoreCase) + 1);

    static string Part(string p) => p.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => "yy", "month" or "mm" or "m" => "mm", "day" or "dd" or "d" => "dd", "weekday" or "dw" or "w" => "dw",
        "hour" or "hh" => "hh", "minute" or "mi" or "n" => "mi", "second" or "ss" or "s" => "ss", var x => x
    };

    /// <summary>
    /// Only year, month, day, weekday, hour, minute and second are known here, so quarter,
    /// dayofyear, week and millisecond throw, although SQL Server accepts them. Weekday always
    /// counts Sunday as 1, where SQL Server shifts the number by SET DATEFIRST.
    /// </summary>
    static long DatePart(string p, DateTime d) => Part(p) switch
    {
        "yy" => d.Year, "mm" => d.Month, "dd" => d.Day, "dw" => (int)d.DayOfWeek + 1, "hh" => d.Hour, "mi" => d.Minute, "ss" => d.Second,
        _ => throw new Exception($"'{p}' is not a recognized datepart option.")
    };

    // boundaries crossed between a and b, as SQL Server counts them
    static long DateDiff(string p, DateTime a, DateTime b) => Part(p) switch
    {
        "yy" => b.Year - a.Year, "mm" => (b.Year - a.Year) * 12 + b.Month - a.Month, "dd" => (long)(b.Date - a.Date).TotalDays,
        "hh" => (Trunc(b, 36000000000) - Trunc(a, 36000000000)) / 36000000000, "mi" => (Trunc(b, 600000000) - Trunc(a, 600000000)) / 600000000,
        "ss" => (Trunc(b, 10000000) - Trunc(a, 10000000)) / 10000000, _ => throw new Exception($"'{p}' is not a recognized datepart option.")
    };

    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    static readonly Dictionary<long, string> Styles = new()
    {
        [1] = "MM/dd/yy", [101] = "MM/dd/yyyy", [108] = "HH:mm:ss", [111] = "yyyy/MM/dd", [112] = "yyyyMMdd", [120] = "yyyy-MM-dd HH:mm:ss", [121] = Canon
    };

    // CONVERT(type, value[, style]) and CAST(value AS type)
    public static object Convert(string type, object v, object style)
    {
        if (Nul(v)) return null;
        var t = type.ToLowerInvariant().Replace(" ", "");
        int p = t.IndexOf('(');
        string b = p < 0 ? t : t[..p], arg = p < 0 ? "" : t[(p + 1)..].TrimEnd(')');
        long st = style is long l ? l : 0;
        switch (b)
        {
            case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext":
                string s;
                // A style missing from Styles formats the date as Canon, where SQL Server raises
                // an error for a style it does not support for dates.
                if (v is string vs && style is long && st != 1 && TryDate(vs, out var d1)) s = d1.ToString(Styles.GetValueOrDefault(st, Canon), Inv);
                else if (v is string vs2 && style == null && vs2.Length == 23 && TryDate(vs2, out var d2) && vs2 == d2.ToString(Canon, Inv))
                    s = $"{d2.ToString("MMM", Inv)} {d2.Day,2} {d2.Year} {(d2.Hour % 12 == 0 ? 12 : d2.Hour % 12),2}:{d2.Minute:00}{(d2.Hour < 12 ? "AM" : "PM")}";
                else if (v is not string && st == 1) s = System.Convert.ToDouble(v).ToString("#,0.00", Inv);
                else s = Str(v);
                int n = arg == "max" || b.EndsWith("text") ? int.MaxValue : arg == "" ? 30 : int.Parse(arg);
                s = Left(s, n);
                return b.EndsWith("char") && !b.Contains("var") && arg != "" ? s.PadRight(n) : s;
            case "datetime": case "smalldatetime": case "datetime2": return Dt(v).ToString(Canon, Inv);
            case "date": return Dt(v).Date.ToString(Canon, Inv);
            // Values are truncated toward zero and never range-checked. The string '1.5' gives 1
            // here, and 3000000000 passes as int, where SQL Server fails both conversions.
            case "int": case "bigint": case "smallint": case "tinyint": return Int(v);
            case "bit": return System.Convert.ToDouble(Num(v)) != 0 ? 1L : 0L;
            case "money": case "smallmoney": return Math.Round(System.Convert.ToDouble(Num(v)), 4);
            // The value is kept as a double and the declared precision is ignored, so no
            // arithmetic overflow is raised when there are more digits than SQL Server would
            // allow.
            case "decimal": case "numeric":
                var r = Math.Round(System.Convert.ToDouble(Num(v)), arg.Contains(',') ? int.Parse(arg[(arg.IndexOf(',') + 1)..]) : 0, MidpointRounding.AwayFromZero);
                return r == Math.Floor(r) && Math.Abs(r) < 1e15 ? (object)(long)r : r;
            case "float": case "real": return System.Convert.ToDouble(Num(v));
            default: throw new Exception($"Type {type} is not a defined system type.");
        }
    }
}
