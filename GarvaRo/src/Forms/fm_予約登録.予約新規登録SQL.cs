/*
 * Builds, without running it, the INSERT statement and parameter list that store one new booking
 * row in 予約テーブル from the booking form's current state. The column list and VALUES list are built
 * in the same three-part order, with the optional 家族情報 block included or left out in both places
 * by the same flag. Parameter values come from form controls, form properties and Global settings.
 * A six-pass loop fills the per-staff column groups. The caller gets the text and parameters
 * through ref arguments and must run them itself. p_RsvCode is set only when building succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GarvaRo.AppLogic;
using CommonLibrary;
using GarvaRo.Classes;
using System.Text;
namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region メソッド

        #region コントローラからのメソッド(public)
        /// <summary>
        /// Replaces both ref arguments with fresh objects and fills them from form state, so
        /// anything the caller passed in is dropped. strRsvCode becomes both the 予約コード value and
        /// p_RsvCode. Returns true when every parameter has been added. Any exception is logged and
        /// returns false, and strSQL and spc may then hold a partial statement. Every column in the
        /// VALUES list except グループ needs a parameter with the matching name. When the 家族情報 flag is
        /// on, that means six more parameters.
        /// </summary>
        private Boolean Insert予約テーブル_SQL(string strRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc) {

            try {
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();
                DataTable dtb = new DataTable();

                #region 予約情報の追加

                // The column order here must match the placeholder order in VALUES. Both lists
                // stop before the optional 家族情報 columns, so the same flag can insert that block at
                // the same point in each.
                strSQL.Append(@"
INSERT INTO
    予約テーブル
(
    店舗コード,
    予約コード,
    予約日,
    受付日,
    受付時間,
    顧客コード,
    顧客名,
    カナ名,
    新規区分,
    指名区分,
    予約区分,
    反響顧客コード,
    顧客性別,
    来店時間,
    開始時間,
    電話番号,
    来店動機,
    お直しFLG,
    メモ,
    コメント,
    受付者コード,
    グループ,
    紹介者コード,
    紹介者,
    仮売上_FLG,
    早予約FLG,
    誕生年, 
    誕生月, 
    誕生日,
    予約時間,
    予約時間_sub,
    予約時間_sub2,
    予約時間_sub3,
    予約時間_sub4,
    予約時間_sub5,
    予約分数,
    予約分数_sub,
    予約分数_sub2,
    予約分数_sub3,
    予約分数_sub4,
    予約分数_sub5,
    技術者コード,
    技術者コード_sub,
    技術者コード_sub2,
    技術者コード_sub3,
    技術者コード_sub4,
    技術者コード_sub5,
    技術コード,
    技術コード_sub,
    技術コード_sub2,
    技術コード_sub3,
    技術コード_sub4,
    技術コード_sub5,
    枠,
    枠1,
    枠2,
    枠3,
    枠4,
    枠5,
    男女指名,
    男女指名1,
    男女指名2,
    男女指名3,
    男女指名4,
    男女指名5,
    椅子コード,
    椅子コード_sub,
    椅子コード_sub2,
    椅子コード_sub3,
    椅子コード_sub4,
    椅子コード_sub5,
    予約施術,
    予約施術1,
    予約施術2,
    予約施術3,
    予約施術4,
    予約施術5,
");
                // This flag must have the same value at this point, in the VALUES block and in the
                // loop below. If it changed between them, the column count, the value count and
                // the parameter set would no longer agree, and the statement would fail when run.
                if (this.p_ClmChk_予約テーブル_家族情報) {
                    strSQL.Append(@"
    家族情報,
    家族情報_sub,
    家族情報_sub2,
    家族情報_sub3,
    家族情報_sub4,
    家族情報_sub5,
");
                }
                // 付箋FLG and 付箋内容 close both lists whether or not the family columns were added.
                // Because of this, the trailing comma left by the earlier blocks is always
                // followed by a column.
                strSQL.Append(@"
    付箋FLG,
    付箋内容
)
VALUES
(
    @Insert予約テーブル_SQL_店舗コード,
    @Insert予約テーブル_SQL_予約コード,
    @Insert予約テーブル_SQL_予約日,
    @Insert予約テーブル_SQL_受付日,
    @Insert予約テーブル_SQL_受付時間,
    @Insert予約テーブル_SQL_顧客コード,
    @Insert予約テーブル_SQL_顧客名,
    @Insert予約テーブル_SQL_カナ名,
    @Insert予約テーブル_SQL_新規区分,
    @Insert予約テーブル_SQL_指名区分,
    @Insert予約テーブル_SQL_予約区分,
    @Insert予約テーブル_SQL_反響顧客コード,
    @Insert予約テーブル_SQL_顧客性別,
    @Insert予約テーブル_SQL_来店時間,
    @Insert予約テーブル_SQL_開始時間,
    @Insert予約テーブル_SQL_電話番号,
    @Insert予約テーブル_SQL_来店動機,
    @Insert予約テーブル_SQL_お直しFLG,
    @Insert予約テーブル_SQL_メモ,
    @Insert予約テーブル_SQL_コメント,
    @Insert予約テーブル_SQL_受付者コード,
    NULL,
    @Insert予約テーブル_SQL_紹介者コード,
    @Insert予約テーブル_SQL_紹介者,
    @Insert予約テーブル_SQL_仮売上_FLG,
    @Insert予約テーブル_SQL_早予約FLG,
    @Insert予約テーブル_SQL_誕生年, 
    @Insert予約テーブル_SQL_誕生月, 
    @Insert予約テーブル_SQL_誕生日,
    @Insert予約テーブル_SQL_予約時間,
    @Insert予約テーブル_SQL_予約時間_sub,
    @Insert予約テーブル_SQL_予約時間_sub2,
    @Insert予約テーブル_SQL_予約時間_sub3,
    @Insert予約テーブル_SQL_予約時間_sub4,
    @Insert予約テーブル_SQL_予約時間_sub5,
    @Insert予約テーブル_SQL_予約分数,
    @Insert予約テーブル_SQL_予約分数_sub,
    @Insert予約テーブル_SQL_予約分数_sub2,
    @Insert予約テーブル_SQL_予約分数_sub3,
    @Insert予約テーブル_SQL_予約分数_sub4,
    @Insert予約テーブル_SQL_予約分数_sub5,
    @Insert予約テーブル_SQL_技術者コード,
    @Insert予約テーブル_SQL_技術者コード_sub,
    @Insert予約テーブル_SQL_技術者コード_sub2,
    @Insert予約テーブル_SQL_技術者コード_sub3,
    @Insert予約テーブル_SQL_技術者コード_sub4,
    @Insert予約テーブル_SQL_技術者コード_sub5,
    @Insert予約テーブル_SQL_技術コード,
    @Insert予約テーブル_SQL_技術コード_sub,
    @Insert予約テーブル_SQL_技術コード_sub2,
    @Insert予約テーブル_SQL_技術コード_sub3,
    @Insert予約テーブル_SQL_技術コード_sub4,
    @Insert予約テーブル_SQL_技術コード_sub5,
    @Insert予約テーブル_SQL_枠,
    @Insert予約テーブル_SQL_枠1,
    @Insert予約テーブル_SQL_枠2,
    @Insert予約テーブル_SQL_枠3,
    @Insert予約テーブル_SQL_枠4,
    @Insert予約テーブル_SQL_枠5,
    @Insert予約テーブル_SQL_男女指名,
    @Insert予約テーブル_SQL_男女指名1,
    @Insert予約テーブル_SQL_男女指名2,
    @Insert予約テーブル_SQL_男女指名3,
    @Insert予約テーブル_SQL_男女指名4,
    @Insert予約テーブル_SQL_男女指名5,
    @Insert予約テーブル_SQL_椅子コード,
    @Insert予約テーブル_SQL_椅子コード_sub,
    @Insert予約テーブル_SQL_椅子コード_sub2,
    @Insert予約テーブル_SQL_椅子コード_sub3,
    @Insert予約テーブル_SQL_椅子コード_sub4,
    @Insert予約テーブル_SQL_椅子コード_sub5,
    @Insert予約テーブル_SQL_予約施術,
    @Insert予約テーブル_SQL_予約施術1,
    @Insert予約テーブル_SQL_予約施術2,
    @Insert予約テーブル_SQL_予約施術3,
    @Insert予約テーブル_SQL_予約施術4,
    @Insert予約テーブル_SQL_予約施術5,");
                // Adds the six family placeholders in the same position as the six family columns
                // added above.
                if (this.p_ClmChk_予約テーブル_家族情報) {
                    strSQL.Append(@"
    @Insert予約テーブル_SQL_家族情報,
    @Insert予約テーブル_SQL_家族情報_sub,
    @Insert予約テーブル_SQL_家族情報_sub2,
    @Insert予約テーブル_SQL_家族情報_sub3,
    @Insert予約テーブル_SQL_家族情報_sub4,
    @Insert予約テーブル_SQL_家族情報_sub5,
");
                }
                // グループ was given the literal NULL in the VALUES list above, so no parameter is
                // added for it below.
                strSQL.Append(@"
    @Insert予約テーブル_SQL_付箋FLG,
    @Insert予約テーブル_SQL_付箋内容
)
");

                //店舗コード
                DataTable dtBlank = new DataTable();
                // Parameter names are the placeholder names without the leading @, each prefixed
                // with the method name so they stay unique if this list is combined with others.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode));

                //予約コード
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_予約コード", SqlDbType.Char), strRsvCode));

                //日付
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_予約日", SqlDbType.Char), this.p_RsvDate));
                // Note that "/" in a .NET custom format string is replaced by the current
                // culture's date separator, so this text depends on the machine's culture. The
                // reception time below is stored as a fixed 1900/01/01 date plus the current time,
                // so only the time-of-day part carries information.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_受付日", SqlDbType.Char), DateTime.Now.ToString("yyyy/MM/dd")));

                //受付時間
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_受付時間", SqlDbType.Char), "1900/01/01 " + DateTime.Now.ToString("HH:mm:ss")));

                //顧客コード
                if (!this.p_ManualNumber) {
                    // In automatic-numbering mode, a generated code in lblNewCode wins over a
                    // typed code, then the typed code is used, and "新規" is the fallback when both
                    // are empty.
                    if (this.lblNewCode.Text != "") {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_顧客コード", SqlDbType.Char), this.lblNewCode.Text));
                    } else if (this.txtCusCode.Text != "") {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_顧客コード", SqlDbType.Char), this.txtCusCode.Text));
                    } else {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_顧客コード", SqlDbType.Char), "新規"));
                    }
                } else {
                    // In manual-numbering mode the priority is reversed: a typed code in
                    // txtCusCode wins over lblNewCode. With both filled, the two modes store
                    // different codes.
                    if (this.txtCusCode.Text == "" && this.lblNewCode.Text == "") {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_顧客コード", SqlDbType.Char), "新規"));
                    } else if (this.txtCusCode.Text == "" && this.lblNewCode.Text != "") {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_顧客コード", SqlDbType.Char), this.lblNewCode.Text));
                    } else {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_顧客コード", SqlDbType.Char), this.txtCusCode.Text));
                    }
                }

                //顧客名
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_顧客名", SqlDbType.Char), this.txtCusName.Text));

                //カナ名
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_カナ名", SqlDbType.Char), this.txtKana.Text));

                //新規区分
                if (this.rdoNew.Checked) {
                    // Each of these yes/no columns stores "1" when the radio button is checked.
                    // Otherwise it stores whatever DbNullChk returns for an empty string.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_新規区分", SqlDbType.Char), "1"));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_新規区分", SqlDbType.Char), Utility.DbNullChk("")));
                }

                //指名区分
                if (this.rdoDesignationYes.Checked) {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_指名区分", SqlDbType.Char), "1"));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_指名区分", SqlDbType.Char), Utility.DbNullChk("")));
                }

                //予約区分
                if (this.rdoReservationYes.Checked) {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_予約区分", SqlDbType.Char), "1"));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_予約区分", SqlDbType.Char), Utility.DbNullChk("")));
                }

                //反響顧客コード
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_反響顧客コード", SqlDbType.Char), this.lblCusHankyo.Text));

                //顧客性別
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_顧客性別", SqlDbType.Char), this.p_Sex));

                //来店時間
                if (this.p_ComingHour >= 0 && this.p_ComingMinute >= 0) {
                    // Visit and start times get the same value. Because the parts are joined as
                    // plain numbers, there is no zero padding: hour 9 and minute 5 give
                    // "1900/01/01 9:5:00". If either part is negative, both columns get the
                    // DbNullChk("") value instead.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_来店時間", SqlDbType.Char), "1900/01/01 " + this.p_ComingHour + ":" + this.p_ComingMinute + ":00"));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_開始時間", SqlDbType.Char), "1900/01/01 " + this.p_ComingHour + ":" + this.p_ComingMinute + ":00"));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_来店時間", SqlDbType.Char), Utility.DbNullChk("")));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_開始時間", SqlDbType.Char), Utility.DbNullChk("")));
                }

                //電話番号
                if (this.txtTel.Visible) {
                    // When the phone box is hidden, the number is taken from p_TelHidden, so what
                    // is stored does not depend on whether the number is shown on screen.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_電話番号", SqlDbType.Char), Utility.DbNullChk(this.txtTel.Text)));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_電話番号", SqlDbType.Char), Utility.DbNullChk(this.p_TelHidden)));
                }

                //来店動機
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_来店動機", SqlDbType.Char), Utility.DbNullChk(this.p_ComingCode)));

                //お直し
                if (this.btnRepair.ForeColor == Color.Red) {
                    // The repair flag is read from the button's text colour. Red means on, so code
                    // that toggles the button must keep that colour in step.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_お直しFLG", SqlDbType.Char), "1"));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_お直しFLG", SqlDbType.Char), Utility.DbNullChk("")));
                }

                //メモ
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_メモ", SqlDbType.Char), Utility.DbNullChk(this.txtMemo.Text)));

                //コメント
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_コメント", SqlDbType.Char), Utility.DbNullChk(this.txtComment.Text)));

                //受付者コード
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_受付者コード", SqlDbType.Char), Utility.DbNullChk(this.p_ReceptionCode)));

                //グループ ---- 現在未使用

                //紹介者コード
                if (this.p_RsvScreenSize) {
                    // p_RsvScreenSize picks which of the two introducer code boxes is read, the
                    // one ending in W or the plain one.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_紹介者コード", SqlDbType.Char), Utility.DbNullChk(this.txtIntroducerCodeW.Text)));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_紹介者コード", SqlDbType.Char), Utility.DbNullChk(this.txtIntroducerCode.Text)));
                }

                //紹介者
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_紹介者", SqlDbType.Char), Utility.DbNullChk(this.p_IntroducerName)));

                //仮売上FLG
                if (Global.g_TreatKind == "DORRIRIA" && this.btnComing.ForeColor == Color.Red) {
                    // The provisional-sale flag is set only when Global.g_TreatKind equals exactly
                    // "DORRIRIA" and the coming button is red. Any other treat kind stores the
                    // DbNullChk("") value even if the button is red.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_仮売上_FLG", SqlDbType.Char), "1"));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_仮売上_FLG", SqlDbType.Char), Utility.DbNullChk("")));
                }

                //早予約FLG
                if (this.lblEarlyDiscountTitle.Visible && this.rdoEarlyDiscountYes.Checked) {
                    // The early-booking flag also needs the early-discount label to be visible. A
                    // checked radio button under a hidden label stores the empty value.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_早予約FLG", SqlDbType.Char), "1"));
                } else {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_早予約FLG", SqlDbType.Char), Utility.DbNullChk("")));
                }

                //誕生年月日
                SetYear();
                // SetYear runs before these three reads, so any change it makes to the birth
                // combos is what gets stored.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_誕生年", SqlDbType.Char), Utility.DbNullChk(this.cmbBirthYear.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_誕生月", SqlDbType.Char), Utility.DbNullChk(this.cmbBirthMonth.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_誕生日", SqlDbType.Char), Utility.DbNullChk(this.cmbBirthDay.Text)));

                //スタッフ関連(1~6)
                for (int i = 0; i < 6; i++) {

                    // Pass 0 fills the base columns and passes 1 to 5 fill the sub columns. Every
                    // pass adds one parameter per column group, so every placeholder gets a value
                    // even for unused staff slots. p_StaffList must hold at least six entries.
                    // With fewer, the index throws and the method returns false.
                    string ErrorColumn = "";

                    string RsvTimeColmn = "";
                    string RsvTimeMinColmn = "";
                    string StaffCodeColmn = "";
                    string MenuCodeColmn = "";
                    string WakuColmn = "";
                    string RsvDesignationColmn = "";
                    string RsvMenuNameColmn = "";
                    string ChairCodeColmn = "";
                    string FmilyColmn = "";

                    switch (i) {
                        // Slot 1 is a special case because its time, minutes, staff, menu, chair
                        // and family columns end in "_sub" with no digit, while 枠1, 男女指名1 and
                        // 予約施術1 do carry the digit.
                        case 1:
                            RsvTimeColmn = "予約時間_sub";
                            RsvTimeMinColmn = "予約分数_sub";
                            StaffCodeColmn = "技術者コード_sub";
                            MenuCodeColmn = "技術コード_sub";
                            WakuColmn = "枠1";
                            RsvDesignationColmn = "男女指名1";
                            RsvMenuNameColmn = "予約施術1";
                            ChairCodeColmn = "椅子コード_sub";
                            if (this.p_ClmChk_予約テーブル_家族情報) {
                                FmilyColmn = "家族情報_sub";
                            }
                            break;

                        // For slots 2 to 5 the index is appended directly. For example, i = 3
                        // gives 予約時間_sub3, 枠3 and 予約施術3.
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            RsvTimeColmn = "予約時間_sub" + i;
                            RsvTimeMinColmn = "予約分数_sub" + i;
                            StaffCodeColmn = "技術者コード_sub" + i;
                            MenuCodeColmn = "技術コード_sub" + i;
                            WakuColmn = "枠" + i;
                            RsvDesignationColmn = "男女指名" + i;
                            RsvMenuNameColmn = "予約施術" + i;
                            ChairCodeColmn = "椅子コード_sub" + i;
                            if (this.p_ClmChk_予約テーブル_家族情報) {
                                FmilyColmn = "家族情報_sub" + i;
                            }
                            break;
                        // Only i = 0 reaches the default branch, which maps to the columns with no
                        // suffix.
                        default:
                            RsvTimeColmn = "予約時間";
                            RsvTimeMinColmn = "予約分数";
                            StaffCodeColmn = "技術者コード";
                            MenuCodeColmn = "技術コード";
                            WakuColmn = "枠";
                            RsvDesignationColmn = "男女指名";
                            RsvMenuNameColmn = "予約施術";
                            ChairCodeColmn = "椅子コード";
                            if (this.p_ClmChk_予約テーブル_家族情報) {
                                FmilyColmn = "家族情報";
                            }
                            break;
                    }

                    // A slot counts as used only when its staff code is non-empty. An empty code
                    // sends every column of that slot to the DbNullChk("") value, including 枠.
                    if (this.p_StaffList[i].Code != "") {

                        // Hour and minute are joined as they are, like the visit time above. Hour
                        // 14 and minute 30 give "1900/01/01 14:30:00".
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvTimeColmn, SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + this.p_StaffList[i].Hour + ":" + this.p_StaffList[i].Minute + ":00")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvTimeMinColmn, SqlDbType.Char), Utility.DbNullChk(this.p_StaffList[i].Time.ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + StaffCodeColmn, SqlDbType.Char), Utility.DbNullChk(this.p_StaffList[i].Code)));
                        // 枠 is stored as "1" for each used slot and as the empty value for each
                        // unused one.
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + WakuColmn, SqlDbType.Char), "1"));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvDesignationColmn, SqlDbType.Char), Utility.DbNullChk(this.p_StaffList[i].GenderHope)));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + ChairCodeColmn, SqlDbType.Char), Utility.DbNullChk(this.p_StaffList[i].ChairCode)));
                        // FmilyColmn is non-empty only when the family flag is on, so this guard
                        // keeps a parameter named with no column suffix from being added.
                        if (this.p_ClmChk_予約テーブル_家族情報) {
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + FmilyColmn, SqlDbType.Char), Utility.DbNullChk(this.p_StaffList[i].FamilyNo)));
                        }

                        #region メニューコードを分解して予約施術に保持する
                        // The first menu code goes to 技術コード, and all codes joined with commas go
                        // to 予約施術. For example, codes A, B, C store "A" and "A,B,C".
                        if (this.p_StaffList[i].MenuCode.Count > 0) {
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + MenuCodeColmn, SqlDbType.Char), Utility.DbNullChk(this.p_StaffList[i].MenuCode[0])));

                            string strMenu = "";
                            // The separator is written before each code except the first, so the
                            // text has no trailing comma. A single code gives just that code.
                            for (int j = 0; j < this.p_StaffList[i].MenuCode.Count; j++) {
                                if (j != 0) strMenu += ",";
                                strMenu += this.p_StaffList[i].MenuCode[j];
                            }
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvMenuNameColmn, SqlDbType.Char), Utility.DbNullChk(strMenu)));

                        } else {
                            // A used slot with no menu codes falls back to p_DefaultMenuCode for
                            // both the menu code column and the treatment text.
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + MenuCodeColmn, SqlDbType.Char), Utility.DbNullChk(this.p_DefaultMenuCode)));
                            //予約施術にも保持する
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvMenuNameColmn, SqlDbType.Char), Utility.DbNullChk(this.p_DefaultMenuCode)));
                        }
                        #endregion

                    } else {
                        // Unused slots still need a parameter for each placeholder, or the
                        // statement would reference undeclared parameters.
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvTimeColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvTimeMinColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + StaffCodeColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + MenuCodeColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + WakuColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvDesignationColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + RsvMenuNameColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + ChairCodeColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        if (this.p_ClmChk_予約テーブル_家族情報) {
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_" + FmilyColmn, SqlDbType.Char), Utility.DbNullChk("")));
                        }
                    }
                }

                #region 付箋カラー

                // Colour is stored as the code the booking's read shows: 赤 "0", 橙 "1", 黄 "2", 緑 "3",
                // 青 "4", 紫 "5". No note (未選択) passes "" through DbNullChk.
                switch (this.FusenColor) {
                    // Each named sticky-note colour maps to a fixed single-character code from "0"
                    // to "5". Reordering these cases does not change the stored codes.
                    case (Global.enumFusenColor.赤):
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_付箋FLG", SqlDbType.Char), "0"));
                        break;
                    case (Global.enumFusenColor.橙):
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_付箋FLG", SqlDbType.Char), "1"));
                        break;
                    case (Global.enumFusenColor.黄色):
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_付箋FLG", SqlDbType.Char), "2"));
                        break;
                    case (Global.enumFusenColor.緑):
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_付箋FLG", SqlDbType.Char), "3"));
                        break;
                    case (Global.enumFusenColor.青):
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_付箋FLG", SqlDbType.Char), "4"));
                        break;
                    case (Global.enumFusenColor.紫色):
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_付箋FLG", SqlDbType.Char), "5"));
                        break;
                    // Any FusenColor value other than the six listed, including no selection,
                    // stores the DbNullChk("") value.
                    default:
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_付箋FLG", SqlDbType.Char), Utility.DbNullChk("")));
                        break;
                }
                //付箋内容
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_SQL_付箋内容", SqlDbType.Char), Utility.DbNullChk(this.p_FusenText)));
                #endregion
                #endregion

                // p_RsvCode is updated only after every parameter has been built. A failed build
                // leaves its previous value in place.
                this.p_RsvCode = strRsvCode;
                return true;
            }
            catch (Exception e) {
                // The full exception text is logged and false is returned, so the caller must
                // check the result before running strSQL with spc.
                Utility.ErrLog(e.ToString());
                return false;
            }
        }
        #endregion

        #endregion
    }
}
