/*
 * Builds, without running it, a parameterised UPDATE that rewrites an existing row of 予約テーブル on
 * the web side when a booking on this form changes. There is a full version and a 予約禁止 version.
 * Each method replaces the StringBuilder and SqlParameter list passed by ref, so the caller runs
 * the statement afterwards and must check the Boolean result first. Both methods return false
 * after a message box when no network is available, and log the error and return false on an
 * exception. The row is found by p_RsvCode and Global.g_ShopCode, its 予約コード is replaced with the
 * new code, and the values come from form controls and p_ fields, chiefly p_StaffList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using C1.Win.C1SplitContainer;
using System.Net.NetworkInformation;
using System.Data.SqlClient;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>
        /// WEB予約テーブル：予約変更
        /// </summary>
        private Boolean Update予約テーブル_Web_SQL(String strNewRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            try
            {
                // Both outputs are replaced rather than appended to, so whatever the caller passed
                // in is discarded. On a false return they hold either nothing, after the network
                // check, or whatever was built before the exception.
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();

                // This check runs before any SQL is built. With no network, the user is told the
                // web registration failed and must be resent by hand once the line is back, and
                // the caller gets false with empty outputs.
                if (NetworkInterface.GetIsNetworkAvailable() == false)
                {
                    MessageBox.Show("ネットワークに接続されていないためWEB本社システムへ登録できませんでした。" + "\r\n" + "ネットワーク回線復旧後、手動送信してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                DataTable dt = new DataTable();

                // The statement renames the row: 予約コード takes the new code while the WHERE clause
                // still matches on the old p_RsvCode plus the shop code. グループ is cleared and all
                // six 枠 columns are set to 1 rather than read from the form. The text ends in a
                // comma because more assignments always follow.
                strSQL.Append(@"
UPDATE
    予約テーブル
SET
    予約コード        = @Update予約テーブル_Web_SQL_新予約コード,
    顧客コード        = @Update予約テーブル_Web_SQL_顧客コード,
    顧客名            = @Update予約テーブル_Web_SQL_顧客名,
    カナ名            = @Update予約テーブル_Web_SQL_カナ名,
    予約日            = @Update予約テーブル_Web_SQL_予約日,
    来店時間          = @Update予約テーブル_Web_SQL_来店時間,
    開始時間          = @Update予約テーブル_Web_SQL_開始時間,
    新規区分          = @Update予約テーブル_Web_SQL_新規区分,
    指名区分          = @Update予約テーブル_Web_SQL_指名区分,
    予約区分          = @Update予約テーブル_Web_SQL_予約区分,
    来店動機          = @Update予約テーブル_Web_SQL_来店動機,
    メモ              = @Update予約テーブル_Web_SQL_メモ,
    コメント          = @Update予約テーブル_Web_SQL_コメント,
    グループ          = NULL,
    受付者コード      = @Update予約テーブル_Web_SQL_受付者コード,
    予約時間          = @Update予約テーブル_Web_SQL_予約時間,
    予約時間_sub      = @Update予約テーブル_Web_SQL_予約時間_sub,
    予約時間_sub2     = @Update予約テーブル_Web_SQL_予約時間_sub2,
    予約時間_sub3     = @Update予約テーブル_Web_SQL_予約時間_sub3,
    予約時間_sub4     = @Update予約テーブル_Web_SQL_予約時間_sub4,
    予約時間_sub5     = @Update予約テーブル_Web_SQL_予約時間_sub5,
    予約分数          = @Update予約テーブル_Web_SQL_予約分数,
    予約分数_sub      = @Update予約テーブル_Web_SQL_予約分数_sub,
    予約分数_sub2     = @Update予約テーブル_Web_SQL_予約分数_sub2,
    予約分数_sub3     = @Update予約テーブル_Web_SQL_予約分数_sub3,
    予約分数_sub4     = @Update予約テーブル_Web_SQL_予約分数_sub4,
    予約分数_sub5     = @Update予約テーブル_Web_SQL_予約分数_sub5,
    技術者コード      = @Update予約テーブル_Web_SQL_技術者コード,
    技術者コード_sub  = @Update予約テーブル_Web_SQL_技術者コード_sub,
    技術者コード_sub2 = @Update予約テーブル_Web_SQL_技術者コード_sub2,
    技術者コード_sub3 = @Update予約テーブル_Web_SQL_技術者コード_sub3,
    技術者コード_sub4 = @Update予約テーブル_Web_SQL_技術者コード_sub4,
    技術者コード_sub5 = @Update予約テーブル_Web_SQL_技術者コード_sub5,
    技術コード        = @Update予約テーブル_Web_SQL_技術コード,
    技術コード_sub    = @Update予約テーブル_Web_SQL_技術コード_sub,
    技術コード_sub2   = @Update予約テーブル_Web_SQL_技術コード_sub2,
    技術コード_sub3   = @Update予約テーブル_Web_SQL_技術コード_sub3,
    技術コード_sub4   = @Update予約テーブル_Web_SQL_技術コード_sub4,
    技術コード_sub5   = @Update予約テーブル_Web_SQL_技術コード_sub5,
    男女指名          = @Update予約テーブル_Web_SQL_男女指名,
    男女指名1         = @Update予約テーブル_Web_SQL_男女指名1,
    男女指名2         = @Update予約テーブル_Web_SQL_男女指名2,
    男女指名3         = @Update予約テーブル_Web_SQL_男女指名3,
    男女指名4         = @Update予約テーブル_Web_SQL_男女指名4,
    男女指名5         = @Update予約テーブル_Web_SQL_男女指名5,
    枠                = 1,
    枠1               = 1,
    枠2               = 1,
    枠3               = 1,
    枠4               = 1,
    枠5               = 1,
");
                // Each optional column is written only when both of its flags are true. Every
                // fragment ends in a comma and must be appended before the closing block, whose
                // last assignment has no comma before WHERE.
                if (p_ClmChk_予約テーブル_かんざしログID == true && p_ClmChk_Web_予約テーブル_かんざしログID == true)
                {
                    strSQL.Append(" かんざしログID = NULL, ");
                }
                // The slot loop below always adds all six 予約施術 parameters, but the statement only
                // references those whose columns were appended here.
                if (p_ClmChk_予約テーブル_予約施術 == true && p_ClmChk_予約テーブル_Web_予約施術 == true) strSQL.Append(" 予約施術        = @Update予約テーブル_Web_SQL_予約施術, ");
                if (p_ClmChk_予約テーブル_予約施術1 == true && p_ClmChk_予約テーブル_Web_予約施術1 == true) strSQL.Append(" 予約施術1        = @Update予約テーブル_Web_SQL_予約施術1, ");
                if (p_ClmChk_予約テーブル_予約施術2 == true && p_ClmChk_予約テーブル_Web_予約施術2 == true) strSQL.Append(" 予約施術2        = @Update予約テーブル_Web_SQL_予約施術2, ");
                if (p_ClmChk_予約テーブル_予約施術3 == true && p_ClmChk_予約テーブル_Web_予約施術3 == true) strSQL.Append(" 予約施術3        = @Update予約テーブル_Web_SQL_予約施術3, ");
                if (p_ClmChk_予約テーブル_予約施術4 == true && p_ClmChk_予約テーブル_Web_予約施術4 == true) strSQL.Append(" 予約施術4        = @Update予約テーブル_Web_SQL_予約施術4, ");
                if (p_ClmChk_予約テーブル_予約施術5 == true && p_ClmChk_予約テーブル_Web_予約施術5 == true) strSQL.Append(" 予約施術5        = @Update予約テーブル_Web_SQL_予約施術5, ");
                // The matching 早予約FLG parameter is added further down under this same condition,
                // so the placeholder and its parameter appear together or not at all.
                if (p_ClmChk_予約テーブル_早予約FLG == true && p_ClmChk_予約テーブル_Web_早予約FLG == true)
	            {
                    strSQL.Append(" 早予約FLG = @Update予約テーブル_Web_SQL_早予約FLG, ");
	            }
                // This closing block holds the last assignments and the WHERE clause; 付箋内容 comes
                // last, so it carries no comma.
                strSQL.Append(@"
    椅子コード        = @Update予約テーブル_Web_SQL_椅子コード,
    椅子コード_sub    = @Update予約テーブル_Web_SQL_椅子コード_sub,
    椅子コード_sub2   = @Update予約テーブル_Web_SQL_椅子コード_sub2,
    椅子コード_sub3   = @Update予約テーブル_Web_SQL_椅子コード_sub3,
    椅子コード_sub4   = @Update予約テーブル_Web_SQL_椅子コード_sub4,
    椅子コード_sub5   = @Update予約テーブル_Web_SQL_椅子コード_sub5,
    紹介者コード      = @Update予約テーブル_Web_SQL_紹介者コード,
    紹介者            = @Update予約テーブル_Web_SQL_紹介者,
    付箋FLG           = @Update予約テーブル_Web_SQL_付箋FLG,
    付箋内容          = @Update予約テーブル_Web_SQL_付箋内容
WHERE
    予約コード = @Update予約テーブル_Web_SQL_予約コード AND
    店舗コード = @Update予約テーブル_Web_SQL_店舗コード
");

                // Parameters are matched to placeholders by name, so their order in the list need
                // not follow the SET clause.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_新予約コード", SqlDbType.Char), strNewRsvCode, 0, 0));
                // When lblNew is showing, the customer code comes from lblNewCode, or is the
                // literal "新規" if that label is empty. Otherwise it is the text of txtCusCode.
                if (lblNew.Visible == true)
                {
                    if (lblNewCode.Text == "")
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_顧客コード", SqlDbType.Char), "新規", 0, 0));
                    }
                    else
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_顧客コード", SqlDbType.Char), lblNewCode.Text, 0, 0));
                    }
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_顧客コード", SqlDbType.Char), Utility.DbNullChk(txtCusCode.Text), 0, 0));
                }
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_顧客名", SqlDbType.Char), Utility.DbNullChk(txtCusName.Text), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_カナ名", SqlDbType.Char), Utility.DbNullChk(txtKana.Text), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_予約日", SqlDbType.Char), p_RsvDate, 0, 0));
                // A negative hour or minute means no arrival time was set. Otherwise 来店時間 and 開始時間
                // get the same date-less string, e.g. hour 9 and minute 5 give "1900/01/01
                // 9:5:00", since neither part is zero-padded.
                if (p_ComingHour >= 0 && p_ComingMinute >= 0)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_来店時間", SqlDbType.Char), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00", 0, 0));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_開始時間", SqlDbType.Char), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00", 0, 0));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_来店時間", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_開始時間", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                }
                // Each of the three radio choices maps to "1" when rdoNew, rdoDesignationYes or
                // rdoReservationYes respectively is checked, and to "0" otherwise.
                if (rdoNew.Checked == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_新規区分", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_新規区分", SqlDbType.Char), "0", 0, 0));
                }
                if (rdoDesignationYes.Checked == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_指名区分", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_指名区分", SqlDbType.Char), "0", 0, 0));
                }
                if (rdoReservationYes.Checked == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_予約区分", SqlDbType.Char), "1", 0, 0));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_予約区分", SqlDbType.Char), "0", 0, 0));
                }
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_来店動機", SqlDbType.Char), Utility.DbNullChk(p_ComingCode), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_メモ", SqlDbType.Char), Utility.DbNullChk(txtMemo.Text), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_コメント", SqlDbType.Char), Utility.DbNullChk(txtComment.Text), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_受付者コード", SqlDbType.Char), Utility.DbNullChk(Global.SelectStaffCode(p_ReceptionCode, true)), 0, 0));

                // There is one pass per staff slot, 0 to 5, so p_StaffList must hold at least six
                // entries. Each pass adds exactly seven parameters, whose names must match the
                // placeholders in the SQL above.
                for (int i = 0; i < 6; i++)
                {
                    String SetHour = "";
                    String SetMinute = "";
                    String SetStaff = "";
                    String SetMenu = "";
                    String SetGender = "";
                    String SetChair = "";
                    String SetMenuList = "";
                    switch (i)
                    {
                        // Slot 1 needs its own case because the time, minutes, staff, menu and
                        // chair names use a bare "_sub", while 男女指名 and 予約施術 use "1".
                        case 1:
                            SetHour = "Update予約テーブル_Web_SQL_予約時間_sub";
                            SetMinute = "Update予約テーブル_Web_SQL_予約分数_sub";
                            SetStaff = "Update予約テーブル_Web_SQL_技術者コード_sub";
                            SetMenu = "Update予約テーブル_Web_SQL_技術コード_sub";
                            SetGender = "Update予約テーブル_Web_SQL_男女指名1";
                            SetChair = "Update予約テーブル_Web_SQL_椅子コード_sub";
                            SetMenuList = "Update予約テーブル_Web_SQL_予約施術1";
                            break;
                        // Slots 2 to 5 append the digit to every name, e.g. i = 3 gives
                        // "..._予約時間_sub3", "..._男女指名3" and "..._予約施術3".
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            SetHour = "Update予約テーブル_Web_SQL_予約時間_sub" + i.ToString();
                            SetMinute = "Update予約テーブル_Web_SQL_予約分数_sub" + i.ToString();
                            SetStaff = "Update予約テーブル_Web_SQL_技術者コード_sub" + i.ToString();
                            SetMenu = "Update予約テーブル_Web_SQL_技術コード_sub" + i.ToString();
                            SetGender = "Update予約テーブル_Web_SQL_男女指名" + i.ToString();
                            SetChair = "Update予約テーブル_Web_SQL_椅子コード_sub" + i.ToString();
                            SetMenuList = "Update予約テーブル_Web_SQL_予約施術" + i.ToString();
                            break;
                        // Only slot 0 reaches the default, which uses the unsuffixed names that
                        // the first SET lines reference.
                        default:
                            SetHour = "Update予約テーブル_Web_SQL_予約時間";
                            SetMinute = "Update予約テーブル_Web_SQL_予約分数";
                            SetStaff = "Update予約テーブル_Web_SQL_技術者コード";
                            SetMenu = "Update予約テーブル_Web_SQL_技術コード";
                            SetGender = "Update予約テーブル_Web_SQL_男女指名";
                            SetChair = "Update予約テーブル_Web_SQL_椅子コード";
                            SetMenuList = "Update予約テーブル_Web_SQL_予約施術";
                            break;
                    }
                    // An empty staff code marks an unused slot, and all seven of its parameters
                    // are then sent as DbNullChk("").
                    if (p_StaffList[i].Code != "")
                    {
                        // Hour and Minute are joined without padding onto the 1900/01/01 date,
                        // e.g. 14 and 30 give "1900/01/01 14:30:00".
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetHour, SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + p_StaffList[i].Hour.ToString() + ":" + p_StaffList[i].Minute + ":00"), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetMinute, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].Time.ToString()), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetStaff, SqlDbType.Char), Utility.DbNullChk(Global.SelectStaffCode(p_StaffList[i].Code, true)), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetGender, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].GenderHope), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetChair, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].ChairCode), 0, 0));
                        // Only the first menu code goes to the 技術コード column. The whole list is
                        // joined with commas for the 予約施術 column, e.g. codes M1 and M2 give
                        // "M1,M2".
                        if (p_StaffList[i].MenuCode.Count > 0)
                        {
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetMenu, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].MenuCode[0]), 0, 0));

                            StringBuilder sb = new StringBuilder();
                            for (int k = 0; k < p_StaffList[i].MenuCode.Count; k++)
                            {
                                sb.Append(k > 0 ? "," : "");
                                sb.Append(p_StaffList[i].MenuCode[k]);
                            }
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetMenuList, SqlDbType.Char), Utility.DbNullChk(sb.ToString()), 0, 0));
                        }
                        else
                        {
                            // With no menu codes, both the single code and the joined list are
                            // sent as DbNullChk("").
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetMenu, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetMenuList, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        }
                    }
                    else
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetHour, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetMinute, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetStaff, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetMenu, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetGender, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetChair, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(SetMenuList, SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                    }
                }

                // These two fill the WHERE clause: the old booking code, not strNewRsvCode, and
                // the shop code from Global.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_予約コード", SqlDbType.Char), p_RsvCode, 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));

                // This uses the same double condition as the SQL fragment above. A checked
                // rdoEarlyDiscountYes sends "1"; otherwise the value is DbNullChk(""), not "0".
                if (p_ClmChk_予約テーブル_早予約FLG == true && p_ClmChk_予約テーブル_Web_早予約FLG == true)
                {
                    if (rdoEarlyDiscountYes.Checked == true)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_早予約FLG", SqlDbType.Char), "1", 0, 0));
                    }
                    else
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_早予約FLG", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                    }
                }
                // p_RsvScreenSize picks which of the two introducer text boxes is read. Both
                // introducer parameters are VarChar, unlike the Char used everywhere else.
                if (p_RsvScreenSize == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCodeW.Text), 0, 0));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCode.Text), 0, 0));
                }
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_紹介者", SqlDbType.VarChar), Utility.DbNullChk(p_IntroducerName), 0, 0));

                // Sticky note colours map to the codes the booking's read shows, 0 to 5: red,
                // orange, yellow, green, blue and purple. No note stores the DbNullChk("") result.
                switch (FusenColor)
                {
                    case Global.enumFusenColor.Red: //赤
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_付箋FLG", SqlDbType.Char), "0", 0, 0));
                        break;
                    case Global.enumFusenColor.Orange: //オレンジ
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_付箋FLG", SqlDbType.Char), "1", 0, 0));
                        break;
                    case Global.enumFusenColor.Yellow: //黄
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_付箋FLG", SqlDbType.Char), "2", 0, 0));
                        break;
                    case Global.enumFusenColor.Green: //緑
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_付箋FLG", SqlDbType.Char), "3", 0, 0));
                        break;
                    case Global.enumFusenColor.Blue: //青
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_付箋FLG", SqlDbType.Char), "4", 0, 0));
                        break;
                    case Global.enumFusenColor.Purple: //紫
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_付箋FLG", SqlDbType.Char), "5", 0, 0));
                        break;
                    // Any FusenColor outside the six named colours sends DbNullChk("") as the
                    // flag.
                    default:
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_付箋FLG", SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                        break;
                }

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル_Web_SQL_付箋内容", SqlDbType.Char), Utility.DbNullChk(p_FusenText), 0, 0));

                // True only means the text and parameters are ready; the statement has not been
                // run.
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is logged and the caller sees false, while spc may hold only
                // part of the parameters.
                Utility.ErrLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// WEB予約テーブル：予約変更(予約禁止)
        /// </summary>
        private Boolean Update予約テーブル予約禁止_Web_SQL(String strNewRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            try
            {
                // This variant resets its outputs and checks the network just as the full update
                // does.
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();

                if (NetworkInterface.GetIsNetworkAvailable() == false)
                {
                    MessageBox.Show("ネットワークに接続されていないためWEB本社システムへ登録できませんでした。" + "\r\n" + "ネットワーク回線復旧後、手動送信してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                DataTable dt = new DataTable();

                // This SET list is shorter: only date, time, duration, staff, chair and comment
                // come from the form, and it still renames the row found by old code and shop.
                // 予約取得日時 uses the database server's clock through GETDATE(), while 受付日 and 受付時間
                // below use the local machine's clock.
                strSQL.Append(@"
UPDATE
    予約テーブル
SET
    予約コード        = @Update予約テーブル予約禁止_Web_SQL_新予約コード,
    予約日            = @Update予約テーブル予約禁止_Web_SQL_予約日,
    予約時間          = @Update予約テーブル予約禁止_Web_SQL_予約時間,
    受付日            = @Update予約テーブル予約禁止_Web_SQL_受付日,
    受付時間          = @Update予約テーブル予約禁止_Web_SQL_受付時間,
    技術者コード      = @Update予約テーブル予約禁止_Web_SQL_技術者コード,
    椅子コード        = @Update予約テーブル予約禁止_Web_SQL_椅子コード,
    コメント          = @Update予約テーブル予約禁止_Web_SQL_コメント,
    予約取得日時      = GETDATE(),
");
                // The optional かんざしログID fragment must go before the closing block, because 予約分数 is
                // the last assignment and has no trailing comma.
                if (p_ClmChk_予約テーブル_かんざしログID == true && p_ClmChk_Web_予約テーブル_かんざしログID == true)
                {
                    strSQL.Append(" かんざしログID = NULL, ");
                }
                strSQL.Append(@"
    予約分数          = @Update予約テーブル予約禁止_Web_SQL_予約分数
WHERE
    予約コード = @Update予約テーブル予約禁止_Web_SQL_予約コード AND
    店舗コード = @Update予約テーブル予約禁止_Web_SQL_店舗コード
");

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_新予約コード", SqlDbType.Char), strNewRsvCode, 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_予約日", SqlDbType.Char), p_RsvDate, 0, 0));
                // Only p_StaffList[0] is read here; slots 1 to 5 play no part in this variant.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_予約時間", SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + p_StaffList[0].Hour.ToString() + ":" + p_StaffList[0].Minute + ":00"), 0, 0));
                // The local date is formatted as "yyyy/MM/dd". The time below is zero-padded by
                // "HH:mm:ss", e.g. 9:05:07 becomes "1900/01/01 09:05:07", unlike the unpadded
                // reservation time.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_受付日", SqlDbType.Char), DateTime.Now.ToString("yyyy/MM/dd"), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_受付時間", SqlDbType.Char), "1900/01/01 " + DateTime.Now.ToString("HH:mm:ss"), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_技術者コード", SqlDbType.Char), Utility.DbNullChk(Global.SelectStaffCode(p_StaffList[0].Code, true)), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_椅子コード", SqlDbType.Char), Utility.DbNullChk(p_StaffList[0].ChairCode), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_コメント", SqlDbType.Char), Utility.DbNullChk(txtComment.Text), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_予約分数", SqlDbType.Char), Utility.DbNullChk(p_StaffList[0].Time.ToString()), 0, 0));
                // As in the full update, the old booking code and the shop code fill the WHERE
                // clause.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_予約コード", SqlDbType.Char), p_RsvCode, 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                return true;
            }
            catch (Exception ex)
            {
                // The error is logged and the caller gets false with possibly partial outputs.
                Utility.ErrLog(ex.ToString());
                return false;
            }
        }
    }
}
