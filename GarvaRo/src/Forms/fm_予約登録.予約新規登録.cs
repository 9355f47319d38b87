/*
 * Inserts one new row into 予約テーブル for the reservation code passed in, filling it from the form's
 * controls, its p_ fields and Global values. The method builds the INSERT text in three stages.
 * The six 家族情報 columns and their placeholders are added only when p_ClmChk_予約テーブル_家族情報 is set. It
 * then adds one named parameter per placeholder and runs the statement through Utility.UpdateSQL.
 * On success it copies the code into p_RsvCode and returns true; on any exception it logs the
 * error and returns false. Receipt date and time come from DateTime.Now, with the time stored on
 * the fixed date 1900/01/01.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1Input;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region イベント

        /// <summary>
        /// 予約データー新規登録
        /// </summary>
        /// <param name="strRsvCode"></param>
        /// <returns></returns>
        private bool Insert予約テーブル(string strRsvCode)
        {
            // Everything, including building parameters and running the statement, sits inside
            // this try. A failure anywhere reaches the caller only as a false return, never as an
            // exception.
            try
            {
                //SQL文
                System.Text.StringBuilder strSQLBuilder = new System.Text.StringBuilder();
                //パラメータ
                List<SqlParameter> strParams = new List<SqlParameter>();
                DataTable dtbl = new DataTable();

                // The column list and the VALUES list are matched by position, so a column added
                // here needs a placeholder at the same position below. The グループ column is filled
                // with a literal NULL in VALUES rather than a parameter.
                strSQLBuilder.Append(@"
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

                // The family columns go into the statement only when this flag is true. The VALUES
                // block below tests the same flag, which keeps the column count and the
                // placeholder count equal. Guarding only one side would give the INSERT mismatched
                // lists.
                if (p_ClmChk_予約テーブル_家族情報)
                {
                    strSQLBuilder.Append(@"
    家族情報,
    家族情報_sub,
    家族情報_sub2,
    家族情報_sub3,
    家族情報_sub4,
    家族情報_sub5,
");
                }

                // The last VALUES list must stay in the same order as the column list above. 椅子コード
                // and its five slots take the chair parameters added later for each staff slot.
                strSQLBuilder.Append(@"
    付箋FLG,
    付箋内容
)
VALUES
(
    @店舗コード,
    @予約コード,
    @予約日,
    @受付日,
    @受付時間,
    @顧客コード,
    @顧客名,
    @カナ名,
    @新規区分,
    @指名区分,
    @予約区分,
    @反響顧客コード,
    @来店時間,
    @開始時間,
    @電話番号,
    @来店動機,
    @お直しFLG,
    @メモ,
    @コメント,
    @受付者コード,
    NULL,
    @紹介者コード,
    @紹介者,
    @仮売上_FLG,
    @早予約FLG,
    @誕生年, 
    @誕生月, 
    @誕生日,
    @予約時間,
    @予約時間_sub,
    @予約時間_sub2,
    @予約時間_sub3,
    @予約時間_sub4,
    @予約時間_sub5,
    @予約分数,
    @予約分数_sub,
    @予約分数_sub2,
    @予約分数_sub3,
    @予約分数_sub4,
    @予約分数_sub5,
    @技術者コード,
    @技術者コード_sub,
    @技術者コード_sub2,
    @技術者コード_sub3,
    @技術者コード_sub4,
    @技術者コード_sub5,
    @技術コード,
    @技術コード_sub,
    @技術コード_sub2,
    @技術コード_sub3,
    @技術コード_sub4,
    @技術コード_sub5,
    @枠,
    @枠1,
    @枠2,
    @枠3,
    @枠4,
    @枠5,
    @男女指名,
    @男女指名1,
    @男女指名2,
    @男女指名3,
    @男女指名4,
    @男女指名5,
    @椅子コード,
    @椅子コード_sub,
    @椅子コード_sub2,
    @椅子コード_sub3,
    @椅子コード_sub4,
    @椅子コード_sub5,
    @予約施術,
    @予約施術1,
    @予約施術2,
    @予約施術3,
    @予約施術4,
    @予約施術5,
");

                // Must test the same flag as the column block above, so the six 家族情報 placeholders
                // appear exactly when their columns do.
                if (p_ClmChk_予約テーブル_家族情報)
                {
                    strSQLBuilder.Append(@"
    @家族情報,
    @家族情報_sub,
    @家族情報_sub2,
    @家族情報_sub3,
    @家族情報_sub4,
    @家族情報_sub5,
");
                }

                // Closes both lists. 付箋FLG and 付箋内容 come last in the column list and in VALUES,
                // after the optional family block.
                strSQLBuilder.Append(@"
    @付箋FLG,
    @付箋内容
)
");

                DataTable dTable = new DataTable();

                #region SqlParameterリストの作成

                // 店舗コード ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));

                // 予約コード ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));

                // 予約日 ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), p_RsvDate, 0, 0));

                // 受付日 ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", SqlDbType.Char), DateTime.Now.ToString("yyyy/MM/dd"), 0, 0));

                // 受付時間 ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.Char), "1900/01/01 " + DateTime.Now.ToString("HH:mm:ss"), 0, 0));

                // 顧客コード ////////////////////////////////////////////////////////////////
                if (txtCusCode.Text == "")
                {
                    // An empty customer-code box does not store a blank. The literal text 新規 is
                    // stored as the customer code instead.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), "新規", 0, 0));
                }
                else
                {
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), txtCusCode.Text, 0, 0));
                }

                // 顧客名 ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.Char), this.txtCusName.Text, 0, 0));

                // カナ名 ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("カナ名", SqlDbType.Char), this.txtKana.Text, 0, 0));

                // 新規区分 ////////////////////////////////////////////////////////////////
                if (rdoNew.Checked == true)
                {
                    // 新規区分 always gets an explicit "1" or "0". By contrast, 指名区分 and 予約区分 below
                    // send an empty string through Utility.DbNullChk when their "yes" radio is not
                    // checked.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), "0", 0, 0));
                }

                //指名予約は選択されたものだけ登録する

                // 指名区分 ////////////////////////////////////////////////////////////////
                if (rdoDesignationYes.Checked == true)
                {
                    // The designation value is written as "1" only when the "yes" radio is
                    // checked.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                }

                // 予約区分 ////////////////////////////////////////////////////////////////
                if (rdoReservationYes.Checked == true)
                {
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                }

                // 反響顧客コード ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("反響顧客コード", SqlDbType.Char), Global.HankyoCustomerCode, 0, 0));

                // 来店時間 ////////////////////////////////////////////////////////////////
                if (p_ComingHour >= 0 && p_ComingMinute >= 0)
                {
                    // Hour and minute are joined without zero padding. Hour 9 and minute 5 give
                    // "1900/01/01 9:5:00", and hour 14 with minute 30 gives "1900/01/01 14:30:00".
                    // 開始時間 receives exactly the same string as 来店時間.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.Char), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00", 0, 0));

                    // 開始時間 ////////////////////////////////////////////////////////////////
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.Char), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00", 0, 0));
                }
                else
                {
                    // Reached when either part is negative, for example hour 10 and minute -1.
                    // Both 来店時間 and 開始時間 then get an empty string through Utility.DbNullChk.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                    // 開始時間 ////////////////////////////////////////////////////////////////
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                }

                // 電話番号 ////////////////////////////////////////////////////////////////
                //付箋用入力の時は、表示されていないから、
                if (this.txtTel.Visible == true)
                {
                    // The phone box's visibility decides the source. When the box is shown, its
                    // text is stored; when it is hidden, the value held in p_TelHidden is stored.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(this.txtTel.Text), 0, 0));
                }
                else
                {
                    // Hidden phone box: p_TelHidden supplies the number, so whatever set that
                    // field earlier decides what is saved.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(p_TelHidden), 0, 0));
                }

                // 来店動機 ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.Char), Utility.DbNullChk(p_ComingCode), 0, 0));

                // お直しFLG ////////////////////////////////////////////////////////////////
                if (btnRepair.ForeColor == Color.Red)
                {
                    // The repair flag is read from the button's text color. A red ForeColor means
                    // "on" and stores "1"; any other color stores an empty string through
                    // Utility.DbNullChk.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("お直しFLG", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("お直しFLG", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                }

                // メモ ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("メモ", SqlDbType.Char), Utility.DbNullChk(this.txtMemo.Text), 0, 0));

                // コメント ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.Char), Utility.DbNullChk(this.txtComment.Text), 0, 0));

                // 受付者コード ////////////////////////////////////////////////////////////////
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.Char), Utility.DbNullChk(p_ReceptionCode), 0, 0));

                // 紹介者コード
                if (p_RsvScreenSize == true)
                {
                    // p_RsvScreenSize picks which of the two introducer-code boxes is read. When
                    // it is true, txtIntroducerCodeW is used; otherwise txtIntroducerCode is used.
                    // Only one is ever stored.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.Char), Utility.DbNullChk(this.txtIntroducerCodeW.Text), 0, 0));
                }
                else
                {
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.Char), Utility.DbNullChk(this.txtIntroducerCode.Text), 0, 0));
                }

                // 紹介者
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Utility.DbNullChk(p_IntroducerName), 0, 0));

                // 仮売上_FLG
                if (Global.g_TreatKind == "DORRIRIA" && this.btnComing.ForeColor == Color.Red)
                {
                    // A provisional sale is flagged only for the DORRIRIA treatment kind while the
                    // arrival button shows red; any other kind stores null.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    // Covers both a different treatment kind and DORRIRIA with the arrival button
                    // in any color other than red.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                }

                // 早予約FLG
                if (this.lblEarlyDiscountTitle.Visible == true && rdoEarlyDiscountYes.Checked == true)
                {
                    // Both conditions are required. A checked "yes" radio does not set the
                    // early-reservation flag while lblEarlyDiscountTitle is hidden.
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("早予約FLG", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    strParams.Add(Utility.SqlParameterCreate(new SqlParameter("早予約FLG", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                }

                //誕生日
                SetYear();
                // 誕生年
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Utility.DbNullChk(cmbBirthYear.Text), 0, 0));

                // 誕生月
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(cmbBirthMonth.Text), 0, 0));

                // 誕生日
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(cmbBirthDay.Text), 0, 0));


                // One pass per staff slot, index 0 through 5, each filling one group of columns.
                // p_StaffList must hold at least six entries. A shorter list makes p_StaffList[i]
                // throw, which the catch below turns into a false return.
                for (int i = 0; i < 6; i++)
                {
                    // The column names are reset on every pass. clm家族情報 stays empty unless
                    // p_ClmChk_予約テーブル_家族情報 is set.
                    string clm予約時間 = "";
                    string clm予約分数 = "";
                    string clm技術者コード = "";
                    string clm技術コード = "";
                    string clm枠 = "";
                    string clm男女指名 = "";
                    string clm予約施術 = "";
                    string clm椅子コード = "";
                    string clm家族情報 = "";
                    switch (i)
                    {
                        // Slot 1 is special-cased because its columns carry "_sub" with no digit.
                        // Its 枠, 男女指名 and 予約施術 columns take the digit 1 without "_sub".
                        case 1:
                            clm予約時間 = "予約時間_sub";
                            clm予約分数 = "予約分数_sub";
                            clm技術者コード = "技術者コード_sub";
                            clm技術コード = "技術コード_sub";
                            clm枠 = "枠1";
                            clm男女指名 = "男女指名1";
                            clm予約施術 = "予約施術1";
                            clm椅子コード = "椅子コード_sub";
                            if (p_ClmChk_予約テーブル_家族情報)
                            {
                                clm家族情報 = "家族情報_sub";
                            }
                            break;
                        // Slots 2 to 5 build names from the index. For i = 3 this gives 予約時間_sub3,
                        // 技術者コード_sub3, 椅子コード_sub3, 枠3, 男女指名3 and 予約施術3.
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            clm予約時間 = "予約時間_sub" + i.ToString();
                            clm予約分数 = "予約分数_sub" + i.ToString();
                            clm技術者コード = "技術者コード_sub" + i.ToString();
                            clm技術コード = "技術コード_sub" + i.ToString();
                            clm枠 = "枠" + i.ToString();
                            clm男女指名 = "男女指名" + i.ToString();
                            clm予約施術 = "予約施術" + i.ToString();
                            clm椅子コード = "椅子コード_sub" + i.ToString();
                            if (p_ClmChk_予約テーブル_家族情報)
                            {
                                clm家族情報 = "家族情報_sub" + i.ToString();
                            }
                            break;
                        // Slot 0 uses the base column names with no suffix at all.
                        default:    // case 0:
                            clm予約時間 = "予約時間";
                            clm予約分数 = "予約分数";
                            clm技術者コード = "技術者コード";
                            clm技術コード = "技術コード";
                            clm枠 = "枠";
                            clm男女指名 = "男女指名";
                            clm予約施術 = "予約施術";
                            clm椅子コード = "椅子コード";
                            if (p_ClmChk_予約テーブル_家族情報)
                            {
                                clm家族情報 = "家族情報";
                            }
                            break;
                    }

                    // A slot counts as booked only when its staff Code is non-empty. A booked slot
                    // gets its time in the same unpadded 1900/01/01 form, its minutes from Time, 枠
                    // "1", its gender preference, chair and family number. An unbooked slot sends
                    // an empty string through Utility.DbNullChk for each of its columns. Either
                    // way, every slot placeholder in the SQL receives a parameter.
                    if (p_StaffList[i].Code != "")
                    {
                        // 予約時間
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm予約時間, SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + p_StaffList[i].Hour.ToString() + ":" + p_StaffList[i].Minute + ":00"), 0, 0));

                        // 予約分数
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm予約分数, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].Time.ToString()), 0, 0));

                        // 技術者コード
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm技術者コード, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].Code), 0, 0));

                        // 枠
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm枠, SqlDbType.Char), "1", 0, 0));

                        // 男女指名
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm男女指名, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].GenderHope), 0, 0));

                        // 椅子コード
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm椅子コード, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].ChairCode), 0, 0));

                        // 家族情報
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm家族情報, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].FamilyNo), 0, 0));

                        // 技術コード,予約施術
                        if (p_StaffList[i].MenuCode.Count > 0)
                        {
                            // 技術コード
                            strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm技術コード, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].MenuCode[0]), 0, 0));

                            // 予約施術
                            //カンマでMenuCodeの配列を結合して、SQL文に登録
                            string strMenuCode = "";
                            // Builds 予約施術 by joining all menu codes with commas: codes A, B and C
                            // give "A,B,C". The first code alone has already gone into 技術コード. With
                            // no menu codes, p_DefaultMenuCode fills both columns.
                            for(int j =0; j < p_StaffList[i].MenuCode.Count; j++)
                            {
                                // The comma goes before every code except the first, so the joined
                                // string has no leading or trailing comma.
                                if (j != 0) strMenuCode += ",";
                                strMenuCode += p_StaffList[i].MenuCode[j];
                            }
                            // The joined string is stored as one Char value in 予約施術 for this slot.
                            strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm予約施術, SqlDbType.Char), Utility.DbNullChk(strMenuCode), 0, 0));
                        }
                        else
                        {
                            // 技術コード
                            strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm技術コード, SqlDbType.Char), Utility.DbNullChk(this.p_DefaultMenuCode), 0, 0));

                            // 予約施術
                            strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm予約施術, SqlDbType.Char), Utility.DbNullChk(this.p_DefaultMenuCode), 0, 0));
                        }
                    }
                    else
                    {
                        // 予約時間
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm予約時間, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                        // 予約分数
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm予約分数, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                        // 技術者コード
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm技術者コード, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                        // 技術コード
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm技術コード, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                        // 枠
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm枠, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                        // 男女指名
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm男女指名, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                        // 予約施術
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm予約施術, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                        // 椅子コード
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm椅子コード, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));

                        // 家族情報
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter(clm家族情報, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                    }
                }

                // 付箋_FLG
                switch (FusenColor)
                {
                    // Each sticky-note color becomes a digit: orange "0", yellow "1", green "2",
                    // red "3", blue "4", pink "5". Orange maps to "0", so a zero here still means
                    // a note color.
                    case Global.enumFusenColor.OrangeFusen:     // オレンジ付箋
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), "0", 0, 0));
                        break;
                    case Global.enumFusenColor.KyndorFusen:     // 黄色付箋
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), "1", 0, 0));
                        break;
                    case Global.enumFusenColor.GreenFusen:      // 緑付箋
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), "2", 0, 0));
                        break;
                    case Global.enumFusenColor.RedFusen:        // 赤付箋
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), "3", 0, 0));
                        break;
                    case Global.enumFusenColor.BlueFusen:       // 青付箋
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), "4", 0, 0));
                        break;
                    case Global.enumFusenColor.PinkFusen:       // ピンク付箋
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), "5", 0, 0));
                        break;
                    // Any FusenColor value not listed above sends an empty string through
                    // Utility.DbNullChk instead of a digit.
                    default:
                        strParams.Add(Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        break;
                }
                
                // 付箋内容
                strParams.Add(Utility.SqlParameterCreate(new SqlParameter("付箋内容", SqlDbType.Char), Utility.DbNullChk(this.p_FusenText), 0, 0));
                #endregion

                //SQLの発行
                Utility.UpdateSQL(strSQLBuilder, strParams);

                //他の予約確認用出力
                p_RsvCode = strRsvCode;

                // p_RsvCode is updated only after Utility.UpdateSQL has returned without throwing.
                // On a failed insert it keeps whatever value it held before the call.
                return true;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the error log, and false is the caller's only
                // sign of failure. p_RsvCode is left unchanged on this path.
                Utility.ErrLog(ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
