/*
 * Writes one reservation into 予約テーブル. Insert予約テーブル takes a source DataRow plus values the caller
 * has already resolved (customer, staff, phone, birth date and a customer ID) and builds a
 * parameterized INSERT from them. The column list and the VALUES list are built in two mirrored
 * passes. Each optional column group in them depends on the row's Web予約区分 value or on pairs of
 * p_ClmChk_ flags, and one SqlParameter is then added for each placeholder under the same
 * condition. Several fields are decrypted with the row's 暗号コード through one Cryptlight instance,
 * times are normalised to HH:mm, and single quotes in free text become backticks before everything
 * goes to Utility.UpdateSQL in one call.
 */
using Classes;
using Microsoft.PointOfService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GarvaRo.UserControls {
	public partial class uc_予約表:uc_ベース用 {
		#region "予約用テーブルへの登録"
		/// <summary>
		/// Caller arguments override or gate row values. strLocalGuestCode and strLocalGuestName
		/// replace the row's customer only for ﾚｺｻﾛ and ﾘｻﾞﾋﾞｱ rows with a non-empty strCstID.
		/// strLocalStaffCode and strLocalRcpStaffCode are written only when the row's own code is
		/// non-empty. strLocalStaffCodeSub is read at index i1 - 1 for every sub slot, so it must
		/// hold at least 5 entries, or 9 when both lesson flags are on. A non-empty strCstID also
		/// forces 新規区分 to empty.
		/// </summary>
		private void Insert予約テーブル(DataRow dt,  string strLocalGuestCode, string strLocalGuestName , string strLocalStaffCode, string strLocalRcpStaffCode, string[] strLocalStaffCodeSub, string strLocalTel, string strLocalBirthYear, string strLocalBirthMonth, string strLocalBirthDay, string strCstID) {

			//電話AIO
			string strWebKbn = dt["WEB予約区分"].ToString();
			// An empty 暗号コード means the phone, referrer, e-mail and birth fields are taken as
			// stored. Any other value is used as the key passed to Cryptlight.DeCrypt for those
			// fields.
			string strAngoCode = dt["暗号コード"].ToString();
			// Scratch holder reused for every decrypted value. Each use assigns it first, so no
			// value carries over from one field to the next.
			string strReserveCet = "";
			// Suffix for numbered column names: empty for the first slot, then the slot number.
			// For example, slot 3 gives 予約時間_sub3 and slot 1 gives plain 予約時間_sub.
			string strWP = "";

			// One instance serves every decryption in this method.
			Cryptlight cry = new Cryptlight();

			// Parameters are added in a different order from the placeholders (予約分数 comes before
			// 顧客コード, for example). Binding therefore relies on the names, and each parameter name
			// must equal its placeholder without the @.
			List<System.Data.SqlClient.SqlParameter> pc = new List<System.Data.SqlClient.SqlParameter>();
			StringBuilder sb = new StringBuilder();
			// The column list is built first and the VALUES list second. Each optional block below
			// has a twin in the VALUES section under an identical condition, and both must be
			// changed together or the column and value counts will differ.
			sb.Append("\r\n" + "INSERT INTO" + "\r\n");
			sb.Append("    予約テーブル" + "\r\n");
			sb.Append("(" + "\r\n");
			sb.Append("    店舗コード," + "\r\n");
			sb.Append("    予約コード," + "\r\n");
			sb.Append("    顧客コード," + "\r\n");
			sb.Append("    電話番号," + "\r\n");
			sb.Append("    予約時間," + "\r\n");
			sb.Append("    予約分数," + "\r\n");
			sb.Append("    顧客名," + "\r\n");
			sb.Append("    予約日," + "\r\n");
			sb.Append("    受付日," + "\r\n");
			sb.Append("    受付時間," + "\r\n");
			sb.Append("    来店時間," + "\r\n");
			sb.Append("    開始時間," + "\r\n");
			sb.Append("    終了時間," + "\r\n");
			sb.Append("    マス目," + "\r\n");
			sb.Append("    技術コード," + "\r\n");
			sb.Append("    技術者コード," + "\r\n");
			sb.Append("    椅子コード," + "\r\n");
			sb.Append("    新規区分," + "\r\n");
			sb.Append("    指名区分," + "\r\n");
			sb.Append("    予約区分," + "\r\n");
			sb.Append("    仮売上_FLG," + "\r\n");
			sb.Append("    受付者コード," + "\r\n");
			sb.Append("    予約時間_sub," + "\r\n");
			sb.Append("    予約分数_sub," + "\r\n");
			sb.Append("    マス目_sub," + "\r\n");
			sb.Append("    技術コード_sub," + "\r\n");
			sb.Append("    技術者コード_sub," + "\r\n");
			sb.Append("    椅子コード_sub," + "\r\n");
			sb.Append("    予約時間_sub2," + "\r\n");
			sb.Append("    予約分数_sub2," + "\r\n");
			sb.Append("    マス目_sub2," + "\r\n");
			sb.Append("    技術コード_sub2," + "\r\n");
			sb.Append("    技術者コード_sub2," + "\r\n");
			sb.Append("    椅子コード_sub2," + "\r\n");
			sb.Append("    来店動機," + "\r\n");
			sb.Append("    紹介者コード," + "\r\n");
			sb.Append("    紹介者," + "\r\n");
			sb.Append("    誕生年," + "\r\n");
			sb.Append("    誕生月," + "\r\n");
			sb.Append("    誕生日," + "\r\n");
			sb.Append("    指名区分_sub," + "\r\n");
			sb.Append("    指名区分_sub2," + "\r\n");
			sb.Append("    予約時間_sub3," + "\r\n");
			sb.Append("    技術コード_sub3," + "\r\n");
			sb.Append("    技術者コード_sub3," + "\r\n");
			sb.Append("    マス目_sub3," + "\r\n");
			sb.Append("    予約分数_sub3," + "\r\n");
			sb.Append("    椅子コード_sub3," + "\r\n");
			sb.Append("    指名区分_sub3," + "\r\n");
			sb.Append("    予約時間_sub4," + "\r\n");
			sb.Append("    技術コード_sub4," + "\r\n");
			sb.Append("    技術者コード_sub4," + "\r\n");
			sb.Append("    マス目_sub4," + "\r\n");
			sb.Append("    予約分数_sub4," + "\r\n");
			sb.Append("    椅子コード_sub4," + "\r\n");
			sb.Append("    指名区分_sub4," + "\r\n");
			sb.Append("    予約時間_sub5," + "\r\n");
			sb.Append("    技術コード_sub5," + "\r\n");
			sb.Append("    技術者コード_sub5," + "\r\n");
			sb.Append("    マス目_sub5," + "\r\n");
			sb.Append("    予約分数_sub5," + "\r\n");
			sb.Append("    椅子コード_sub5," + "\r\n");
			sb.Append("    指名区分_sub5," + "\r\n");
			// The lesson code plus sub slots 6 to 9 are included only when both flags are set. The
			// same flags later raise intMenuAdd from 6 to 10, so that the parameter loop also
			// fills these four slots.
			if (p_ClmChk_予約テーブル_レッスンコード && p_ClmChk_予約テーブル_Web_レッスンコード) {
				sb.Append("\r\n"
					+ "    レッスンコード," + "\r\n"
					+ "    予約時間_sub6," + "\r\n"
					+ "    技術コード_sub6," + "\r\n"
					+ "    技術者コード_sub6," + "\r\n"
					+ "    マス目_sub6," + "\r\n"
					+ "    予約分数_sub6," + "\r\n"
					+ "    椅子コード_sub6," + "\r\n"
					+ "    指名区分_sub6," + "\r\n"
					+ "    予約時間_sub7," + "\r\n"
					+ "    技術コード_sub7," + "\r\n"
					+ "    技術者コード_sub7," + "\r\n"
					+ "    マス目_sub7," + "\r\n"
					+ "    予約分数_sub7," + "\r\n"
					+ "    椅子コード_sub7," + "\r\n"
					+ "    指名区分_sub7," + "\r\n"
					+ "    予約時間_sub8," + "\r\n"
					+ "    技術コード_sub8," + "\r\n"
					+ "    技術者コード_sub8," + "\r\n"
					+ "    マス目_sub8," + "\r\n"
					+ "    予約分数_sub8," + "\r\n"
					+ "    椅子コード_sub8," + "\r\n"
					+ "    指名区分_sub8," + "\r\n"
					+ "    予約時間_sub9," + "\r\n"
					+ "    技術コード_sub9," + "\r\n"
					+ "    技術者コード_sub9," + "\r\n"
					+ "    マス目_sub9," + "\r\n"
					+ "    予約分数_sub9," + "\r\n"
					+ "    椅子コード_sub9," + "\r\n"
					+ "    指名区分_sub9,"+ "\r\n");
			}
			// Every optional fragment ends with a trailing comma. The list is always closed by the
			// fixed fragment ending in 付箋内容, which has no comma, so any combination of skipped
			// fragments still yields a valid column list.
			sb.Append("\r\n"
			+ "    コメント," + "\r\n"
			+ "    キャンセル待ちFLG," + "\r\n"
			+ "    時間チェック対象," + "\r\n"
			+ "    メモ,"+ "\r\n");
			// The name, Web type, e-mail and customer gender columns are written for the listed
			// Web types, for any Web type containing kanzashi in any letter case, and for every
			// row whatever its type when both Cloud flags are on.
			if (strWebKbn == "PC" || strWebKbn == "ﾚｺｻﾛ" || strWebKbn == "ﾘｻﾞﾋﾞｱ" || strWebKbn == "BeautyMerist" || strWebKbn == "HPB" || strWebKbn == "yoga" || strWebKbn.ToLower().Contains("kanzashi") || (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)) {
				sb.Append("\r\n"
				//電話AIOかんざし対応
				+ "    カナ名," + "\r\n"
				+ "    Web予約区分," + "\r\n"
				+ "    PCe_mailアドレス," + "\r\n"
				+ "    顧客性別," + "\r\n");
				}
			else if (strWebKbn == "WEB本社") {//あらたに対応20170206
				// WEB本社 rows get only the Web type column. Any other Web type not matched above,
				// including an empty one, gets none of these four columns.
				sb.Append(" Web予約区分, ");
				}

			string tmpWUR = "";
			if (strWebKbn.ToLower().Contains("kanzashi")) {
				tmpWUR = Global.Selectかんざし経路名(strWebKbn);
				}

			// Booker and booking IDs are written only for ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ, BeautyMerist and kanzashi
			// rows. Coupon info is also written for PC and HPB, but those two never get the ID
			// columns, and yoga gets no coupon column.
			if (strWebKbn == "ﾚｺｻﾛ" || strWebKbn=="ﾘｻﾞﾋﾞｱ" || strWebKbn=="BeautyMerist" || strWebKbn.ToLower().Contains("kanzashi")) {

				if(p_ClmChk_予約テーブル_予約者ID && p_ClmChk_予約テーブル_Web_予約者ID)sb.Append(" 予約者ID, ");
				if(p_ClmChk_予約テーブル_予約ID && p_ClmChk_予約テーブル_Web_予約ID)sb.Append(" 予約ID, ");
				if(p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)sb.Append(" クーポン情報, ");
				} else {
				if((strWebKbn=="PC" || strWebKbn=="HPB")&& p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)sb.Append(" クーポン情報, ");
				}

			// Gender, the gender-preference block and the family block depend only on their flag
			// pairs, not on the Web type.
			if(p_ClmChk_予約テーブル_性別 && p_ClmChk_予約テーブル_Web_性別)sb.Append(" 性別, ");

			if (p_ClmChk_予約テーブル_男女指名 && p_ClmChk_予約テーブル_Web_男女指名) {
				sb.Append("\r\n"
				+ "    男女指名," + "\r\n"
				+ "    男女指名1," + "\r\n"
				+ "    男女指名2," + "\r\n"
				+ "    男女指名3," + "\r\n"
				+ "    男女指名4," + "\r\n"
				+ "    男女指名5," + "\r\n");
				}
			if(p_ClmChk_予約テーブル_家族情報 && p_ClmChk_予約テーブル_Web_家族情報) {
			//20191023追加
				sb.Append("\r\n"
				+ "    家族情報," + "\r\n"
				+ "    家族情報_sub," + "\r\n"
				+ "    家族情報_sub2," + "\r\n"
				+ "    家族情報_sub3," + "\r\n"
				+ "    家族情報_sub4," + "\r\n"
				+ "    家族情報_sub5," + "\r\n");
				}

			// Each remaining optional column depends only on its own flag pair. The かんざし and
			// 早予約FLG pairs are named p_ClmChk_Web_予約テーブル_ rather than p_ClmChk_予約テーブル_Web_, and
			// the VALUES side uses the same names.
			if(p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術)sb.Append(" 予約施術, ");
			if(p_ClmChk_予約テーブル_asmobi会員登録FLG && p_ClmChk_予約テーブル_Web_asmobi会員登録FLG)sb.Append(" asmobi会員登録FLG, ");
			if(p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID)sb.Append(" かんざし予約ID, ");//電話AIOかんざし対応
			if(p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID)sb.Append(" かんざしログID, ");//電話AIOかんざし対応
			if(p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分) sb.Append(" Cloud予約区分, ");
			//電話AIOx20240509 コードパターンの違いs
			if(p_ClmChk_予約テーブル_元予約コード && p_ClmChk_予約テーブル_Web_元予約コード)sb.Append(" 元予約コード, ");
			if (p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1)sb.Append(" 予約施術1, ");
			if (p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2)sb.Append(" 予約施術2, ");
			if (p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3)sb.Append(" 予約施術3, ");
			if (p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4)sb.Append(" 予約施術4, ");
			if (p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5)sb.Append(" 予約施術5, ");
			if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_Web_予約テーブル_早予約FLG)sb.Append(" 早予約FLG, ");
			//電話AIOx20240509 コードパターンの違いe
			sb.Append("\r\n"
			+ "    枠," + "\r\n"
			+ "    枠1," + "\r\n"
			+ "    枠2," + "\r\n"
			+ "    枠3," + "\r\n"
			+ "    枠4," + "\r\n"
			+ "    枠5," + "\r\n"
			+ "    グループ," + "\r\n"
			+ "    付箋FLG," + "\r\n"
			+ "    付箋内容" + "\r\n"
			+ ")" + "\r\n"
			+ "VALUES" + "\r\n"
			+ "(" + "\r\n"
			+ "    @店舗コード," + "\r\n"
			+ "    @予約コード," + "\r\n"
			+ "    @顧客コード," + "\r\n"
			+ "    @電話番号," + "\r\n"
			+ "    @予約時間," + "\r\n"
			+ "    @予約分数," + "\r\n"
			+ "    @顧客名," + "\r\n"
			+ "    @予約日," + "\r\n"
			+ "    @受付日," + "\r\n"
			+ "    @受付時間," + "\r\n"
			+ "    @来店時間," + "\r\n"
			+ "    @開始時間," + "\r\n"
			+ "    @終了時間," + "\r\n"
			+ "    @マス目," + "\r\n"
			+ "    @技術コード," + "\r\n"
			+ "    @技術者コード," + "\r\n"
			+ "    @椅子コード," + "\r\n"
			+ "    @新規区分," + "\r\n"
			+ "    @指名区分," + "\r\n"
			+ "    @予約区分," + "\r\n"
			+ "    @仮売上_FLG," + "\r\n"
			+ "    @受付者コード," + "\r\n"
			+ "    @予約時間_sub," + "\r\n"
			+ "    @予約分数_sub," + "\r\n"
			+ "    @マス目_sub," + "\r\n"
			+ "    @技術コード_sub," + "\r\n"
			+ "    @技術者コード_sub," + "\r\n"
			+ "    @椅子コード_sub," + "\r\n"
			+ "    @予約時間_sub2," + "\r\n"
			+ "    @予約分数_sub2," + "\r\n"
			+ "    @マス目_sub2," + "\r\n"
			+ "    @技術コード_sub2," + "\r\n"
			+ "    @技術者コード_sub2," + "\r\n"
			+ "    @椅子コード_sub2," + "\r\n"
			+ "    @来店動機," + "\r\n"
			+ "    @紹介者コード," + "\r\n"
			+ "    @紹介者," + "\r\n"
			+ "    @誕生年," + "\r\n"
			+ "    @誕生月," + "\r\n"
			+ "    @誕生日," + "\r\n"
			+ "    @指名区分_sub," + "\r\n"
			+ "    @指名区分_sub2," + "\r\n"
			+ "    @予約時間_sub3," + "\r\n"
			+ "    @技術コード_sub3," + "\r\n"
			+ "    @技術者コード_sub3," + "\r\n"
			+ "    @マス目_sub3," + "\r\n"
			+ "    @予約分数_sub3," + "\r\n"
			+ "    @椅子コード_sub3," + "\r\n"
			+ "    @指名区分_sub3," + "\r\n"
			+ "    @予約時間_sub4," + "\r\n"
			+ "    @技術コード_sub4," + "\r\n"
			+ "    @技術者コード_sub4," + "\r\n"
			+ "    @マス目_sub4," + "\r\n"
			+ "    @予約分数_sub4," + "\r\n"
			+ "    @椅子コード_sub4," + "\r\n"
			+ "    @指名区分_sub4," + "\r\n"
			+ "    @予約時間_sub5," + "\r\n"
			+ "    @技術コード_sub5," + "\r\n"
			+ "    @技術者コード_sub5," + "\r\n"
			+ "    @マス目_sub5," + "\r\n"
			+ "    @予約分数_sub5," + "\r\n"
			+ "    @椅子コード_sub5," + "\r\n"
			+ "    @指名区分_sub5," + "\r\n");
			// Mirror of the lesson block in the column list. Its flags must stay identical to
			// those above so that the placeholder count matches the column count.
			if (p_ClmChk_予約テーブル_レッスンコード && p_ClmChk_予約テーブル_Web_レッスンコード) {
				sb.Append("\r\n"
				+ "    @レッスンコード," + "\r\n"
				+ "    @予約時間_sub6," + "\r\n"
				+ "    @技術コード_sub6," + "\r\n"
				+ "    @技術者コード_sub6," + "\r\n"
				+ "    @マス目_sub6," + "\r\n"
				+ "    @予約分数_sub6," + "\r\n"
				+ "    @椅子コード_sub6," + "\r\n"
				+ "    @指名区分_sub6," + "\r\n"
				+ "    @予約時間_sub7," + "\r\n"
				+ "    @技術コード_sub7," + "\r\n"
				+ "    @技術者コード_sub7," + "\r\n"
				+ "    @マス目_sub7," + "\r\n"
				+ "    @予約分数_sub7," + "\r\n"
				+ "    @椅子コード_sub7," + "\r\n"
				+ "    @指名区分_sub7," + "\r\n"
				+ "    @予約時間_sub8," + "\r\n"
				+ "    @技術コード_sub8," + "\r\n"
				+ "    @技術者コード_sub8," + "\r\n"
				+ "    @マス目_sub8," + "\r\n"
				+ "    @予約分数_sub8," + "\r\n"
				+ "    @椅子コード_sub8," + "\r\n"
				+ "    @指名区分_sub8," + "\r\n"
				+ "    @予約時間_sub9," + "\r\n"
				+ "    @技術コード_sub9," + "\r\n"
				+ "    @技術者コード_sub9," + "\r\n"
				+ "    @マス目_sub9," + "\r\n"
				+ "    @予約分数_sub9," + "\r\n"
				+ "    @椅子コード_sub9," + "\r\n"
				+ "    @指名区分_sub9,"+ "\r\n");
				}
			// Always-present placeholders, matching the four fixed columns appended before the
			// Web-type block.
			sb.Append("\r\n"
			+ "    @コメント," + "\r\n"
			+ "    @キャンセル待ちFLG," + "\r\n"
			+ "    @時間チェック対象," + "\r\n"
			+ "    @メモ,"+ "\r\n");
			// Must match the condition used for the column list exactly, including the Cloud flag
			// fallback and the case-insensitive kanzashi test.
			if (strWebKbn == "PC" || strWebKbn == "ﾚｺｻﾛ" || strWebKbn == "ﾘｻﾞﾋﾞｱ" || strWebKbn == "BeautyMerist" || strWebKbn == "HPB" || strWebKbn == "yoga" || strWebKbn.ToLower().Contains("kanzashi") || (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)) {
				sb.Append("\r\n"
				+ "    @カナ名," + "\r\n"
				+ "    @Web予約区分," + "\r\n"
				+ "    @PCe_mailアドレス," + "\r\n"
				+ "    @顧客性別," + "\r\n");
				}
			else if (strWebKbn == "WEB本社") {
				sb.Append(" @Web予約区分, ");
				}

			// Same Web-type split as the ID and coupon columns. PC and HPB get only the coupon
			// placeholder, and only when its flags are on.
			if (strWebKbn == "ﾚｺｻﾛ" || strWebKbn == "ﾘｻﾞﾋﾞｱ" || strWebKbn=="BeautyMerist" || strWebKbn.ToLower().Contains("kanzashi")) {

				if(p_ClmChk_予約テーブル_予約者ID && p_ClmChk_予約テーブル_Web_予約者ID)sb.Append(" @予約者ID, ");
				if(p_ClmChk_予約テーブル_予約ID && p_ClmChk_予約テーブル_Web_予約ID)sb.Append(" @予約ID, ");
				if(p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)sb.Append(" @クーポン情報, ");
				} else {
				if((strWebKbn == "PC" || strWebKbn=="HPB") && p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)sb.Append(" @クーポン情報, ");
				}


			//2015/07/15 HP予約、スマホ予約　追加
			if (p_ClmChk_予約テーブル_性別 && p_ClmChk_予約テーブル_Web_性別)sb.Append(" @性別, ");

			// Six gender-preference placeholders. They are bound later by a loop over 男女指名 and
			// 男女指名1 to 男女指名5.
			if(p_ClmChk_予約テーブル_男女指名 && p_ClmChk_予約テーブル_Web_男女指名) {
				sb.Append("\r\n"
				+ "    @男女指名," + "\r\n"
				+ "    @男女指名1," + "\r\n"
				+ "    @男女指名2," + "\r\n"
				+ "    @男女指名3," + "\r\n"
				+ "    @男女指名4," + "\r\n"
				+ "    @男女指名5," + "\r\n");
				}

			if(p_ClmChk_予約テーブル_家族情報 && p_ClmChk_予約テーブル_Web_家族情報) {
			//20191023追加
				sb.Append("\r\n"
				+ "    @家族情報," + "\r\n"
				+ "    @家族情報_sub," + "\r\n"
				+ "    @家族情報_sub2," + "\r\n"
				+ "    @家族情報_sub3," + "\r\n"
				+ "    @家族情報_sub4," + "\r\n"
				+ "    @家族情報_sub5," + "\r\n");
				}
			// Each placeholder here repeats the flag pair used for its column, in the same order.
			if (p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術)sb.Append(" @予約施術, ");//2016/02/08追加
			if (p_ClmChk_予約テーブル_asmobi会員登録FLG && p_ClmChk_予約テーブル_Web_asmobi会員登録FLG)sb.Append(" @asmobi会員登録FLG, ");//2016/11/03追加
			if(p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID)sb.Append(" @かんざし予約ID, ");
			if(p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID)sb.Append(" @かんざしログID, ");
			if(p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分) sb.Append(" @Cloud予約区分, ");
			if(p_ClmChk_予約テーブル_元予約コード && p_ClmChk_予約テーブル_Web_元予約コード)sb.Append(" @元予約コード, ");//20240626追加

			if (p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1)sb.Append(" @予約施術1, ");
			if (p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2)sb.Append(" @予約施術2, ");
			if (p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3)sb.Append(" @予約施術3, ");
			if (p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4)sb.Append(" @予約施術4, ");
			if (p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5)sb.Append(" @予約施術5, ");
			if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_Web_予約テーブル_早予約FLG)sb.Append(" @早予約FLG, ");

			// Fixed tail: 枠 to 枠5, グループ and the sticky-note pair close both lists. 付箋内容 carries no
			// comma because it is always last.
			sb.Append("\r\n"
			+ "    @枠," + "\r\n"
			+ "    @枠1," + "\r\n"
			+ "    @枠2," + "\r\n"
			+ "    @枠3," + "\r\n"
			+ "    @枠4," + "\r\n"
			+ "    @枠5," + "\r\n"
			+ "    @グループ," + "\r\n"
			+ "    @付箋FLG," + "\r\n"
			+ "    @付箋内容" + "\r\n"
			+ ")" + "\r\n");

			//店舗コード
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
			//予約コード
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), dt["予約コード"].ToString()));
			//予約分数
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.Char), Utility.DbNullChk(dt["予約分数"].ToString())));
			//予約日
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), Utility.DbNullChk(dt["予約日"].ToString())));

			//2015/09/29追記
			//受付日
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", SqlDbType.Char), Utility.DbNullChk(dt["受付日"].ToString())));

			//マス目
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("マス目", SqlDbType.Char), Utility.DbNullChk(dt["マス目"].ToString())));

			//技術コード
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード", SqlDbType.Char), Utility.DbNullChk(dt["技術コード"].ToString())));
			//指名区分
			if (dt["指名区分"].ToString() == "1") {
				// Only the value 1 is kept for 指名区分. Anything else, such as 0 or 2, is written the
				// same way as an empty field.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.Char), Utility.DbNullChk(dt["指名区分"].ToString())));
				} else {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.Char), Utility.DbNullChk("")));
				}
			//予約区分
			if (dt["予約区分"].ToString() == "1") {
				// Same rule as 指名区分: only 1 is passed through, and every other value becomes
				// empty.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.Char), Utility.DbNullChk(dt["予約区分"].ToString())));
				} else {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.Char), Utility.DbNullChk("")));
				}
			//仮売上_FLG
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", SqlDbType.Char), Utility.DbNullChk(dt["仮売上_FLG"].ToString())));
			//椅子コード
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード", SqlDbType.Char), Utility.DbNullChk(dt["椅子コード"].ToString())));
			//来店動機
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.Char), Utility.DbNullChk(dt["来店動機"].ToString())));
			//紹介者コード
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.Char), Utility.DbNullChk(dt["紹介者コード"].ToString())));
			//紹介者
			if (dt["紹介者"].ToString() == "" ) {
				// Referrer handling: an empty value stays empty, and a row without 暗号コード is copied
				// as is. Otherwise the text is decrypted, and a null result is turned into empty
				// by the ?? operator.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Utility.DbNullChk("")));
			} else {
				if (strAngoCode == "") {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Utility.DbNullChk(dt["紹介者"].ToString())));
				} else {
						// A decryption result that is null or empty is written as empty rather
						// than falling back to the stored text.
						strReserveCet = cry.DeCrypt(strAngoCode , dt["紹介者"].ToString()) ?? "";
						if (strReserveCet == "") {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Utility.DbNullChk("")));
						} else {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Utility.DbNullChk(strReserveCet)));
						}
				}
			}
			// Single quotes in the comment are replaced with backticks before binding. メモ, カナ名 and
			// クーポン情報 get the same treatment.
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.Char), Utility.DbNullChk(dt["コメント"].ToString().Replace("'", "`"))));
			//キャンセル待ちFLG
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("キャンセル待ちFLG", SqlDbType.Char), Utility.DbNullChk(dt["キャンセル待ちFLG"].ToString())));
			//時間チェック対象
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("時間チェック対象", SqlDbType.Char), Utility.DbNullChk(dt["時間チェック対象"].ToString())));
			//メモ
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("メモ", SqlDbType.Char), Utility.DbNullChk(dt["メモ"].ToString().Replace("'", "`"))));
			//グループ
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("グループ", SqlDbType.Char), Utility.DbNullChk(dt["グループ"].ToString())));

			//2015/07/15 HP予約、スマホ予約　追加
			if (p_ClmChk_予約テーブル_性別 && p_ClmChk_予約テーブル_Web_性別) {
				// Added under the same flags as the 性別 column and its placeholder.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), Utility.DbNullChk(dt["性別"].ToString())));
			}

			if (p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約施術", SqlDbType.Char), Utility.DbNullChk(dt["予約施術"].ToString())));
			}

			if(p_ClmChk_予約テーブル_asmobi会員登録FLG && p_ClmChk_予約テーブル_Web_asmobi会員登録FLG) {
				// Bound only when both asmobi flags are on, matching its placeholder.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("asmobi会員登録FLG", SqlDbType.Char), Utility.DbNullChk(dt["asmobi会員登録FLG"].ToString())));
				}

			//予約時間
			if (dt["予約時間"].ToString() == "") {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.Char), Utility.DbNullChk("")));
			} else {
				// Non-empty times are parsed with DateTime.Parse and written as 24-hour HH:mm, so
				// 9:05 becomes 09:05. A value that does not parse throws FormatException, and
				// UpdateSQL is never reached.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.Char), Utility.DbNullChk(System.DateTime.Parse(dt["予約時間"].ToString()).ToString("HH:mm"))));
			}
			//受付時間
			if (dt["受付時間"].ToString() == "") {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.Char), Utility.DbNullChk("")));
			} else {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.Char), Utility.DbNullChk(System.DateTime.Parse(dt["受付時間"].ToString()).ToString("HH:mm"))));
			}
			//来店時間
			if (dt["来店時間"].ToString() == "") {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.Char), Utility.DbNullChk("")));
			} else {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.Char), Utility.DbNullChk(System.DateTime.Parse(dt["来店時間"].ToString()).ToString("HH:mm"))));
			}
			//開始時間
			if (dt["開始時間"].ToString() == "") {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.Char), Utility.DbNullChk("")));
			} else {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.Char), Utility.DbNullChk(System.DateTime.Parse(dt["開始時間"].ToString()).ToString("HH:mm"))));
			}
			//終了時間
			if (dt["終了時間"].ToString() == "") {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("終了時間", SqlDbType.Char), Utility.DbNullChk("")));
			} else {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("終了時間", SqlDbType.Char), Utility.DbNullChk(System.DateTime.Parse(dt["終了時間"].ToString()).ToString("HH:mm"))));
			}
			//顧客コード
			if (strCstID != "" && ( strWebKbn=="ﾚｺｻﾛ" || strWebKbn=="ﾘｻﾞﾋﾞｱ")) {
				// The customer code is taken from the caller only for ﾚｺｻﾛ and ﾘｻﾞﾋﾞｱ rows that
				// come with a strCstID. Every other row keeps its own code, and both sources are
				// trimmed.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), Utility.DbNullChk(strLocalGuestCode.Trim())));
			} else {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), Utility.DbNullChk(dt["顧客コード"].ToString().Trim())));
			}
			//電話番号　201661
			if (strWebKbn != "PC" && strWebKbn != "ﾚｺｻﾛ" && strWebKbn != "ﾘｻﾞﾋﾞｱ" && strWebKbn != "HPB") {
				// This branch covers Web types other than PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ and HPB. When
				// GetHensuData for 90110 returns 1 and both Cloud flags are on, an A-Cloud row
				// keeps its own number, decrypted if a key is set. Every other row in this branch
				// uses the caller's strLocalTel.
				if (Classes.Global.GetHensuData("90110") == "1" && p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分) {
					if (dt["Cloud予約区分"].ToString() == "A-Cloud") {
						if(strAngoCode == "") {
							if(dt["電話番号"].ToString() == "") {
								pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk("")));
							}else
							    {
							    pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(dt["電話番号"].ToString())));
								}
						   }
						   else {
							// Decrypted with the row's key. A null result becomes empty through
							// ??, and an empty result is written as empty.
							strReserveCet = cry.DeCrypt(strAngoCode , dt["電話番号"].ToString()) ?? "";
							if (strReserveCet == "") {
								pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk("")));
								} else{
								pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(strReserveCet)));
								}
							}
						} else {
							// Cloud-enabled rows whose Cloud予約区分 is not A-Cloud use the caller's
							// number.
							if (strLocalTel == "") {
								pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk("")));
								}
							else{
								pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(strLocalTel)));
							}
						}

					} else {
						// Reached when the 90110 setting is not 1 or either Cloud flag is off, so
						// the caller's number is used.
						if (strLocalTel == "") {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk("")));
						} else {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(strLocalTel)));
						}
					}
				} else {//ここから2013/01/13
					// PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ and HPB rows always use the row's number, decrypted when
					// 暗号コード is set. strLocalTel is ignored for them.
					if(strAngoCode == "") {
						if (dt["電話番号"].ToString() == "") {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk("")));
						} else {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(dt["電話番号"].ToString())));
							}
						} else {
						strReserveCet = cry.DeCrypt(strAngoCode , dt["電話番号"].ToString()) ?? "";
						if (strReserveCet == "") {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk("")));
							} else {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(strReserveCet)));
							}
						}
					}//ここまで2013/01/13

			//予約者情報
			if (strCstID != "" && ( strWebKbn=="ﾚｺｻﾛ" || strWebKbn=="ﾘｻﾞﾋﾞｱ")) {
				// Same rule as 顧客コード: the caller's name replaces the row's only for ﾚｺｻﾛ and
				// ﾘｻﾞﾋﾞｱ rows with a strCstID.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.Char), Utility.DbNullChk(strLocalGuestName)));
				} else {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.Char), Utility.DbNullChk(dt["顧客名"].ToString())));
				}


			// The row's staff code only decides whether a staff code is written at all. The value
			// written is always strLocalStaffCode, and if either one is empty the result is empty.
			if (dt["技術者コード"].ToString() == "" || strLocalStaffCode == "") {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.Char), Utility.DbNullChk("")));
				}else
				{
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.Char), Utility.DbNullChk(strLocalStaffCode)));
				}


			// A non-empty strCstID always clears 新規区分. Otherwise 0 is treated like empty, so only
			// other non-empty values such as 1 are kept.
			if (strCstID != "") {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), Utility.DbNullChk("")));
				} else {

				if (dt["新規区分"].ToString() == "" || dt["新規区分"].ToString() == "0") {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), Utility.DbNullChk("")));
					} else {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), Utility.DbNullChk(dt["新規区分"].ToString())));
					}
				}

			// Same pattern as 技術者コード: the row's value decides whether anything is written, and
			// strLocalRcpStaffCode is the value that gets written.
			if (dt["受付者コード"].ToString() == "" || strLocalRcpStaffCode == "") {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.Char), Utility.DbNullChk("")));
				}else
				{
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.Char), Utility.DbNullChk(strLocalRcpStaffCode)));
			}
			//SUB用の情報の設定(20101002メニュー数=3→4に対応)
			int intMenuAdd = 0;      //SUB月の数

			// intMenuAdd is one past the last sub slot. A value of 10 fills slots 1 to 9 and a
			// value of 6 fills slots 1 to 5, matching the placeholders appended in the VALUES
			// list.
			if (p_ClmChk_予約テーブル_レッスンコード && p_ClmChk_予約テーブル_Web_レッスンコード) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("レッスンコード", SqlDbType.Char), Utility.DbNullChk(dt["レッスンコード"].ToString())));
				intMenuAdd = 10;
				} else {
				intMenuAdd = 6;
				}

			for (int i1 = 1; i1 < intMenuAdd; i1++) {
				// For example, i1 = 1 uses an empty suffix and strLocalStaffCodeSub[0], while i1 =
				// 4 uses sub4 and index 3. Each pass binds seven parameters, one per sub column of
				// that slot.
				strWP = ( i1 > 1 ) ? i1.ToString() : "";
				//予約時間_sub
				if (dt["予約時間_sub" + strWP].ToString() == "") {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub" + strWP, SqlDbType.Char), Utility.DbNullChk("")));
				} else {
					// Same HH:mm normalisation as the main times. A non-empty value that does not
					// parse throws.
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub" + strWP, SqlDbType.Char), Utility.DbNullChk(System.DateTime.Parse(dt["予約時間_sub" + strWP].ToString()).ToString("HH:mm"))));
				}
				//予約分数_sub
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub" + strWP, SqlDbType.Char), Utility.DbNullChk(dt["予約分数_sub" + strWP].ToString())));
				//マス目_sub
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub" + strWP, SqlDbType.Char), Utility.DbNullChk(dt["マス目_sub" + strWP].ToString())));
				//技術コード_sub
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub" + strWP, SqlDbType.Char), Utility.DbNullChk(dt["技術コード_sub" + strWP].ToString())));
				//椅子コード_sub
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub" + strWP, SqlDbType.Char), Utility.DbNullChk(dt["椅子コード_sub" + strWP].ToString())));
				//指名区分_sub
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub" + strWP, SqlDbType.Char), Utility.DbNullChk(dt["指名区分_sub" + strWP].ToString())));
				//技術者コード_sub
				if (dt["技術者コード_sub" + strWP].ToString() == "" || strLocalStaffCodeSub[(i1 - 1)] == "") {
					// As in the main slot, the row's sub staff code decides whether a value is
					// written, and the caller's array entry for this slot is what gets written.
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub" + strWP, SqlDbType.Char), Utility.DbNullChk("")));
				} else {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub" + strWP, SqlDbType.Char), Utility.DbNullChk(strLocalStaffCodeSub[(i1 - 1)])));
				}
			}

			// Birth fields: Web types outside this list, including yoga, WEB本社 and an empty type,
			// take the caller's three birth values. The listed types never write a birth year.
			if (strWebKbn != "PC" && strWebKbn != "ﾚｺｻﾛ" && strWebKbn != "ﾘｻﾞﾋﾞｱ" && strWebKbn != "BeautyMerist" && strWebKbn != "HPB" && !strWebKbn.ToLower().Contains("kanzashi")) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Utility.DbNullChk(strLocalBirthYear)));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(strLocalBirthMonth)));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(strLocalBirthDay)));
				} else {

				pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Utility.DbNullChk("")));
				// ﾚｺｻﾛ and ﾘｻﾞﾋﾞｱ rows, and any row without 暗号コード, copy month and day from the row
				// unchanged.
				if (strAngoCode == "" || strWebKbn == "ﾚｺｻﾛ" || strWebKbn == "ﾘｻﾞﾋﾞｱ") {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(dt["誕生月"].ToString())));
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(dt["誕生日"].ToString())));
				} else {
						int i3 = 0;
						// With a key set, a month or day that parses as an integer (such as 7) is
						// taken as already plain. Only non-numeric text is decrypted, and a null
						// result becomes empty.
						bool ino = int.TryParse(dt["誕生月"].ToString(), out i3);
						if (ino) {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(dt["誕生月"].ToString())));
						} else {
							strReserveCet = cry.DeCrypt(strAngoCode , dt["誕生月"].ToString())??"";
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(strReserveCet)));
						}

						ino = int.TryParse(dt["誕生日"].ToString(), out i3);
						if (ino) {
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(dt["誕生日"].ToString())));
						} else {
							strReserveCet = cry.DeCrypt(strAngoCode , dt["誕生日"].ToString()) ?? "";
							pc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(strReserveCet)));
						}
					}
				}

			// Same condition as the カナ名 column and placeholder blocks, so these four parameters
			// exist exactly when their placeholders do.
			if (strWebKbn == "PC" || strWebKbn == "ﾚｺｻﾛ" || strWebKbn == "ﾘｻﾞﾋﾞｱ" || strWebKbn == "BeautyMerist" || strWebKbn == "HPB" || strWebKbn == "yoga" || strWebKbn.ToLower().Contains("kanzashi") || (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("カナ名", SqlDbType.Char), Utility.DbNullChk(dt["カナ名"].ToString().Replace("'","`"))));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("Web予約区分", SqlDbType.Char), Utility.DbNullChk(dt["Web予約区分"].ToString())));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客性別", SqlDbType.Char), Utility.DbNullChk(dt["顧客性別"].ToString())));
				if (strAngoCode == "") {
					// The PCe_mailアドレス column is filled from the row's 携帯e_mailアドレス field,
					// decrypted when a key is present.
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス", SqlDbType.Char), Utility.DbNullChk(dt["携帯e_mailアドレス"].ToString())));
				} else {
					strReserveCet = cry.DeCrypt(strAngoCode , dt["携帯e_mailアドレス"].ToString()) ?? "";
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス", SqlDbType.Char), Utility.DbNullChk(strReserveCet)));
				}
			}
			else if (strWebKbn == "WEB本社") {
				// WEB本社 rows bind only the Web type, matching their single column.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("Web予約区分", SqlDbType.Char), Utility.DbNullChk(dt["Web予約区分"].ToString())));
				}

			// Mirrors the ID and coupon column conditions, and the same flags decide each
			// parameter. Coupon text has its single quotes replaced with backticks.
			if (strWebKbn == "ﾚｺｻﾛ" || strWebKbn == "ﾘｻﾞﾋﾞｱ"  || strWebKbn=="BeautyMerist" || strWebKbn.ToLower().Contains("kanzashi")) {
				if(p_ClmChk_予約テーブル_予約者ID && p_ClmChk_予約テーブル_Web_予約者ID) {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約者ID", SqlDbType.Char), Utility.DbNullChk(dt["予約者ID"].ToString())));
				}
				if(p_ClmChk_予約テーブル_予約ID && p_ClmChk_予約テーブル_Web_予約ID) {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約ID", SqlDbType.Char), Utility.DbNullChk(dt["予約ID"].ToString())));
				}
				if(p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報) {
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("クーポン情報", SqlDbType.Char), Utility.DbNullChk(dt["クーポン情報"].ToString().Replace("'","`"))));
				}
			} else if ((strWebKbn == "PC" || strWebKbn=="HPB") && p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報) {
				// PC and HPB bind only the coupon, under the same flags as their coupon
				// placeholder.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("クーポン情報", SqlDbType.Char), Utility.DbNullChk(dt["クーポン情報"].ToString().Replace("'","`"))));
			}

			// The loop i = 0 to 5 yields 枠 and then 枠1 to 枠5, the six frame parameters that every
			// insert needs.
			for (int i = 0; i < 6; i++) {
				strWP = ( i == 0 ) ?"" : i.ToString();
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("枠"+strWP, SqlDbType.Char), Utility.DbNullChk(dt["枠"+strWP].ToString())));
				}


			//2015/07/15 HP予約、スマホ予約　追加
			if (p_ClmChk_予約テーブル_男女指名 && p_ClmChk_予約テーブル_Web_男女指名) {
				// The same suffix loop binds 男女指名 and 男女指名1 to 男女指名5, only when the six
				// placeholders were appended.
				for (int i = 0; i < 6; i++) {
					strWP = ( i == 0 ) ? "" : i.ToString();
					pc.Add(Utility.SqlParameterCreate(new SqlParameter("男女指名" + strWP, SqlDbType.Char), Utility.DbNullChk(dt["男女指名" + strWP].ToString())));
					}
				}

			//家族情報20191024追加　
			if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_予約テーブル_Web_家族情報) {
				// The six family fields are bound one by one under the same flags as their column
				// block.
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報", SqlDbType.Char), Utility.DbNullChk(dt["家族情報"].ToString())));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub", SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub"].ToString())));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub2", SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub2"].ToString())));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub3", SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub3"].ToString())));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub4", SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub4"].ToString())));
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub5", SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub5"].ToString())));
				}

			// Each remaining optional parameter reuses the exact flag pair of its column, so
			// adding a column means adding it in all three places.
			if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID) {//電話AIOかんざし対応
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("かんざし予約ID", SqlDbType.Char), Utility.DbNullChk(dt["かんざし予約ID"].ToString())));//電話AIOかんざし対応
				}
			if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID) {//電話AIOかんざし対応
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("かんざしログID", SqlDbType.Char), Utility.DbNullChk(dt["かんざしログID"].ToString())));//電話AIOかんざし対応
				}
			if(p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("Cloud予約区分", SqlDbType.Char), Utility.DbNullChk(dt["Cloud予約区分"].ToString())));
				}
			if (p_ClmChk_予約テーブル_元予約コード && p_ClmChk_予約テーブル_Web_元予約コード) {//20240626追加
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("元予約コード", SqlDbType.Char), Utility.DbNullChk(dt["元予約コード"].ToString())));
				}
			if (p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約施術1", SqlDbType.Char), Utility.DbNullChk(dt["予約施術1"].ToString())));
				}
			if (p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約施術2", SqlDbType.Char), Utility.DbNullChk(dt["予約施術2"].ToString())));
				}
			if (p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約施術3", SqlDbType.Char), Utility.DbNullChk(dt["予約施術3"].ToString())));
				}
			if (p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約施術4", SqlDbType.Char), Utility.DbNullChk(dt["予約施術4"].ToString())));
				}
			if (p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("予約施術5", SqlDbType.Char), Utility.DbNullChk(dt["予約施術5"].ToString())));
				}
			if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_Web_予約テーブル_早予約FLG) {
				pc.Add(Utility.SqlParameterCreate(new SqlParameter("早予約FLG", SqlDbType.Char), Utility.DbNullChk(dt["早予約FLG"].ToString())));
				}

			// The sticky-note fields are always bound, like the fixed tail of both lists.
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), Utility.DbNullChk(dt["付箋FLG"].ToString())));
			pc.Add(Utility.SqlParameterCreate(new SqlParameter("付箋内容", SqlDbType.Char), Utility.DbNullChk(dt["付箋内容"].ToString())));

			// The finished statement text and the full parameter list are handed to
			// Utility.UpdateSQL in a single call at the end.
			Utility.UpdateSQL(sb, pc);
		}

		#endregion
	}
}
