/*
 * Emulates the Windows ini and path calls so the same code runs on other platforms. MapPath turns
 * a C:\ path into one under DriveRoot, with case-insensitive lookup, and every ini read, ini write
 * and log write goes through it first. The ini functions load the whole file as code page 932 text
 * and find lines with FindSection and FindKey. A write rewrites the full file with CRLF endings.
 * Log appends one tab-separated line per call to a daily file per kind and never throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace GarvaRo.Classes
{
    /// <summary>
    /// 共通処理（iniファイル・ログ・データベース）
    /// </summary>
    public static partial class Utility
    {
        #region パス
        /// <summary>Windowsの C:\ にあたるこのマシンのフォルダ</summary>
        public static string DriveRoot = Environment.GetEnvironmentVariable("GARVARO_DRIVE_C")
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "C");

        /// <summary>
        /// コードに書かれたWindowsのパス（C:\...）をこのマシンのパスにする
        /// </summary>
        public static string MapPath(string path)
        {
            // On Windows the path is returned unchanged. Elsewhere, with DriveRoot "/srv/C",
            // "C:\Front\a.ini" becomes "/srv/C/Front/a.ini". Every drive letter maps to the same
            // root.
            if (Path.DirectorySeparatorChar == '\\') return path;
            if (path.Length >= 2 && path[1] == ':') path = DriveRoot + path.Substring(2);
            path = path.Replace('\\', '/');
            if (File.Exists(path) || Directory.Exists(path)) return path;
            // Windowsの名前は大文字小文字を区別しない：大文字小文字だけ違う既存のフォルダ・ファイルを使う（C:\Front と C:\front）
            string dir = path.StartsWith("/") ? "/" : "";
            // When the path does not exist as written, each segment is resolved in turn. If a
            // segment is missing but its parent folder exists, the first entry whose name matches
            // ignoring case is used, so "/srv/C/Front" finds an existing "/srv/C/front". A segment
            // with no match is kept as written and the walk continues from it. The result can
            // therefore name a file that does not exist yet, which a write needs in order to
            // create it.
            foreach (string name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // A relative path is listed from the current directory, ".".
                string next = Path.Combine(dir, name), parent = dir == "" ? "." : dir;
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(parent))
                    next = System.Linq.Enumerable.FirstOrDefault(Directory.EnumerateFileSystemEntries(parent), e => string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase)) ?? next;
                dir = next;
            }
            // Path.Combine drops a trailing slash, so it is added back for folder paths.
            return path.EndsWith("/") ? dir + "/" : dir;
        }

        /// <summary>
        /// アドレス・ファイルを既定のプログラムで開く（Windows以外は xdg-open に渡す。Monoのシェル実行は渡さない）
        /// </summary>
        public static void ShellOpen(string target)
        {
            // The target is quoted so that one with spaces reaches xdg-open as a single argument.
            if (Path.DirectorySeparatorChar == '\\') System.Diagnostics.Process.Start(target);
            else System.Diagnostics.Process.Start("xdg-open", "\"" + target + "\"");
        }
        #endregion

        #region iniファイル
        /// <summary>
        /// Code page 932 is the Japanese Shift_JIS encoding; ini files are both read and written
        /// with it.
        /// </summary>
        private static readonly Encoding IniEncoding = Encoding.GetEncoding(932);

        /// <summary>
        /// iniファイルから値を読み込む（見つからなければ既定値、size-1文字まで）
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            // Returns the number of characters copied into retVal. For example, the line Key =
            // "abc" yields abc with length 3. A missing file, section or key yields def with
            // trailing spaces removed, and a null def yields empty.
            string value = null;
            string file = MapPath(filePath);
            if (File.Exists(file))
            {
                List<string> lines = new List<string>(File.ReadAllLines(file, IniEncoding));
                int index = FindKey(lines, section, key);
                if (index >= 0)
                {
                    value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
                    // Only a value wrapped in a matching pair of single or double quotes is
                    // unquoted; 'abc stays as it is.
                    if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                }
            }
            if (value == null) value = (def ?? "").TrimEnd();
            // size counts the terminating character of the Windows call, so at most size-1
            // characters are kept. Size 256 keeps 255, and a size of 0 or less keeps none.
            if (value.Length > size - 1) value = value.Substring(0, Math.Max(size - 1, 0));
            retVal.Length = 0;
            retVal.Append(value);
            return value.Length;
        }

        /// <summary>
        /// iniファイルに値を書き込む（ファイル・セクションが無ければ作る。値がnullならキーを削除）
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            string file = MapPath(filePath);
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file, IniEncoding)) : new List<string>();
            // An existing key is replaced in place, or removed when val is null. A missing key
            // with a null val changes nothing, though the file is still rewritten.
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                if (val == null) lines.RemoveAt(index);
                else lines[index] = key + "=" + val;
            }
            else if (val != null)
            {
                int sectionLine = FindSection(lines, section);
                if (sectionLine < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + val);
                }
                else
                {
                    // The new key goes at the end of its section, ahead of any blank lines before
                    // the next header. With [INIT], a=1, a blank line and [DB], end stops at [DB]
                    // and steps back over the blank, so the key is inserted right after a=1.
                    int end = sectionLine + 1;
                    while (end < lines.Count && !lines[end].TrimStart().StartsWith("[")) end++;
                    while (end > sectionLine + 1 && lines[end - 1].Trim() == "") end--;
                    lines.Insert(end, key + "=" + val);
                }
            }
            string folder = Path.GetDirectoryName(file);
            // A bare file name has an empty folder, which CreateDirectory would reject.
            if (folder != "") Directory.CreateDirectory(folder);
            File.WriteAllText(file, string.Concat(lines.ConvertAll(line => line + "\r\n").ToArray()), IniEncoding);   // 行末はWindowsのiniと同じCRLF
            return true;
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                // Section names match ignoring case and surrounding spaces, and the first matching
                // header wins.
                if (string.Equals(lines[i].Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int i = FindSection(lines, section);
            if (i < 0) return -1;
            // The scan stops at the next line starting with '[', so a same-named key in another
            // section is never returned. eq > 0 skips lines that have no '=' or an empty key.
            for (i++; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
        #endregion

        #region ログ
        /// <summary>
        /// エラーログを出力する
        /// </summary>
        public static void ErrLog(string message)
        {
            Log(message, "Error");
        }

        /// <summary>
        /// ログを出力する（iniフォルダ\GarvaRo\Log\種類_日付.log）
        /// </summary>
        public static void Log(string text, string kind, List<SqlParameter> parameters = null, object extra = null)
        {
            try
            {
                StringBuilder line = new StringBuilder(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "\t" + text);
                if (parameters != null)
                {
                    // Parameter values follow the message as @name=value, separated by tabs.
                    foreach (SqlParameter p in parameters) line.Append("\t@" + p.ParameterName + "=" + p.Value);
                }
                // There is one file per kind and day, for example Error_yyyyMMdd.log under
                // GarvaRo\Log in the ini folder.
                string file = MapPath(Global.g_IniFilePath + "GarvaRo\\Log\\" + kind + "_" + DateTime.Today.ToString("yyyyMMdd") + ".log");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.AppendAllText(file, line.ToString() + Environment.NewLine, Encoding.UTF8);
            }
            catch (Exception)
            {
                // ログが書けなくても処理は続ける
            }
        }
        #endregion
    }
}
