/*
 * Works out automatic coupon discounts for one technical item line and leaves them in the form's
 * p_Discount fields. The auto-set rows of the discount reason master are copied into two work
 * tables named after the machine. Each rule is tested against the customer on screen: visit cycle,
 * age, birthday window, birth month, school grade and days booked ahead. A matching rule gets its
 * amount written back, and a member-rate row may be added. One or two rows are then moved into the
 * result table according to 自動値引設定先, and the first two result rows become the primary and
 * secondary discount.
 */
using Utils;
using Classes;
using System.Text;
using System.Windows.Forms;
using System;
using System.Media;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Drawing.Text;
using C1.Win.C1Input;

namespace GarvaRo.Forms
{
	public partial class fm_予約登録 : fm_ベース用フォーム
	{
		public System.Windows.Forms.TextBox txtCusCode;
		private System.Windows.Forms.Label lblAge;
		private System.Windows.Forms.ComboBox cmbBirthDay;
		private System.Windows.Forms.ComboBox cmbBirthMonth;
		private System.Windows.Forms.ComboBox cmbBirthYear;
		/// <summary>
		/// sCd is the technical item code, lTanka and lSuryo are the unit price and quantity of the
		/// line, and sYoCd is the reservation code used by the days-ahead rule. Results go only
		/// into the p_Discount fields. The early returns for an unknown or excluded item leave
		/// those fields as they were.
		/// </summary>
		private void NebikiJidoSet(string sCd, double lTanka, double lSuryo, string sYoCd)
		{
			DataTable dt = new DataTable();
			List<SqlParameter> p = new List<SqlParameter>();
			StringBuilder sb = new StringBuilder();
			
			DataTable dt2 = new DataTable();
			List<SqlParameter> p3 = new List<SqlParameter>();
			StringBuilder sb2 = new StringBuilder();
			
			string sRank = "";
			
			long lVal = 0;
			string sWk = "";
			int iWk = 0;
			
			long lWkRebate = 0;
			long lMaxRebate = 0;
			
			// When this setting is empty, the days-ahead rule is never tested, whatever the row
			// holds.
			string sYoshiki = Classes.Global.GetHensuData("90067");
			
			long lNebikiTesuryo = 0;
			long lNebikiValue = 0;
			string sDati = "";
			bool blnJido = false;
			
			string sMKakutei = "";
			
			// Cleared when the login check fails. The rule query then leaves out the visit-cycle
			// rows, because the last visit could not be looked up.
			bool blnNebikiUmu = true;
			// Stays at DateTime.MinValue when no earlier sale is found, which puts any front date
			// on or after it.
			DateTime dtHtenDate = new DateTime();
			
			if (Classes.Utility.LoginCheck() == false)
			{
				if (p_AutoDiscountMsgFlg == false)
				{
					MessageBox.Show("インターネット回線が接続されていないため技術料金クーポンの自動値引が利用できません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				
				// Once set, the flag silences both warnings for later calls while it stays set.
				// The calculation still goes on with the remaining rules.
				p_AutoDiscountMsgFlg = true;
				blnNebikiUmu = false;
			}
			else
			{
				sb = new StringBuilder();
				// The latest sale with a counted head and no redo flag gives the customer's last
				// visit. It is read from the web database.
				sb.Append("\r\nSELECT TOP 1\r\n    伝票コード,\r\n    売上日時\r\nFROM\r\n    売上テーブル WITH(NOLOCK)\r\nWHERE\r\n    顧客コード = @顧客コード AND\r\n    人数_cnt > 0 AND\r\n    ISNULL(お直しFLG, '') = ''\r\nORDER BY\r\n    売上日時 DESC\r\n");
				
				p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
				
				Classes.Utility.SelectSQL_WEB(sb, dt, p);
				
				if (dt.Rows.Count > 0)
				{
					// Reformatting to yyyy/MM/dd drops the time. An evening sale therefore counts
					// as that day at midnight, and the spans below come out in whole days.
					dtHtenDate = DateTime.Parse(dt.Rows[0]["売上日時"].ToString());
					if (DateTime.TryParse(dtHtenDate.ToString(), out dtHtenDate))
					{
						dtHtenDate = DateTime.Parse(dtHtenDate.ToString("yyyy/MM/dd"));
					}
				}
				
				// This only warns. The visit-cycle rule still fails below, because the front date
				// is earlier than the last visit.
				if (p_AutoDiscountMsgFlg == false && DateTime.Parse(Global.GetFrontDate()) < dtHtenDate)
				{
					MessageBox.Show("フロント日付が最終来店日以前のため技術料金クーポンの自動値引が利用できません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					
					p_AutoDiscountMsgFlg = true;
				}
			}
			
			dt = new DataTable();
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			sb.Append("\r\nSELECT\r\n    値引対象区分,\r\n    会員値引区分\r\nFROM\r\n    技術商品マスタ WITH(NOLOCK)\r\nWHERE\r\n    技術商品コード = @技術商品コード\r\n");
			
			p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), sCd, 0, 0));
			
			Classes.Utility.SelectSQL(sb, dt, p);
			
			// An unknown item code, or 値引対象区分 of "1", ends the method before any work table is
			// touched.
			if (dt.Rows.Count == 0) {
				return;
			}
			
			if (dt.Rows[0]["値引対象区分"].ToString() == "1")
			{
				return;
			}
			
			// Only "1" here lets the member-rate row be added further down.
			sMKakutei = dt.Rows[0]["会員値引区分"].ToString();
			
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			// Each machine drops and rebuilds its own work table, so two PCs calculating at the
			// same time do not share rows.
			sb.Append(" DROP TABLE [自動値引テーブル_" + System.Environment.MachineName + "]");
			
			Classes.Utility.UpdateSQL(sb, p);
			
			dt = new DataTable();
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			
			// Every copied rule starts with 計算値引額 at 0. The loop writes an amount only for rules
			// that matched and came out positive, so the later "計算値引額 > 0" filters see matched
			// rules only.
			sb.Append("\r\nSELECT\r\n    コード,\r\n    コード名, \r\n    0 as 計算値引額, \r\n    値引区分, \r\n    値引_額_率, \r\n    自動割引区分, \r\n    来店サイクル日数,\r\n    年齢, \r\n    誕生日前日数, \r\n    誕生日後日数, \r\n    誕生月当月FLG, \r\n    asmobi予約日数, \r\n    優先順位, \r\n    自動値引設定先\r\nINTO\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nFROM\r\n    値引理由マスタ WITH(NOLOCK)\r\nWHERE\r\n    自動セットFLG = '1' AND\r\n    自動割引区分 IS NOT NULL AND\r\n    自動割引区分 <> '' AND\r\n    自動値引設定先 IS NOT NULL AND\r\n    自動値引設定先 <> ''\r\n");
			
			Classes.Utility.SelectSQL(sb, dt, p);
			
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			sb.Append(" DROP TABLE [自動値引テーブル結果_" + System.Environment.MachineName + "]");
			
			Classes.Utility.UpdateSQL(sb, p);
			
			dt = new DataTable();
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			
			// The result table is created from the same query only for its columns, then emptied
			// right after. This way the later INSERT ... SELECT * from the work table lines up
			// column for column.
			sb.Append("\r\nSELECT\r\n    コード,\r\n    コード名, \r\n    0 AS 計算値引額, \r\n    値引区分, \r\n    値引_額_率, \r\n    自動割引区分, \r\n    来店サイクル日数,\r\n    年齢, \r\n    誕生日前日数, \r\n    誕生日後日数, \r\n    誕生月当月FLG, \r\n    asmobi予約日数, \r\n    優先順位, \r\n    自動値引設定先\r\nINTO\r\n    [自動値引テーブル結果_" + System.Environment.MachineName + "]\r\nFROM\r\n    値引理由マスタ WITH(NOLOCK)\r\nWHERE\r\n    自動セットFLG = '1' AND\r\n    自動割引区分 IS NOT NULL AND\r\n    自動割引区分 <> '' AND\r\n    自動値引設定先 IS NOT NULL AND\r\n    自動値引設定先 <> ''\r\n");
			
			Classes.Utility.SelectSQL(sb, dt, p);
			
			dt = new DataTable();
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			sb.Append(" DELETE FROM [自動値引テーブル結果_" + System.Environment.MachineName + "] ");
			
			Classes.Utility.UpdateSQL(sb, p);
			
			sWk = Classes.Global.GetHensuData("50001");
			if (sWk == "") {
				iWk = 0;
			} else {
				iWk = int.Parse(sWk);
			}
			
			dt = new DataTable();
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			sb.Append(" SELECT * FROM [自動値引テーブル_" + System.Environment.MachineName + "] ");
			
			if (blnNebikiUmu == false)
			{
				// Rules are told apart by the text of 自動割引区分, so this filter must use the same
				// literal as the case label below.
				sb.Append(" WHERE 自動割引区分 <> '来店サイクル' ");
			}
			
			Classes.Utility.SelectSQL(sb, dt, p);
			
			// The birthday rules read these combo texts as numbers. With an empty month or day the
			// first date test of the birthday rule fails, so that row simply does not match.
			string[] sBirthDay = new string[3];
			sBirthDay[0] = cmbBirthYear.Text;
			sBirthDay[1] = cmbBirthMonth.Text;
			sBirthDay[2] = cmbBirthDay.Text;
			
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Per-row values are reset so that one rule's result never carries into the next.
				lNebikiTesuryo = 0;
				lVal = 0;
				lWkRebate = 0;
				sDati = "";
				blnJido = false;
				switch (dt.Rows[i]["自動割引区分"].ToString())
				{
					case "来店サイクル":
						// Example: last visit on the 1st, front date the 20th of the same month,
						// cycle of 30 days. ts.Days is 19, which is not above 30, so the rule
						// matches. An empty cycle never matches.
						if (DateTime.Parse(Classes.Global.GetFrontDate()) >= dtHtenDate)
						{
							
							TimeSpan ts = DateTime.Parse(Classes.Global.GetFrontDate()) - dtHtenDate;
							
							if (ts.Days >= 0 && dt.Rows[i]["来店サイクル日数"].ToString() != "" && ts.Days <= int.Parse(dt.Rows[i]["来店サイクル日数"].ToString()))
							{
								blnJido = true;
							}
						}
						break;
					case "年齢":
						// Matches when the age on screen, with the 才 suffix removed, is at least
						// the rule's age. A rule of 60 matches "65才" but not "59才". An empty age
						// on either side never matches.
						if (lblAge.Text != "" && dt.Rows[i]["年齢"].ToString() != "" && int.Parse(dt.Rows[i]["年齢"].ToString()) <= int.Parse(lblAge.Text.Replace("才", "")))
						{
							blnJido = true;
						}
						break;
					case "誕生日":
						DateTime dtBirth = new DateTime();
						
						// 2000 is a leap year, so this first parse only checks that the month and
						// day form a real date, and it lets 2/29 through.
						sDati = "2000/" + sBirthDay[1] + "/" + sBirthDay[2];
						if (DateTime.TryParse(sDati, out dtBirth)) {
							sDati = DateTime.Parse(Classes.Global.GetFrontDate()).ToString("yyyy") + "/" + sBirthDay[1] + "/" + sBirthDay[2];
							
							// In a front year that is not a leap year, 2/29 does not parse, so the
							// date falls back to 2/28 of that year.
							if (DateTime.TryParse(sDati, out dtBirth) == false && int.Parse(sBirthDay[1]) == 2 && int.Parse(sBirthDay[2]) == 29)
							{
								sDati = DateTime.Parse(Classes.Global.GetFrontDate()).ToString("yyyy") + "/" + "02/28";
							}
							
							// iCnt becomes the days until the next birthday: this year's date if
							// it has not passed yet, otherwise next year's. Example: birthday 3/10
							// with front date 12/20 gives a negative span for this year and 80 for
							// next year (with a 28-day February), so iCnt is 80.
							int iCnt = -1;
							TimeSpan ts = DateTime.Parse(sDati) - DateTime.Parse(Classes.Global.GetFrontDate());
							if (ts.Days >= 0)
							{
								iCnt = ts.Days;
							}
							
							ts = DateTime.Parse(sDati).AddYears(1) - DateTime.Parse(Classes.Global.GetFrontDate());
							if (ts.Days >= 0)
							{
								if (iCnt < 0 || ts.Days < iCnt)
								{
									iCnt = ts.Days;
								}
							}
							
							// Matches when the next birthday is no more than 誕生日前日数 days away. An
							// empty value leaves this test out.
							if (dt.Rows[i]["誕生日前日数"].ToString() != "")
							{
								if (iCnt <= int.Parse(dt.Rows[i]["誕生日前日数"].ToString()))
								{
									blnJido = true;
								}
							}
							
							// The second count is the days since the last birthday: this year's
							// date if it has passed, otherwise last year's. Example: birthday 3/10
							// and front date 3/15 give 5, so a 誕生日後日数 of 7 matches.
							iCnt = -1;
							ts = DateTime.Parse(Classes.Global.GetFrontDate()) - DateTime.Parse(sDati);
							if (ts.Days >= 0)
							{
								iCnt = ts.Days;
							}
							
							ts = DateTime.Parse(Classes.Global.GetFrontDate()) - DateTime.Parse(sDati).AddYears(-1);
							if (ts.Days >= 0)
							{
								if (iCnt < 0 || ts.Days < iCnt)
								{
									iCnt = ts.Days;
								}
							}
							
							if (dt.Rows[i]["誕生日後日数"].ToString() != "")
							{
								if (iCnt <= int.Parse(dt.Rows[i]["誕生日後日数"].ToString()))
								{
									blnJido = true;
								}
							}
						}
						
						break;
					case "誕生月当月":
						// The month combo is compared as a number with the front date's month. An
						// empty month never matches.
						if (sBirthDay[1] != "" && int.Parse(sBirthDay[1]) == DateTime.Parse(Classes.Global.GetFrontDate()).Month)
						{
							blnJido = true;
						}
						break;
					case "高校生":
						// With no age shown, the row is skipped before the date parse, which needs
						// all three birth combos to be filled.
						if (lblAge.Text == "")
						{
							continue;
						}
						
						// The rule name itself is passed on, so the same call serves both
						// school-grade categories.
						blnJido = Classes.Global.GakunenCheck2(DateTime.Parse(String.Concat(
							cmbBirthYear.Text, "/", cmbBirthMonth.Text, "/", cmbBirthDay.Text
						)), dt.Rows[i]["自動割引区分"].ToString());
						break;
					case "中学生以下":
						if (lblAge.Text == "")
						{
							continue;
						}
						
						blnJido = Classes.Global.GakunenCheck2(DateTime.Parse(String.Concat(
							cmbBirthYear.Text, "/", cmbBirthMonth.Text, "/", cmbBirthDay.Text
						)), dt.Rows[i]["自動割引区分"].ToString());
						break;
					case "asmobi予約日数":
						// An empty day count means the rule has no threshold, so the row is
						// skipped.
						if (dt.Rows[i]["asmobi予約日数"].ToString() == "")
						{
							continue;
						}
						
						if (sYoCd != "" && sYoshiki != "") {
							dt2 = new DataTable();
							p3 = new List<SqlParameter>();
							sb2 = new StringBuilder();
							
							// Only reservations that pass the code and cutoff conditions in this
							// query are counted. Any other reservation leaves blnJido false.
							sb2.Append("\r\nSELECT\r\n    予約日,\r\n    受付日\r\nFROM\r\n    予約テーブル WITH(NOLOCK)\r\nWHERE\r\n    予約コード = @予約コード AND\r\n    RIGHT(予約コード, 4) >= 9000 AND\r\n    受付日 >= '2012/08/01'\r\n");
							
							//対象系列は、Web予約経由の自動値引を行わない
							if (Classes.Global.g_TreatKind == "IXLENIA")
							{
								sb2.Append(" AND (WEB予約区分 IS NULL OR WEB予約区分 = '') ");
							}
							
							p3.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), sYoCd, 0, 0));
							Classes.Utility.SelectSQL(sb2, dt2, p3);
							
