/*
 * Checks whether the entries in RsvInfoList for one reservation code still match what the
 * reservation table stores now, and returns false at the first difference. It reads the displayed
 * date range with a query whose filter depends on whether the chart shows one staff member or the
 * room layout. It then walks each in-memory entry for that code and compares the visit time,
 * whether an end time is set, and the start time, minutes and staff code of the main or sub slot
 * the entry names. Nothing is written back; the result is only true or false.
 */
using CyroTix.Win.Control;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {

        #region 予約の整合性チェック

        // 予約の整合性チェック
        private bool RsvOverlapCheck(string RsvCode)
        {

            List<SqlParameter> ParamsList = new List<SqlParameter>();
            DataTable DT2 = new DataTable();
            StringBuilder WhereSB = new StringBuilder();
            StringBuilder SB;
            int RecordCount;

            // 人別画面か、部屋か
            if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_担当者個人)
            {
                // In the per-staff view the range starts at the selected date followed by 0000.
                // Reservation codes are compared as strings, so BETWEEN works on characters, not
                // numbers.
                ParamsList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード開始", SqlDbType.NVarChar), cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "0000"));
                // The range ends iPersonDispDay - 1 days later, followed by 9999. For example,
                // with iPersonDispDay = 3 the range runs from the selected date plus 0000 to the
                // date two days later plus 9999, which covers all three displayed days.
                ParamsList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード終了", SqlDbType.NVarChar), cldRsvDate.SelectedDate.AddDays(iPersonDispDay - 1).ToString("yyyyMMdd") + "9999"));
                ParamsList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.NVarChar), Classes.Global.TableKindStaffCode));
                // A row qualifies when the staff member appears in the main staff column or in any
                // of the five sub columns, so every slot they work on is read.
                WhereSB.Append("\r\n" +
                          "    yo.予約コード BETWEEN @予約コード開始 AND @予約コード終了 AND\r\n" +
                          "    (yo.技術者コード      = @技術者コード OR\r\n" +
                          "     yo.技術者コード_sub  = @技術者コード OR\r\n" +
                          "     yo.技術者コード_sub2 = @技術者コード OR\r\n" +
                          "     yo.技術者コード_sub3 = @技術者コード OR\r\n" +
                          "     yo.技術者コード_sub4 = @技術者コード OR\r\n" +
                          "     yo.技術者コード_sub5 = @技術者コード) AND\r\n");
            }
            else
            {
                // In the other view only the selected day is read, through a prefix match of
                // yyyyMMdd followed by the % wildcard.
                ParamsList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%"));
                WhereSB.Append(" yo.予約コード LIKE @予約コード AND ");
            }

            // These conditions test columns of the joined 従業者マスタ row, which is matched on the main
            // staff code only. A reservation whose main staff code has no matching master row
            // therefore gives NULL for ju.予約 and is left out despite the LEFT JOIN.
            WhereSB.Append("\r\n" +
                "    ju.退店日 IS NULL AND\r\n" +
                "    ju.予約 = '1'\r\n");

            SB = new StringBuilder();
            // ISNULL turns missing minute values into 0, which keeps the int.Parse calls below
            // from receiving an empty string. The start-time and staff columns are not wrapped, so
            // a NULL in those comes back as an empty string from ToString.
            SB.AppendFormat("\r\n" +
                "SELECT\r\n" +
                "    yo.予約コード,\r\n" +
                "    yo.来店時間,\r\n" +
                "    yo.終了時間,\r\n" +
                "    yo.予約時間,\r\n" +
                "    yo.予約時間_sub,\r\n" +
                "    yo.予約時間_sub2,\r\n" +
                "    yo.予約時間_sub3,\r\n" +
                "    yo.予約時間_sub4,\r\n" +
                "    yo.予約時間_sub5,\r\n" +
                "    ISNULL(yo.予約分数,      0) AS 予約分数,\r\n" +
                "    ISNULL(yo.予約分数_sub,  0) AS 予約分数_sub,\r\n" +
                "    ISNULL(yo.予約分数_sub2, 0) AS 予約分数_sub2,\r\n" +
                "    ISNULL(yo.予約分数_sub3, 0) AS 予約分数_sub3,\r\n" +
                "    ISNULL(yo.予約分数_sub4, 0) AS 予約分数_sub4,\r\n" +
                "    ISNULL(yo.予約分数_sub5, 0) AS 予約分数_sub5,\r\n" +
                "    yo.技術者コード,\r\n" +
                "    yo.技術者コード_sub,\r\n" +
                "    yo.技術者コード_sub2,\r\n" +
                "    yo.技術者コード_sub3,\r\n" +
                "    yo.技術者コード_sub4,\r\n" +
                "    yo.技術者コード_sub5\r\n" +
                "FROM\r\n" +
                "    予約テーブル AS yo WITH(NOLOCK)\r\n" +
                "    LEFT JOIN 従業者マスタ AS ju WITH(NOLOCK) ON\r\n" +
                "        yo.技術者コード = ju.従業者コード\r\n" +
                "WHERE\r\n" +
                "    {0}\r\n", WhereSB);

            // Fills DT2 with the rows found; the comparison loops below read only from DT2 and do
            // not query again.
            Classes.Utility.SelectSQL(SB, DT2, ParamsList);

            RecordCount = 0;
            for (int i = 0; i < DT2.Rows.Count; i++)
            {
                if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_担当者個人)
                {
                    if (DT2.Rows[i]["技術者コード"].ToString() == Classes.Global.TableKindStaffCode)      RecordCount++;
                    if (DT2.Rows[i]["技術者コード_sub"].ToString() == Classes.Global.TableKindStaffCode)  RecordCount++;
                    if (DT2.Rows[i]["技術者コード_sub2"].ToString() == Classes.Global.TableKindStaffCode) RecordCount++;
                    if (DT2.Rows[i]["技術者コード_sub3"].ToString() == Classes.Global.TableKindStaffCode) RecordCount++;
                    if (DT2.Rows[i]["技術者コード_sub4"].ToString() == Classes.Global.TableKindStaffCode) RecordCount++;
                    if (DT2.Rows[i]["技術者コード_sub5"].ToString() == Classes.Global.TableKindStaffCode) RecordCount++;
                }
                else
                {
                    RecordCount++;
                    if (DT2.Rows[i]["予約時間_sub"].ToString() != "")  RecordCount++;
                    if (DT2.Rows[i]["予約時間_sub2"].ToString() != "") RecordCount++;
                    if (DT2.Rows[i]["予約時間_sub3"].ToString() != "") RecordCount++;
                    if (DT2.Rows[i]["予約時間_sub4"].ToString() != "") RecordCount++;
                    if (DT2.Rows[i]["予約時間_sub5"].ToString() != "") RecordCount++;
                }
            }

            // Every in-memory entry is checked against every fetched row. Entries for other
            // reservation codes are skipped, so the method returns true when nothing in the list
            // or the table matches RsvCode.
            for (int i = 0; i < RsvInfoList.Count; i++)
            {

                for (int ii = 0; ii < DT2.Rows.Count; ii++)
                {
                    // An entry whose code is absent from DT2 finds no row here and passes without
                    // any check.
                    if (RsvInfoList[i].RsvCode != DT2.Rows[ii]["予約コード"].ToString()) continue;

                    if (RsvInfoList[i].RsvCode == RsvCode)
                    {

                        // 来店時間
                        DateTime DumyDate = new DateTime();
                        bool bRet = true;
                        // The visit-time block is skipped only when both sides are empty.
                        // Otherwise both sides must be set, and they must agree to the minute.
                        if (RsvInfoList[i].VisitTime != "" ||
                            DT2.Rows[ii]["来店時間"].ToString() != "")
                        {
                            if (RsvInfoList[i].VisitTime == "" &&
                                DT2.Rows[ii]["来店時間"].ToString() != "")  return false;
                            if (RsvInfoList[i].VisitTime != "" &&
                                DT2.Rows[ii]["来店時間"].ToString() == "")  return false;
                            // At this point both values are non-empty because of the two checks
                            // above. A stored visit time that cannot be parsed therefore always
                            // ends in false on the next line.
                            bRet = DateTime.TryParse(DT2.Rows[ii]["来店時間"].ToString(), out DumyDate);
                            if (bRet == false)
                            {
                                if (RsvInfoList[i].VisitTime != "") return false;
                            }
                            // Both times are compared as H:mm text, so seconds and the date part
                            // are ignored. For example, 9:05 and 09:05:30 both format as 9:05 and
                            // count as equal.
                            if (DateTime.Parse(RsvInfoList[i].VisitTime).ToString("H:mm") != DumyDate.ToString("H:mm"))
                            {
                                return false;
                            }
                        }

                        // An entry shown as having left (退店済) needs a stored end time. Any other
                        // kind needs the stored end time to be empty.
                        if (RsvInfoList[i].RsvKind == RsvKind.退店済)
                        {
                            if (DT2.Rows[ii]["終了時間"].ToString() == "") return false;
                        }
                        else
                        {
                            if (DT2.Rows[ii]["終了時間"].ToString() != "") return false;
                        }

                        // Sub selects which of the six column sets to compare: 0 is the main set
                        // and 1 to 5 are the _sub to _sub5 sets. Any other value skips the slot
                        // checks for that entry.
                        if (RsvInfoList[i].Sub == "0")
                        {

                            bRet = DateTime.TryParse(DT2.Rows[ii]["予約時間"].ToString(), out DumyDate);
                            // A stored start time that cannot be parsed fails the check. The
                            // entry's StartTime is parsed directly, and it is compared to the
                            // minute in the same way as the visit time.
                            if (bRet == false || DateTime.Parse(RsvInfoList[i].StartTime).ToString("H:mm") != DumyDate.ToString("H:mm"))  return false;
                            // Because of the ISNULL in the query, a missing stored value is
                            // compared as 0 minutes.
                            if (RsvInfoList[i].RsvMinute != int.Parse(DT2.Rows[ii]["予約分数"].ToString())) return false;
                            if (RsvInfoList[i].StaffCode != DT2.Rows[ii]["技術者コード"].ToString()) return false;

                        }
                        else if (RsvInfoList[i].Sub == "1")
                        {
                            // The sub slots repeat the main-slot checks on their own _sub columns:
                            // start time, minutes, then staff code, in that order.
                            bRet = DateTime.TryParse(DT2.Rows[ii]["予約時間_sub"].ToString(), out DumyDate);
                            if (bRet == false || DateTime.Parse(RsvInfoList[i].StartTime).ToString("H:mm") != DumyDate.ToString("H:mm")) return false;
                            if (RsvInfoList[i].RsvMinute != int.Parse(DT2.Rows[ii]["予約分数_sub"].ToString())) return false;
                            if (RsvInfoList[i].StaffCode != DT2.Rows[ii]["技術者コード_sub"].ToString()) return false;

                        }
                        else if (RsvInfoList[i].Sub == "2")
                        {
                            bRet = DateTime.TryParse(DT2.Rows[ii]["予約時間_sub2"].ToString(), out DumyDate);
                            if (bRet == false || DateTime.Parse(RsvInfoList[i].StartTime).ToString("H:mm") != DumyDate.ToString("H:mm")) return false;
                            if (RsvInfoList[i].RsvMinute != int.Parse(DT2.Rows[ii]["予約分数_sub2"].ToString())) return false;
                            if (RsvInfoList[i].StaffCode != DT2.Rows[ii]["技術者コード_sub2"].ToString()) return false;

                        }
                        else if (RsvInfoList[i].Sub == "3")
                        {
                            bRet = DateTime.TryParse(DT2.Rows[ii]["予約時間_sub3"].ToString(), out DumyDate);
                            if (bRet == false || DateTime.Parse(RsvInfoList[i].StartTime).ToString("H:mm") != DumyDate.ToString("H:mm")) return false;
                            if (RsvInfoList[i].RsvMinute != int.Parse(DT2.Rows[ii]["予約分数_sub3"].ToString())) return false;
                            if (RsvInfoList[i].StaffCode != DT2.Rows[ii]["技術者コード_sub3"].ToString()) return false;

                        }
                        else if (RsvInfoList[i].Sub == "4")
                        {
                            bRet = DateTime.TryParse(DT2.Rows[ii]["予約時間_sub4"].ToString(), out DumyDate);
                            if (bRet == false || DateTime.Parse(RsvInfoList[i].StartTime).ToString("H:mm") != DumyDate.ToString("H:mm")) return false;
                            if (RsvInfoList[i].RsvMinute != int.Parse(DT2.Rows[ii]["予約分数_sub4"].ToString())) return false;
                            if (RsvInfoList[i].StaffCode != DT2.Rows[ii]["技術者コード_sub4"].ToString()) return false;

                        }
                        else if (RsvInfoList[i].Sub == "5")
                        {
                            bRet = DateTime.TryParse(DT2.Rows[ii]["予約時間_sub5"].ToString(), out DumyDate);
                            if (bRet == false || DateTime.Parse(RsvInfoList[i].StartTime).ToString("H:mm") != DumyDate.ToString("H:mm")) return false;
                            if (RsvInfoList[i].RsvMinute != int.Parse(DT2.Rows[ii]["予約分数_sub5"].ToString())) return false;
                            if (RsvInfoList[i].StaffCode != DT2.Rows[ii]["技術者コード_sub5"].ToString()) return false;
                        }
                    }

                }
            }

            // Reached only when no compared field differed.
            return true;
        }
        #endregion

    }
}
