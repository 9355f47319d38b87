using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace GarvaRo.Classes
{
    public static partial class Global
    {
        #region 検索の下請け
        /// <summary>文字列のパラメータを作る</summary>
        private static SqlParameter Prm(string name, object value)
        {
            return Utility.SqlParameterCreate(new SqlParameter(name, SqlDbType.VarChar), value);
        }

        /// <summary>検索する（webがtrueならWEBデータベース。WEBの失敗は空の表）</summary>
        private static DataTable SelectTable(bool web, string sql, params SqlParameter[] prms)
        {
            DataTable dt = new DataTable();
            if (web) Utility.SelectSQL_WEB(new StringBuilder(sql), dt, prms.ToList());
            else Utility.SelectSQL(new StringBuilder(sql), dt, prms.ToList());
            return dt;
        }

        /// <summary>最初の行（無ければnull）</summary>
        private static DataRow SelectRow(bool web, string sql, params SqlParameter[] prms)
        {
            DataTable dt = SelectTable(web, sql, prms);
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        /// <summary>最初の行の最初の列（無ければ空文字）</summary>
        private static string SelectValue(bool web, string sql, params SqlParameter[] prms)
        {
            DataRow dr = SelectRow(web, sql, prms);
            return dr == null ? "" : dr[0].ToString();
        }

        /// <summary>件数（取れなければ0）</summary>
        private static long SelectCount(bool web, string sql, params SqlParameter[] prms)
        {
            long count;
            return long.TryParse(SelectValue(web, sql, prms), out count) ? count : 0;
        }
        #endregion

        #region 項目の有無
        private const string ColumnChkSql = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TABLE_NAME AND COLUMN_NAME = @COLUMN_NAME";

        /// <summary>
        /// 店舗データベースのテーブルに列があるか
        /// </summary>
        public static bool ColumnChk(string tableName, string columnName)
        {
            return SelectCount(false, ColumnChkSql, Prm("TABLE_NAME", tableName), Prm("COLUMN_NAME", columnName)) > 0;
        }

        /// <summary>
        /// WEBデータベースのテーブルに列があるか（つながらなければfalse）
        /// </summary>
        public static bool ColumnChkWeb(string tableName, string columnName)
        {
            return SelectCount(true, ColumnChkSql, Prm("TABLE_NAME", tableName), Prm("COLUMN_NAME", columnName)) > 0;
        }
        #endregion

        #region 日付
        /// <summary>
        /// フロント日付（管理テーブルの処理日、無ければ今日）を yyyy/MM/dd で返す
        /// </summary>
        public static string GetFrontDate()
        {
            DateTime date;
            if (!DateTime.TryParse(getdata_managementTable("処理日"), out date)) date = DateTime.Today;
            return date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// フロント日付の学年が自動割引区分（"高校生"・"中学生以下"）に当たるか。4月2日～翌4月1日生まれが同じ学年
        /// </summary>
        public static bool GakunenCheck2(DateTime birthDate, string 自動割引区分)
        {
            DateTime front = DateTime.Parse(GetFrontDate());
            int birthYear = birthDate.Month < 4 || (birthDate.Month == 4 && birthDate.Day == 1) ? birthDate.Year - 1 : birthDate.Year;
            // 1～6：小学生、7～9：中学生、10～12：高校生
            int grade = (front.Month >= 4 ? front.Year : front.Year - 1) - birthYear - 6;
            if (自動割引区分 == "高校生") return grade >= 10 && grade <= 12;
            return 自動割引区分 == "中学生以下" && grade <= 9;
        }
        #endregion

        #region 顧客
        /// <summary>
        /// 顧客マスタの行（無ければnull）
        /// </summary>
        public static DataRow Select顧客マスタ(string customerCode)
        {
            return SelectRow(false, "SELECT * FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客コード = @顧客コード", Prm("顧客コード", customerCode));
        }

        /// <summary>
        /// 電話番号（ハイフンは無視）で顧客マスタを探す
        /// </summary>
        public static DataTable Select顧客マスタ_Tel(string tel)
        {
            return SelectTable(false, "SELECT * FROM 顧客マスタ WITH(NOLOCK) WHERE REPLACE(電話番号, '-', '') = @電話番号 ORDER BY 顧客コード", Prm("電話番号", tel.Replace("-", "")));
        }

        /// <summary>
        /// 顧客名・カナ名の一部で顧客マスタを探す
        /// </summary>
        public static DataTable Select顧客マスタ_Name(string name)
        {
            return SelectTable(false, "SELECT * FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客名 LIKE @名前 OR カナ名 LIKE @名前 ORDER BY 顧客コード", Prm("名前", "%" + name + "%"));
        }

        /// <summary>
        /// WEBの顧客マスタの行（暗号化されたまま。無い・つながらなければnull）
        /// </summary>
        public static DataRow Select顧客マスタFromWEB(string customerCode)
        {
            return SelectRow(true, "SELECT * FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客コード = @顧客コード", Prm("顧客コード", customerCode));
        }

        /// <summary>
        /// 顧客コードの桁数（変数90080が"1"なら10桁、それ以外は8桁）
        /// </summary>
        private static int CusDigit()
        {
            return GetHensuData("90080") == "1" ? 10 : 8;
        }

        /// <summary>
        /// 入力された顧客コードを桁数まで0で埋める（数字でない・長すぎる時は空文字）
        /// </summary>
        public static string CorrectCusCode(string customerCode)
        {
            string code = (customerCode ?? "").Normalize(NormalizationForm.FormKC).Trim();
            if (code == "" || code.Length > CusDigit() || code.Any(c => c < '0' || c > '9')) return "";
            return code.PadLeft(CusDigit(), '0');
        }

        /// <summary>
        /// 新しい顧客コード（最大＋1。1・2は一見・未設定なので3から。管理テーブルの顧客コード終了を超えたら空文字）
        /// </summary>
        public static string Select顧客コードNEW()
        {
            int digit = CusDigit();
            long last, max;
            if (!long.TryParse(getdata_managementTable("顧客コード終了"), out last)) last = (long)Math.Pow(10, digit) - 1;
            long.TryParse(SelectValue(false, "SELECT MAX(顧客コード) FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客コード LIKE @桁 AND 顧客コード <= @終了",
                Prm("桁", new string('_', digit)), Prm("終了", last.ToString().PadLeft(digit, '0'))), out max);
            long next = Math.Max(max + 1, 3);
            return next > last ? "" : next.ToString().PadLeft(digit, '0');
        }

        /// <summary>
        /// 会員区分の名前（無ければ空文字）
        /// </summary>
        public static string SelectMemberKbnName(string 会員区分)
        {
            return SelectValue(false, "SELECT コード名 FROM 会員区分マスタ WITH(NOLOCK) WHERE コード = @コード", Prm("コード", 会員区分));
        }

        /// <summary>
        /// かんざしの予約者IDから顧客コード（顧客マスタの 予約者ID_経路名 列。無ければ空文字）
        /// </summary>
        public static string Select顧客コード_かんざし(string 予約者ID, string route)
        {
            return SelectValue(false, "SELECT TOP 1 顧客コード FROM 顧客マスタ WITH(NOLOCK) WHERE [予約者ID_" + route + "] = @予約者ID", Prm("予約者ID", 予約者ID));
        }

        /// <summary>
        /// 犬種（趣味嗜好マスタの名前。無ければ空文字）
        /// </summary>
        public static string SelectDogBreed(string code)
        {
            return SelectValue(false, "SELECT 趣味嗜好名 FROM 趣味嗜好マスタ WITH(NOLOCK) WHERE 趣味嗜好コード = @趣味嗜好コード", Prm("趣味嗜好コード", code));
        }

        /// <summary>
        /// 家族（犬）の名前と犬種。mode 0："犬名／犬種"、1：犬名、2：犬種（家族番号が1～8でなければ空文字）
        /// </summary>
        public static string SelectDogNameBreed(string customerCode, string familyNo, int mode)
        {
            int no;
            if (!int.TryParse(familyNo, out no) || no < 1 || no > 8) return "";
            DataRow dr = SelectRow(false, "SELECT 家族" + no + "_氏名, 家族" + no + "_趣味嗜好コード FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客コード = @顧客コード", Prm("顧客コード", customerCode));
            if (dr == null) return "";
            string name = dr[0].ToString(), breed = SelectDogBreed(dr[1].ToString());
            if (mode == 1) return name;
            if (mode == 2) return breed;
            return name == "" && breed == "" ? "" : name + "／" + breed;
        }

        /// <summary>
        /// 犬名と犬種が両方登録された家族の数
        /// </summary>
        public static int SelectDogCount(string customerCode)
        {
            DataRow dr = Select顧客マスタ(customerCode);
            if (dr == null) return 0;
            return Enumerable.Range(1, 8).Count(i => dr["家族" + i + "_氏名"].ToString() != "" && dr["家族" + i + "_趣味嗜好コード"].ToString() != "");
        }

        /// <summary>
        /// 顧客のAPP CODE（WEBの顧客マスタ）。未登録は空文字、つながらなければ"neterror"、検索の失敗は"systemerror"
        /// </summary>
        public static string CheckAPPCODE(string customerCode)
        {
            if (string.IsNullOrEmpty(customerCode)) return "";
            if (g_NetworkStop || !Utility.LoginCheck()) return "neterror";
            try
            {
                DataTable dt = new DataTable();
                using (SqlConnection con = Utility.SqlOpenWeb())
                using (SqlCommand cmd = new SqlCommand("SELECT APPCODE FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客コード = @顧客コード", con))
                {
                    cmd.Parameters.Add(Prm("顧客コード", customerCode));
                    new SqlDataAdapter(cmd).Fill(dt);
                }
                return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                return "systemerror";
            }
        }
        #endregion

        #region 予約
        /// <summary>
        /// 予約テーブルの行（無ければnull）
        /// </summary>
        public static DataRow Select予約テーブル(string rsvCode)
        {
            return SelectRow(false, "SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード", Prm("予約コード", rsvCode));
        }

        /// <summary>
        /// WEBの予約テーブルの自店舗の行（無い・つながらなければnull）
        /// </summary>
        public static DataRow Select予約テーブルFromWEB(string rsvCode)
        {
            return SelectRow(true, "SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード", Prm("店舗コード", g_ShopCode), Prm("予約コード", rsvCode));
        }

        /// <summary>
        /// 新しいコード（prefixで始まるコードの最大＋1、無ければprefix＋first。webがtrueならWEBの自店舗分とも比べる）
        /// </summary>
        private static string NextCode(string table, string column, string prefix, string first, bool web)
        {
            long max = 0, value;
            string sql = "SELECT MAX([" + column + "]) FROM [" + table + "] WITH(NOLOCK) WHERE [" + column + "] LIKE @コード";
            if (long.TryParse(SelectValue(false, sql, Prm("コード", prefix + "%")), out value)) max = value;
            if (web && !g_NetworkStop && long.TryParse(SelectValue(true, sql + " AND 店舗コード = @店舗コード", Prm("コード", prefix + "%"), Prm("店舗コード", g_ShopCode)), out value)) max = Math.Max(max, value);
            return max > 0 ? (max + 1).ToString() : prefix + first;
        }

        /// <summary>
        /// 予約日の新しい予約コード（yyyyMMdd0001～。変数90110が"1"ならWEBの番号とも重ねない）
        /// </summary>
        public static string Select予約コードNEW(string rsvDate)
        {
            return NextCode("予約テーブル", "予約コード", DateTime.Parse(rsvDate).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "0", "001", GetHensuData("90110") == "1");
        }

        /// <summary>
        /// 予約日の新しいWEB予約の予約コード（yyyyMMdd9001～。WEBの番号とも重ねない）
        /// </summary>
        public static string Select予約コードNEW_WEB(string rsvDate)
        {
            return NextCode("予約テーブル", "予約コード", DateTime.Parse(rsvDate).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "9", "001", true);
        }

        /// <summary>
        /// かんざしの予約が更新中でないか（WEBと店舗でかんざし予約ID・ログIDが同じならtrue。WEBに無い・つながらない時もtrue）
        /// </summary>
        public static bool CheckKanzashi(string rsvCode)
        {
            if (g_NetworkStop) return true;
            string sql = "SELECT かんざし予約ID, かんざしログID FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード";
            DataRow web = SelectRow(true, sql + " AND 店舗コード = @店舗コード", Prm("予約コード", rsvCode), Prm("店舗コード", g_ShopCode));
            DataRow local = SelectRow(false, sql, Prm("予約コード", rsvCode));
            return web == null || local == null || (web[0].ToString() == local[0].ToString() && web[1].ToString() == local[1].ToString());
        }

        /// <summary>
        /// WEBにまだ取り込んでいない自店舗の予約（予約取得日時が空）があるか
        /// </summary>
        public static bool WebYoyakuKakunin()
        {
            return SelectCount(true, "SELECT COUNT(*) FROM 予約テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約取得日時 IS NULL", Prm("店舗コード", g_ShopCode)) > 0;
        }

        /// <summary>
        /// WEBの店舗マスタの自店舗の行（無い・つながらなければnull）
        /// </summary>
        public static DataRow Select店舗マスタ_WEB()
        {
            return SelectRow(true, "SELECT * FROM 店舗マスタ WITH(NOLOCK) WHERE 店舗コード = @店舗コード", Prm("店舗コード", g_ShopCode));
        }

        /// <summary>
        /// WEB予約区分 "kanzashi(略称)" の経路名（かんざしマスタ。無ければ空文字）
        /// </summary>
        public static string Selectかんざし経路名(string webRsvKbn)
        {
            string kbn = webRsvKbn ?? "";
            int start = kbn.IndexOfAny(new[] { '(', '（' }), end = start < 0 ? -1 : kbn.IndexOfAny(new[] { ')', '）' }, start);
            if (end < 0) return "";
            return SelectValue(false, "SELECT 経路名 FROM かんざしマスタ WITH(NOLOCK) WHERE 経路名略称 = @経路名略称", Prm("経路名略称", kbn.Substring(start + 1, end - start - 1)));
        }

        /// <summary>
        /// 経路名の略称（かんざしマスタ。無ければ空文字）
        /// </summary>
        public static string Selectかんざし経路名略称(string name)
        {
            return SelectValue(false, "SELECT 経路名略称 FROM かんざしマスタ WITH(NOLOCK) WHERE 経路名 = @経路名", Prm("経路名", name));
        }
        #endregion

        #region 従業者・椅子
        /// <summary>
        /// flagがtrueなら従業者コードの社員番号、falseなら社員番号の従業者コード（無ければ空文字）
        /// </summary>
        public static string SelectStaffCode(string staffCode, bool flag)
        {
            return flag
                ? SelectValue(false, "SELECT 社員番号 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @コード", Prm("コード", staffCode))
                : SelectValue(false, "SELECT 従業者コード FROM 従業者マスタ WITH(NOLOCK) WHERE 社員番号 = @コード", Prm("コード", staffCode));
        }

        /// <summary>
        /// 従業者の名前（flagがtrueなら呼名、falseなら従業者名。無ければ空文字）
        /// </summary>
        public static string StaffSearch(string staffCode, bool flag)
        {
            return SelectValue(false, "SELECT " + (flag ? "呼名" : "従業者名") + " FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード", Prm("従業者コード", staffCode));
        }

        /// <summary>
        /// 椅子の名前（無ければ空文字）
        /// </summary>
        public static string SelectChairYobina(string chairCode)
        {
            return SelectValue(false, "SELECT 椅子コード名 FROM 椅子マスタ WITH(NOLOCK) WHERE 椅子コード = @椅子コード", Prm("椅子コード", chairCode));
        }
        #endregion
    }
}