							if (dt2.Rows.Count > 0)
							{
								// The span is 受付日 minus 予約日 in whole days. The rule matches when
								// the span reaches the configured day count.
								TimeSpan ts = DateTime.Parse(dt2.Rows[0]["受付日"].ToString()) - DateTime.Parse(dt2.Rows[0]["予約日"].ToString());
								
								if (ts.Days >= int.Parse(dt.Rows[i]["asmobi予約日数"].ToString()))
								{
									blnJido = true;
								}
							}
						}
						break;
				}
				
				if (blnJido == false) {
					continue;
				}
				
				// 値引区分 "2" is a percentage of price times quantity, rounded by 丸め区分: 0 rounds half
				// away from zero, 1 truncates, 2 takes the ceiling. Example: 3,310 × 1 × 15% =
				// 496.5 gives 497, 496 or 497. Any other 丸め区分 leaves lVal at 0, so the rule is
				// dropped below.
				if (dt.Rows[i]["値引区分"].ToString() == "2") {
					double pw = ((double)(lTanka) * lSuryo * int.Parse(dt.Rows[i]["値引_額_率"].ToString()) / 100);
					
					switch (Classes.Global.getdata_managementTable("丸め区分")) {
						case "0":
							lVal = (long)Math.Round(pw, MidpointRounding.AwayFromZero);
							break;
						case "1":
							lVal = (long)Math.Truncate(pw);
							break;
						case "2":
							lVal = (long)Math.Ceiling(pw);
							break;
					}
				}
				else {
					// Any other 値引区分 takes the stored value as a fixed amount.
					lVal = int.Parse(dt.Rows[i]["値引_額_率"].ToString());
				}
				
				// A zero or negative amount is not written. The row keeps 0 and is left out of
				// every later selection.
				if (lVal <= 0) {
					continue;
				}
				
				dt2 = new DataTable();
				p3 = new List<SqlParameter>();
				sb2 = new StringBuilder();
				
				sb2.Append("\r\nUPDATE\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nSET\r\n    計算値引額 = @計算値引額\r\nWHERE\r\n    コード = @コード\r\n");
				
				// The amount is sent as VarChar, and the database converts it into the 計算値引額
				// column.
				p3.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("計算値引額", SqlDbType.VarChar), lVal, 0, 0));
				p3.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("コード", SqlDbType.VarChar), dt.Rows[i]["コード"].ToString(), 0, 0));
				
				// The update is run through the select helper. Its empty result table is not used.
				Classes.Utility.SelectSQL(sb2, dt2, p3);
			}
			
			lWkRebate = 0;
			lMaxRebate = 0;
			dt = new DataTable();
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			
			// The member rate comes from the customer's member class through a left join. A
			// customer with no class gets an empty rate and no member discount.
			sb.Append("\r\nSELECT\r\n    ko.会員期限,\r\n    kain.割引率\r\nFROM\r\n    顧客マスタ ko\r\n    LEFT JOIN 会員区分マスタ kain ON\r\n        ko.会員区分 = kain.コード\r\nWHERE\r\n    ko.顧客コード = @顧客コード\r\n");
			
			p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
			
			Classes.Utility.SelectSQL(sb, dt, p);
			
			if (dt.Rows.Count > 0)
			{
				if (dt.Rows[0]["会員期限"].ToString() != "" && dt.Rows[0]["割引率"].ToString() != "")
				{
					// A membership counts when its expiry is on or after the front date.
					if (DateTime.Parse(dt.Rows[0]["会員期限"].ToString()) >= DateTime.Parse(Classes.Global.GetFrontDate()))
					{
						if (long.Parse(dt.Rows[0]["割引率"].ToString()) > 0)
						{
							lMaxRebate = long.Parse(dt.Rows[0]["割引率"].ToString());
						}
					}
				}
			}
			
			if (sMKakutei == "1" && lMaxRebate > 0)
			{
				lVal = 0;
				// Example: 3,300 × 1 at a 5% member rate gives 165 in every rounding mode.
				double pw2 = ((double)(lTanka) * lSuryo * lMaxRebate / 100);
				switch (Classes.Global.getdata_managementTable("丸め区分")) {
					case "0":
						lVal = (long)Math.Round(pw2, MidpointRounding.AwayFromZero);
						break;
					case "1":
						lVal = (long)Math.Truncate(pw2);
						break;
					case "2":
						lVal = (long)Math.Ceiling(pw2);
						break;
				}
				
				if (lVal < 0)
				{
					lVal = 0;
				}
				
				dt = new DataTable();
				p = new List<SqlParameter>();
				sb = new StringBuilder();
				
				// The member row gets code 'aa', category '会員値引aa', priority 999 and 二重値引含む. It
				// can therefore stack with a coupon, and on equal amounts it ranks after any rule
				// whose 優先順位 is below 999.
				sb.Append("\r\nINSERT INTO\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\n(\r\n    コード,\r\n    コード名,\r\n    計算値引額,\r\n    値引区分,\r\n    値引_額_率,\r\n    自動割引区分,\r\n    優先順位,\r\n    自動値引設定先\r\n)\r\nVALUES\r\n(\r\n    'aa',\r\n    NULL,\r\n    @計算値引額,\r\n    '1',\r\n    @値引_額_率,\r\n    '会員値引aa',\r\n    999,\r\n    '二重値引含む'\r\n)\r\n");
				
				p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("計算値引額", SqlDbType.VarChar), lVal, 0, 0));
				p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("値引_額_率", SqlDbType.VarChar), lVal, 0, 0));
				
				Classes.Utility.UpdateSQL(sb, p);
			}
			
			sRank = "";
			
			dt = new DataTable();
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			// Rows are ranked by amount, largest first, then by 優先順位 ascending, then by code.
			// Every selection below uses the same order, so "best" always means the first row in
			// this order.
			sb.Append("\r\nSELECT\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    計算値引額 > 0\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
			Classes.Utility.SelectSQL(sb, dt, p);
			
			if (dt.Rows.Count > 0)
			{
				// When the best discount is 値引のみ, it goes into the result table first. It is
				// followed by the best row of a different category that allows stacking (二重値引含む).
				if (dt.Rows[0]["自動値引設定先"].ToString() == "値引のみ")
				{
					sRank = dt.Rows[0]["自動割引区分"].ToString();
					
					dt = new DataTable();
					p = new List<SqlParameter>();
					sb = new StringBuilder();
					
					sb.Append("\r\nINSERT INTO\r\n    [自動値引テーブル結果_" + System.Environment.MachineName + "]\r\nSELECT TOP 1\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    計算値引額 > 0\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
					Classes.Utility.UpdateSQL(sb, p);
					
					dt = new DataTable();
					p = new List<SqlParameter>();
					sb = new StringBuilder();
					
					sb.Append("\r\nINSERT INTO\r\n    [自動値引テーブル結果_" + System.Environment.MachineName + "]\r\nSELECT TOP 1\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    自動値引設定先 = '二重値引含む' AND\r\n    自動割引区分 <> @自動割引区分 AND\r\n    計算値引額 > 0\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
					
					p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("自動割引区分", SqlDbType.VarChar), Classes.Utility.DbNullChk(sRank), 0, 0));
					
					Classes.Utility.UpdateSQL(sb, p);
				}
				else
				{
					// When the best discount allows stacking, the next candidate is the best row
					// of any other category, whatever its setting.
					sRank = dt.Rows[0]["自動割引区分"].ToString();
					
					dt = new DataTable();
					p = new List<SqlParameter>();
					sb = new StringBuilder();
					sb.Append("\r\nSELECT\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    計算値引額 > 0 AND\r\n    自動割引区分 <> @自動割引区分\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
					
					p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("自動割引区分", SqlDbType.VarChar), Classes.Utility.DbNullChk(sRank), 0, 0));
					
					Classes.Utility.SelectSQL(sb, dt, p);
					
					if (dt.Rows.Count > 0)
					{
						// If that runner-up is 値引のみ, it is inserted ahead of the overall best. The
						// non-stacking discount then becomes the first result and the stacking one
						// the second.
						if (dt.Rows[0]["自動値引設定先"].ToString() == "値引のみ")
						{
							dt = new DataTable();
							p = new List<SqlParameter>();
							sb = new StringBuilder();
							sb.Append("\r\nINSERT INTO\r\n    [自動値引テーブル結果_" + System.Environment.MachineName + "]\r\nSELECT TOP 1\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    自動割引区分 <> @自動割引区分 AND\r\n    計算値引額 > 0\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
							
							p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("自動割引区分", SqlDbType.VarChar), Classes.Utility.DbNullChk(sRank), 0, 0));
							
							Classes.Utility.UpdateSQL(sb, p);
							
							dt = new DataTable();
							p = new List<SqlParameter>();
							sb = new StringBuilder();
							sb.Append("\r\nINSERT INTO\r\n    [自動値引テーブル結果_" + System.Environment.MachineName + "]\r\nSELECT TOP 1\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    計算値引額 > 0\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
							Classes.Utility.UpdateSQL(sb, p);
						}
						else
						{
							// Both rows allow stacking, so the overall best goes in first and the
							// best row of another category second.
							dt = new DataTable();
							p = new List<SqlParameter>();
							sb = new StringBuilder();
							sb.Append("\r\nINSERT INTO\r\n    [自動値引テーブル結果_" + System.Environment.MachineName + "]\r\nSELECT TOP 1\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    計算値引額 > 0\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
							Classes.Utility.UpdateSQL(sb, p);
							
							dt = new DataTable();
							p = new List<SqlParameter>();
							sb = new StringBuilder();
							sb.Append("\r\nINSERT INTO\r\n    [自動値引テーブル結果_" + System.Environment.MachineName + "]\r\nSELECT TOP 1\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    自動割引区分 <> @自動割引区分 AND\r\n    計算値引額 > 0\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
							
							p.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("自動割引区分", SqlDbType.VarChar), Classes.Utility.DbNullChk(sRank), 0, 0));
							
							Classes.Utility.UpdateSQL(sb, p);
						}
					}
					else
					{
						// No other category has a positive amount, so only the best row is stored.
						dt = new DataTable();
						p = new List<SqlParameter>();
						sb = new StringBuilder();
						sb.Append("\r\nINSERT INTO\r\n    [自動値引テーブル結果_" + System.Environment.MachineName + "]\r\nSELECT TOP 1\r\n    *\r\nFROM\r\n    [自動値引テーブル_" + System.Environment.MachineName + "]\r\nWHERE\r\n    計算値引額 > 0\r\nORDER BY\r\n    計算値引額 DESC,\r\n    優先順位 ASC,\r\n    コード ASC\r\n");
						Classes.Utility.UpdateSQL(sb, p);
					}
				}
			}
			
			dt = new DataTable();
			p = new List<SqlParameter>();
			sb = new StringBuilder();
			sb.Append(" SELECT * FROM [自動値引テーブル結果_" + System.Environment.MachineName + "] ");
			Classes.Utility.SelectSQL(sb, dt, p);
			
			if (dt.Rows.Count > 0)
			{
				// Only the first two result rows are used. Any further rows are ignored.
				for (int goo = 0; goo < dt.Rows.Count; goo++)
				{
					if (goo == 0)
					{
						// Code 'aa' marks the member-rate row, which has no discount reason code,
						// so the code field is cleared.
						if (dt.Rows[goo]["コード"].ToString() == "aa")
						{
							p_DiscountCode = "";
						}
						else
						{
							p_DiscountCode = dt.Rows[goo]["コード"].ToString();
						}
						
						p_DiscountKbn = dt.Rows[goo]["値引区分"].ToString();
						p_DiscountValue = long.Parse(dt.Rows[goo]["計算値引額"].ToString());
						p_DiscountInput = long.Parse(dt.Rows[goo]["値引_額_率"].ToString());
						// Example: 3,300 × 1 with a first discount of 495 leaves 2,805.
						p_DiscountedValue = (long)(lTanka * lSuryo - p_DiscountValue);
						
						sRank = dt.Rows[goo]["自動割引区分"].ToString();
					}
					else if (goo == 1)
					{
						// With p_DoubleDiscountFlg at "1", the second row is read but not applied,
						// so the p_Discount*2 fields keep their previous values.
						if (p_DoubleDiscountFlg != "1")
						{
							if (dt.Rows[goo]["コード"].ToString() == "aa")
							{
								p_DiscountCode2 = "";
							}
							else
							{
								p_DiscountCode2 = dt.Rows[goo]["コード"].ToString();
							}
							
							p_DiscountKbn2 = dt.Rows[goo]["値引区分"].ToString();
							
							if (p_DiscountKbn2 == "2")
							{
								double pw3 = 0;
								// Setting 90239 picks the base for a second percentage: "1" uses
								// the full price, anything else uses the price after the first
								// discount. Example: 3,300 with a first discount of 495 and a
								// second discount of 10% gives 330 on the full price, or 280.5 on
								// 2,805 before rounding.
								if (Classes.Global.GetHensuData("90239") == "1")
								{
									pw3 = ((double)(lTanka) * lSuryo * long.Parse(dt.Rows[goo]["値引_額_率"].ToString()) / 100);
								}
								else
								{
									pw3 = ((double)(lTanka * lSuryo - p_DiscountValue) * long.Parse(dt.Rows[goo]["値引_額_率"].ToString()) / 100);
								}
								
								switch (Classes.Global.getdata_managementTable("丸め区分")) {
									case "0":
										p_DiscountValue2 = (long)Math.Round(pw3, MidpointRounding.AwayFromZero);
										break;
									case "1":
										p_DiscountValue2 = (long)Math.Truncate(pw3);
										break;
									case "2":
										p_DiscountValue2 = (long)Math.Ceiling(pw3);
										break;
								}
							}
							else if (p_DiscountKbn2 == "1")
							{
								// A fixed second amount uses the value already computed for that
								// row in the work table.
								p_DiscountValue2 = long.Parse(dt.Rows[goo]["計算値引額"].ToString());
							}
							
							p_DiscountInput2 = long.Parse(dt.Rows[goo]["値引_額_率"].ToString());
							
							// Example with half-away rounding: 3,300 − (495 + 281) = 2,524.
							p_DiscountedValue = (long)(lTanka * lSuryo - (p_DiscountValue + p_DiscountValue2));
						}
					}
				}
			}
			else
			{
				// With no matched discount the line keeps its full price. The other p_Discount
				// fields are not reset here.
				p_DiscountedValue = (long)(lTanka * lSuryo);
			}
		}
	}
}
