/*
 * Moves or reassigns one existing reservation, in its main slot or in one of five sub slots, and
 * keeps the data that depends on it in step. UpdateRsv first reads the row by its code and stops
 * with false if it is gone. When the date changes, it runs setting-driven checks and derives a new
 * reservation code. It then logs the change, writes the new staff or chair code, start time and
 * minutes into the fetched DataRow, optionally pushes that row to the web database, and builds one
 * UPDATE from it. Treatment and temporary sales rows are then re-keyed, the matching cached
 * RsvInfo is edited, and a refresh time is written to Astaff2.ini.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : GarvaRo.UserControls.uc_ベース用
    {
        /// <summary>
        /// 引数で指定された条件を基に予約テーブルを更新
        /// </summary>
        private Boolean UpdateRsv(string strRsvCode, string strStaffCode, string strStaffName,
                                  string strStartTime, string strEndTime, string strSub, bool bGenderChange, string strDateBefore, string strDateAfter, ref string strRsvCodeNew)
        {
            // pList and dt are scratch objects that are replaced before each query. dt2 keeps the
            // fetched reservation for the whole method: its first row is edited in memory and
            // later read back to build every UPDATE parameter.
            List<SqlParameter> pList = new List<SqlParameter>();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();

            //引数と同じ予約コードがあるか確認
            StringBuilder sbSQL = new StringBuilder();
            // The row is read WITH(NOLOCK), so other open transactions on 予約テーブル do not block this
            // read.
            sbSQL.Append("SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード");
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
            Classes.Utility.SelectSQL(sbSQL, dt2, pList);
            // When no row matches, nothing has been written yet. The user may choose a reload
            // through DateChange, and false is returned either way.
            if (dt2.Rows.Count == 0)
            {
                DialogResult dlg = MessageBox.Show("予約が存在しません。\r\n画面を更新しますか？",
                                                      "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (dlg == DialogResult.Yes)
                {
                    DateChange();
                }
                return false;
            }

            // The new code starts equal to the old one and changes only when the date changes. A
            // same-day move therefore keeps its code, and the re-keying of 予約施術 further down is
            // skipped.
            strRsvCodeNew = strRsvCode;
            //変更前と変更後の日付が違っていた場合
            if (strDateBefore != strDateAfter)
            {
                // Substring(8, 1) reads the ninth character, so this line throws on a code shorter
                // than nine characters.
                if (strRsvCode.Substring(8, 1) == "9")  //WEB予約
                {
                    // Taken together, the two checks allow a date change here only when setting
                    // 90109 is "1" and setting 90105 is anything other than "3". Each refusal
                    // shows a message, reloads through DateChange and returns false before any
                    // write.
                    if (Classes.Global.GetHensuData("90109") != "1")
                    {
                        MessageBox.Show("WEB予約の日付の変更はできません。", "予約表",
                                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        DateChange();
                        return false;
                    }
                    if(Classes.Global.GetHensuData("90109") == "1" && Classes.Global.GetHensuData("90105") == "3")
                    {
                        MessageBox.Show("WEB予約の日付の変更はできません。", "予約表",
                                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        DateChange();
                        return false;
                    }
                }

                // A date change is allowed only when all five sub staff columns are empty. Any
                // non-empty one takes the same refuse, reload and return-false path.
                if (dt2.Rows[0]["技術者コード_sub"].ToString() != "" || dt2.Rows[0]["技術者コード_sub2"].ToString() != "" || dt2.Rows[0]["技術者コード_sub3"].ToString() != "" ||
                    dt2.Rows[0]["技術者コード_sub4"].ToString() != "" || dt2.Rows[0]["技術者コード_sub5"].ToString() != "")
                {
                    MessageBox.Show("サブ担当者が登録されているため日付の変更はできません。", "予約表",
                                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    DateChange();
                    return false;
                }
                //気にしない設定になっていたら回線確認はしない
                if (Classes.Global.GetHensuData("90110") == "1")
                {
                    //NTTの回線確認
                    if (NetworkConnectCheck() == false)
                    {
                        // With setting 90110 at "1", a failed NetworkConnectCheck stops the method
                        // before any write. Otherwise the code for the new date comes from
                        // Global.Select予約コードNEW.
                        MessageBox.Show("回線を確認して下さい。\r\nスマホ予約連動ができなくなる為、登録を中断します。", "予約表",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DateChange();
                        return false;
                    }
                    //新予約コードを作成
                    strRsvCodeNew = Classes.Global.Select予約コードNEW(strDateAfter);
                }
                else
                {
                    //予約コードを作成
                    pList = new List<SqlParameter>();
                    // Local numbering: the new code is the highest existing code for the target
                    // date plus one.
                    dt = new DataTable();
                    sbSQL = new StringBuilder();
                    sbSQL.Append("SELECT MAX(予約コード) AS 予約コード FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード LIKE @予約コード");
                    // The pattern is the date with slashes removed followed by "0%". Only codes
                    // whose ninth character is "0" are therefore counted, and the "9" codes tested
                    // above are never picked up as the maximum.
                    pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strDateAfter.Replace("/", "") + "0%"));
                    Classes.Utility.SelectSQL(sbSQL, dt, pList);
                    if (dt.Rows.Count > 0 && dt.Rows[0]["予約コード"].ToString() != "")
                    {
                        // The whole code is parsed as a long and incremented, so the suffix
                        // carries into the date digits only past all nines. For example, a maximum
                        // ending 0012 yields a code ending 0013. A non-numeric maximum would
                        // throw.
                        strRsvCodeNew = (long.Parse(dt.Rows[0]["予約コード"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        // No match means this is the first code for the date: the date digits plus
                        // "0001". Its ninth character is "0", so later runs of the LIKE pattern
                        // above will find it.
                        strRsvCodeNew = strDateAfter.Replace("/", "") + "0001";
                    }
                }
            }

            // The kind passed to the history insert is "1". It becomes "2" only when setting 90105
            // is "3" and the first eight characters (the date digits) of the old and new codes
            // differ.
            string 処理区分 = "1";
            if (Classes.Global.GetHensuData("90105") == "3"
                && strRsvCode.Substring(0, 8) != strRsvCodeNew.Substring(0, 8))
            {
                 処理区分 = "2";
            }
            //更新履歴にインサート
             string 連絡キー = Classes.Global.Insert予約更新履歴テーブル(strRsvCode,処理区分);

             //気にしない設定になっていたら処理しない
             if ((Classes.Global.GetHensuData("90105") == "4" || Classes.Global.GetHensuData("90110") == "1") && 連絡キー != "")
             {
                 // The web history row is added only when the history insert returned a non-empty
                 // key and setting 90105 is "4" or setting 90110 is "1".
                 Classes.Global.Insert予約更新履歴テーブル_Web(連絡キー);
             }

            // Both times are placed on the same day only so their difference can be taken. An end
            // earlier than the start is treated as crossing midnight: 23:30 to 00:30 becomes 60
            // minutes, and 10:00 to 11:30 gives 90. Equal times give 0.
            DateTime stime = DateTime.Parse("2000/01/01 " + strStartTime);
            DateTime etime = DateTime.Parse("2000/01/01 " + strEndTime);
            if (stime > etime)
            {
                etime = etime.AddDays(1);
            }
            TimeSpan ts = etime - stime;

            // dr is the row held in dt2. Changes to it stay in memory until the parameters and
            // UPDATE below are built from it and, if enabled, it is sent to the web database.
            DataRow dr = dt2.Rows[0];
            // The date is set for every slot, but only the main-slot UPDATE (strSub "0") writes
            // 予約日 back to 予約テーブル.
            dr["予約日"] = strDateAfter;
            // TableKindSwitch decides what strStaffCode holds: outside the chair layout it fills
            // the staff columns, inside it the same argument fills the chair columns.
            if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                //技術者コードをセット
                switch (strSub)
                {
                    // Each slot stores its start as the string "1900/01/01 H:mm:00", so seconds
                    // are dropped. For example, "9:05:30" becomes "1900/01/01 9:05:00". The
                    // minutes are ts.TotalMinutes from above.
                    case "1":
                        dr["技術者コード_sub"] = strStaffCode;
                        dr["予約時間_sub"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub"] = ts.TotalMinutes;
                        break;
                    case "2":
                        dr["技術者コード_sub2"] = strStaffCode;
                        dr["予約時間_sub2"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub2"] = ts.TotalMinutes;
                        break;
                    case "3":
                        dr["技術者コード_sub3"] = strStaffCode;
                        dr["予約時間_sub3"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub3"] = ts.TotalMinutes;
                        break;
                    case "4":
                        dr["技術者コード_sub4"] = strStaffCode;
                        dr["予約時間_sub4"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub4"] = ts.TotalMinutes;
                        break;
                    case "5":
                        dr["技術者コード_sub5"] = strStaffCode;
                        dr["予約時間_sub5"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub5"] = ts.TotalMinutes;
                        break;
                    default:
                        // Any strSub other than "1" to "5", including the "0" used for the main
                        // slot below, writes the main columns.
                        dr["技術者コード"] = strStaffCode;
                        dr["予約時間"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数"] = ts.TotalMinutes;
                        break;
                }
            }
            else //椅子横表示
            {
                //椅子コードをセット
                switch (strSub)
                {
                    case "1":
                        // Same slot mapping as the staff layout, with chair columns in place of
                        // staff columns; the time and minute columns are shared.
                        dr["椅子コード_sub"] = strStaffCode;
                        dr["予約時間_sub"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub"] = ts.TotalMinutes;
                        break;
                    case "2":
                        dr["椅子コード_sub2"] = strStaffCode;
                        dr["予約時間_sub2"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub2"] = ts.TotalMinutes;
                        break;
                    case "3":
                        dr["椅子コード_sub3"] = strStaffCode;
                        dr["予約時間_sub3"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub3"] = ts.TotalMinutes;
                        break;
                    case "4":
                        dr["椅子コード_sub4"] = strStaffCode;
                        dr["予約時間_sub4"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub4"] = ts.TotalMinutes;
                        break;
                    case "5":
                        dr["椅子コード_sub5"] = strStaffCode;
                        dr["予約時間_sub5"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数_sub5"] = ts.TotalMinutes;
                        break;
                    default:
                        dr["椅子コード"] = strStaffCode;
                        dr["予約時間"] = "1900/01/01 " + DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        dr["予約分数"] = ts.TotalMinutes;
                        break;
                }
            }
            //男女指名の変更がある場合
            if (bGenderChange)
            {
                // Clearing uses the same mapping: "1" to "5" set 男女指名1 to 男女指名5 to DBNull, and
                // anything else sets 男女指名.
                switch (strSub)
                {
                    case "1":
                        dr["男女指名1"] = System.DBNull.Value;
                        break;
                    case "2":
                        dr["男女指名2"] = System.DBNull.Value;
                        break;
                    case "3":
                        dr["男女指名3"] = System.DBNull.Value;
                        break;
                    case "4":
                        dr["男女指名4"] = System.DBNull.Value;
                        break;
                    case "5":
                        dr["男女指名5"] = System.DBNull.Value;
                        break;
                    default:
                        dr["男女指名"] = System.DBNull.Value;
                        break;
                }
            }

            //スマホ連動
            bool 送信 = false;
            // The web push runs only when setting 90015 is "1" and g_NetworkStop is false. The web
            // row is looked up by shop code and the old reservation code: a missing row is
            // inserted and an existing one is updated, both from the edited dr and the new code.
            // 送信 records the result for WEB送信日 below.
            if (Classes.Global.GetHensuData("90015") == "1" && Classes.Global.g_NetworkStop == false)
            {
                sbSQL = new StringBuilder();
                sbSQL.Append("SELECT 予約コード FROM 予約テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード");
                pList = new List<SqlParameter>();
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.NVarChar), Classes.Global.g_ShopCode));
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
                // This lookup goes through SelectSQL_WEB with connStringWeb, a separate connection
                // from the local SelectSQL calls.
                dt = Classes.Utility.SelectSQL_WEB(GarvaRo.Classes.Utility.connStringWeb, sbSQL, pList);
                if (dt.Rows.Count == 0)
                {
                    送信 = Insert予約テーブルToWEB(dr, strRsvCodeNew);
                }
                else
                {
                    送信 = Update予約テーブルToWEB(dr, strSub, strRsvCodeNew);
                }
            }

            // Parameters are built from dr after the edits. 新予約コード is added only for strSub "0",
            // the only statement that references it. The sub-slot statements refer only to their
            // own slot columns among the rest.
            pList = new List<SqlParameter>();
            if (strSub == "0")
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), strRsvCodeNew));
            // The WHERE key comes from dr's 予約コード. dr's code column is never changed here, so it
            // still holds the old code.
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(dr["予約コード"].ToString())));

            // An empty value is sent as SqlString.Null so the column becomes NULL rather than an
            // empty string being passed as a DateTime or Int. Every nullable time, minute and 男女指名
            // column below follows the same pattern.
            if (dr["予約日"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.DateTime), dr["予約日"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null)); }
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(dr["技術者コード"].ToString())));
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(dr["椅子コード"].ToString())));
            if (dr["予約時間"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.DateTime), dr["予約時間"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["予約分数"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.Int), dr["予約分数"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["男女指名"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名", SqlDbType.Int), dr["男女指名"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            // The sub staff and chair codes are sent as Char through DbNullChk, while the main
            // codes above are sent as NVarChar.
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub", SqlDbType.Char), Classes.Utility.DbNullChk(dr["技術者コード_sub"].ToString())));
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub", SqlDbType.Char), Classes.Utility.DbNullChk(dr["椅子コード_sub"].ToString())));
            if (dr["予約時間_sub"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", SqlDbType.DateTime), dr["予約時間_sub"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["予約分数_sub"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", SqlDbType.Int), dr["予約分数_sub"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["男女指名1"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名1", SqlDbType.Int), dr["男女指名1"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名1", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(dr["技術者コード_sub2"].ToString())));
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(dr["椅子コード_sub2"].ToString())));
            if (dr["予約時間_sub2"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", SqlDbType.DateTime), dr["予約時間_sub2"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["予約分数_sub2"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", SqlDbType.Int), dr["予約分数_sub2"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["男女指名2"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名2", SqlDbType.Int), dr["男女指名2"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名2", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(dr["技術者コード_sub3"].ToString())));
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(dr["椅子コード_sub3"].ToString())));
            if (dr["予約時間_sub3"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", SqlDbType.DateTime), dr["予約時間_sub3"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["予約分数_sub3"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", SqlDbType.Int), dr["予約分数_sub3"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["男女指名3"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名3", SqlDbType.Int), dr["男女指名3"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名3", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(dr["技術者コード_sub4"].ToString())));
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(dr["椅子コード_sub4"].ToString())));
            if (dr["予約時間_sub4"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", SqlDbType.DateTime), dr["予約時間_sub4"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["予約分数_sub4"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", SqlDbType.Int), dr["予約分数_sub4"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["男女指名4"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名4", SqlDbType.Int), dr["男女指名4"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名4", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(dr["技術者コード_sub5"].ToString())));
            pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(dr["椅子コード_sub5"].ToString())));
            if (dr["予約時間_sub5"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", SqlDbType.DateTime), dr["予約時間_sub5"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["予約分数_sub5"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", SqlDbType.Int), dr["予約分数_sub5"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }
            if (dr["男女指名5"].ToString() != "") { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名5", SqlDbType.Int), dr["男女指名5"].ToString())); }
            else { pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名5", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null)); }

            // sbSQL2 collects extra SET clauses, each starting with a comma, which are placed at
            // {0} after the slot columns in every UPDATE form.
            sbSQL = new StringBuilder(); StringBuilder sbSQL2 = new StringBuilder();
            // While p_ClmChk_予約テーブル_かんざしログID is true, every update clears かんざしログID.
            if (p_ClmChk_予約テーブル_かんざしログID)
                sbSQL2.Append(" ,かんざしログID = NULL ");
            // WEB送信日 is stamped with the server time only when the push above succeeded and
            // setting 90105 is "4". In every other case it is reset to NULL.
            if (送信 == true && Classes.Global.GetHensuData("90105") == "4")
            {
                //Web連動（RSV⇒WEB）を行う場合の記録
                sbSQL2.Append(" ,WEB送信日 = GETDATE() ");
            }
            else
            {
                //NULL
                sbSQL2.Append(" ,WEB送信日 = NULL ");
            }
            if (strSub == "0")
            {
                // Only the main-slot form rewrites the reservation code itself, from @予約コード to
                // @新予約コード, along with the date.
                sbSQL.AppendFormat(@"
UPDATE 
    予約テーブル 
SET 
    予約コード   = @新予約コード,
    予約日       = @予約日,
    技術者コード = @技術者コード,
    椅子コード   = @椅子コード,
    予約時間     = @予約時間,
    予約分数     = @予約分数,
    男女指名     = @男女指名
    {0}
WHERE 
    予約コード = @予約コード
"
                                    , sbSQL2);
            }
            else if (strSub == "1")
            {
                // Slot 1 gets its own statement because its column names carry no digit
                // (技術者コード_sub) while its 男女指名 column is 男女指名1, so the pattern used for slots 2 to
                // 5 would not match it.
                sbSQL.AppendFormat(@"
UPDATE 
    予約テーブル 
SET 
    技術者コード_sub = @技術者コード_sub,
    椅子コード_sub   = @椅子コード_sub,
    予約時間_sub     = @予約時間_sub,
    予約分数_sub     = @予約分数_sub,
    男女指名1        = @男女指名1
    {0}
WHERE 
    予約コード = @予約コード
"
                                    , sbSQL2);
            }
            else
            {
                // For slots 2 to 5, column and parameter names are built by appending strSub. For
                // example, "3" gives 技術者コード_sub3 through 男女指名3, which match the names added to
                // pList above.
                sbSQL.AppendFormat(@"
UPDATE 
    予約テーブル 
SET 
    技術者コード_sub" + strSub + @" = @技術者コード_sub" + strSub + @",
    椅子コード_sub" + strSub + @"   = @椅子コード_sub" + strSub + @",
    予約時間_sub" + strSub + @"     = @予約時間_sub" + strSub + @",
    予約分数_sub" + strSub + @"     = @予約分数_sub" + strSub + @",
    男女指名" + strSub + @"         = @男女指名" + strSub + @" 
    {0}
WHERE 
    予約コード = @予約コード
"
                                    , sbSQL2);
            }
            // The reservation row is written before the treatment and sales rows are re-keyed
            // below.
            Classes.Utility.UpdateSQL(sbSQL, pList);

            //予約コードが変わっていた場合のみ
            if (strRsvCode != strRsvCodeNew)
            {
                //予約施術テーブル
                sbSQL = new StringBuilder();
                // 予約施術 rows follow the reservation to its new code.
                sbSQL.Append(" UPDATE 予約施術 SET 予約コード = @新予約コード WHERE 予約コード = @予約コード ");
                pList = new List<SqlParameter>();
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), strRsvCodeNew));
                Classes.Utility.UpdateSQL(sbSQL, pList);
            }

            //売上テーブル
            sbSQL = new StringBuilder();
            // A new slip code is needed only when the date digits, the first eight characters of
            // the code, differ. Otherwise the existing slip codes are kept.
            if (strRsvCode.Substring(0, 8) != strRsvCodeNew.Substring(0, 8))
            {
                //伝票コードを作成
                DataTable dr2 = new DataTable();
                // Slip codes under the new booking code take one above the highest suffix of 9000 or more
                // across the temporary, final and deleted sales tables, so a number used in any of
                // them is not taken again. If none exists the new booking code plus "9001" is
                // used.
                sbSQL.Append(@"
select
		isnull(cast(cast(max(伝票コードMax) as bigint) + 1 as nvarchar(50)), replace(@伝票コード, '%', '') + '9001') 伝票コードMax
	from
		(
			SELECT
				MAX(伝票コード) AS 伝票コードMax
			FROM
				売上テーブル_仮 WITH(NOLOCK)
			WHERE
				伝票コード LIKE @伝票コード AND
				RIGHT(伝票コード, 4) >= 9000
			union
			SELECT
				MAX(伝票コード) AS 伝票コードMax
			FROM
				売上明細テーブル_仮 WITH(NOLOCK)
			WHERE
				伝票コード LIKE @伝票コード AND
				RIGHT(伝票コード, 4) >= 9000
			union
			SELECT
				MAX(伝票コード) AS 伝票コードMax
			FROM
				売上テーブル WITH(NOLOCK)
			WHERE
				伝票コード LIKE @伝票コード AND
				RIGHT(伝票コード, 4) >= 9000
			union
			SELECT
				MAX(伝票コード) AS 伝票コードMax
			FROM
				売上削除テーブル WITH(NOLOCK)
			WHERE
				伝票コード LIKE @伝票コード AND
				RIGHT(伝票コード, 4) >= 9000
		) 伝票コード採番用
;
");
                pList = new List<SqlParameter>();
                // The pattern is the new reservation code plus "%". The query's replace strips the
                // "%" again to build the fallback of new code plus "9001". For example, if the
                // highest qualifying slip code in any table ends 9003, the result ends 9004.
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strRsvCodeNew + "%"));
                Classes.Utility.SelectSQL(sbSQL, dr2, pList);

                //売上明細テーブル_仮
                sbSQL = new StringBuilder();
                // Detail rows are re-pointed first because their subquery finds the slips through
                // 売上テーブル_仮's 予約コード, which the second statement then changes. Every temporary sales
                // row of the old code gets the same new slip code. 更新日時 is set only when ColumnChk
                // finds that column, and 売上曜日 follows SQL Server's DATEPART(WEEKDAY), which
                // depends on the DATEFIRST setting.
                sbSQL.AppendFormat(@"
update
    売上明細テーブル_仮
    set
        伝票コード = @新伝票コード
    where
        伝票コード in (select 伝票コード from 売上テーブル_仮 where 予約コード = @予約コード)
;
UPDATE
    売上テーブル_仮
SET
    予約コード = @新予約コード,
    伝票コード = @新伝票コード,
    売上日 = @売上日,
    売上曜日 = DATEPART(WEEKDAY, @売上日),
    主担当者コード = @主担当者コード{0}
WHERE
    予約コード = @予約コード 
;
"
                                    ,(Classes.Global.ColumnChk("売上テーブル_仮","更新日時")) ? ",\r\n    更新日時 = getdate()" : "");
                pList = new List<SqlParameter>();
                // The value read is already the next free slip code and is used as the new slip code.
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新伝票コード", SqlDbType.NVarChar), dr2.Rows[0]["伝票コードMax"].ToString()));
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), strRsvCodeNew));
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("売上日", SqlDbType.DateTime), strDateAfter));
                // The main staff code comes from dr's 技術者コード. For a sub-slot move or in the chair
                // layout, this is the main staff value the row already had.
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("主担当者コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(dr["技術者コード"].ToString())));
                Classes.Utility.UpdateSQL(sbSQL, pList);
            }
            else
            {
                // With unchanged date digits, slip codes and detail rows are left alone. Only the
                // header's code, sale date, weekday and main staff are rewritten, and this runs
                // even when nothing about the date or code changed.
                sbSQL.AppendFormat(@"
UPDATE
    売上テーブル_仮
SET
    予約コード = @新予約コード,
    売上日 = @売上日,
    売上曜日 = DATEPART(WEEKDAY, @売上日),
    主担当者コード = @主担当者コード{0}
WHERE
    予約コード = @予約コード 
"
                                    ,(Classes.Global.ColumnChk("売上テーブル_仮", "更新日時")) ? ",\r\n    更新日時 = getdate()" : "");
                pList = new List<SqlParameter>();
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), strRsvCodeNew));
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("売上日", SqlDbType.DateTime), strDateAfter));
                pList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("主担当者コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(dr["技術者コード"].ToString())));
                Classes.Utility.UpdateSQL(sbSQL, pList);
            }

            // Only the first cached entry with the old code and the same slot is edited, so the
            // on-screen data reflects the move without a requery.
            foreach (RsvInfo rsv in RsvInfoList)
            {
                if (rsv.RsvCode != strRsvCode || rsv.Sub != strSub) { continue; }
                rsv.RsvCode = strRsvCodeNew;
                rsv.RsvDate = strDateAfter;
                // In the staff layout both the staff code and the staff name are replaced. In the
                // chair layout only the chair code changes and the staff fields keep their values.
                if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
                {
                    rsv.StaffCode = strStaffCode;
                    rsv.StaffName = strStaffName;
                }
                else
                {
                    rsv.ChairCode = strStaffCode;
                }
                rsv.StartTime = strStartTime;
                rsv.EndTime = strEndTime;
                // The cast to int drops any fractional minutes left when the start or end times
                // carry seconds.
                rsv.RsvMinute = (int)ts.TotalMinutes;
                break;
            }

            // The same timestamp is kept in dtRefreshMultiCtl and written to key YoyakuRefreshTime
            // in section INIT of Astaff2.ini under g_IniFilePath, in the format yyyy/MM/dd
            // HH:mm:ss.
            dtRefreshMultiCtl = DateTime.Now;
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuRefreshTime", dtRefreshMultiCtl.ToString("yyyy/MM/dd HH:mm:ss"), Classes.Global.g_IniFilePath + "Astaff2.ini");

            // Every false return happens before the first write, so reaching this line means all
            // the update steps above were run.
            return true;
        }
    }
}
