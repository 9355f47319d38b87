/*
 * Writes to both the shop database and the WEB database. WriteRow builds an INSERT or UPDATE by
 * matching a DataRow's columns against the target table's column list, and most other methods here
 * use it. The lock table 排他テーブル records which computer has a slip (1), reservation (2) or screen
 * (3) open, keyed by kind, code and Environment.MachineName. Temporary sales rows and reservation
 * history rows are copied between the shop and WEB by reading from one side and writing by column
 * name to the other. WEB customers are decrypted first. Shop writes throw on failure, while WEB
 * writes are only logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;

namespace GarvaRo.Classes
{
    public static partial class Global
    {
        #region 更新の下請け
        /// <summary>更新する（webがtrueならWEBデータベース。WEBの失敗はログに残して続ける）</summary>
        private static void Execute(bool web, string sql, params SqlParameter[] prms)
        {
            // UpdateSQL rethrows errors. UpdateSQL_WEB logs them and returns false, and that
            // result is ignored here, so a failed WEB write lets the caller carry on.
            if (web) Utility.UpdateSQL_WEB(new StringBuilder(sql), prms.ToList());
            else Utility.UpdateSQL(new StringBuilder(sql), prms.ToList());
        }

        /// <summary>列名が同じか（SQL Serverと同じく大文字小文字・全角半角を区別しない）</summary>
        private static bool SameName(string a, string b)
        {
            // FormKC turns full-width letters and digits into half-width before the
            // case-insensitive compare. For example, "住所１" in CryptColumns matches a column named
            // "住所1", and "e_mail" matches "E_MAIL".
            return string.Compare(a.Normalize(NormalizationForm.FormKC), b.Normalize(NormalizationForm.FormKC), StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// 行をテーブルに書き込む。書き込み先にある列だけを、setの値を優先して書く。keyを渡すとその列が同じ行を更新、無ければ追加
        /// </summary>
        private static void WriteRow(bool web, string table, DataRow row, Dictionary<string, object> set, string key = null)
        {
            List<string> items = new List<string>();
            List<SqlParameter> prms = new List<SqlParameter>();
            // The column list comes from INFORMATION_SCHEMA on the side being written. Source
            // columns the target lacks are therefore dropped. Target columns with neither a set
            // value nor a source column are left out of the statement, so on INSERT they get the
            // table default and on UPDATE they keep their value.
            DataTable columns = SelectTable(web, "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TABLE_NAME", Prm("TABLE_NAME", table));
            foreach (string name in columns.Rows.Cast<DataRow>().Select(dr => dr[0].ToString()))
            {
                object value;
                // A set entry wins over the row's value. For example, CopyKari passes 店舗コード, so
                // each copied row takes this shop's code instead of the source row's code.
                string setKey = set.Keys.FirstOrDefault(k => SameName(k, name));
                DataColumn source = row.Table.Columns.Cast<DataColumn>().FirstOrDefault(c => SameName(c.ColumnName, name));
                if (setKey != null) value = set[setKey];
                else if (source != null) value = row[source];
                else continue;
                // For UPDATE each item becomes "[col] = @pN"; for INSERT it is just "[col]", and
                // the @pN list is built from prms later. N is prms.Count before the Add below, so
                // the names run p0, p1, p2 in step with items.
                items.Add("[" + name + "]" + (key == null ? "" : " = @p" + prms.Count));
                // A null value becomes DBNull, so CopyKari's 更新日時 = null is written as SQL NULL.
                prms.Add(new SqlParameter("p" + prms.Count, value ?? DBNull.Value));
            }
            // If no column matched, there is nothing to write and no statement is sent.
            if (prms.Count == 0) return;
            if (key == null)
            {
                Execute(web, "INSERT INTO [" + table + "] (" + string.Join(", ", items) + ") VALUES (" + string.Join(", ", prms.Select(p => "@" + p.ParameterName)) + ")", prms.ToArray());
            }
            else
            {
                // The key value is read from the source row by the given name, so the row must
                // have that column. The parameter is named "key", so it cannot clash with the p0,
                // p1 names. If the key column matched, it also appears in the SET list with its
                // own value.
                prms.Add(new SqlParameter("key", row[key]));
                Execute(web, "UPDATE [" + table + "] SET " + string.Join(", ", items) + " WHERE [" + key + "] = @key", prms.ToArray());
            }
        }
        #endregion

        #region 複数パソコンの排他（排他テーブル　区分 1：伝票 2：予約 3：画面）
        /// <summary>
        /// 他のパソコンで開いている伝票なら、そのパソコン名（","区切り。空いていれば空文字）
        /// </summary>
        public static string MultiSelect(string slipCode)
        {
            return LockHolders("1", slipCode);
        }

        /// <summary>
        /// 他のパソコンで開いている予約なら、そのパソコン名（","区切り。空いていれば空文字）
        /// </summary>
        public static string MultiSelect2(string rsvCode)
        {
            return LockHolders("2", rsvCode);
        }

        /// <summary>
        /// このパソコンで予約を開いたことを記録する
        /// </summary>
        public static void MultiInsert2(string rsvCode)
        {
            SetLock("2", rsvCode, "1");
        }

        /// <summary>
        /// このパソコンの伝票の記録を消す
        /// </summary>
        public static void MultiDelete()
        {
            DeleteLock("1", null);
        }

        /// <summary>
        /// このパソコンの予約の記録を消す
        /// </summary>
        public static void MultiDelete2()
        {
            DeleteLock("2", null);
        }

        /// <summary>
        /// このパソコンの画面の状態を記録する（例：("シフト登録", "2")）
        /// </summary>
        public static void HaitaSet(string screenName, string state)
        {
            SetLock("3", screenName, state);
        }

        /// <summary>
        /// Lists the other computers holding the same kind and code. Rows from this machine are
        /// excluded, DISTINCT removes duplicates, and the names are joined with ",", e.g.
        /// "PC01,PC02". A null or empty code returns "" without a query.
        /// </summary>
        private static string LockHolders(string kind, string code)
        {
            if (string.IsNullOrEmpty(code)) return "";
            DataTable dt = SelectTable(false, "SELECT DISTINCT コンピュータ名 FROM 排他テーブル WITH(NOLOCK) WHERE 区分 = @区分 AND コード = @コード AND コンピュータ名 <> @コンピュータ名",
                Prm("区分", kind), Prm("コード", code), Prm("コンピュータ名", Environment.MachineName));
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(dr => dr[0].ToString()));
        }

        private static void SetLock(string kind, string code, string state)
        {
            // Deleting this machine's row for the same kind and code first means a repeated call
            // replaces the row instead of adding another. For example, HaitaSet("シフト登録", "2")
            // after "1" leaves one row with state "2".
            DeleteLock(kind, code);
            Execute(false, "INSERT INTO 排他テーブル (区分, コード, コンピュータ名, 状態, 登録日時) VALUES (@区分, @コード, @コンピュータ名, @状態, GETDATE())",
                Prm("区分", kind), Prm("コード", code), Prm("コンピュータ名", Environment.MachineName), Prm("状態", state));
        }

        private static void DeleteLock(string kind, string code)
        {
            // With a null code the コード condition is dropped, so every row of this kind for this
            // machine is removed. MultiDelete and MultiDelete2 use this to clear all slips or all
            // reservations at once.
            Execute(false, "DELETE FROM 排他テーブル WHERE 区分 = @区分 AND コンピュータ名 = @コンピュータ名" + (code == null ? "" : " AND コード = @コード"),
                Prm("区分", kind), Prm("コンピュータ名", Environment.MachineName), Prm("コード", code));
        }
        #endregion

        #region 仮売上（売上テーブル_仮・売上明細テーブル_仮）の店舗⇔WEBの写し
        /// <summary>
        /// 予約の仮売上を写す。toWebがtrueなら店舗→WEB、falseならWEB→店舗。写した先の更新日時は空（同期済み）
        /// </summary>
        private static void CopyKari(string rsvCode, bool toWeb, bool detail)
        {
            // When reading from WEB, rows are narrowed to this shop's 店舗コード. Rows read from the
            // shop side are not filtered by shop.
            string shop = toWeb ? "" : " AND 店舗コード = @店舗コード";
            // Detail rows are found through the slip codes of the header rows for the reservation.
            // The shop filter is applied both inside the subquery and on the detail rows.
            string sql = detail
                ? "SELECT * FROM 売上明細テーブル_仮 WITH(NOLOCK) WHERE 伝票コード IN (SELECT 伝票コード FROM 売上テーブル_仮 WHERE 予約コード = @予約コード" + shop + ")" + shop
                : "SELECT * FROM 売上テーブル_仮 WITH(NOLOCK) WHERE 予約コード = @予約コード" + shop;
            // Every written row takes this shop's code. Only header rows also get 更新日時 set to
            // NULL.
            Dictionary<string, object> set = new Dictionary<string, object> { { "店舗コード", g_ShopCode } };
            if (!detail) set.Add("更新日時", null);
            // Reads from the side opposite the write, since the first argument is !toWeb. Each row
            // is then inserted through WriteRow with no key, so this method always inserts and
            // never updates.
            foreach (DataRow row in SelectTable(!toWeb, sql, Prm("予約コード", rsvCode), Prm("店舗コード", g_ShopCode)).Rows)
            {
                WriteRow(toWeb, detail ? "売上明細テーブル_仮" : "売上テーブル_仮", row, set);
            }
        }

        /// <summary>WEBの仮売上を店舗へ写す</summary>
        public static void InsKariTbl(string rsvCode) { CopyKari(rsvCode, false, false); }

        /// <summary>WEBの仮売上明細を店舗へ写す</summary>
        public static void InsKariMeiTbl(string rsvCode) { CopyKari(rsvCode, false, true); }

        /// <summary>店舗の仮売上をWEBへ写す</summary>
        public static void InsKariTbl_Web(string rsvCode) { CopyKari(rsvCode, true, false); }

        /// <summary>店舗の仮売上明細をWEBへ写す</summary>
        public static void InsKariMeiTbl_Web(string rsvCode) { CopyKari(rsvCode, true, true); }

        /// <summary>家族情報つき（列は名前で写すので InsKariTbl と同じ）</summary>
        public static void InsKariTbl2(string rsvCode) { CopyKari(rsvCode, false, false); }

        /// <summary>家族情報つき（InsKariMeiTbl と同じ）</summary>
        public static void InsKariMeiTbl2(string rsvCode) { CopyKari(rsvCode, false, true); }

        /// <summary>家族情報つき（InsKariTbl_Web と同じ）</summary>
        public static void InsKariTbl_Web2(string rsvCode) { CopyKari(rsvCode, true, false); }

        /// <summary>家族情報つき（InsKariMeiTbl_Web と同じ）</summary>
        public static void InsKariMeiTbl_Web2(string rsvCode) { CopyKari(rsvCode, true, true); }

        /// <summary>
        /// 予約の仮売上と明細を消す（webがtrueならWEBの自店舗分、falseなら店舗）
        /// </summary>
        public static void DelKariTbl(string rsvCode, bool web)
        {
            string shop = web ? " AND 店舗コード = @店舗コード" : "";
            // The details are deleted first, while the header rows still exist, because the detail
            // DELETE finds its slip codes through 売上テーブル_仮. Swapping the two statements would
            // leave the details behind. On WEB both statements are limited to this shop's code.
            Execute(web, "DELETE FROM 売上明細テーブル_仮 WHERE 伝票コード IN (SELECT 伝票コード FROM 売上テーブル_仮 WHERE 予約コード = @予約コード" + shop + ")" + shop,
                Prm("予約コード", rsvCode), Prm("店舗コード", g_ShopCode));
            Execute(web, "DELETE FROM 売上テーブル_仮 WHERE 予約コード = @予約コード" + shop, Prm("予約コード", rsvCode), Prm("店舗コード", g_ShopCode));
        }
        #endregion

        #region 予約更新履歴・予約・顧客の書き込み
        /// <summary>
        /// 予約の今の内容を予約更新履歴テーブルに入れ、更新予約コード（yyyyMMdd0001～）を返す（予約が無ければ空文字）
        /// </summary>
        public static string Insert予約更新履歴テーブル(string rsvCode, string 区分)
        {
            DataRow dr = Select予約テーブル(rsvCode);
            if (dr == null) return "";
            // Codes restart each day: the prefix is today's yyyyMMdd and the numbering starts at
            // "0001". Whether 90110 equals "1" is passed to NextCode as a flag.
            string code = NextCode("予約更新履歴テーブル", "更新予約コード", DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), "0001", GetHensuData("90110") == "1");
            // Every reservation column the history table also has is copied by name. The new code
            // and the given 区分 override the row's values.
            WriteRow(false, "予約更新履歴テーブル", dr, new Dictionary<string, object> { { "更新予約コード", code }, { "更新区分", 区分 } });
            return code;
        }

        /// <summary>
        /// 店舗の予約更新履歴の行をWEBに写す
        /// </summary>
        public static void Insert予約更新履歴テーブル_Web(string 更新予約コード)
        {
            DataRow dr = SelectRow(false, "SELECT * FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 更新予約コード = @更新予約コード", Prm("更新予約コード", 更新予約コード));
            // A code that is not found at the shop does nothing. The row is copied by column name
            // with this shop's 店舗コード, and a WEB failure is only logged.
            if (dr != null) WriteRow(true, "予約更新履歴テーブル", dr, new Dictionary<string, object> { { "店舗コード", g_ShopCode } });
        }

        /// <summary>
        /// 予約の顧客を顧客マスタの内容にする（顧客が無ければ何もしない）
        /// </summary>
        public static void Update予約テーブルFrom顧客マスタ(string rsvCode, string customerCode)
        {
            DataRow cus = Select顧客マスタ(customerCode);
            if (cus == null) return;
            // Only the customer code, name, kana name and phone number are overwritten; the other
            // reservation columns keep their values.
            Execute(false, "UPDATE 予約テーブル SET 顧客コード = @顧客コード, 顧客名 = @顧客名, カナ名 = @カナ名, 電話番号 = @電話番号 WHERE 予約コード = @予約コード",
                Prm("顧客コード", customerCode), Prm("顧客名", cus["顧客名"]), Prm("カナ名", cus["カナ名"]), Prm("電話番号", cus["電話番号"]), Prm("予約コード", rsvCode));
        }

        /// <summary>WEBで暗号化されている顧客マスタの列</summary>
        private static readonly string[] CryptColumns = { "電話番号", "CTI電話番号", "CTI携帯番号", "携帯番号", "携帯e_mailアドレス", "PCe_mailアドレス", "郵便番号", "住所１", "住所2", "住所3", "誕生年", "誕生月", "誕生日", "紹介者" };

        /// <summary>
        /// WEBの顧客の行の暗号化された値を復号したもの（暗号コードが無ければ空）
        /// </summary>
        private static Dictionary<string, object> DecryptCustomer(DataRow webRow, string source)
        {
            Utility.Log("顧客マスタをWEBから取り込み（" + source + "） 顧客コード=" + webRow["顧客コード"], "Info");
            Dictionary<string, object> set = new Dictionary<string, object>();
            // If there is no 暗号コード column, or its value is empty, the empty dictionary is returned
            // and WriteRow copies the WEB values unchanged.
            string key = webRow.Table.Columns.Contains("暗号コード") ? webRow["暗号コード"].ToString() : "";
            if (key == "") return set;
            Cryptlight crypt = new Cryptlight();
            foreach (DataColumn col in webRow.Table.Columns)
            {
                string name = col.ColumnName;
                // Family columns are picked by name pattern: a 家族 prefix plus either an _氏名 suffix
                // or _生年月日_ inside the name. The fixed CryptColumns list is matched through
                // SameName.
                bool family = name.StartsWith("家族") && (name.EndsWith("_氏名") || name.Contains("_生年月日_"));
                // DeCrypt is given the row's 暗号コード and the stored text, and a null result is
                // stored as "". In WriteRow these entries override the raw WEB values.
                if (family || CryptColumns.Any(c => SameName(c, name))) set[name] = crypt.DeCrypt(key, webRow[col].ToString()) ?? "";
            }
            return set;
        }

        /// <summary>
        /// WEBの顧客を店舗の顧客マスタに追加する（暗号化された値は復号する。sourceはログ用の呼び出し元）
        /// </summary>
        public static void Insert顧客マスタFromWEB(DataRow webRow, string source)
        {
            WriteRow(false, "顧客マスタ", webRow, DecryptCustomer(webRow, source));
        }

        /// <summary>
        /// WEBの顧客で店舗の顧客マスタを更新する（WEBに無い列はそのまま）
        /// </summary>
        public static void Update顧客マスタFromWEB(DataRow webRow, string source)
        {
            // The shop row is found by the WEB row's 顧客コード. Shop columns missing from the WEB row
            // keep their values, and WEB columns the shop table lacks are skipped.
            WriteRow(false, "顧客マスタ", webRow, DecryptCustomer(webRow, source), "顧客コード");
        }

        /// <summary>
        /// 予約技術商品マスタに無い技術商品コードを技術商品マスタから追加する（略称は技術商品名）
        /// </summary>
        public static void InsertReservationTecCode(string techCode)
        {
            // Skips an empty code and a code already in 予約技術商品マスタ. The INSERT…SELECT copies 技術商品名
            // into both 技術商品名 and 略称, and inserts nothing when the code is not in 技術商品マスタ.
            if (string.IsNullOrEmpty(techCode) ||
                SelectCount(false, "SELECT COUNT(*) FROM 予約技術商品マスタ WITH(NOLOCK) WHERE 技術商品コード = @技術商品コード", Prm("技術商品コード", techCode)) > 0) return;
            Execute(false, "INSERT INTO 予約技術商品マスタ (技術商品コード, 技術商品名, 略称) SELECT 技術商品コード, 技術商品名, 技術商品名 FROM 技術商品マスタ WHERE 技術商品コード = @技術商品コード",
                Prm("技術商品コード", techCode));
        }

        /// <summary>
        /// フロント日付を営業日として日次集計テーブルに入れる（年・日付 yyyyMMdd・曜日 日曜=1～土曜=7）
        /// </summary>
        public static void Update日次集計テーブル()
        {
            // DateTime.Parse reads GetFrontDate's string with the current culture.
            DateTime date = DateTime.Parse(GetFrontDate());
            string day = date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            // A day that already has a row is left unchanged, so repeated calls for the same front
            // date insert only once.
            if (SelectCount(false, "SELECT COUNT(*) FROM 日次集計テーブル WITH(NOLOCK) WHERE 日付 = @日付", Prm("日付", day)) > 0) return;
            // DayOfWeek counts Sunday as 0, so adding 1 gives Sunday 1 through Saturday 7; a
            // Wednesday (3) is stored as "4". 年 is the first four characters of the yyyyMMdd
            // string.
            Execute(false, "INSERT INTO 日次集計テーブル (年, 日付, 曜日) VALUES (@年, @日付, @曜日)",
                Prm("年", day.Substring(0, 4)), Prm("日付", day), Prm("曜日", ((int)date.DayOfWeek + 1).ToString()));
        }
        #endregion

        #region ログ・その他
        /// <summary>
        /// 画面の操作を画面ログテーブルに残す（書けなくても続ける）
        /// </summary>
        public static void GamenLog(DateTime when, string 業務名, string 画面名, string 操作)
        {
            // Creating the parameters and running the statement are both inside the try, so a
            // logging failure never reaches the caller. 日時 is given an explicit DateTime type.
            try
            {
                Execute(false, "INSERT INTO 画面ログテーブル (日時, コンピュータ名, 業務名, 画面名, 操作) VALUES (@日時, @コンピュータ名, @業務名, @画面名, @操作)",
                    Utility.SqlParameterCreate(new SqlParameter("日時", SqlDbType.DateTime), when), Prm("コンピュータ名", Environment.MachineName),
                    Prm("業務名", 業務名), Prm("画面名", 画面名), Prm("操作", 操作));
            }
            catch (Exception)
            {
                // エラーはUtility.UpdateSQLがログに残している
            }
        }

        /// <summary>
        /// URLを開く（開けなければ手元のファイル）
        /// </summary>
        public static void OpenURL(string url, string localFile)
        {
            // The local file is opened only when opening the URL throws. If that also fails, the
            // error is logged and nothing is rethrown.
            try
            {
                Utility.ShellOpen(url);
            }
            catch (Exception)
            {
                try
                {
                    Utility.ShellOpen(Utility.MapPath(localFile));
                }
                catch (Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 予約表の画面情報（予約登録_画面情報のこのパソコンの行）を消す
        /// </summary>
        public static void ConfigReset_予約表()
        {
            // Checked with ColumnChk first, so a database whose 予約登録_画面情報 has no PC名 column is
            // left untouched.
            if (ColumnChk("予約登録_画面情報", "PC名")) Execute(false, "DELETE FROM [予約登録_画面情報] WHERE PC名 = @PC名", Prm("PC名", Environment.MachineName));
        }
        #endregion
    }
}
