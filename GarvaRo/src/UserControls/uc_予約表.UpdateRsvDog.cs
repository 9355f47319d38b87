/*
 * Rewrites one reservation slot (the main slot or one of five sub slots) with a new date, time,
 * duration, staff or chair code and family information, and returns whether the change was saved.
 * The stored row is first reloaded by reservation code, and a date change is checked against
 * settings, web-code rules and filled sub slots before a new code is chosen. An update-history row
 * is written next, then the reloaded DataRow is edited in memory and becomes the source for every
 * SQL parameter. When enabled, the change is also sent to the web database. The local update
 * follows, then the code is carried into 予約施術 and 売上テーブル_仮, and finally the cached RsvInfoList
 * entry and the INI refresh time are updated.
 */
#region Using Directives

using System;
using System.Text;
using System.Linq;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Astaff2Ent.Dao.Astaff;
using Astaff2Ent.ent;
using Astaff2Ent.mod;
using Astaff2Ent.Dao.PosSalesReport;
using GarvaRo.Forms;
using Astaff2Ent.Dao.Astaff2;

#endregion


namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// Returns false, with nothing written, when the reservation is missing or a date change is
        /// refused. strRsvCodeNew is left untouched in the missing case; otherwise it receives the
        /// old code, or a new one when strDateBefore and strDateAfter differ. strSub "0" targets
        /// the main columns and "1" to "5" target the sub columns. strStaffCode holds a staff code
        /// or a chair code, depending on TableKindSwitch.
        /// </summary>
        private bool UpdateRsv_Dog(
            string strRsvCode,
            string strStaffCode,
            string strStaffName,
            string strStartTime,
            string strEndTime,
            string strSub,
            string strFamilyNo,
            string strDogName,
            string strDogBreed,
            string strDateBefore,
            string strDateAfter,
            ref string strRsvCodeNew)
        {
            // dt and dt2 are separate tables: dt2 keeps the reloaded reservation row for the rest
            // of the method, and dt is only scratch space for the MAX(予約コード) lookup.
            List<SqlParameter> parameterList = new List<SqlParameter>();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            StringBuilder strSql = new StringBuilder();

            // The whole row is read, not just the edited columns, because later steps send every
            // slot's current values back as parameters. That keeps untouched slots at their stored
            // values.
            strSql.Append("SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード");
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
            Classes.Utility.SelectSQL(strSql, dt2, parameterList);

            // No row means the reservation was removed after the grid was drawn. The user may
            // redraw the grid through DateChange, and the method stops either way.
            if (dt2.Rows.Count == 0)
            {
                System.Windows.Forms.DialogResult ans = System.Windows.Forms.MessageBox.Show("予約が存在しません。\r\n画面を更新しますか？", "予約表", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                if (ans == System.Windows.Forms.DialogResult.Yes)
                    this.DateChange();
                return false;
            }

            // Without a date change the code stays the same, so the later rename steps in 予約施術 and
            // 売上テーブル_仮 are skipped.
            strRsvCodeNew = strRsvCode;

            // The dates are compared as plain strings, so any textual difference counts as a date
            // change.
            if (strDateBefore != strDateAfter)
            {
                // A ninth character of "9" marks a code that the messages below treat as a web
                // reservation. Moving such a reservation to another day is refused unless setting
                // 90109 is "1" and setting 90105 is not "3".
                if (strRsvCode.Substring(8, 1) == "9")
                {
                    if (Classes.Global.GetHensuData("90109") != "1")
                    {
                        // Each refusal redraws the grid through DateChange so the moved block
                        // returns to its stored position.
                        System.Windows.Forms.MessageBox.Show("WEB予約の日付の変更はできません。", "予約表", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        this.DateChange();
                        return false;
                    }

                    if (Classes.Global.GetHensuData("90109") == "1" && Classes.Global.GetHensuData("90105") == "3")
                    {
                        System.Windows.Forms.MessageBox.Show("WEB予約の日付の変更はできません。", "予約表", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        this.DateChange();
                        return false;
                    }
                }

                // A date change is refused if any of the five stored sub staff columns is
                // non-empty, as read from the reloaded row rather than from the caller's values.
                if ((dt2.Rows[0]["技術者コード_sub"].ToString() != "") ||
                    (dt2.Rows[0]["技術者コード_sub2"].ToString() != "") ||
                    (dt2.Rows[0]["技術者コード_sub3"].ToString() != "") ||
                    (dt2.Rows[0]["技術者コード_sub4"].ToString() != "") ||
                    (dt2.Rows[0]["技術者コード_sub5"].ToString() != ""))
                {
                    System.Windows.Forms.MessageBox.Show("サブ担当者が登録されているため日付の変更はできません。", "予約表", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DateChange();
                    return false;
                }

                // When setting 90110 is "1", the new code comes from Select予約コードNEW for the target
                // date. That path needs a working connection, so the method aborts first if
                // NetworkConnectCheck fails.
                if (Classes.Global.GetHensuData("90110") == "1")//スマホ予約連動
                {
                    if (this.NetworkConnectCheck() == false)
                    {
                        // The edit is cancelled here rather than saved locally without the linked
                        // update.
                        System.Windows.Forms.MessageBox.Show("回線を確認して下さい。\r\nスマホ予約連動ができなくなる為、登録を中断します。", "予約表", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        this.DateChange();
                        return false;
                    }

                    // The result of Select予約コードNEW is used as given. It is not checked against the
                    // MAX-based numbering in the else branch.
                    strRsvCodeNew = Classes.Global.Select予約コードNEW(strDateAfter);
                }
                else
                {
                    //予約コードNEW作成
                    parameterList = new List<SqlParameter>();
                    // Otherwise the next code is taken from local data: the target date with
                    // slashes removed, followed by a four-digit sequence.
                    dt = new DataTable();
                    strSql = new StringBuilder();
                    strSql.Append("SELECT MAX(予約コード) AS 予約コード FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード LIKE @予約コード");
                    // The pattern is the eight date digits plus "0%", so codes whose ninth
                    // character is "9" are never counted in the MAX. For example, a yyyy/MM/dd
                    // date becomes the pattern yyyyMMdd0%.
                    parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strDateAfter.Replace("/", "") + "0%"));
                    Classes.Utility.SelectSQL(strSql, dt, parameterList);
                    // MAX over an empty set still returns one row holding NULL, which ToString
                    // turns into "". That is why both the row count and the empty value are
                    // checked.
                    if ((dt.Rows.Count > 0) && (dt.Rows[0]["予約コード"].ToString() != ""))
                    {
                        // The highest existing code is parsed as a number and incremented. For
                        // example, yyyyMMdd0007 becomes yyyyMMdd0008.
                        strRsvCodeNew = (long.Parse(dt.Rows[0]["予約コード"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        // The first code of a day with no existing codes ends in 0001.
                        strRsvCodeNew = strDateAfter.Replace("/", "") + "0001";
                    }
                }
            }

            // The history kind is "2" only when setting 90105 is "3" and the first eight
            // characters (the date part) of the old and new codes differ; otherwise it is "1".
            string q区分 = "1";
            if (Classes.Global.GetHensuData("90105") == "3" && strRsvCode.Substring(0, 8) != strRsvCodeNew.Substring(0, 8)) q区分 = "2";
            // History is written against the old code and before any update, so it records the row
            // as it was. The returned number is used for the optional web history copy, which is
            // made only when that number is non-empty.
            string q_更新履歴NO = Classes.Global.Insert予約更新履歴テーブル(strRsvCode, q区分);

            //全予約→予約COも同様
            if ((Classes.Global.GetHensuData("90105") == "4" || Classes.Global.GetHensuData("90110") == "1") && q_更新履歴NO != "") Classes.Global.Insert予約更新履歴テーブル_Web(q_更新履歴NO);
            
            // Both times are put on the same fixed day so that only their difference matters.
            DateTime dtFrom = System.DateTime.Parse("2000/01/01 " + strStartTime);
            DateTime dtTo = System.DateTime.Parse("2000/01/01 " + strEndTime);
            // An end time earlier than the start time is taken as the next day. For example, 23:30
            // to 0:30 gives 60 minutes instead of -1380.
            if (dtFrom > dtTo) dtTo = dtTo.AddDays(1);

            TimeSpan ts = dtTo - dtFrom;

            // myRow is edited in memory only and is never saved through a data adapter. Its values
            // feed the web send and the parameter list built below.
            DataRow myRow = dt2.Rows[0];

            // The date is set on the row whichever slot is edited; only the main-slot UPDATE
            // writes it to the local table.
            myRow["予約日"] = strDateAfter;
            // In staff layout the passed code goes into a 技術者コード column; in the 椅子横 (chair) layout
            // it goes into the matching 椅子コード column.
            if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                switch (strSub)
                {
                    case "1":
                        myRow["技術者コード_sub"] = strStaffCode;
                        // Times are stored on the fixed day 1900/01/01 with seconds forced to
                        // zero. For example, a start of 9:05 is stored as "1900/01/01 9:05:00".
                        myRow["予約時間_sub"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub"] = ts.TotalMinutes;
                        myRow["家族情報_sub"] = strFamilyNo;
                        break;
                    case "2":
                        myRow["技術者コード_sub2"] = strStaffCode;
                        myRow["予約時間_sub2"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub2"] = ts.TotalMinutes;
                        myRow["家族情報_sub2"] = strFamilyNo;
                        break;
                    case "3":
                        myRow["技術者コード_sub3"] = strStaffCode;
                        myRow["予約時間_sub3"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub3"] = ts.TotalMinutes;
                        myRow["家族情報_sub3"] = strFamilyNo;
                        break;
                    case "4":
                        myRow["技術者コード_sub4"] = strStaffCode;
                        myRow["予約時間_sub4"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub4"] = ts.TotalMinutes;
                        myRow["家族情報_sub4"] = strFamilyNo;
                        break;
                    case "5":
                        myRow["技術者コード_sub5"] = strStaffCode;
                        myRow["予約時間_sub5"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub5"] = ts.TotalMinutes;
                        myRow["家族情報_sub5"] = strFamilyNo;
                        break;
                    // Any strSub other than "1" to "5", including "0", writes the main columns.
                    default:
                        myRow["技術者コード"] = strStaffCode;
                        myRow["予約時間"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数"] = ts.TotalMinutes;
                        myRow["家族情報"] = strFamilyNo;
                        break;
                }
            }
            else
            {
                // Same slot mapping as the staff branch, except that the code goes into the chair
                // columns.
                switch (strSub)
                {
                    case "1":
                        myRow["椅子コード_sub"] = strStaffCode;
                        myRow["予約時間_sub"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub"] = ts.TotalMinutes;
                        myRow["家族情報_sub"] = strFamilyNo;
                        break;
                    case "2":
                        myRow["椅子コード_sub2"] = strStaffCode;
                        myRow["予約時間_sub2"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub2"] = ts.TotalMinutes;
                        myRow["家族情報_sub2"] = strFamilyNo;
                        break;
                    case "3":
                        myRow["椅子コード_sub3"] = strStaffCode;
                        myRow["予約時間_sub3"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub3"] = ts.TotalMinutes;
                        myRow["家族情報_sub3"] = strFamilyNo;
                        break;
                    case "4":
                        myRow["椅子コード_sub4"] = strStaffCode;
                        myRow["予約時間_sub4"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub4"] = ts.TotalMinutes;
                        myRow["家族情報_sub4"] = strFamilyNo;
                        break;
                    case "5":
                        myRow["椅子コード_sub5"] = strStaffCode;
                        myRow["予約時間_sub5"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数_sub5"] = ts.TotalMinutes;
                        myRow["家族情報_sub5"] = strFamilyNo;
                        break;
                    default:
                        myRow["椅子コード"] = strStaffCode;
                        myRow["予約時間"] = "1900/01/01 " + System.DateTime.Parse(strStartTime).ToString("H:mm") + ":00";
                        myRow["予約分数"] = ts.TotalMinutes;
                        myRow["家族情報"] = strFamilyNo;
                        break;
                }
            }

            // Stays false unless a web insert or update reports success. It later decides whether
            // WEB送信日 is stamped.
            bool bSendWeb = false;
            //Web予約テーブルに存在しているかどうか？
            if (Classes.Global.GetHensuData("90015") == "1" && Classes.Global.g_NetworkStop == false)
            {
                strSql = new StringBuilder();
                // The web database is searched by shop code and the old code, because the new code
                // does not exist there yet.
                strSql.Append("SELECT 予約コード FROM 予約テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード");
                parameterList = new List<SqlParameter>();
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.NVarChar), Classes.Global.g_ShopCode));
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
                // This query goes through SelectSQL_WEB with the web connection string, not the
                // local connection used elsewhere.
                DataTable dt3 = Classes.Utility.SelectSQL_WEB(Classes.Utility.connStringWeb, strSql, parameterList);
                if (dt3.Rows.Count == 0)
                {
                    // A reservation missing from the web side is inserted there under the new
                    // code.
                    bSendWeb = this.Insert予約テーブルToWEB(myRow, strRsvCodeNew);
                }
                else
                {
                    // An existing web row is updated and receives strSub so the matching slot can
                    // be changed.
                    bSendWeb = this.Update予約テーブルToWEB(myRow, strSub, strRsvCodeNew);
                }
            }

            // The parameter list is rebuilt from myRow for every slot. The UPDATE chosen below
            // names only the parameters of its own slot plus @予約コード.
            parameterList = new List<SqlParameter>();

            // @新予約コード is added only for the main slot, since only the main-slot statement
            // references it.
            if (strSub == "0") parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), strRsvCodeNew));
            // @予約コード is the reloaded row's code, which is still the old code, so the WHERE clause
            // finds the stored row even when the main slot renames it.
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["予約コード"].ToString())));
            // An empty date is sent as a SQL NULL, not as an empty string, which could not be
            // converted to DateTime.
            if (myRow["予約日"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.DateTime), myRow["予約日"].ToString()));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null));
            }
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["技術者コード"].ToString())));
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["椅子コード"].ToString())));
            // The 家族情報 parameters are added under the same p_ClmChk flag that adds the 家族情報
            // assignments to the SQL, so parameters and SQL stay in step.
            if (this.p_ClmChk_予約テーブル_家族情報)
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["家族情報"].ToString())));
            }
            if (myRow["予約時間"].ToString() != "")
            {
                // The "1900/01/01 H:mm:00" text built earlier is passed as a DateTime parameter.
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.DateTime), (myRow["予約時間"].ToString())));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null));
            }
            if (myRow["予約分数"].ToString() != "")
            {
                // Minutes are passed as text to an Int parameter. A value such as 90 comes from
                // ts.TotalMinutes, a double, stored in the row.
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.Int), myRow["予約分数"].ToString()));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null));
            }

            // The sub staff and chair codes use SqlDbType.Char, while the main codes use NVarChar.
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["技術者コード_sub"].ToString())));
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["椅子コード_sub"].ToString())));
            if (this.p_ClmChk_予約テーブル_家族情報)
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["家族情報_sub"].ToString())));
            }
            if (myRow["予約時間_sub"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", SqlDbType.DateTime), (myRow["予約時間_sub"].ToString())));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null));
            }
            if (myRow["予約分数_sub"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", SqlDbType.Int), myRow["予約分数_sub"].ToString()));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null));
            }

            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["技術者コード_sub2"].ToString())));
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["椅子コード_sub2"].ToString())));
            if (this.p_ClmChk_予約テーブル_家族情報)
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub2", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["家族情報_sub2"].ToString())));
            }
            if (myRow["予約時間_sub2"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", SqlDbType.DateTime), (myRow["予約時間_sub2"].ToString())));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null));
            }
            if (myRow["予約分数_sub2"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", SqlDbType.Int), myRow["予約分数_sub2"].ToString()));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null));
            }

            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["技術者コード_sub3"].ToString())));
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["椅子コード_sub3"].ToString())));
            if (this.p_ClmChk_予約テーブル_家族情報)
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub3", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["家族情報_sub3"].ToString())));
            }
            if (myRow["予約時間_sub3"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", SqlDbType.DateTime), (myRow["予約時間_sub3"].ToString())));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null));
            }
            if (myRow["予約分数_sub3"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", SqlDbType.Int), (myRow["予約分数_sub3"].ToString())));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null));
            }

            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["技術者コード_sub4"].ToString())));
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["椅子コード_sub4"].ToString())));
            if (this.p_ClmChk_予約テーブル_家族情報)
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub4", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["家族情報_sub4"].ToString())));
            }
            if (myRow["予約時間_sub4"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", SqlDbType.DateTime), (myRow["予約時間_sub4"].ToString())));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null));
            }
            if (myRow["予約分数_sub4"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", SqlDbType.Int), (myRow["予約分数_sub4"].ToString())));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null));
            }

            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["技術者コード_sub5"].ToString())));
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(myRow["椅子コード_sub5"].ToString())));
            if (this.p_ClmChk_予約テーブル_家族情報)
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub5", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["家族情報_sub5"].ToString())));
            }
            if (myRow["予約時間_sub5"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", SqlDbType.DateTime), (myRow["予約時間_sub5"].ToString())));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null));
            }
            if (myRow["予約分数_sub5"].ToString() != "")
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", SqlDbType.Int), myRow["予約分数_sub5"].ToString()));
            }
            else
            {
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", SqlDbType.Int), System.Data.SqlTypes.SqlString.Null));
            }

            // strSqlStr holds extra SET items, each starting with a comma. It is appended after
            // the last regular assignment through the {0} placeholder.
            StringBuilder strSql2 = new StringBuilder();
            StringBuilder strSqlStr = new StringBuilder();
            // かんざしログID is cleared on every move, but only when the table has that column.
            if (this.p_ClmChk_予約テーブル_かんざしログID) strSqlStr.Append(" ,かんざしログID = NULL ");
            // WEB送信日 is stamped with the server time only if the web send succeeded and setting
            // 90105 is "4"; in every other case it is cleared to NULL.
            if (bSendWeb && Classes.Global.GetHensuData("90105") == "4") {
                strSqlStr.Append(" ,WEB送信日 = GETDATE() ");
            }
            else {
                strSqlStr.Append(" ,WEB送信日 = NULL ");
            }
            if (strSub == "0")
            {
                // The main-slot statement is the only one that changes the reservation code and
                // the reservation date.
                strSql2.AppendFormat(@"
UPDATE 
    予約テーブル 
SET 
    予約コード   = @新予約コード,
    予約日       = @予約日,
    技術者コード = @技術者コード,
    椅子コード   = @椅子コード,
");
                if (this.p_ClmChk_予約テーブル_家族情報)
                {
                    strSql2.AppendFormat(@"
    家族情報 = @家族情報,
");
                }
                // The closing part carries the {0} placeholder, so it is the only AppendFormat
                // call here that inserts the extra SET items.
                strSql2.AppendFormat(@"
    予約時間 = @予約時間,
    予約分数 = @予約分数
    {0}
WHERE 
    予約コード = @予約コード
", strSqlStr);
            }
            else if (strSub == "1")
            {
                // Sub slot 1 uses column names without a number suffix, so it cannot share the
                // string-built branch below.
                strSql2.AppendFormat(@"
UPDATE 
    予約テーブル 
SET 
    技術者コード_sub = @技術者コード_sub,
    椅子コード_sub   = @椅子コード_sub,
");
                if (this.p_ClmChk_予約テーブル_家族情報)
                {
                    strSql2.AppendFormat(@"
    家族情報_sub     = @家族情報_sub,
");
                }
                strSql2.AppendFormat(@"
    予約時間_sub     = @予約時間_sub,
    予約分数_sub     = @予約分数_sub
    {0}
WHERE 
    予約コード = @予約コード
", strSqlStr);
            }
            else
            {
                // Sub slots 2 to 5 build their column and parameter names by appending strSub. For
                // example, "3" gives 技術者コード_sub3 = @技術者コード_sub3.
                strSql2.AppendFormat(@"
UPDATE 
    予約テーブル 
SET 
    技術者コード_sub" + strSub + @" = @技術者コード_sub" + strSub + @",
    椅子コード_sub" + strSub + @"   = @椅子コード_sub" + strSub + @",
");
                if (this.p_ClmChk_予約テーブル_家族情報)
                {
                    strSql2.AppendFormat(@"
    家族情報_sub" + strSub + @" = @家族情報_sub" + strSub + @",
");
                }
                strSql2.AppendFormat(@"
    予約時間_sub" + strSub + @"     = @予約時間_sub" + strSub + @",
    予約分数_sub" + strSub + @"     = @予約分数_sub" + strSub + @"
    {0}
WHERE 
    予約コード = @予約コード
", strSqlStr);
            }

            // One UPDATE is sent for the chosen slot. The web side has already been updated by
            // this point.
            Classes.Utility.UpdateSQL(strSql2, parameterList);

            // Treatment rows are keyed by reservation code, so they follow the rename only when a
            // new code was issued.
            if (strRsvCode != strRsvCodeNew)
            {
                strSql = new StringBuilder();
                strSql.Append(" UPDATE 予約施術 SET 予約コード = @新予約コード WHERE 予約コード = @予約コード ");
                parameterList = new List<SqlParameter>();
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
                parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), strRsvCodeNew));
                Classes.Utility.UpdateSQL(strSql, parameterList);
            }

            strSql = new StringBuilder();
            // The provisional sales row always receives the new date and the main staff code. The
            // weekday is recomputed by SQL Server's DATEPART, so its number depends on the
            // server's DATEFIRST setting.
            strSql.Append(@"
UPDATE
    売上テーブル_仮
SET
    予約コード = @新予約コード,
    売上日 = @売上日,
    売上曜日 = DATEPART(WEEKDAY, @売上日),
    主担当者コード = @主担当者コード
WHERE
    予約コード = @予約コード 
");
            parameterList = new List<SqlParameter>();
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode));
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), strRsvCodeNew));
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("売上日", SqlDbType.DateTime), strDateAfter));
            // The main 技術者コード is read from myRow, so moving a sub slot or a chair still writes the
            // row's main staff here.
            parameterList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("主担当者コード", SqlDbType.NVarChar), Classes.Utility.DbNullChk(myRow["技術者コード"].ToString())));

            Classes.Utility.UpdateSQL(strSql, parameterList);

            // Only the first cached entry matching both the old code and the slot is updated, so
            // the grid can be redrawn without reloading from the database.
            foreach (RsvInfo rsv in this.RsvInfoList)
            {
                if (rsv.RsvCode == strRsvCode && rsv.Sub == strSub)
                {
                    // The cached code is replaced with the new one so later edits of this block
                    // find the renamed row.
                    rsv.RsvCode = strRsvCodeNew;
                    rsv.RsvDate = strDateAfter;
                    if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
                    {
                        // In staff layout both code and name are replaced; in chair layout only
                        // ChairCode changes and the staff fields keep their old values.
                        rsv.StaffCode = strStaffCode;
                        rsv.StaffName = strStaffName;
                    }
                    else
                    {
                        rsv.ChairCode = strStaffCode;
                    }

                    rsv.StartTime = strStartTime;
                    rsv.EndTime = strEndTime;
                    // The fractional part of TotalMinutes is dropped by the cast, which loses
                    // nothing because the times carry whole minutes.
                    rsv.RsvMinute = (int)ts.TotalMinutes;
                    break;
                }
            }

            // The time of this update is kept in dtRefreshMultiCtl and written to Astaff2.ini
            // under INIT/YoyakuRefreshTime in the form yyyy/MM/dd HH:mm:ss.
            this.dtRefreshMultiCtl = System.DateTime.Now;
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuRefreshTime", this.dtRefreshMultiCtl.ToString("yyyy/MM/dd HH:mm:ss"), Classes.Global.g_IniFilePath + "Astaff2.ini");  
            return true;
        }
    }
}
