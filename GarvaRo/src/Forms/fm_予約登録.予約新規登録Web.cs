/*
 * Builds, without running it, a parameterised INSERT into 予約テーブル for a new reservation, and
 * returns the SQL text and its parameters to the caller through the two ref arguments. Values come
 * from the form's controls and from form state such as p_RsvDate, p_StaffList, the p_ClmChk_
 * flags, FusenColor and p_FusenText. The column list and the VALUES list are assembled in matching
 * order. Optional column groups are included only when both their local check and their Web check
 * are true. Parameters are bound by name, so the order of the spc.Add calls does not have to
 * follow the SQL. True can also come back with empty SQL, while false means no network or a caught
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1Input;

namespace GarvaRo.Forms
{
    using Classes;

    public partial class fm_予約登録
    {
        /// <summary>
        /// 予約テーブルINSERT_WEB用
        /// </summary>
        private bool Insert予約テーブル_Web_SQL(string strNewRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            // Everything, including the Substring call below, runs inside the try, so any
            // exception is logged and reported as false instead of reaching the caller.
            try
            {
                // Both ref arguments are replaced, not appended to, so anything the caller passed
                // in is discarded. On each early return the caller sees these fresh, empty
                // objects.
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();

                // When the ninth character (index 8) of p_RsvCode is "9", nothing is built and
                // true comes back with empty SQL and no parameters. The check reads p_RsvCode, not
                // strNewRsvCode. A p_RsvCode shorter than nine characters makes Substring throw,
                // which the catch turns into false.
                if (p_RsvCode.Substring(8, 1) == "9")
                {
                    return true;
                }

                //2016/10/12 ネットワークチェック追加
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    // GetIsNetworkAvailable only reports whether some network interface is up, not
                    // whether the server can be reached. When it is false, a message box is shown
                    // and false is returned with the builder and list still empty.
                    MessageBox.Show("ネットワークに接続されていないためWEB本社システムへ登録できませんでした。\r\nネットワーク回線復旧後、手動送信してください。",
                                    "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The fixed leading columns end with a comma after 枠5. That lets the optional
                // groups below, and then the fixed tail, follow without special handling of
                // separators, even when no optional column is added.
                strSQL.Append("\r\nINSERT INTO\r\n    予約テーブル\r\n(\r\n    店舗コード,\r\n    予約コード,\r\n    予約日,\r\n    受付日,\r\n    受付時間,\r\n    顧客コード,\r\n    顧客名,\r\n    カナ名,\r\n    新規区分,\r\n    指名区分,\r\n    予約区分,\r\n    来店時間,\r\n    開始時間,\r\n    来店動機,\r\n    メモ,\r\n    コメント,\r\n    受付者コード,\r\n    予約時間,\r\n    予約時間_sub,\r\n    予約時間_sub2,\r\n    予約時間_sub3,\r\n    予約時間_sub4,\r\n    予約時間_sub5,\r\n    予約分数,\r\n    予約分数_sub,\r\n    予約分数_sub2,\r\n    予約分数_sub3,\r\n    予約分数_sub4,\r\n    予約分数_sub5,\r\n    技術者コード,\r\n    技術者コード_sub,\r\n    技術者コード_sub2,\r\n    技術者コード_sub3,\r\n    技術者コード_sub4,\r\n    技術者コード_sub5,\r\n    技術コード,\r\n    技術コード_sub,\r\n    技術コード_sub2,\r\n    技術コード_sub3,\r\n    技術コード_sub4,\r\n    技術コード_sub5,\r\n    男女指名,\r\n    男女指名1,\r\n    男女指名2,\r\n    男女指名3,\r\n    男女指名4,\r\n    男女指名5,\r\n    枠,\r\n    枠1,\r\n    枠2,\r\n    枠3,\r\n    枠4,\r\n    枠5,");

                // Each optional column needs both its local-table check and its Web-table check.
                // The same six conditions are repeated for the placeholders in the VALUES part,
                // and the two sets must stay identical or the column and value counts will differ.
                // Each fragment ends in ", " so the next one can follow directly.
                if (p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術) strSQL.Append("    予約施術, ");
                if (p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1) strSQL.Append("    予約施術1, ");
                if (p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2) strSQL.Append("    予約施術2, ");
                if (p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3) strSQL.Append("    予約施術3, ");
                if (p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4) strSQL.Append("    予約施術4, ");
                if (p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5) strSQL.Append("    予約施術5, ");
                
                //2014/12/06 ▼ 機能追加 WEB本社と共通
                if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_予約テーブル_Web_早予約FLG)
                {
                    // The early-reservation column is added under its own pair of checks. The same
                    // pair gates its placeholder and its parameter further down.
                    strSQL.Append("    早予約FLG, ");
                }
                //2014/12/06 ▲ 機能追加 WEB本社と共通

                if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                {
                    // These ten family-information columns form one group behind a single pair of
                    // checks. The same pair gates the matching placeholders, the four birth and
                    // phone parameters, the per-slot 家族情報 parameters, and which source feeds 紹介者.
                    strSQL.Append("    誕生年, ");
                    strSQL.Append("    誕生月, ");
                    strSQL.Append("    誕生日, ");
                    strSQL.Append("    電話番号, ");
                    strSQL.Append("    家族情報, ");
                    strSQL.Append("    家族情報_sub, ");
                    strSQL.Append("    家族情報_sub2, ");
                    strSQL.Append("    家族情報_sub3, ");
                    strSQL.Append("    家族情報_sub4, ");
                    strSQL.Append("    家族情報_sub5, ");
                }

                // Closes the column list with the chair, introducer and sticky-note columns, then
                // opens VALUES. The six 枠 columns get the literal 1 instead of placeholders, so no
                // 枠 parameter is ever added. 紹介者コード later comes from txtIntroducerCodeW or
                // txtIntroducerCode, chosen by p_RsvScreenSize. 紹介者 comes from
                // strEncIntroduce_Yoyaku when the family columns are on, and otherwise from
                // txtIntroducerNameW whatever p_RsvScreenSize is.
                strSQL.Append("\r\n    椅子コード,\r\n    椅子コード_sub,\r\n    椅子コード_sub2,\r\n    椅子コード_sub3,\r\n    椅子コード_sub4,\r\n    椅子コード_sub5,\r\n    紹介者コード,\r\n    紹介者,\r\n    付箋FLG,\r\n    付箋内容\r\n)\r\nVALUES\r\n(\r\n    @Insert予約テーブル_Web_SQL_店舗コード,\r\n    @Insert予約テーブル_Web_SQL_予約コード,\r\n    @Insert予約テーブル_Web_SQL_予約日,\r\n    @Insert予約テーブル_Web_SQL_受付日,\r\n    @Insert予約テーブル_Web_SQL_受付時間,\r\n    @Insert予約テーブル_Web_SQL_顧客コード,\r\n    @Insert予約テーブル_Web_SQL_顧客名,\r\n    @Insert予約テーブル_Web_SQL_カナ名,\r\n    @Insert予約テーブル_Web_SQL_新規区分,\r\n    @Insert予約テーブル_Web_SQL_指名区分,\r\n    @Insert予約テーブル_Web_SQL_予約区分,\r\n    @Insert予約テーブル_Web_SQL_来店時間,\r\n    @Insert予約テーブル_Web_SQL_開始時間,\r\n    @Insert予約テーブル_Web_SQL_来店動機,\r\n    @Insert予約テーブル_Web_SQL_メモ,\r\n    @Insert予約テーブル_Web_SQL_コメント,\r\n    @Insert予約テーブル_Web_SQL_受付者コード,\r\n    @Insert予約テーブル_Web_SQL_予約時間,\r\n    @Insert予約テーブル_Web_SQL_予約時間_sub,\r\n    @Insert予約テーブル_Web_SQL_予約時間_sub2,\r\n    @Insert予約テーブル_Web_SQL_予約時間_sub3,\r\n    @Insert予約テーブル_Web_SQL_予約時間_sub4,\r\n    @Insert予約テーブル_Web_SQL_予約時間_sub5,\r\n    @Insert予約テーブル_Web_SQL_予約分数,\r\n    @Insert予約テーブル_Web_SQL_予約分数_sub,\r\n    @Insert予約テーブル_Web_SQL_予約分数_sub2,\r\n    @Insert予約テーブル_Web_SQL_予約分数_sub3,\r\n    @Insert予約テーブル_Web_SQL_予約分数_sub4,\r\n    @Insert予約テーブル_Web_SQL_予約分数_sub5,\r\n    @Insert予約テーブル_Web_SQL_技術者コード,\r\n    @Insert予約テーブル_Web_SQL_技術者コード_sub,\r\n    @Insert予約テーブル_Web_SQL_技術者コード_sub2,\r\n    @Insert予約テーブル_Web_SQL_技術者コード_sub3,\r\n    @Insert予約テーブル_Web_SQL_技術者コード_sub4,\r\n    @Insert予約テーブル_Web_SQL_技術者コード_sub5,\r\n    @Insert予約テーブル_Web_SQL_技術コード,\r\n    @Insert予約テーブル_Web_SQL_技術コード_sub,\r\n    @Insert予約テーブル_Web_SQL_技術コード_sub2,\r\n    @Insert予約テーブル_Web_SQL_技術コード_sub3,\r\n    @Insert予約テーブル_Web_SQL_技術コード_sub4,\r\n    @Insert予約テーブル_Web_SQL_技術コード_sub5,\r\n    @Insert予約テーブル_Web_SQL_男女指名,\r\n    @Insert予約テーブル_Web_SQL_男女指名1,\r\n    @Insert予約テーブル_Web_SQL_男女指名2,\r\n    @Insert予約テーブル_Web_SQL_男女指名3,\r\n    @Insert予約テーブル_Web_SQL_男女指名4,\r\n    @Insert予約テーブル_Web_SQL_男女指名5,\r\n    1,\r\n    1,\r\n    1,\r\n    1,\r\n    1,\r\n    1,");

                // Placeholders for the optional columns, in the same order and under the same
                // conditions as the column names above.
                if (p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術) strSQL.Append("    @Insert予約テーブル_Web_SQL_予約施術, ");
                if (p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1) strSQL.Append("    @Insert予約テーブル_Web_SQL_予約施術1, ");
                if (p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2) strSQL.Append("    @Insert予約テーブル_Web_SQL_予約施術2, ");
                if (p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3) strSQL.Append("    @Insert予約テーブル_Web_SQL_予約施術3, ");
                if (p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4) strSQL.Append("    @Insert予約テーブル_Web_SQL_予約施術4, ");
                if (p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5) strSQL.Append("    @Insert予約テーブル_Web_SQL_予約施術5, ");
                
                //2014/12/06 ▼ 機能追加 WEB本社と共通
                if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_予約テーブル_Web_早予約FLG)
                {
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_早予約FLG, ");
                }
                //2014/12/06 ▲ 機能追加 WEB本社と共通

                if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                {
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_誕生年, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_誕生月, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_誕生日, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_電話番号, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_家族情報, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_家族情報_sub, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_家族情報_sub2, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_家族情報_sub3, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_家族情報_sub4, ");
                    strSQL.Append("    @Insert予約テーブル_Web_SQL_家族情報_sub5, ");
                }

                // From here on only parameters are added. The store code comes from
                // Global.g_ShopCode and the reservation code from strNewRsvCode. 受付日 is today
                // formatted with yyyy/MM/dd, where '/' becomes the current culture's date
                // separator. 受付時間 joins the fixed date 1900/01/01 with the current time, so
                // 14:03:07 gives "1900/01/01 14:03:07".
                strSQL.Append("\r\n    @Insert予約テーブル_Web_SQL_椅子コード,\r\n    @Insert予約テーブル_Web_SQL_椅子コード_sub,\r\n    @Insert予約テーブル_Web_SQL_椅子コード_sub2,\r\n    @Insert予約テーブル_Web_SQL_椅子コード_sub3,\r\n    @Insert予約テーブル_Web_SQL_椅子コード_sub4,\r\n    @Insert予約テーブル_Web_SQL_椅子コード_sub5,\r\n    @Insert予約テーブル_Web_SQL_紹介者コード,\r\n    @Insert予約テーブル_Web_SQL_紹介者,\r\n    @Insert予約テーブル_Web_SQL_付箋FLG,\r\n    @Insert予約テーブル_Web_SQL_付箋内容\r\n)\r\n");

                //店舗コード
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode));
                //予約コード
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_予約コード", SqlDbType.Char), strNewRsvCode));
                //予約日
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_予約日", SqlDbType.Char), p_RsvDate));
                //受付日
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_受付日", SqlDbType.Char), DateTime.Now.ToString("yyyy/MM/dd")));
                //受付時間
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_受付時間", SqlDbType.Char), "1900/01/01 " + DateTime.Now.ToString("HH:mm:ss")));

                // The customer code falls back in three steps: the typed code if present, else the
                // text of lblNewCode, else the literal "新規".
                if (txtCusCode.Text == "")
                {
                    if (lblNewCode.Text == "")
                    {
                        //顧客コード
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_顧客コード", SqlDbType.Char), "新規"));
                    }
                    else
                    {
                        //顧客コード
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_顧客コード", SqlDbType.Char), lblNewCode.Text));
                    }
                }
                else
                {
                    //顧客コード
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_顧客コード", SqlDbType.Char), txtCusCode.Text));
                }
                //顧客名
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_顧客名", SqlDbType.Char), this.txtCusName.Text));
                //カナ名
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_カナ名", SqlDbType.Char), txtKana.Text));
                //新規区分
                if (rdoNew.Checked == true)
                {
                    // Each radio button maps to "1" when checked and "0" otherwise. 指名区分 and 予約区分
                    // below follow the same pattern.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_新規区分", SqlDbType.Char), "1"));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_新規区分", SqlDbType.Char), "0"));
                }
                //指名区分           
                if (rdoDesignationYes.Checked == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_指名区分", SqlDbType.Char), "1"));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_指名区分", SqlDbType.Char), "0"));
                }
                //予約区分
                if (rdoReservationYes.Checked == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_予約区分", SqlDbType.Char), "1"));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_予約区分", SqlDbType.Char), "0"));
                }
                //来店時間

                if (p_ComingHour >= 0 && p_ComingMinute >= 0)
                {
                    // 来店時間 and 開始時間 get the same value, built without zero padding, so hour 9 and
                    // minute 5 give "1900/01/01 9:5:00".
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_来店時間", SqlDbType.Char), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00"));
                    //開始時間
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_開始時間", SqlDbType.Char), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00"));
                }
                else
                {
                    // If either the hour or the minute is negative, both time parameters get
                    // DbNullChk("") instead.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_来店時間", SqlDbType.Char), Utility.DbNullChk("")));
                    //開始時間
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_開始時間", SqlDbType.Char), Utility.DbNullChk("")));
                }
                //来店動機
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_来店動機", SqlDbType.Char), Utility.DbNullChk(p_ComingCode)));
                //メモ
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_メモ", SqlDbType.Char), Utility.DbNullChk((this.txtMemo.Text))));
                //コメント
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_コメント", SqlDbType.Char), Utility.DbNullChk((this.txtComment.Text))));
                //受付者コード
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_受付者コード", SqlDbType.Char), Utility.DbNullChk(Global.SelectStaffCode(p_ReceptionCode, true))));

                // The four birth and phone parameters pass the strEnc..._Yoyaku fields as they
                // are, without DbNullChk. They are added only when their columns were put into the
                // SQL.
                if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                {
                    //誕生年
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_誕生年", SqlDbType.Char), strEncYear_Yoyaku));
                    //誕生月
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_誕生月", SqlDbType.Char), strEncMonth_Yoyaku));
                    //誕生日
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_誕生日", SqlDbType.Char), strEncDay_Yoyaku));
                    //電話
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_電話番号", SqlDbType.Char), strEncTel_Yoyaku));
                }

                // Reads staff slots p_StaffList[0] through p_StaffList[5]. Each slot feeds one set
                // of 予約時間, 予約分数, 技術者コード, 技術コード, 男女指名, 椅子コード and 予約施術 parameters, plus 家族情報 when
                // the family columns are on.
                for (int i = 0; i <= 5; i++)
                {
                    // The names are reset on each pass. sFamilyNo stays empty when the family
                    // columns are off, and in that case it is never used.
                    string ps_time = "";
                    string ps_minute = "";
                    string menu_code = "";
                    string code = "";
                    string gender_hope = "";
                    string room_code = "";
                    string menu_sub = "";
                    string sFamilyNo = "";

                    // Slot 0 uses the bare names, and slot 1 adds "_sub" with no digit. 男女指名 and
                    // 予約施術 instead take the plain digit. For example, i = 1 gives 予約時間_sub and
                    // 男女指名1, and i = 3 gives 予約時間_sub3 and 男女指名3.
                    switch (i)
                    {
                        case 1:
                            ps_time = "Insert予約テーブル_Web_SQL_予約時間_sub";
                            ps_minute = "Insert予約テーブル_Web_SQL_予約分数_sub";
                            menu_code = "Insert予約テーブル_Web_SQL_技術者コード_sub";
                            code = "Insert予約テーブル_Web_SQL_技術コード_sub";
                            gender_hope = "Insert予約テーブル_Web_SQL_男女指名1";
                            room_code = "Insert予約テーブル_Web_SQL_椅子コード_sub";
                            menu_sub = "Insert予約テーブル_Web_SQL_予約施術1";
                            //家族情報コード追加 2014/08/01
                            if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                            {
                                sFamilyNo = "Insert予約テーブル_Web_SQL_家族情報_sub";
                            }
                            break;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            // string.Concat appends the integer as text, so i = 4 gives
                            // "Insert予約テーブル_Web_SQL_予約時間_sub4".
                            ps_time = string.Concat("Insert予約テーブル_Web_SQL_予約時間_sub", i);
                            ps_minute = string.Concat("Insert予約テーブル_Web_SQL_予約分数_sub", i);
                            menu_code = string.Concat("Insert予約テーブル_Web_SQL_技術者コード_sub", i);
                            code = string.Concat("Insert予約テーブル_Web_SQL_技術コード_sub", i);
                            gender_hope = string.Concat("Insert予約テーブル_Web_SQL_男女指名", i);
                            room_code = string.Concat("Insert予約テーブル_Web_SQL_椅子コード_sub", i);
                            menu_sub = string.Concat("Insert予約テーブル_Web_SQL_予約施術", i);
                            //家族情報コード追加 2014/08/01
                            if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                            {
                                sFamilyNo = string.Concat("Insert予約テーブル_Web_SQL_家族情報_sub", i);
                            }
                            break;
                        default:
                            ps_time = "Insert予約テーブル_Web_SQL_予約時間";
                            ps_minute = "Insert予約テーブル_Web_SQL_予約分数";
                            menu_code = "Insert予約テーブル_Web_SQL_技術者コード";
                            code = "Insert予約テーブル_Web_SQL_技術コード";
                            gender_hope = "Insert予約テーブル_Web_SQL_男女指名";
                            room_code = "Insert予約テーブル_Web_SQL_椅子コード";
                            menu_sub = "Insert予約テーブル_Web_SQL_予約施術";
                            //家族情報コード追加 2014/08/01
                            if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                            {
                                sFamilyNo = "Insert予約テーブル_Web_SQL_家族情報";
                            }
                            break;
                    }
                    // A slot counts as filled when its staff Code is not empty. Filled slots send
                    // their own data, and empty ones send DbNullChk("") for each column. Either
                    // way the same set of parameter names is added for the slot.
                    if (p_StaffList[i].Code != "")
                    {
                        // The start time joins hour and minute onto the fixed date without
                        // padding, as 来店時間 does. 予約分数 is the slot's Time as text.
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(ps_time, SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + p_StaffList[i].Hour +
                                                            ":" + p_StaffList[i].Minute + ":00")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(ps_minute, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].Time.ToString())));
                        // The staff code goes through Global.SelectStaffCode with true before it
                        // is stored, as the reception code above does.
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(menu_code, SqlDbType.Char), Utility.DbNullChk(Global.SelectStaffCode(p_StaffList[i].Code, true))));//担当者コード
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(gender_hope, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].GenderHope)));//男女指名
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(room_code, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].ChairCode)));//椅子コード

                        // With at least one menu code, 技術コード takes the first and 予約施術 takes all of
                        // them joined by commas. With none, both take p_DefaultMenuCode.
                        if (p_StaffList[i].MenuCode.Count > 0)
                        {
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(code, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].MenuCode[0])));//技術コード

                            StringBuilder oSb = new StringBuilder();
                            //施術

                            for (int j = 0; j < p_StaffList[i].MenuCode.Count; j++)
                            {
                                // No comma before the first code and one before each later code,
                                // so codes a, b, c give "a,b,c". Appending the empty string at j =
                                // 0 changes nothing.
                                if (j <= 0)
                                {
                                    oSb.Append("");
                                }
                                else
                                {
                                    oSb.Append(",");
                                }
                                oSb.Append(p_StaffList[i].MenuCode[j]);
                            }
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(menu_sub, SqlDbType.Char), Utility.DbNullChk(oSb.ToString())));
                        }
                        else
                        {
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(code, SqlDbType.Char), Utility.DbNullChk(p_DefaultMenuCode)));//技術コード
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(menu_sub, SqlDbType.Char), Utility.DbNullChk(p_DefaultMenuCode)));
                        }

                        //家族情報コード追加 2014/08/01
                        if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                        {
                            // The slot's FamilyNo is added under the name chosen in the switch,
                            // and only when the family columns are on.
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(sFamilyNo, SqlDbType.Char), Utility.DbNullChk(p_StaffList[i].FamilyNo)));
                        }
                    }
                    else
                    {
                        // An unfilled slot still supplies each of its parameters, with
                        // DbNullChk("") as the value.
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(ps_time, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(ps_minute, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(menu_code, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(code, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(gender_hope, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(room_code, SqlDbType.Char), Utility.DbNullChk("")));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter(menu_sub, SqlDbType.Char), Utility.DbNullChk("")));

                        //家族情報コード追加 2014/08/01
                        if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                        {
                            spc.Add(Utility.SqlParameterCreate(new SqlParameter(sFamilyNo, SqlDbType.Char), Utility.DbNullChk("")));
                        }
                    }
                }

                //2014/12/06 ▼ 機能追加 WEB本社と共通

                if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_予約テーブル_Web_早予約FLG)
                {
                    // Checked gives "1" and unchecked gives "0". Unlike most parameters above,
                    // which use Char, these use VarChar.
                    if (rdoEarlyDiscountYes.Checked == true)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_早予約FLG", SqlDbType.VarChar), "1"));
                    }
                    else
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_早予約FLG", SqlDbType.VarChar), "0"));
                    }

                }
                //2014/12/06 ▲ 機能追加 WEB本社と共通

                //紹介者コード
                if (p_RsvScreenSize)
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCodeW.Text)));
                else
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCode.Text)));

                //紹介者
                if (p_ClmChk_予約テーブル_家族情報 && p_ClmChk_Web_予約テーブル_家族情報)
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_紹介者", SqlDbType.VarChar), strEncIntroduce_Yoyaku));
                else
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_紹介者", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerNameW.Text)));

                // Colour to the flag number the booking's read shows: RED 0, ORANGE 1, YELLOW 2,
                // GREEN 3, BLUE 4, purple 5. No note (NON) goes through DbNullChk("").
                switch (FusenColor)
                {
                    case Global.enumFusenColor.RED:
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_付箋FLG", SqlDbType.VarChar), "0"));
                        break;
                    case Global.enumFusenColor.ORANGE:
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_付箋FLG", SqlDbType.VarChar), "1"));
                        break;
                    case Global.enumFusenColor.YELLOW:
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_付箋FLG", SqlDbType.VarChar), "2"));
                        break;
                    case Global.enumFusenColor.GREEN:
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_付箋FLG", SqlDbType.VarChar), "3"));
                        break;
                    case Global.enumFusenColor.BLUE:
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_付箋FLG", SqlDbType.VarChar), "4"));
                        break;
                    case Global.enumFusenColor.purple:
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_付箋FLG", SqlDbType.VarChar), "5"));
                        break;
                    default:
                        // Any colour not listed above, not only NON, ends up here.
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_付箋FLG", SqlDbType.VarChar), Utility.DbNullChk("")));
                        break;
                }
                // The note text is sent whatever the colour, so a note can be stored even when the
                // flag went through DbNullChk("").
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル_Web_SQL_付箋内容", SqlDbType.VarChar), Utility.DbNullChk(p_FusenText)));


                // True means strSQL and spc are complete; this method itself has not sent anything
                // to the database.
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the network case, no message is shown. The full exception text goes to
                // Utility.ErrLog and false is returned, with strSQL and spc still holding whatever
                // was built before the failure.
                Utility.ErrLog(ex.ToString());
                return false;
            }
        }
    }
}
