/*
 * Decides whether the booking entered on the reservation form may be registered. It returns false
 * after showing a message at the first problem, and true when every check passes. The staff
 * entries in p_StaffList (up to six, or only the first when bFlg is false) go through up to four
 * passes: staff overlap and capacity against stored bookings of the same day, chair overlap when
 * p_ChairUse is set, shift hours when p_DispShift is set, and overlap between the form's own
 * entries when p_RsvStaffOverlap is false. The first pass writes Start, End and dtEnd back into
 * each staff entry, and the last pass relies on those values; kanaiFLG is set to true when an
 * overlapping stored booking is a blocked slot or when overlap mode 2 or 3 applies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録画面
    /// </summary>
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>
        /// 予約登録時の重複チェック
        /// </summary>
        /// <returns>true:登録可 false:登録不可</returns>
        private bool RsvOverlapCheck(bool bFlg)
        {
            bool bln = false;

            //主担当者以外を通過する場合主のみチェック
            int max = 6;
            // With bFlg false, max is 1, so every pass below looks only at index 0, the entry
            // compared with the main-staff controls. With bFlg true, indices 0 to 5 are checked.
            if (!bFlg) max = 1;
            string sCode;
            List<string> lSql = new List<string>();
            List<string> lTable = new List<string>();
            List<SqlParameter> listParameter = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();

            // Staff pass. i is advanced on every path, including skipped entries, so the loop
            // always ends after max entries unless a check returns early.
            int i = 0;
            while (i < max)
            {
                // Entries with no staff code are empty form slots. They are skipped, and their
                // Start and End are not computed in this pass.
                if (p_StaffList[i].Code == "")
                {
                    i++;
                    continue;
                }

                //イベントスケジュール用予約時間生成
                p_StaffList[i].Start = p_StaffList[i].Hour * 100 + p_StaffList[i].Minute;
                // Start is an HHMM integer, so 9:30 gives 930. The end is found by adding the
                // duration to a fixed date, so crossing midnight shows up as day 2. For example,
                // 23:00 plus 90 minutes gives 00:30 on day 2, which the else branch turns into End
                // 2430, keeping End above Start.
                p_StaffList[i].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[i].Hour + ":" + p_StaffList[i].Minute + ":00").AddMinutes(p_StaffList[i].Time);
                if (p_StaffList[i].dtEnd.Day != 2)
                {
                    p_StaffList[i].End = p_StaffList[i].dtEnd.Hour * 100 + p_StaffList[i].dtEnd.Minute;
                }
                else
                {
                    p_StaffList[i].End = (p_StaffList[i].dtEnd.Hour + 24) * 100 + p_StaffList[i].dtEnd.Minute;
                }

                //予約時間の上限をチェック
                if (p_StaffList[i].Time > 0 && p_StaffList[i].dtEnd > DateTime.Parse("2000/01/02 " + p_StartHour + ":00:00"))
                {
                    // Reached when the booking ends past p_StartHour on the following day,
                    // measured on the same fixed dates. With p_StartHour 5, a 23:00 start of 420
                    // minutes ends at 06:00 on day 2 and is refused. A zero duration skips this
                    // test.
                    MessageBox.Show("予約時間の上限を超える登録はできません。\r\n" + p_StaffList[i].Kind + "" +
                                  "の予約時間を変更してください。",
                                  "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                //DB参照用SQL生成
                sbSql = new StringBuilder();

                // The query returns every booking in which this staff code appears in any of the
                // ten staff columns. It reads back only the times, durations and staff codes of
                // the main slot and the five sub slots.
                sbSql.Append("\r\n");
                sbSql.Append("SELECT\r\n");
                sbSql.Append("    予約コード,\r\n");
                sbSql.Append("    顧客コード,\r\n");
                sbSql.Append("    予約時間,\r\n");
                sbSql.Append("    予約時間_sub,\r\n");
                sbSql.Append("    予約時間_sub2,\r\n");
                sbSql.Append("    予約時間_sub3,\r\n");
                sbSql.Append("    予約時間_sub4,\r\n");
                sbSql.Append("    予約時間_sub5,\r\n");
                sbSql.Append("    予約分数,\r\n");
                sbSql.Append("    予約分数_sub,\r\n");
                sbSql.Append("    予約分数_sub2,\r\n");
                sbSql.Append("    予約分数_sub3,\r\n");
                sbSql.Append("    予約分数_sub4,\r\n");
                sbSql.Append("    予約分数_sub5,\r\n");
                sbSql.Append("    技術者コード,\r\n");
                sbSql.Append("    技術者コード_sub,\r\n");
                sbSql.Append("    技術者コード_sub2,\r\n");
                sbSql.Append("    技術者コード_sub3,\r\n");
                sbSql.Append("    技術者コード_sub4,\r\n");
                sbSql.Append("    技術者コード_sub5\r\n");
                sbSql.Append("FROM\r\n");
                sbSql.Append("    予約テーブル WITH(NOLOCK)\r\n");
                sbSql.Append("WHERE\r\n");
                sbSql.Append("    (技術者コード      = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub  = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub2 = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub3 = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub4 = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub5 = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub6 = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub7 = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub8 = @技術者コード OR\r\n");
                sbSql.Append("     技術者コード_sub9 = @技術者コード) AND\r\n");
                // Booking codes are matched by prefix against the booking date written as
                // yyyyMMdd, so only bookings of that date come back.
                sbSql.Append("    予約コード LIKE @予約コード\r\n");
                // When an existing booking is being edited, p_RsvCode keeps that booking out of
                // the result so it is not counted against itself. The clause and its parameter
                // below are added under the same condition, so they always appear together.
                if (p_RsvCode != "") sbSql.Append(" AND 予約コード <> @予約コード除外");

                //パラメータをセット
                listParameter = new List<SqlParameter>();
                listParameter.Add(
                     Utility.SqlParameterCreate(new SqlParameter("技術者コード", System.Data.SqlDbType.Char),
                                                p_StaffList[i].Code, 0, 0)
                );
                // The LIKE value is p_RsvDate reformatted to yyyyMMdd followed by %. A p_RsvDate
                // that DateTime.Parse cannot read throws here.
                listParameter.Add(
                     Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.Char),
                                                DateTime.Parse(p_RsvDate).ToString("yyyyMMdd") + "%", 0, 0)
                );
                if (p_RsvCode != "")
                {
                    listParameter.Add(
                         Utility.SqlParameterCreate(new SqlParameter("予約コード除外", System.Data.SqlDbType.Char),
                                                    p_RsvCode, 0, 0)
                    );
                }

                //DB参照処理
                dt = new DataTable();
                // dt is replaced for each staff entry, so rows never carry over between entries.
                Utility.SelectSQL(sbSql, dt, listParameter);

                //レコードをループ
                bool bKakunin = false;
                // Waku is a counter indexed by HHMM code and is fresh for each staff entry. It
                // collects this staff's stored slots and the form's entries for the same staff,
                // and any code whose count exceeds the entry's limit refuses the booking. bKakunin
                // records that the overlap question was already answered Yes, so it is asked at
                // most once per entry.
                int[] Waku = new int[5000];
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Each row holds up to six slots: k 0 is the main slot and k 1 to 5 are the
                    // sub slots. Sub slots with an empty time or duration are skipped, while the
                    // main slot is always parsed.
                    for (int k = 0; k < 6; k++)
                    {
                        DateTime dtRsv = new DateTime();
                        int tmpStart = 0;
                        string tmpStaff = "";

                        if (k == 0)
                        {
                            // tmpStart is the slot's HHMM start, and dtRsv becomes its end after
                            // adding the stored minutes. tmpStaff is the staff code of that slot,
                            // which may differ from the code the row was found by.
                            dtRsv = DateTime.Parse(dt.Rows[j]["予約時間"].ToString());
                            tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                            dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数"].ToString()));
                            tmpStaff = dt.Rows[j]["技術者コード"].ToString();
                        }
                        else if (k == 1)
                        {
                            // An empty sub slot holds no booking for anyone, so there is nothing
                            // to compare.
                            if (dt.Rows[j]["予約時間_sub"].ToString() == "" || dt.Rows[j]["予約分数_sub"].ToString() == "") continue;

                            dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub"].ToString());
                            tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                            dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub"].ToString()));
                            tmpStaff = dt.Rows[j]["技術者コード_sub"].ToString();
                        }
                        else if (k == 2)
                        {
                            if (dt.Rows[j]["予約時間_sub2"].ToString() == "" || dt.Rows[j]["予約分数_sub2"].ToString() == "") continue;

                            dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub2"].ToString());
                            tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                            dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub2"].ToString()));
                            tmpStaff = dt.Rows[j]["技術者コード_sub2"].ToString();
                        }
                        else if (k == 3)
                        {
                            if (dt.Rows[j]["予約時間_sub3"].ToString() == "" || dt.Rows[j]["予約分数_sub3"].ToString() == "") continue;

                            dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub3"].ToString());
                            tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                            dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub3"].ToString()));
                            tmpStaff = dt.Rows[j]["技術者コード_sub3"].ToString();
                        }
                        else if (k == 4)
                        {
                            if (dt.Rows[j]["予約時間_sub4"].ToString() == "" || dt.Rows[j]["予約分数_sub4"].ToString() == "") continue;

                            dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub4"].ToString());
                            tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                            dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub4"].ToString()));
                            tmpStaff = dt.Rows[j]["技術者コード_sub4"].ToString();
                        }
                        else if (k == 5)
                        {
                            if (dt.Rows[j]["予約時間_sub5"].ToString() == "" || dt.Rows[j]["予約分数_sub5"].ToString() == "") continue;

                            dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub5"].ToString());
                            tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                            dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub5"].ToString()));
                            tmpStaff = dt.Rows[j]["技術者コード_sub5"].ToString();
                        }

                        // A stored booking that crosses midnight gets tmpEnd shifted past 2400, so
                        // tmpEnd stays larger than tmpStart.
                        int tmpEnd = dtRsv.Hour * 100 + dtRsv.Minute;
                        if (tmpEnd < tmpStart) tmpEnd += 2400;

                        // Only slots held by this entry's staff are compared. Other slots of the
                        // same row belong to other staff and add nothing.
                        if (tmpStaff == p_StaffList[i].Code)
                        {
                            //予約登録しようとしている時間帯の予約が存在するかチェック
                            //終了間際は登録できる
                            if ((tmpStart <= p_StaffList[i].Start && p_StaffList[i].Start < tmpEnd) ||
                                (p_StaffList[i].Start <= tmpStart && tmpStart < p_StaffList[i].End))
                            {
                                // Reached when the stored slot and the new range overlap as
                                // half-open ranges, so touching ends are allowed. For a stored
                                // 1000-1100 slot and a new start of 1100, both tests are false and
                                // there is no overlap. bFlgRsv becomes true only when the form
                                // entry still matches its saved RsvRegCheck values below.
                                bool bFlgRsv = false;

                                // A customer code of all zeros, in the 8- or 10-character form,
                                // marks a slot where booking is blocked. Such an overlap is
                                // refused unless the entry still has the same staff, hour and
                                // minute as the saved RsvRegCheck values for its kind.
                                if (dt.Rows[j]["顧客コード"].ToString() == "00000000" ||
                                    dt.Rows[j]["顧客コード"].ToString() == "0000000000")
                                {
                                    kanaiFLG = true;

                                    if (p_StaffList[i].Kind == "主担当者")
                                    {
                                        // For the main entry, the saved date must also match. The
                                        // hour text has its 翌 and 前 prefixes removed before
                                        // comparing, so the same hour shown with a prefix still
                                        // matches.
                                        if (RsvRegCheck_RsvDate == p_RsvDate &&
                                            RsvRegCheck_StaffCodeMain == p_StaffList[0].Code &&
                                            RsvRegCheck_RsvHourMain == cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", "") &&
                                            RsvRegCheck_RsvMinuteMain == cmbRsvMinuteMain.Text)
                                        {
                                            // The position is the same but the duration differs
                                            // from the saved one, which is refused.
                                            if (RsvRegCheck_TimeMain != txtTimeMain.Text)
                                            {
                                                MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                                       "ため分数の変更はできません。", "予約登録",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                            else
                                            {
                                                // Even with an unchanged duration, the overlap fails
                                                // when only the main entry is being checked (bFlg
                                                // false).
                                                if (!bFlg)
                                                {
                                                    MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                                           "ため分数の変更はできません。", this.Text,
                                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    return false;
                                                }
                                            }
                                            // Position and duration are unchanged, so this overlap
                                            // passes both the refusal at the end of this block and
                                            // the mode 3 check.
                                            bFlgRsv = true;
                                        }
                                    }
                                    else if (p_StaffList[i].Kind == "サブ担当者1")
                                    {
                                        // Sub entries repeat the main logic without the date
                                        // comparison. Each one compares against its own saved
                                        // values and form controls.
                                        if (RsvRegCheck_StaffCodeSub1 == p_StaffList[i].Code &&
                                            RsvRegCheck_RsvHourSub1 == cmbRsvHourSub1.Text.Replace("翌 ", "").Replace("前 ", "") &&
                                            RsvRegCheck_RsvMinuteSub1 == cmbRsvMinuteSub1.Text)
                                        {
                                            // As for the main entry, a changed duration on an
                                            // unchanged position is refused.
                                            if (RsvRegCheck_TimeSub1 != txtTimeSub1.Text)
                                            {
                                                MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                                       "ため分数の変更はできません。", "予約登録",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                            bFlgRsv = true;
                                        }
                                    }
                                    else if (p_StaffList[i].Kind == "サブ担当者2")
                                    {
                                        if (RsvRegCheck_StaffCodeSub2 == p_StaffList[i].Code &&
                                            RsvRegCheck_RsvHourSub2 == cmbRsvHourSub2.Text.Replace("翌 ", "").Replace("前 ", "") &&
                                            RsvRegCheck_RsvMinuteSub2 == cmbRsvMinuteSub2.Text)
                                        {
                                            if (RsvRegCheck_TimeSub2 != txtTimeSub2.Text)
                                            {
                                                MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                                       "ため分数の変更はできません。", "予約登録",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                            bFlgRsv = true;
                                        }
                                    }
                                    else if (p_StaffList[i].Kind == "サブ担当者3")
                                    {
                                        if (RsvRegCheck_StaffCodeSub3 == p_StaffList[i].Code &&
                                            RsvRegCheck_RsvHourSub3 == cmbRsvHourSub3.Text.Replace("翌 ", "").Replace("前 ", "") &&
                                            RsvRegCheck_RsvMinuteSub3 == cmbRsvMinuteSub3.Text)
                                        {
                                            if (RsvRegCheck_TimeSub3 != txtTimeSub3.Text)
                                            {
                                                MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                                       "ため分数の変更はできません。", "予約登録",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                            bFlgRsv = true;
                                        }
                                    }
                                    else if (p_StaffList[i].Kind == "サブ担当者4")
                                    {
                                        if (RsvRegCheck_StaffCodeSub4 == p_StaffList[i].Code &&
                                            RsvRegCheck_RsvHourSub4 == cmbRsvHourSub4.Text.Replace("翌 ", "").Replace("前 ", "") &&
                                            RsvRegCheck_RsvMinuteSub4 == cmbRsvMinuteSub4.Text)
                                        {
                                            if (RsvRegCheck_TimeSub4 != txtTimeSub4.Text)
                                            {
                                                MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                                       "ため分数の変更はできません。", "予約登録",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                            bFlgRsv = true;
                                        }
                                    }
                                    else if (p_StaffList[i].Kind == "サブ担当者5")
                                    {
                                        if (RsvRegCheck_StaffCodeSub5 == p_StaffList[i].Code &&
                                            RsvRegCheck_RsvHourSub5 == cmbRsvHourSub5.Text.Replace("翌 ", "").Replace("前 ", "") &&
                                            RsvRegCheck_RsvMinuteSub5 == cmbRsvMinuteSub5.Text)
                                        {
                                            if (RsvRegCheck_TimeSub5 != txtTimeSub5.Text)
                                            {
                                                MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                                       "ため分数の変更はできません。", "予約登録",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return false;
                                            }
                                            bFlgRsv = true;
                                        }
                                    }

                                    // Reached when the kind did not match its saved values, or
                                    // when Kind is none of the six handled names. Either way the
                                    // booking is refused.
                                    if (!bFlgRsv)
                                    {
                                        MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                               "ため登録できません。", "予約登録",
                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return false;
                                    }
                                }

                                //予約登録重複確認ダイアログ
                                if (p_StaffOverlap == 2 && !bKakunin)
                                {
                                    // p_StaffOverlap selects how an overlap is treated. Mode 2
                                    // asks once per entry with No as the default button, mode 3
                                    // refuses unless bFlgRsv is set, and any other value lets the
                                    // overlap through to the capacity count.
                                    kanaiFLG = true;
                                    if (MessageBox.Show(p_StaffList[i].Kind + "の予約が重複しますが登録してよろしいですか？", "予約登録",
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                                                      MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    {
                                        // Answering No stops registration. Answering Yes sets
                                        // bKakunin, so later overlaps for this entry are not asked
                                        // about again.
                                        return false;
                                    }
                                    bKakunin = true;
                                }
                                else if (p_StaffOverlap == 3)
                                {
                                    kanaiFLG = true;
                                    // bFlgRsv is only true after the blocked-slot branch matched,
                                    // so in mode 3 an overlap with an ordinary booking is always
                                    // refused.
                                    if (!bFlgRsv)
                                    {
                                        MessageBox.Show(p_StaffList[i].Kind + "の予約が重複するため登録できません。", "予約登録",
                                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return false;
                                    }
                                }
                            }

                            // Every slot this staff holds adds to the counter, overlapping the new
                            // booking or not. Capacity is judged per minute across the whole day.
                            // Early-morning times are shifted to the next day like the form times below.
                            int wStart = tmpStart < p_StartHour*100 ? tmpStart + 2400 : tmpStart;
                            // The end uses <= so that an end exactly at the start hour belongs to
                            // the next day. With p_StartHour 5, a stored 0400-0430 slot becomes
                            // 2800 to 2830 and is counted at codes 2800 to 2829.
                            int wEnd = tmpEnd <= p_StartHour*100 ? tmpEnd + 2400 : tmpEnd;
                            for (int l = wStart; l < wEnd; l++)
                            {
                                // Indices step through HHMM codes one by one, so a slot from 930
                                // to 1030 also counts the codes 960 to 999, which no time maps to.
                                // The form ranges below step through the same codes, so the counts
                                // still line up.
                                Waku[l] += 1;
                            }
                        }
                    }
                }

                //予約登録できる人数かチェック
                sCode = p_StaffList[i].Code;
                // Adds the range of every checked form entry with the same staff code, this entry
                // included, so the new booking itself takes part in the count. Entries beyond max
                // are not added.
                for (int j = 0; j < max; j++)
                {
                    if (p_StaffList[j].Code != sCode || sCode == "") continue;
                    int tmpStart = p_StaffList[j].Start;
                    int tmpEnd = p_StaffList[j].End;
                    // Form times before the business-day start are shifted to the next day.
                    // Example: p_StartHour = 5 turns a Start of 30 into 2430. Stored bookings are
                    // shifted the same way when counted above, so both land on the same indices.
                    if (tmpStart < p_StartHour*100) tmpStart += 2400;
                    if (tmpEnd <= p_StartHour*100) tmpEnd += 2400;
                    for (int k = tmpStart; k < tmpEnd; k++)
                    {
                        Waku[k] += 1;
                    }
                }

                // Any code above the entry's Waku limit refuses the booking. For example, with a
                // limit of 2 and overlaps let through by the mode, stored slots 1000-1100 and
                // 1000-1130 plus a new 1030-1130 give 3 at codes 1030 to 1059, and the booking is
                // refused.
                for (int j = 0; j < Waku.Length; j++)
                {
                    if (Waku[j] > p_StaffList[i].Waku)
                    {
                        MessageBox.Show(p_StaffList[i].Kind + "の枠数の上限を超えるため登録できません。", "予約登録",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                // Next entry. Passing all entries falls through to the chair pass.
                i++;
            }

            // Chair pass. The same scan is repeated per chair code, but any overlap on the same
            // chair is refused and the counter limit is fixed at 1.
            if (p_ChairUse)
            {
                listParameter = new List<SqlParameter>();
                dt = new DataTable();
                sbSql = new StringBuilder();

                i = 0;
                while (i < max)
                {
                    // In the 椅子横 layout an entry needs only a chair code; otherwise it also needs
                    // a staff code. Entries skipped in the staff pass may be checked here, which
                    // is why Start and End are computed again.
                    if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横)
                    {
                        if (p_StaffList[i].ChairCode == "")
                        {
                            i++;
                            continue;
                        }
                    }
                    else
                    {
                        if (p_StaffList[i].ChairCode == "" || p_StaffList[i].Code == "")
                        {
                            i++;
                            continue;
                        }
                    }

                    //イベントスケジュール用予約時間生成
                    p_StaffList[i].Start = p_StaffList[i].Hour * 100 + p_StaffList[i].Minute;
                    // Same end calculation as the staff pass. There is no upper-limit check here,
                    // so an entry with only a chair code is not tested against p_StartHour.
                    p_StaffList[i].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[i].Hour + ":" + p_StaffList[i].Minute + ":00").AddMinutes(p_StaffList[i].Time);
                    if (p_StaffList[i].dtEnd.Day != 2)
                    {
                        p_StaffList[i].End = p_StaffList[i].dtEnd.Hour * 100 + p_StaffList[i].dtEnd.Minute;
                    }
                    else
                    {
                        p_StaffList[i].End = (p_StaffList[i].dtEnd.Hour + 24) * 100 + p_StaffList[i].dtEnd.Minute;
                    }

                    //DB参照用SQL生成
                    sbSql = new StringBuilder();

                    // Selects the chair columns of the six slots, plus the family columns when
                    // p_ClmChk_予約テーブル_家族情報 is set. The column list, the WHERE clause, the
                    // parameter and the slot loop all switch on that same flag, because the loop
                    // reads 家族情報 columns only when they were selected.
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    予約コード,\r\n");
                    sbSql.Append("    顧客コード,\r\n");
                    sbSql.Append("    予約時間,\r\n");
                    sbSql.Append("    予約時間_sub,\r\n");
                    sbSql.Append("    予約時間_sub2,\r\n");
                    sbSql.Append("    予約時間_sub3,\r\n");
                    sbSql.Append("    予約時間_sub4,\r\n");
                    sbSql.Append("    予約時間_sub5,\r\n");
                    sbSql.Append("    予約分数,\r\n");
                    sbSql.Append("    予約分数_sub,\r\n");
                    sbSql.Append("    予約分数_sub2,\r\n");
                    sbSql.Append("    予約分数_sub3,\r\n");
                    sbSql.Append("    予約分数_sub4,\r\n");
                    sbSql.Append("    予約分数_sub5,\r\n");
                    sbSql.Append("    椅子コード,\r\n");
                    sbSql.Append("    椅子コード_sub,\r\n");
                    sbSql.Append("    椅子コード_sub2,\r\n");
                    sbSql.Append("    椅子コード_sub3,\r\n");
                    sbSql.Append("    椅子コード_sub4,\r\n");
                    if (p_ClmChk_予約テーブル_家族情報)
                    {
                        sbSql.Append("\r\n");
                        sbSql.Append("    椅子コード_sub5,\r\n");
                        sbSql.Append("    家族情報,\r\n");
                        sbSql.Append("    家族情報_sub,\r\n");
                        sbSql.Append("    家族情報_sub2,\r\n");
                        sbSql.Append("    家族情報_sub3,\r\n");
                        sbSql.Append("    家族情報_sub4,\r\n");
                        sbSql.Append("    家族情報_sub5\r\n");
                    }
                    else
                    {
                        sbSql.Append("\r\n");
                        sbSql.Append("    椅子コード_sub5\r\n");
                    }
                    sbSql.Append("\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    予約テーブル WITH(NOLOCK)\r\n");
                    sbSql.Append("WHERE\r\n");
                    sbSql.Append("    (椅子コード      = @椅子コード OR\r\n");
                    sbSql.Append("     椅子コード_sub  = @椅子コード OR\r\n");
                    sbSql.Append("     椅子コード_sub2 = @椅子コード OR\r\n");
                    sbSql.Append("     椅子コード_sub3 = @椅子コード OR\r\n");
                    sbSql.Append("     椅子コード_sub4 = @椅子コード OR\r\n");
                    sbSql.Append("     椅子コード_sub5 = @椅子コード OR\r\n");
                    sbSql.Append("     椅子コード_sub6 = @椅子コード OR\r\n");
                    sbSql.Append("     椅子コード_sub7 = @椅子コード OR\r\n");
                    sbSql.Append("     椅子コード_sub8 = @椅子コード OR\r\n");
                    if (p_ClmChk_予約テーブル_家族情報)
                    {
                        sbSql.Append("\r\n");
                        sbSql.Append("     椅子コード_sub9 = @椅子コード OR\r\n");
                        // With family columns present, rows whose family column equals this
                        // entry's family number also come back, even when they are on another
                        // chair.
                        sbSql.Append("     家族情報        = @家族情報 OR\r\n");
                        sbSql.Append("     家族情報_sub    = @家族情報 OR\r\n");
                        sbSql.Append("     家族情報_sub2   = @家族情報 OR\r\n");
                        sbSql.Append("     家族情報_sub3   = @家族情報 OR\r\n");
                        sbSql.Append("     家族情報_sub4   = @家族情報 OR\r\n");
                        sbSql.Append("     家族情報_sub5   = @家族情報) AND\r\n");
                    }
                    else
                    {
                        sbSql.Append("\r\n");
                        sbSql.Append("     椅子コード_sub9 = @椅子コード) AND\r\n");
                    }
                    sbSql.Append("\r\n");
                    sbSql.Append("    予約コード LIKE @予約コード\r\n");

                    //パラメータをセット
                    listParameter = new List<SqlParameter>();
                    listParameter.Add(
                        Utility.SqlParameterCreate(new SqlParameter("椅子コード", System.Data.SqlDbType.Char),
                                                   p_StaffList[i].ChairCode, 0, 0)
                    );
                    listParameter.Add(
                        Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.Char),
                                                   DateTime.Parse(p_RsvDate).ToString("yyyyMMdd") + "%", 0, 0)
                    );
                    if (p_RsvCode != "")
                    {
                        // The exclusion clause is appended after the date filter, so p_RsvCode
                        // again keeps the booking being edited out of the result.
                        sbSql.Append(" AND 予約コード <> @予約コード除外");
                        listParameter.Add(
                            Utility.SqlParameterCreate(new SqlParameter("予約コード除外", System.Data.SqlDbType.Char),
                                                       p_RsvCode, 0, 0)
                        );
                    }
                    //予約テーブルに家族情報がある場合は、同一枠にあるかも知れないので、パラメータをセット
                    if (p_ClmChk_予約テーブル_家族情報)
                    {
                        // A null or empty FamilyNo is sent as an empty string.
                        listParameter.Add(
                            Utility.SqlParameterCreate(new SqlParameter("家族情報", System.Data.SqlDbType.Char),
                                                       (string.IsNullOrEmpty(p_StaffList[i].FamilyNo) ? "" : p_StaffList[i].FamilyNo), 0, 0)
                        );
                    }

                    //DB参照処理
                    dt = new DataTable();
                    Utility.SelectSQL(sbSql, dt, listParameter);

                    //レコードをループ
                    int[] Waku = new int[5000];
                    // The counter declared above is fresh for each chair entry and is filled from
                    // this chair's stored slots and the form's entries on the same chair.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        for (int k = 0; k < 6; k++)
                        {
                            DateTime dtRsv = new DateTime();
                            int tmpStart = 0;
                            string tmpChair = "";
                            string tmpKakuho = "";
                            string tmpFamilyNo = "";

                            if (k == 0)
                            {
                                dtRsv = DateTime.Parse(dt.Rows[j]["予約時間"].ToString());
                                tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                                dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数"].ToString()));
                                tmpChair = dt.Rows[j]["椅子コード"].ToString();
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    tmpFamilyNo = dt.Rows[j]["家族情報"].ToString();
                                }

                            }
                            else if (k == 1)
                            {
                                // A sub slot is skipped when its chair, time or duration is empty,
                                // or when family columns exist and its family value is empty.
                                if (dt.Rows[j]["椅子コード_sub"].ToString() == "" ||
                                    dt.Rows[j]["予約時間_sub"].ToString() == "" ||
                                    dt.Rows[j]["予約分数_sub"].ToString() == "" ||
                                   (p_ClmChk_予約テーブル_家族情報 && dt.Rows[j]["家族情報_sub"].ToString() == "")) continue;

                                dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub"].ToString());
                                tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                                dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub"].ToString()));
                                tmpChair = dt.Rows[j]["椅子コード_sub"].ToString();
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    tmpFamilyNo = dt.Rows[j]["家族情報_sub"].ToString();
                                }

                            }
                            else if (k == 2)
                            {
                                if (dt.Rows[j]["椅子コード_sub2"].ToString() == "" ||
                                    dt.Rows[j]["予約時間_sub2"].ToString() == "" ||
                                    dt.Rows[j]["予約分数_sub2"].ToString() == "" ||
                                   (p_ClmChk_予約テーブル_家族情報 && dt.Rows[j]["家族情報_sub2"].ToString() == "")) continue;

                                dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub2"].ToString());
                                tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                                dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub2"].ToString()));
                                tmpChair = dt.Rows[j]["椅子コード_sub2"].ToString();
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    tmpFamilyNo = dt.Rows[j]["家族情報_sub2"].ToString();
                                }

                            }
                            else if (k == 3)
                            {
                                if (dt.Rows[j]["椅子コード_sub3"].ToString() == "" ||
                                    dt.Rows[j]["予約時間_sub3"].ToString() == "" ||
                                    dt.Rows[j]["予約分数_sub3"].ToString() == "" ||
                                   (p_ClmChk_予約テーブル_家族情報 && dt.Rows[j]["家族情報_sub3"].ToString() == "")) continue;

                                dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub3"].ToString());
                                tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                                dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub3"].ToString()));
                                tmpChair = dt.Rows[j]["椅子コード_sub3"].ToString();
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    tmpFamilyNo = dt.Rows[j]["家族情報_sub3"].ToString();
                                }

                            }
                            else if (k == 4)
                            {
                                if (dt.Rows[j]["椅子コード_sub4"].ToString() == "" ||
                                    dt.Rows[j]["予約時間_sub4"].ToString() == "" ||
                                    dt.Rows[j]["予約分数_sub4"].ToString() == "" ||
                                   (p_ClmChk_予約テーブル_家族情報 && dt.Rows[j]["家族情報_sub4"].ToString() == "")) continue;

                                dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub4"].ToString());
                                tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                                dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub4"].ToString()));
                                tmpChair = dt.Rows[j]["椅子コード_sub4"].ToString();
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    tmpFamilyNo = dt.Rows[j]["家族情報_sub4"].ToString();
                                }

                            }
                            else if (k == 5)
                            {
                                if (dt.Rows[j]["椅子コード_sub5"].ToString() == "" ||
                                    dt.Rows[j]["予約時間_sub5"].ToString() == "" ||
                                    dt.Rows[j]["予約分数_sub5"].ToString() == "" ||
                                   (p_ClmChk_予約テーブル_家族情報 && dt.Rows[j]["家族情報_sub5"].ToString() == "")) continue;

                                dtRsv = DateTime.Parse(dt.Rows[j]["予約時間_sub5"].ToString());
                                tmpStart = dtRsv.Hour * 100 + dtRsv.Minute;
                                dtRsv = dtRsv.AddMinutes(int.Parse(dt.Rows[j]["予約分数_sub5"].ToString()));
                                tmpChair = dt.Rows[j]["椅子コード_sub5"].ToString();
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    tmpFamilyNo = dt.Rows[j]["家族情報_sub5"].ToString();
                                }
                            }

                            // Same midnight shift as in the staff pass, so a slot crossing
                            // midnight keeps its end above its start.
                            int tmpEnd = dtRsv.Hour * 100 + dtRsv.Minute;
                            if (tmpEnd < tmpStart) tmpEnd += 2400;

                            // Only slots on this entry's chair count. Rows found through the
                            // family columns but on another chair add nothing.
                            if (tmpChair == p_StaffList[i].ChairCode)
                            {
                                //予約登録しようとしている時間帯の予約が存在するかチェック
                                if ((tmpStart <= p_StaffList[i].Start && p_StaffList[i].Start < tmpEnd) ||
                                    (p_StaffList[i].Start <= tmpStart && tmpStart < p_StaffList[i].End))
                                {
                                    // Any overlap on the same chair refuses the booking. The three
                                    // branches only choose the message: a general one when bFlg is
                                    // false, the blocked-slot one for an all-zero customer code,
                                    // and the chair-duplicate one otherwise.
                                    if (!bFlg)
                                    {
                                        MessageBox.Show("既に予約が登録されている時間帯のため登録できません。", "予約登録",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return false;
                                    }
                                    if (dt.Rows[j]["顧客コード"].ToString() == "00000000" ||
                                        dt.Rows[j]["顧客コード"].ToString() == "0000000000")
                                    {
                                        MessageBox.Show(p_StaffList[i].Kind + "の予約が予約禁止の時間帯に重複する" +
                                               "ため登録できません。", "予約登録",
                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return false;
                                    }

                                    MessageBox.Show(Global.g_ChairName + ":" + p_StaffList[i].ChairName + " の予約が重複するため登録できません。\r\n" +
                                           "（" + Global.g_ChairName + "は重複登録できません）", "予約登録",
                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return false;
                                }

                                // Non-overlapping slots on this chair are counted in the same
                                // shifted HHMM codes as in the staff pass.
                                int wStart = tmpStart < p_StartHour*100 ? tmpStart + 2400 : tmpStart;
                                int wEnd = tmpEnd <= p_StartHour*100 ? tmpEnd + 2400 : tmpEnd;
                                for (int l = wStart; l < wEnd; l++)
                                {
                                    Waku[l] += 1;
                                }
                            }
                        }
                    }

                    //予約登録できる人数かチェック
                    sCode = p_StaffList[i].ChairCode;
                    // Adds every form entry on this chair that also has a staff code. Entries with
                    // a chair code but no staff code, which the 椅子横 layout lets through above, add
                    // no range here.
                    for (int j = 0; j < max; j++)
                    {
                        if (p_StaffList[j].Code == "" || p_StaffList[j].ChairCode != sCode || sCode == "") continue;
                        int tmpStart = p_StaffList[j].Start;
                        int tmpEnd = p_StaffList[j].End;
                        if (tmpStart < p_StartHour*100) tmpStart += 2400;
                        if (tmpEnd <= p_StartHour*100) tmpEnd += 2400;
                        for (int k = tmpStart; k < tmpEnd; k++)
                        {
                            Waku[k] += 1;
                        }
                    }

                    for (int j = 0; j < Waku.Length; j++)
                    {
                        // A chair holds one booking at a time, so any code with a count above 1
                        // refuses the booking. Two form entries sharing a chair at overlapping
                        // times fail here even when there are no stored bookings.
                        if (Waku[j] > 1)
                        {
                            MessageBox.Show(Global.g_ChairName + ":" + p_StaffList[i].ChairName + " の予約が重複するため登録できません。\r\n" +
                                  "（" + Global.g_ChairName + "は重複登録できません）", "予約登録",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                    i++;
                }
            }

            //シフト勤務時間
            if (p_DispShift)
            {
                // Shift pass. For each entry with a staff code, it reads that staff's shift row
                // for p_RsvDate. With no row, the entry is not checked.
                i = 0;
                while (i < max)
                {
                    bool flg = false;
                    if (p_StaffList[i].Code == "")
                    {
                        i++;
                        continue;
                    }

                    listParameter = new List<SqlParameter>();
                    dt = new System.Data.DataTable();
                    sbSql = new System.Text.StringBuilder();

                    listParameter.Add(
                        Utility.SqlParameterCreate(
                            new SqlParameter("スタッフコード", System.Data.SqlDbType.VarChar),
                            p_StaffList[i].Code, 0, 0));
                    listParameter.Add(
                        Utility.SqlParameterCreate(
                            new SqlParameter("年月日", System.Data.SqlDbType.VarChar),
                            p_RsvDate, 0, 0 ));

                    sbSql.Append(" SELECT 出社時間, 退社時間 FROM 勤怠テーブル_シフト WITH(NOLOCK) WHERE スタッフコード = @スタッフコード AND 年月日 = @年月日 ");
                    Utility.SelectSQL(sbSql, dt, listParameter);

                    if (dt.Rows.Count == 0)
                    {
                        i++;
                        continue;
                    }

                    bool bChecked = false;
                    DateTime dtChk;
                    string sStartTime = "";
                    string sEndTime = "";
                    // Only the first row is used. Times that parse are rewritten as H:mm, so 09:05
                    // becomes 9:05. Null or unparsable values leave an empty string for
                    // ShiftTimeCheck.
                    bChecked = DateTime.TryParse(dt.Rows[0]["出社時間"].ToString(), out dtChk);
                    if (bChecked) sStartTime = dtChk.ToString("H:mm");
                    bChecked = DateTime.TryParse(dt.Rows[0]["退社時間"].ToString(), out dtChk);
                    if (bChecked) sEndTime = dtChk.ToString("H:mm");

                    // Start and End are passed as HHMM numbers in text, such as 930 and 2430,
                    // alongside the H:mm shift times. A true result leads to the out-of-hours
                    // question.
                    flg = ShiftTimeCheck(sStartTime, sEndTime, p_StaffList[i].Start.ToString(), p_StaffList[i].End.ToString());
                    if (flg)
                    {
                        DialogResult bl = MessageBox.Show(p_StaffList[i].Kind + "の " + p_StaffList[i].Name + " " +
                                        "さんの勤務時間外に登録しようとしています。\r\n予約を登録してもよろしいですか？",
                                        "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button2);
                        // Any answer other than Yes stops registration. After Yes, the next entry
                        // is checked.
                        if (bl != DialogResult.Yes) return (false);
                    }
                    i++;
                }
            }

            //同一スタッフ重複チェック
            if (!p_RsvStaffOverlap)
            {
                // Same-staff pass, run when p_RsvStaffOverlap is false. It compares each pair of
                // checked entries with i < j and refuses when the same staff code has overlapping
                // half-open ranges. It uses the Start and End written in the first pass, which set
                // them for every entry with a staff code.
                i = 0;
                while (i < max - 1)
                {
                    if (p_StaffList[i].Code == "")
                    {
                        i++;
                        continue;
                    }
                    int j = i + 1;
                    while (j < max)
                    {
                        if (p_StaffList[j].Code == "")
                        {
                            j++;
                            continue;
                        }
                        // Touching ranges pass here as well. For example, a main entry at
                        // 1000-1100 and a sub entry for the same staff starting at 1100 are not
                        // treated as overlapping.
                        if (p_StaffList[i].Code == p_StaffList[j].Code &&
                            ((p_StaffList[j].Start <= p_StaffList[i].Start && p_StaffList[i].Start < p_StaffList[j].End) ||
                             (p_StaffList[i].Start <= p_StaffList[j].Start && p_StaffList[j].Start < p_StaffList[i].End)))
                        {
                            MessageBox.Show(p_StaffList[i].Kind + "と" + p_StaffList[j].Kind + "が" +
                                           "重複しています。", "予約登録",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Selects tab j, the later entry of the pair, so the user lands on one
                            // of the two clashing entries.
                            tcStaff.SelectedIndex = j;
                            return false;
                        }
                        j++;
                    }
                    i++;
                }
            }

            // Every enabled pass found nothing to refuse, so registration may go ahead.
            return true;
        }

    }
}
