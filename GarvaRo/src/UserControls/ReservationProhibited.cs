/*
 * Checks and saves a time block that is kept free of customer bookings, built from a list of staff
 * entries whose first item is the main staff. A caller fills the public properties, runs Check to
 * validate and runs Regist to write; neither method calls the other. Check tests time limits, the
 * head-office link and whether the row was changed elsewhere, then has RsvOverlapCheck count
 * same-day bookings per staff and per chair and read shifts. Regist copies the old row to the
 * history table and updates the row in a shop transaction. When head office is reachable, it runs
 * the same update there before committing. Start, End and dtEnd on the list entries, and the
 * startTime and endTime fields, are written as side effects along the way.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Classes;
namespace GarvaRo.UserControls
{
    /// <summary>
    /// All input arrives through plain properties and no constructor sets anything. Each string
    /// field therefore starts empty, the numbers at zero, the flags false, and StaffList as an
    /// empty list. That list must be filled before any check, because Check, RsvOverlapCheck and
    /// both UPDATE builders index entry 0 directly.
    /// </summary>
    public class ReservationProhibited
    {
        /// <summary>
        /// Update予約テーブル予約禁止_SQL sets this to the main entry's start on the 1900/01/01 base.
        /// RsvOverlapCheck parses it in its blocked-slot branch, so that branch needs a parseable
        /// value here or DateTime.Parse throws.
        /// </summary>
        string startTime = "";
        /// <summary>
        /// Written next to startTime while the shop UPDATE is built. Its value is that start plus
        /// the main entry's Time minutes, in the default DateTime string form.
        /// </summary>
        string endTime = "";

        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// Index 0 is the main staff. The UPDATE builders, the end-time limit in Check and the
        /// same-slot allowance read only that entry. RsvOverlapCheck(true) indexes six entries, and
        /// Check's 480-minute loop walks every entry. The checks write Start, End and dtEnd back
        /// into the entries, so the list serves both as input and as scratch space between calls.
        /// </summary>
        List<StaffDataClass> p_StaffList = new List<StaffDataClass>();
        public List<StaffDataClass> StaffList
        {
            get { return p_StaffList; }
            set { p_StaffList = value; }
        }

        /// <summary>
        /// The hour at which the book day begins. RsvOverlapCheck uses it as the latest allowed end
        /// on the next day and as the boundary for the 2400 shift of entries that fall after
        /// midnight. With StartHour 0, any entry whose end passes midnight is refused, because its
        /// end lies after 2000/01/02 00:00.
        /// </summary>
        int p_StartHour = 0;
        public int StartHour
        {
            get { return p_StartHour; }
            set { p_StartHour = value; }
        }
        /// <summary>
        /// The code of the reservation being edited. Its first eight characters are the day as
        /// yyyyMMdd, which the LIKE filters rely on, and Regist also reads its ninth character. An
        /// empty value turns off the self-exclusion in the overlap queries and skips the history
        /// copy. Regist's Substring(0, 8) needs at least eight characters and otherwise throws into
        /// Regist's catch, which shows the failure message.
        /// </summary>
        string p_RsvCode = "";
        public string RsvCode
        {
            get { return p_RsvCode; }
            set { p_RsvCode = value; }
        }
        /// <summary>
        /// Regist fills this just before the shop UPDATE is built, so it is set even when that
        /// UPDATE later fails. It holds either RsvCode itself or the new code drawn for a changed
        /// day.
        /// </summary>
        string newRsvCode = "";
        public string NewRsvCode
        {
            get { return newRsvCode; }
            set { newRsvCode = value; }
        }

        /// <summary>
        /// The reservation day as text. DateTime.Parse reads it for the LIKE prefix. Regist
        /// compares it, with slashes removed, against the code's first eight characters. The shift
        /// and attendance queries send it unchanged, so a yyyy/MM/dd form lets all of these line
        /// up.
        /// </summary>
        string p_RsvDate = "";
        public string RsvDate
        {
            get { return p_RsvDate; }
            set { p_RsvDate = value; }
        }

        /// <summary>
        /// RsvOverlapCheck raises this when an overlap meets a blocked row or falls under
        /// StaffOverlap policy 2 or 3. Nothing in the checks sets it back to false, so a caller
        /// reading KanaiFLG after several checks sees whether any of them raised it.
        /// </summary>
        bool kanaiFLG = false;
        public bool KanaiFLG
        {
            get { return kanaiFLG; }
            set { kanaiFLG = value; }
        }

        /// <summary>
        /// The four RsvRegCheck values describe the main entry's slot as saved earlier.
        /// RsvOverlapCheck compares them as strings with RsvDate, entry 0's Code, Hour.ToString()
        /// and Minute.ToString(). Hour and minute must therefore be stored unpadded: minute 5 has
        /// to be stored as 5, because 05 never equals 5.ToString().
        /// </summary>
        string RsvRegCheck_RsvDate = "";
        public string RsvRegCheckRsvDate
        {
            get { return RsvRegCheck_RsvDate; }
            set { RsvRegCheck_RsvDate = value; }
        }

        string RsvRegCheck_RsvHourMain = "";
        public string RsvRegCheckRsvHourMain
        {
            get { return RsvRegCheck_RsvHourMain; }
            set { RsvRegCheck_RsvHourMain = value; }
        }
        string RsvRegCheck_RsvMinuteMain = "";
        public string RsvRegCheckRsvMinuteMain
        {
            get { return RsvRegCheck_RsvMinuteMain; }
            set { RsvRegCheck_RsvMinuteMain = value; }
        }
        string RsvRegCheck_StaffCodeMain = "";
        public string RsvRegCheckStaffCodeMain
        {
            get { return RsvRegCheck_StaffCodeMain; }
            set { RsvRegCheck_StaffCodeMain = value; }
        }

        /// <summary>
        /// Compared in the blocked-slot branch of RsvOverlapCheck against a number taken from a
        /// TimeSpan built from startTime. A mismatch refuses the save with the minutes-change
        /// warning.
        /// </summary>
        string RsvRegCheck_TimeMain = "";
        public string RsvRegCheckTimeMain
        {
            get { return RsvRegCheck_TimeMain; }
            set { RsvRegCheck_TimeMain = value; }
        }
        /// <summary>
        /// Read only inside RsvOverlapCheck's staff phase. The chair phase ignores it, and there
        /// any overlapping chair use is refused without a prompt.
        /// </summary>
        int p_StaffOverlap = 0;
        public int StaffOverlap
        {
            get { return p_StaffOverlap; }
            set { p_StaffOverlap = value; }
        }
        /// <summary>
        /// When false, ChairCode and ChairName on the entries are never read by the checks, and no
        /// chair query runs.
        /// </summary>
        bool p_ChairUse = false;
        public bool ChairUse
        {
            get { return p_ChairUse; }
            set { p_ChairUse = value; }
        }
        /// <summary>
        /// Turns on the shift-table read in RsvOverlapCheck. That phase can skip entries but has no
        /// refusal of its own, so setting the flag adds a query per entry and no new way to fail.
        /// </summary>
        bool p_DispShift = false;
        public bool DispShift
        {
            get { return p_DispShift; }
            set { p_DispShift = value; }
        }
        int time = 0;
        public int Time
        {
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// 予約情報に指定従業者が入っているかチェック
        /// </summary>
        /// <param name="bFlg">予約禁止の時true</param>
        /// <returns>true:重複あり</returns>
        bool RsvOverlapCheck(bool bFlg)
        {
            //20061031 追加↓
            //チェック用の変数
            //一人だけしかチェックされていない時は、予約テーブルからの指名者のデータを参照しない。
            int lLoop = 6;

            // When bFlg is false only the main staff (index 0) is checked. Otherwise six entries
            // are read, so StaffList must hold at least lLoop items or indexing throws.
            if (!bFlg)
            {
                // lLoop bounds every phase below. Check's call with false therefore touches entry
                // 0 only, even when the list holds more entries, and the chair and shift phases
                // follow the same count.
                lLoop = 1;
            }

            // Runs three phases in order. First comes staff overlap and capacity for each entry,
            // then the chair test when ChairUse is set, then the shift read when DispShift is set.
            // The first refusal shows a warning box and returns false, and nothing in this method
            // writes to the database. The same paramCol, dt and strSQL variables are renewed
            // before each query.
            List<SqlParameter> paramCol = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder strSQL = new StringBuilder();

            // Entries with an empty staff code are skipped and take part in neither the overlap
            // tests nor the capacity count.
            for (int liLoop = 0; liLoop < lLoop; liLoop++)
            {
                //空白値の場合はチェック無し　20061031 追加↑
                if (p_StaffList[liLoop].Code == "") { continue; }

                //20061031 変更↓
                p_StaffList[liLoop].Start = (p_StaffList[liLoop].Hour * 100) + p_StaffList[liLoop].Minute;

                // The slot is placed on the fixed day 2000/01/01 so that an end past midnight
                // shows up as Day 2. For example, 23:30 plus 60 minutes gives 2000/01/02 00:30.
                p_StaffList[liLoop].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[liLoop].Hour.ToString() + ":" + p_StaffList[liLoop].Minute + ":00").AddMinutes(p_StaffList[liLoop].Time);

                // An end on the next day is kept on the same HHMM scale by adding 24 hours. For
                // example, 00:30 on Day 2 becomes (0 + 24) * 100 + 30 = 2430, so End stays greater
                // than a Start of 2330.
                if (p_StaffList[liLoop].dtEnd.Day == 2)
                {
                    p_StaffList[liLoop].End = ((p_StaffList[liLoop].dtEnd.Hour + 24) * 100) + p_StaffList[liLoop].dtEnd.Minute;
                }
                else
                {
                    // A same-day end is plain HHMM: 10:15 plus 45 minutes gives 1100.
                    p_StaffList[liLoop].End = (p_StaffList[liLoop].dtEnd.Hour * 100) + p_StaffList[liLoop].dtEnd.Minute;
                }

                // The book day runs from StartHour to the same hour on the next day. For example,
                // with StartHour 9 any entry ending after 2000/01/02 09:00 is refused. Zero-length
                // entries skip this test.
                if ((p_StaffList[liLoop].Time > 0) && (p_StaffList[liLoop].dtEnd > DateTime.Parse("2000/01/02 " + p_StartHour + ":00:00")))
                {
                    // The entry is named in the message by its Kind text, and returning here
                    // leaves any later entries unprocessed.
                    MessageBox.Show("予約時間の上限を超える登録はできません。" + "\r\n" + p_StaffList[liLoop].Kind + "の予約時間を変更してください。",
                            "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // A new builder is needed for each entry because the self-exclusion clause is
                // appended to it. Reusing the old builder would repeat the whole SELECT text and
                // add the clause a second time.
                strSQL = new StringBuilder();
                // Only reservations of the same day are read. Reservation codes begin with the
                // yyyyMMdd date, so LIKE 'yyyyMMdd%' selects that day.
                strSQL.Append("\r\n" +
                    "SELECT\r\n" +
                    "    予約コード,\r\n" +
                    "    顧客コード,\r\n" +
                    "    予約時間,\r\n" +
                    "    予約時間_sub,\r\n" +
                    "    予約時間_sub2,\r\n" +
                    "    予約時間_sub3,\r\n" +
                    "    予約時間_sub4,\r\n" +
                    "    予約時間_sub5,\r\n" +
                    "    予約分数,\r\n" +
                    "    予約分数_sub,\r\n" +
                    "    予約分数_sub2,\r\n" +
                    "    予約分数_sub3,\r\n" +
                    "    予約分数_sub4,\r\n" +
                    "    予約分数_sub5,\r\n" +
                    "    技術者コード,\r\n" +
                    "    技術者コード_sub,\r\n" +
                    "    技術者コード_sub2,\r\n" +
                    "    技術者コード_sub3,\r\n" +
                    "    技術者コード_sub4,\r\n" +
                    "    技術者コード_sub5\r\n" +
                    "FROM\r\n" +
                    "    予約テーブル WITH(NOLOCK)\r\n" +
                    "WHERE\r\n" +
                    "    (技術者コード      = @技術者コード OR\r\n" +
                    "     技術者コード_sub  = @技術者コード OR\r\n" +
                    "     技術者コード_sub2 = @技術者コード OR\r\n" +
                    "     技術者コード_sub3 = @技術者コード OR\r\n" +
                    "     技術者コード_sub4 = @技術者コード OR\r\n" +
                    "     技術者コード_sub5 = @技術者コード OR\r\n" +
                    "     技術者コード_sub6 = @技術者コード OR\r\n" +
                    "     技術者コード_sub7 = @技術者コード OR\r\n" +
                    "     技術者コード_sub8 = @技術者コード OR\r\n" +
                    "     技術者コード_sub9 = @技術者コード) AND\r\n" +
                    "    予約コード LIKE @予約コード\r\n");
                // When an existing reservation is being edited, its own row is excluded so that it
                // does not collide with itself.
                if (p_RsvCode != "")
                    strSQL.Append(" AND 予約コード <> @予約コード除外");
                //20061031 変更↑

                paramCol = new List<SqlParameter>();
                // Only the staff code changes between passes. The day prefix and the excluded code
                // stay the same for every entry.
                paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", System.Data.SqlDbType.Char), p_StaffList[liLoop].Code));
                // The prefix is rebuilt from RsvDate on every pass. With RsvDate in yyyy/MM/dd
                // form, ToString("yyyyMMdd") drops the slashes, and the trailing % lets LIKE match
                // every code of that day.
                paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.Char), DateTime.Parse(p_RsvDate).ToString("yyyyMMdd") + "%"));
                if (p_RsvCode != "")
                {
                    // This is added under the same test as the appended clause above, so the
                    // placeholder and its value appear together or not at all.
                    paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード除外", System.Data.SqlDbType.Char), p_RsvCode));
                }

                dt = new DataTable();
                // dt is a new table on each pass, so rows from the previous staff entry's query
                // never mix into this entry's count.
                Utility.SelectSQL(strSQL, dt, paramCol);
                // Declared inside the entry loop, so each staff entry gets at most one overlap
                // prompt of its own under policy 2.
                bool yoyakuKinshiGuruFlg = false;

                //予約禁止の重複は一度許可すれば問題無し（封じ込め時間設定にだけ使える条件なので問題なし）
                //一度チェックすれば重複されても良い条件 200607
                int[] ibinRslt = new int[5000];

                // ibinRslt counts, per HHMM integer, how many uses fall on this staff, and a fresh
                // array is made for each entry. Indexes such as 1060 to 1099 match no real minute.
                // A range can only cover them by also covering 1059, so they never hold more than
                // 1059 does, and the maximum tested below is unchanged. The 5000 slots hold values
                // up to 4999.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // j walks the six time-column sets of the row: 0 is the main set and 1 to 5
                    // are the _sub to _sub5 sets. The main set is read with no empty test, so its
                    // time and minutes must parse. A sub set with an empty time or minutes value
                    // is skipped.
                    for (int j = 0; j < 6; j++)
                    {
                        // dtEnd first holds the parsed start and is then moved forward by the
                        // minutes, so iDtstart must be taken before AddMinutes runs.
                        DateTime dtEnd = new DateTime();
                        int iDtstart = 0;
                        string strCode = "";

                        if (j == 0)
                        {
                            //20061031 追加↓
                            dtEnd = DateTime.Parse(dt.Rows[i]["予約時間"].ToString());
                            // Only the clock part of the stored time is used. Its date part plays
                            // no role in the HHMM values.
                            iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                            // int.Parse throws on text that is not a whole number, and neither
                            // this method nor Check catches the exception.
                            dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[i]["予約分数"].ToString()));
                            //20061031 追加↑
                            strCode = dt.Rows[i]["技術者コード"].ToString();
                        }
                        else if ((j == 1) && (dt.Rows[i]["予約時間_sub"].ToString() != "") && (dt.Rows[i]["予約分数_sub"].ToString() != ""))
                        {
                            //20061031 追加↓
                            dtEnd = DateTime.Parse(dt.Rows[i]["予約時間_sub"].ToString());
                            iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                            dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[i]["予約分数_sub"].ToString()));
                            //20061031 追加↑
                            strCode = dt.Rows[i]["技術者コード_sub"].ToString();
                        }
                        else if ((j == 2) && (dt.Rows[i]["予約時間_sub2"].ToString() != "") && (dt.Rows[i]["予約分数_sub2"].ToString() != ""))
                        {
                            //20061031 追加↓
                            dtEnd = DateTime.Parse(dt.Rows[i]["予約時間_sub2"].ToString());
                            iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                            dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[i]["予約分数_sub2"].ToString()));
                            //20061031 追加↑
                            strCode = dt.Rows[i]["技術者コード_sub2"].ToString();
                        }
                        else if ((j == 3) && (dt.Rows[i]["予約時間_sub3"].ToString() != "") && (dt.Rows[i]["予約分数_sub3"].ToString() != ""))
                        {
                            //20061031 追加↓
                            dtEnd = DateTime.Parse(dt.Rows[i]["予約時間_sub3"].ToString());
                            iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                            dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[i]["予約分数_sub3"].ToString()));
                            //20061031 追加↑
                            strCode = dt.Rows[i]["技術者コード_sub3"].ToString();
                        }
                        else if ((j == 4) && (dt.Rows[i]["予約時間_sub4"].ToString() != "") && (dt.Rows[i]["予約分数_sub4"].ToString() != ""))
                        {
                            //20061031 追加↓
                            dtEnd = DateTime.Parse(dt.Rows[i]["予約時間_sub4"].ToString());
                            iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                            dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[i]["予約分数_sub4"].ToString()));
                            //20061031 追加↑
                            strCode = dt.Rows[i]["技術者コード_sub4"].ToString();
                        }
                        else if ((j == 5) && (dt.Rows[i]["予約時間_sub5"].ToString() != "") && (dt.Rows[i]["予約分数_sub5"].ToString() != ""))
                        {
                            //20061031 追加↓
                            dtEnd = DateTime.Parse(dt.Rows[i]["予約時間_sub5"].ToString());
                            iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                            dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[i]["予約分数_sub5"].ToString()));
                            //20061031 追加↑
                            strCode = dt.Rows[i]["技術者コード_sub5"].ToString();
                        }
                        else
                        {
                            continue;
                        }
                        
                        // Existing rows use their own wrap rule: an end earlier than the start
                        // gains 2400. For example, 23:00 for 90 minutes gives a start of 2300 and
                        // an end of 30 + 2400 = 2430.
                        int iDtEnd = (dtEnd.Hour * 100) + dtEnd.Minute;
                        if (iDtEnd < iDtstart)
                        {
                            iDtEnd = iDtEnd + 2400;
                        }
                        // A row can match the query through another staff column. Only slots whose
                        // staff code equals this entry's take part, and slots of other staff in
                        // the same row are ignored.
                        if (strCode == p_StaffList[liLoop].Code)
                        {
                            //20061031 変更↓
                            if (((iDtstart <= p_StaffList[liLoop].Start) && (p_StaffList[liLoop].Start < iDtEnd)) ||
                                ((p_StaffList[liLoop].Start <= iDtstart) && (iDtstart < p_StaffList[liLoop].End)))
                            {
                                // The two tests above treat ranges as half-open. An existing 1000
                                // to 1100 and a new start of 1100 do not meet, because 1100 < 1100
                                // fails. A new 1030 to 1130 meets an existing 1100 to 1200 through
                                // the second test, since 1030 <= 1100 and 1100 < 1130.
                                bool getFlg = false;
                                // An all-zero customer code, in either the 8- or 10-digit form,
                                // marks an existing row as a blocked-time row rather than a
                                // customer booking. kanaiFLG records that such a row or an allowed
                                // overlap was met.
                                if ((dt.Rows[i]["顧客コード"].ToString() == "00000000") | (dt.Rows[i]["顧客コード"].ToString() == "0000000000"))
                                {
                                    kanaiFLG = true;

                                    // Kind is compared with the exact main-staff label text, so
                                    // only an entry carrying that label can reach the same-slot
                                    // allowance.
                                    if (p_StaffList[liLoop].Kind == "主担当者")
                                    {
                                        // An overlap with a blocked row is tolerated only for the
                                        // main staff (index 0), and only when date, staff, hour
                                        // and minute all match the values saved in the RsvRegCheck
                                        // fields. In practice that means the same slot is being
                                        // saved again.
                                        if (RsvRegCheck_RsvDate == p_RsvDate && RsvRegCheck_StaffCodeMain == p_StaffList[0].Code 
                                            && RsvRegCheck_RsvHourMain == p_StaffList[0].Hour.ToString() && RsvRegCheck_RsvMinuteMain == p_StaffList[0].Minute.ToString())
                                        {
                                            // The duration is taken from startTime and compared
                                            // with the saved RsvRegCheck_TimeMain. A mismatch is
                                            // treated as a change of minutes on a blocked slot and
                                            // is refused. A match sets getFlg so the general
                                            // refusal below is skipped.
                                            TimeSpan ts = DateTime.Parse(startTime).AddMinutes(StaffList[0].Time) - DateTime.Parse(DateTime.Parse(startTime).ToString("HH:mm"));
                                            time = ts.Minutes;

                                            if (RsvRegCheck_TimeMain != ts.Days.ToString())
                                            {
                                                MessageBox.Show(p_StaffList[liLoop].Kind + "の予約が予約禁止の時間帯に重複するため分数の変更はできません。",
                                                        "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                                return false;
                                            }
                                            // getFlg now skips both the blocked-row refusal and
                                            // the policy 3 refusal for this row. Under policy 2
                                            // the prompt can still appear.
                                            getFlg = true;
                                        }
                                    }

                                    // Without getFlg any overlap with a blocked row is refused
                                    // outright, before the StaffOverlap rules are looked at.
                                    if (!getFlg)
                                    {
                                        MessageBox.Show(p_StaffList[liLoop].Kind + "の予約が予約禁止の時間帯に重複するため登録できません。",
                                                "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return false;
                                    }
                                }

                                // StaffOverlap selects the overlap policy. With 2 the user is
                                // asked once per staff entry, and yoyakuKinshiGuruFlg remembers a
                                // Yes so later overlapping rows for the same staff are not asked
                                // again. With 3 the overlap is refused unless getFlg allowed it.
                                // Any other value lets the overlap pass to the capacity count.
                                if ((p_StaffOverlap == 2) && (!yoyakuKinshiGuruFlg))
                                {
                                    //20071227 add
                                    kanaiFLG = true;

                                    //予約の重複を許可するか否か．
                                    if (MessageBox.Show(p_StaffList[liLoop].Kind + "の予約が重複しますが登録してよろしいですか？",
                                        "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    {
                                        // Button2 makes No the default, so pressing Enter on the
                                        // prompt refuses the save.
                                        return false;
                                    }
                                    else
                                    {
                                        // After the first Yes, later overlaps of this staff entry
                                        // are accepted silently. Only the capacity check below can
                                        // still refuse them.
                                        yoyakuKinshiGuruFlg = true;
                                    }
                                }
                                else if (p_StaffOverlap == 3)
                                {
                                    //20071227 add
                                    kanaiFLG = true;
                                    // getFlg is true only after the blocked-row branch accepted
                                    // the same slot. For an ordinary customer row, policy 3
                                    // therefore always refuses.
                                    if (!getFlg)
                                    {
                                        MessageBox.Show(p_StaffList[liLoop].Kind + "の予約が重複するため登録できません。",
                                            "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return false;
                                    }
                                }
                            }
                            //20061031 変更↑

                            for (int k = iDtstart; k < iDtEnd; k++)
                            {
                                // Every slot of this staff on the day is counted, whether it
                                // overlaps or not, and blocked rows count as well. The loop below
                                // then adds the new entries, so the total per HHMM value can be
                                // tested against Waku.
                                ibinRslt[k]++;
                            }
                        }
                    }
                }
                
                // The new slots of every list entry with this staff code are added, so one staff
                // listed under several entries counts once per entry against the capacity.
                string str = p_StaffList[liLoop].Code;
                // This pass walks the whole list again. A staff code that appears on several
                // entries adds each of those entries' ranges to the same array.
                for (int i = 0; i < lLoop; i++)
                {
                    //20061031 追加↓
                    if ((p_StaffList[i].Code != str) || str == "")
                    {
                        continue;
                    }
                    //20061031 追加↑

                    //20061031 変更↓
                    int jikanStart = p_StaffList[i].Start;
                    int jikanEnd = p_StaffList[i].End;
                    
                    // Times before StartHour belong to the after-midnight part of the book day and
                    // are moved up by 2400. For example, with StartHour 9 a start of 130 becomes
                    // 2530.
                    if (jikanStart < p_StartHour * 100)
                    {
                        jikanStart = jikanStart + 2400;
                    }

                    // The end uses <= so that an end exactly at StartHour is also moved. For
                    // example, an end of 900 with StartHour 9 becomes 3300, which keeps the loop
                    // range non-empty and ordered.
                    if (jikanEnd <= p_StartHour * 100)
                    {
                        jikanEnd =jikanEnd + 2400;
                    }
                    //20061031 変更↑

                    for (int j = jikanStart; j < jikanEnd; j++)
                    {
                        ibinRslt[j]++;
                    }
                }

                // Waku is this staff's frame limit. Any single HHMM slot counted more often than
                // Waku refuses the whole registration.
                for (int j = 0; j < ibinRslt.Length; j++)
                {
                    // Worked case: with Waku 1, an existing booking 1000 to 1100 and a new entry
                    // 1030 to 1100 give a count of 2 at 1030, which exceeds 1 and refuses. With
                    // Waku 0, the new entry's own range already gives 1, so any entry with a
                    // non-empty range fails here. GetFrame returns 0 for a staff code that is
                    // missing from the master.
                    if (ibinRslt[j] > p_StaffList[liLoop].Waku)
                    {
                        MessageBox.Show(p_StaffList[liLoop].Kind + "の枠数の上限を超えるため登録できません。",
                            "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            // The chair check runs only when chair codes are in use, and it runs after every staff
            // entry has passed its own checks.
            if (p_ChairUse) //椅子コードが使われてる時
            {
                //椅子
                paramCol = new List<SqlParameter>();
                // The chair phase reuses the variables of the staff phase, each with a fresh
                // instance.
                dt = new DataTable();
                strSQL = new StringBuilder();

                // Entries without a chair code are skipped. The staff-code test applies only when
                // bFlg is true, so with false, entry 0 is still checked for its chair even when it
                // has no staff code.
                for (int liLoop = 0; liLoop < lLoop; liLoop++)
                {
                    
                    //空白値の場合はチェック無し　20061031 追加↑
                    if ((p_StaffList[liLoop].ChairCode == "") || (p_StaffList[liLoop].Code == "" && bFlg)) { continue; }

                    // Start and End are recomputed here because an entry skipped above for an
                    // empty staff code may never have been set.
                    p_StaffList[liLoop].Start = (p_StaffList[liLoop].Hour * 100) + p_StaffList[liLoop].Minute;

                    p_StaffList[liLoop].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[liLoop].Hour.ToString() + ":" + p_StaffList[liLoop].Minute + ":00").AddMinutes(p_StaffList[liLoop].Time);

                    //20061031 変更↓
                    if (p_StaffList[liLoop].dtEnd.Day == 2)
                    {
                        p_StaffList[liLoop].End = ((p_StaffList[liLoop].dtEnd.Hour + 24) * 100) + p_StaffList[liLoop].dtEnd.Minute;
                    }
                    else
                    {
                        p_StaffList[liLoop].End = (p_StaffList[liLoop].dtEnd.Hour * 100) + p_StaffList[liLoop].dtEnd.Minute;
                    }

                    // The chair query is built fresh for each entry for the same reason as the
                    // staff query: the exclusion clause is appended to it.
                    strSQL = new StringBuilder();
                    // Same shape as the staff query, with 椅子コード columns in place of 技術者コード, so the
                    // slot loop below reads chair codes from each row.
                    strSQL.Append("\r\n" +
                        "SELECT\r\n" +
                        "    予約コード,\r\n" +
                        "    顧客コード,\r\n" +
                        "    予約時間,\r\n" +
                        "    予約時間_sub,\r\n" +
                        "    予約時間_sub2,\r\n" +
                        "    予約時間_sub3,\r\n" +
                        "    予約時間_sub4,\r\n" +
                        "    予約時間_sub5,\r\n" +
                        "    予約分数,\r\n" +
                        "    予約分数_sub,\r\n" +
                        "    予約分数_sub2,\r\n" +
                        "    予約分数_sub3,\r\n" +
                        "    予約分数_sub4,\r\n" +
                        "    予約分数_sub5,\r\n" +
                        "    椅子コード,\r\n" +
                        "    椅子コード_sub,\r\n" +
                        "    椅子コード_sub2,\r\n" +
                        "    椅子コード_sub3,\r\n" +
                        "    椅子コード_sub4,\r\n" +
                        "    椅子コード_sub5\r\n" +
                        "FROM\r\n" +
                        "    予約テーブル WITH(NOLOCK)\r\n" +
                        "WHERE\r\n" +
                        "    (椅子コード      = @椅子コード OR\r\n" +
                        "     椅子コード_sub  = @椅子コード OR\r\n" +
                        "     椅子コード_sub2 = @椅子コード OR\r\n" +
                        "     椅子コード_sub3 = @椅子コード OR\r\n" +
                        "     椅子コード_sub4 = @椅子コード OR\r\n" +
                        "     椅子コード_sub5 = @椅子コード OR\r\n" +
                        "     椅子コード_sub6 = @椅子コード OR\r\n" +
                        "     椅子コード_sub7 = @椅子コード OR\r\n" +
                        "     椅子コード_sub8 = @椅子コード OR\r\n" +
                        "     椅子コード_sub9 = @椅子コード) AND\r\n" +
                        "    予約コード LIKE @予約コード\r\n");

                    paramCol = new List<SqlParameter>();
                    // The chair code takes the place of the staff code as the lookup key. The day
                    // prefix is built exactly as in the staff phase.
                    paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード", System.Data.SqlDbType.Char), p_StaffList[liLoop].ChairCode));
                    paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.Char), DateTime.Parse(p_RsvDate).ToString("yyyyMMdd") + "%"));
                    // The self-exclusion clause and its parameter are added together here, so the
                    // SQL and the parameter list stay paired.
                    if (p_RsvCode != "")
                    {
                        strSQL.Append(" AND 予約コード <> @予約コード除外");
                        paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード除外", System.Data.SqlDbType.Char), p_RsvCode));
                    }

                    dt = new DataTable();
                    // dt is refilled for each entry, so each chair is tested only against its own
                    // rows.
                    Utility.SelectSQL(strSQL, dt, paramCol);
                    //20061031 変更↑
                    //予約禁止の重複は一度許可すれば問題無し（封じ込め時間設定にだけ使える条件なので問題なし）
                    //一度チェックすれば重複されても良い条件 200607
                    int[] ibinRslt = new int[5000];

                    // The count array below is fresh for each entry, since each entry may name a
                    // different chair.
                    for (int sLoop = 0; sLoop < dt.Rows.Count; sLoop++)
                    {
                        // Each row's six slot sets are read as in the staff phase. A sub set is
                        // skipped when its time, its minutes or the chair column tested in its
                        // condition is empty.
                        for (int j = 0; j < 6; j++)
                        {
                            DateTime dtEnd = new DateTime();
                            int iDtstart = 0;
                            string strCode = "";

                            if (j == 0)
                            {
                                //20061031 追加↓
                                dtEnd = DateTime.Parse(dt.Rows[sLoop]["予約時間"].ToString());
                                iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                                dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[sLoop]["予約分数"].ToString()));
                                //20061031 追加↑
                                strCode = dt.Rows[sLoop]["椅子コード"].ToString();
                            }
                            else if ((j == 1) && ((dt.Rows[sLoop]["椅子コード_sub"].ToString() != "") && (dt.Rows[sLoop]["予約時間_sub"].ToString() != "")) && (dt.Rows[sLoop]["予約分数_sub"].ToString() != ""))
                            {
                                //20061031 追加↓
                                dtEnd = DateTime.Parse(dt.Rows[sLoop]["予約時間_sub"].ToString());
                                iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                                dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[sLoop]["予約分数_sub"].ToString()));
                                //20061031 追加↑
                                strCode = dt.Rows[sLoop]["椅子コード_sub"].ToString();
                            }
                            else if ((j == 2) && ((dt.Rows[sLoop]["椅子コード_sub"].ToString() != "") && (dt.Rows[sLoop]["予約時間_sub2"].ToString() != "")) && (dt.Rows[sLoop]["予約分数_sub2"].ToString() != ""))
                            {
                                //20061031 追加↓
                                dtEnd = DateTime.Parse(dt.Rows[sLoop]["予約時間_sub2"].ToString());
                                iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                                dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[sLoop]["予約分数_sub2"].ToString()));
                                //20061031 追加↑
                                strCode = dt.Rows[sLoop]["椅子コード_sub2"].ToString();
                            }
                            else if ((j == 3) && ((dt.Rows[sLoop]["椅子コード_sub"].ToString() != "") && (dt.Rows[sLoop]["予約時間_sub3"].ToString() != "")) && (dt.Rows[sLoop]["予約分数_sub3"].ToString() != ""))
                            {
                                //20061031 追加↓
                                dtEnd = DateTime.Parse(dt.Rows[sLoop]["予約時間_sub3"].ToString());
                                iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                                dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[sLoop]["予約分数_sub3"].ToString()));
                                //20061031 追加↑
                                strCode = dt.Rows[sLoop]["椅子コード_sub3"].ToString();
                            }
                            else if ((j == 4) && ((dt.Rows[sLoop]["椅子コード_sub"].ToString() != "") && (dt.Rows[sLoop]["予約時間_sub4"].ToString() != "")) && (dt.Rows[sLoop]["予約分数_sub4"].ToString() != ""))
                            {
                                //20061031 追加↓
                                dtEnd = DateTime.Parse(dt.Rows[sLoop]["予約時間_sub4"].ToString());
                                iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                                dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[sLoop]["予約分数_sub4"].ToString()));
                                //20061031 追加↑
                                strCode = dt.Rows[sLoop]["椅子コード_sub4"].ToString();
                            }
                            else if ((j == 5) && ((dt.Rows[sLoop]["椅子コード_sub5"].ToString() != "") && (dt.Rows[sLoop]["予約時間_sub5"].ToString() != "")) && (dt.Rows[sLoop]["予約分数_sub5"].ToString() != ""))
                            {
                                //20061031 追加↓
                                dtEnd = DateTime.Parse(dt.Rows[sLoop]["予約時間_sub5"].ToString());
                                iDtstart = (dtEnd.Hour * 100) + dtEnd.Minute;
                                dtEnd = dtEnd.AddMinutes(int.Parse(dt.Rows[sLoop]["予約分数_sub5"].ToString()));
                                //20061031 追加↑
                                strCode = dt.Rows[sLoop]["椅子コード_sub5"].ToString();
                            }
                            else
                            {
                                continue;
                            }

                            //20061031 変更↓
                            int iDtEnd = (dtEnd.Hour * 100) + dtEnd.Minute;
                            // Same wrap rule as the staff phase: 2330 for 60 minutes gives 30 +
                            // 2400 = 2430.
                            if (iDtEnd < iDtstart)
                            {
                                iDtEnd = iDtEnd + 2400;
                            }
                            // Only slots on this entry's chair count. Other chairs named in the
                            // same row are left out.
                            if (strCode == p_StaffList[liLoop].ChairCode)
                            {
                                // Same half-open test as for staff, but here any meeting range is
                                // refused at once, with no StaffOverlap policy and no prompt.
                                if (((iDtstart <= p_StaffList[liLoop].Start) && (p_StaffList[liLoop].Start < iDtEnd)) ||
                                    ((p_StaffList[liLoop].Start <= iDtstart) && (iDtstart < p_StaffList[liLoop].End)))
                                {
                                    // When bFlg is false any chair overlap is refused with the
                                    // plain message. When it is true the message tells a blocked
                                    // row apart from an ordinary booking, but both refuse.
                                    if (!bFlg)
                                    {
                                        MessageBox.Show("既に予約が登録されている時間帯のため登録できません。",
                                                "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return false;
                                    }

                                    // The all-zero customer codes mark blocked rows, which get the
                                    // blocked-time message instead of the chair message.
                                    if ((dt.Rows[sLoop]["顧客コード"].ToString() == "00000000") | (dt.Rows[sLoop]["顧客コード"].ToString() == "0000000000"))
                                    {
                                        MessageBox.Show(p_StaffList[liLoop].Kind + "の予約が予約禁止の時間帯に重複するため登録できません。",
                                                "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return false;
                                    }
                                    
                                    // Global.g_ChairName supplies the label shown for chairs in
                                    // both chair messages.
                                    MessageBox.Show(Global.g_ChairName + ":" + p_StaffList[liLoop].ChairName + " の予約が重複するため登録できません。" + "\r\n"
                                        + "（" + Global.g_ChairName + "は重複登録できません）",
                                            "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            
                                // The slots of existing bookings on this chair are counted so that
                                // the list's own entries on the same chair can be tested against
                                // them below.
                                for (int k = iDtstart; k < iDtEnd; k++)
                                {
                                    ibinRslt[k]++;
                                }
                            }
                            //20061031 変更↑
                        }
                    }

                    // Only list entries on the same chair are added. Two list entries sharing one
                    // chair at the same time therefore also fail the count below, even when no
                    // existing row meets them.
                    string strChairCode = p_StaffList[liLoop].ChairCode;
                    //20061031 追加↓
                    for (int i = 0; i < lLoop; i++)
                    {
                        // Only entries that have a staff code and use the same chair add their
                        // slots here. The +2400 shifts follow the same rule as the staff count.
                        if ((p_StaffList[i].Code == "") || (p_StaffList[i].ChairCode != strChairCode) || strChairCode == "")
                        {
                            continue;
                        }

                        int jikanStart = p_StaffList[i].Start;
                        int jikanEnd = p_StaffList[i].End;
                        
                        if (jikanStart < p_StartHour * 100)
                        {
                            jikanStart = jikanStart + 2400;
                        }

                        if (jikanEnd <= p_StartHour * 100)
                        {
                            jikanEnd = jikanEnd + 2400;
                        }

                        for (int j = jikanStart; j < jikanEnd; j++)
                        {
                            ibinRslt[j]++;
                        }
                    }

                    // A chair may hold at most one use per slot, so any count above 1 refuses.
                    // Unlike staff there is no frame limit.
                    for (int j = 0; j < ibinRslt.Length; j++)
                    {
                        // Worked case: one existing use 1000 to 1030 does not meet a new 1030 to
                        // 1100, so each HHMM value holds at most 1 and the test passes. Two list
                        // entries both starting at 1030 on one chair give 2 at 1030 and refuse.
                        if (ibinRslt[j] > 1)
                        {
                            MessageBox.Show(Global.g_ChairName + ":" + p_StaffList[liLoop].ChairName + " の予約が重複するため登録できません。" + "\r\n"
                                + "（" + Global.g_ChairName + "は重複登録できません）",
                                "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

            }
            
            // The shift table is read for each staff entry that has a code. A staff with no shift
            // row for the day is skipped.
            if(p_DispShift)
            {                
                // Entries without a staff code are skipped, and with bFlg false only entry 0 is
                // looked at.
                for (int liLoop = 0; liLoop < lLoop; liLoop++)
                {
                    if (p_StaffList[liLoop].Code == "")
                    {
                        continue;
                    }

                    paramCol = new List<SqlParameter>();
                    dt = new DataTable();
                    strSQL = new StringBuilder();

                    // RsvDate is sent as it is, not reformatted, so the shift table's 年月日 must
                    // hold the same text form for a row to be found.
                    paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", System.Data.SqlDbType.VarChar), p_StaffList[liLoop].Code));
                    paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", System.Data.SqlDbType.VarChar), p_RsvDate));
                    strSQL.Append(" SELECT 出社時間, 退社時間 FROM 勤怠テーブル_シフト WITH(NOLOCK) WHERE スタッフコード = @スタッフコード AND 年月日 = @年月日 ");

                    Utility.SelectSQL(strSQL, dt, paramCol);

                    if (dt.Rows.Count == 0)
                    {
                        continue;
                    }

                    bool bl = false;
                    DateTime dtVal = new DateTime();
                    string shukkin = "";
                    string taikin = "";

                    // A start or end time that does not parse leaves the matching string empty.
                    bl = DateTime.TryParse(dt.Rows[0]["出社時間"].ToString(), out dtVal);
                    // H:mm writes the hour without a leading zero, giving 9:05 rather than 09:05.
                    if (bl)
                        shukkin = dtVal.ToString("H:mm");
                    bl = DateTime.TryParse(dt.Rows[0]["退社時間"].ToString(), out dtVal);
                    if (bl)
                        taikin = dtVal.ToString("H:mm");
                }
            }

            // Reached only when no phase refused. The shift phase has no refusal of its own, so a
            // missing or unparsable shift time does not block the save.
            return true;
        }

        /// <summary>
        /// 従業者の枠数を取得
        /// </summary>
        /// <param name="staffCode"></param>
        /// <returns></returns>
        public int GetFrame(string staffCode)
        {
            // Looks up 枠数 for one staff code in 従業者マスタ and returns the first row's value, or 0
            // when no row matches. A row whose 枠数 is NULL or not a whole number makes int.Parse
            // throw, because the value reaches it through ToString.
            StringBuilder strSQL = new StringBuilder();
            List<SqlParameter> paramCol = new List<SqlParameter>();
            
            paramCol.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", System.Data.SqlDbType.VarChar), staffCode));
            strSQL.Append("\r\n" +
                "select \r\n" +
                "        枠数\r\n" +
                "    from\r\n" +
                "        従業者マスタ\r\n" +
                "    where\r\n" +
                "        従業者コード = @従業者コード\r\n" +
                "                        ");

            DataTable dt = new DataTable();
            Utility.SelectSQL(strSQL, dt, paramCol);

            if (dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0]["枠数"].ToString());
            }
            else
                return 0;
        }

        /// <summary>
        /// 予約更新SQLの作成(予約禁止)
        /// </summary>
        /// <param name="strNewRsvCode">新ID</param>
        /// <param name="strSQL">SQL格納用[ByReference]</param>
        /// <param name="spc">パラメータ[ByReference]</param>
        /// <returns>SQLの設定結果(True:正常、False:異常)</returns>
        bool Update予約テーブル予約禁止_SQL(string strNewRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            // This method only builds the UPDATE and its parameters. The caller runs them inside
            // its transaction. Any exception is logged and reported as false.
            try
            {
                // Both ref arguments are replaced with new instances, so anything the caller left
                // in them is discarded rather than appended to.
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();
                DataTable dt = new DataTable();
                
                // WEB送信日 is cleared so the changed row counts as not yet sent.
                strSQL.Append("\r\n" +
                    "UPDATE\r\n" +
                    "    予約テーブル\r\n" +
                    "SET\r\n" +
                    "    予約コード        = @Update予約テーブル予約禁止_SQL_新予約コード,\r\n" +
                    "    予約日            = @Update予約テーブル予約禁止_SQL_予約日,\r\n" +
                    "    予約時間          = @Update予約テーブル予約禁止_SQL_予約時間,\r\n" +
                    "    受付日            = @Update予約テーブル予約禁止_SQL_受付日,\r\n" +
                    "    受付時間          = @Update予約テーブル予約禁止_SQL_受付時間,\r\n" +
                    "    技術者コード      = @Update予約テーブル予約禁止_SQL_技術者コード,\r\n" +
                    "    椅子コード        = @Update予約テーブル予約禁止_SQL_椅子コード,\r\n" +
                    "    WEB送信日         = NULL,\r\n" +
                    "    予約分数          = @Update予約テーブル予約禁止_SQL_予約分数\r\n" +
                    "WHERE\r\n" +
                    "    予約コード = @Update予約テーブル予約禁止_SQL_予約コード\r\n");

                //転送用文字列変換
                startTime = DateTime.Parse("1900/01/01 " + p_StaffList[0].Hour.ToString().Replace("翌 ", "").Replace("前 ", "")
                + ":" + p_StaffList[0].Minute.ToString() + ":00").ToString();
                // startTime has just been set from entry 0. For example, Hour 10 and Minute 5 give
                // the text 1900/01/01 10:5:00, which DateTime.Parse reads as 10:05. endTime adds
                // Time minutes to it, so Time 45 gives 10:50 on the same base day. Both values
                // stay in the fields after this method returns.
                endTime = DateTime.Parse(startTime).AddMinutes(StaffList[0].Time).ToString();

                // The SET writes the new code while the WHERE keys on RsvCode. A moved day
                // therefore renames the row in place, and an unchanged day writes the same code
                // back.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_新予約コード", System.Data.SqlDbType.Char), strNewRsvCode));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_予約日", System.Data.SqlDbType.Char), p_RsvDate));
                // 予約時間 is stored as text on the 1900/01/01 base with unpadded hour and minute,
                // built the same way as startTime above.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_予約時間",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk("1900/01/01 " + p_StaffList[0].Hour.ToString().Replace("翌 ", "").Replace("前 ", "") + ":" + p_StaffList[0].Minute.ToString() + ":00")));
                // 受付日 and 受付時間 are taken from the local clock at build time, so a save stamps the
                // row with the moment this SQL was built.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_受付日",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk(DateTime.Now.ToString("yyyy/MM/dd"))));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_受付時間",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk("1900/01/01 " + DateTime.Now.ToString("HH:mm:ss"))));
                // Only entry 0's staff and chair are written. The _sub columns of the row are left
                // as they were.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_技術者コード",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk(p_StaffList[0].Code)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_椅子コード",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk(p_StaffList[0].ChairCode)));

                //予約分数が取得できない、または0以下の時は30分とする
                int intMin = 30;
                if (!int.TryParse(p_StaffList[0].Time.ToString(), out intMin))
                {
                    intMin = 30;
                }
                // A non-positive Time falls back to 30, so Time 0 and Time -5 both store 30.
                if (intMin <= 0)
                {
                    intMin = 30;
                }

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_予約分数",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk(intMin.ToString())));
                // The key is the code the row holds now, which is why RsvCode must still hold the
                // old code when this is built.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_予約コード", System.Data.SqlDbType.Char), p_RsvCode));
                return true;
            }
            catch (Exception e)
            {
                // Exceptions while building are logged and reported as false. Regist then shows
                // the update-failure message and returns, and its finally rolls back the
                // transaction.
                Utility.ErrLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:入力OK</returns>
        public bool Check()
        {
            //20061031 変更↓
            //主担当者の枠開始時間を設定
            p_StaffList[0].Start = (p_StaffList[0].Hour * 100) + p_StaffList[0].Minute;
            // Validates the main entry and the book-day limits in this order: Start and End of
            // entry 0, the head-office link when setting 90110 is 1, the 480-minute cap on every
            // entry, the changed-elsewhere query for an existing code, RsvOverlapCheck(false), and
            // finally the latest end derived from the opening hour. Each failing step shows its
            // own message and returns false at once, so the later steps do not run.
            p_StaffList[0].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[0].Hour.ToString() + ":" + p_StaffList[0].Minute + ":00").AddMinutes(p_StaffList[0].Time);
            if (p_StaffList[0].dtEnd.Day == 2)
            {
                p_StaffList[0].End = ((p_StaffList[0].dtEnd.Hour + 24) * 100) + p_StaffList[0].dtEnd.Minute;
            }
            else
            {
                p_StaffList[0].End = (p_StaffList[0].dtEnd.Hour * 100) + p_StaffList[0].dtEnd.Minute;
            }
            //20061031 変更↑

            //主担当者の予約時間チェック
            string MaxTime = "2000/01/01 " + p_StaffList[0].Hour.ToString().Replace("翌 ", "").Replace("前 ", "")
                + ":" + p_StaffList[0].Minute.ToString() + ":00";

            if (DateTime.Parse(MaxTime).Day > 1)
            {
                MessageBox.Show("主担当者の時間が翌日までかかっています。", "予約表",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if ((Global.GetHensuData("90110") == "1") && (!NetworkConnectCheck()))
            {
                // NetworkConnectCheck returns false at once when Global.g_NetworkStop is set, so a
                // stopped network always ends the check here while setting 90110 is 1.
                MessageBox.Show("回線を確認して下さい。\r\nスマホ予約連動ができなくなる為、登録を中断します。",
                     "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                //予約時間チェック　20061110
                for (int i = 0; i < p_StaffList.Count; i++)
                {
                    // No entry may last longer than 480 minutes, which is 8 hours.
                    if (p_StaffList[i].Time > 480)
                    {
                        // Time is in minutes, so 480 is the largest accepted value and 481
                        // refuses.
                        MessageBox.Show("予約時間を480分より多く設定することはできません。", "予約表",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                // A reservation still listed in the head-office history with no cloud display
                // time, and marked A-Cloud or SmartPhone, was changed elsewhere and must be
                // reloaded before editing.
                if ((Global.GetHensuData("90110") == "1") && (Global.ColumnChkWeb("予約更新履歴テーブル", "Cloud予約表示日時")))
                {
                    // With an empty RsvCode the head-office query is skipped.
                    if (p_RsvCode != "")
                    {
                        DataTable dtCheck = new DataTable();
                        List<SqlParameter> listParams = new List<SqlParameter>();
                        StringBuilder strSQL = new StringBuilder();

                        // The query runs against head office through Utility.SelectSQL_WEB and is
                        // limited to this shop by Global.g_ShopCode. Any returned row leads to the
                        // refusal below.
                        strSQL.Append(" SELECT 予約コード FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード and Cloud予約表示日時 Is Null and (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone')");

                        listParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Classes.Global.g_ShopCode));
                        listParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode));

                        Utility.SelectSQL_WEB(strSQL, dtCheck, listParams);
                        if (dtCheck.Rows.Count > 0)
                        {
                            MessageBox.Show("この予約は既に変更されています。" + "\r\n" + "予約表に戻り、更新ボタンを押してください。",
                                                "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return false;
                        }
                    }
                }

                //勤怠チェック
                DataTable timecardTable1;
                List<SqlParameter> timecardParam1;
                StringBuilder timecardSql1;

                timecardTable1 = new DataTable();
                timecardParam1 = new List<SqlParameter>();
                timecardSql1 = new StringBuilder();

                string shukkin = "";

                //20060605　変更
                timecardSql1.Append(" SELECT * FROM 勤怠テーブル WITH(NOLOCK) WHERE スタッフコード = @スタッフコード AND 年月日 = @年月日 ");
                // The attendance query is keyed on entry 0's code and on RsvDate as given.
                timecardParam1.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", System.Data.SqlDbType.VarChar), p_StaffList[0].Code));
                timecardParam1.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", System.Data.SqlDbType.VarChar), p_RsvDate));
                Utility.SelectSQL(timecardSql1, timecardTable1, timecardParam1);

                // The overlap and capacity checks run here for the main staff only, because bFlg
                // is false.
                if (!RsvOverlapCheck(false))//20061031 追加
                    return false;

                //20061031 変更↓
                string strTime_04 = "";

                string strWork_StartTime = "2000/01/01 " + p_StaffList[0].Hour.ToString().Replace("翌 ", "").Replace("前 ", "")
                + ":" + p_StaffList[0].Minute.ToString() + ":00";

                // The end is written back in yyyy/MM/dd HH:mm:ss form so that the comparison below
                // can parse it. On the 2000/01/01 base, a start of 23:30 with 60 minutes gives
                // 2000/01/02 00:30:00.
                string strWork_EndTime = DateTime.Parse("2000/01/01 " + p_StaffList[0].Hour.ToString().Replace("翌 ", "").Replace("前 ", "")
                + ":" + p_StaffList[0].Minute.ToString() + ":00").AddMinutes(p_StaffList[0].Time).ToString("yyyy/MM/dd HH:mm:ss");

                string strKaitenSubSetting_Temp = Global.getdata_managementTable("開店時間");
                int intKaitenSubSetting = 9;
                // If the setting text does not parse, TryParse sets intKaitenSubSetting to 0
                // rather than leaving 9. The limit then becomes 2000/01/01 19:00 through the
                // second branch below.
                int.TryParse(strKaitenSubSetting_Temp, out intKaitenSubSetting);
                // The latest end is 19 hours after the opening hour. With opening at 9 it is
                // 2000/01/02 04:00 (9 - 5). With opening at 3 it is 2000/01/01 22:00 (3 + 19). The
                // hour split at 5 keeps the hour within 0-23.
                if (intKaitenSubSetting >= 5)
                {
                    strTime_04 = "2000/01/02 " + (intKaitenSubSetting - 5).ToString() + ":00:00";
                }
                else
                {
                    strTime_04 = "2000/01/01 " + (intKaitenSubSetting + 19).ToString() + ":00:00";
                }

                // The end is compared on the same 2000/01/01 base date, so an end past midnight
                // compares as Day 2.
                if (DateTime.Parse(strTime_04) < DateTime.Parse(strWork_EndTime))
                {
                    // The message repeats the hour from the branch that built the limit, so it
                    // names the same hour the comparison used.
                    if (intKaitenSubSetting >= 5)
                    {
                        MessageBox.Show("終了時間を " + (intKaitenSubSetting - 5).ToString() + "時 以降にすることはできません。",
                            "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("終了時間を " + (intKaitenSubSetting + 19).ToString() + "時 以降にすることはできません。",
                            "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return false;
                }

                if (Global.GetHensuData("90015") == "1" && !Global.g_NetworkStop)
                {
                    if (Global.WebYoyakuKakunin())
                    {
                        
                    }
                }
                //20061031 変更↑
            }

            // True only when every step above passed. RsvOverlapCheck may already have raised
            // KanaiFLG on the way.
            return true;
        }

        /// <summary>
        /// 更新SQLの作成<br></br>
        /// このＩＤが更新の対象であることを意味する共通テーブル<br></br>
        /// （他ＰＣで起動時に状況把握に利用する）
        /// </summary>
        /// <param name="strSQL">戻りのＳＱＬ文</param>
        /// <param name="spc">発行するＳＱＬのパラメータコレクション</param>
        /// <returns>Function成否(True/False)</returns>
        internal static bool Insert更新テーブル_SQL(ref StringBuilder strSQL , ref List<SqlParameter> spc)
        {
            // Builds the statement that records this PC in 更新テーブル under an ID ending in the
            // machine name. When setting 00001 is not 1, it returns true with an empty builder,
            // and Regist runs nothing because it checks for empty SQL text. The SELECT that
            // chooses between INSERT and UPDATE runs at once through Utility.SelectSQL, not
            // through the caller's transaction.
            try
            {
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();

                if(Global.GetHensuData("00001") != "1")
                {
                    return true;
                }

                // The ID is the local time as yyyyMMddHHmmss followed by the machine name.
                // Matching with LIKE '%' + name finds this PC's row whatever its timestamp prefix
                // is.
                string newID = DateTime.Now.ToString("yyyyMMddHHmmss") + System.Environment.MachineName;
                DataTable dt = new DataTable();
                
                StringBuilder strSQL1 = new StringBuilder();
                List<SqlParameter> spc1 = new List<SqlParameter>();
                strSQL1.Append(" SELECT * FROM 更新テーブル WITH(NOLOCK) WHERE コンピュータ名 LIKE @コンピュータ名 ");
                spc1.Add(Utility.SqlParameterCreate(new SqlParameter("コンピュータ名", System.Data.SqlDbType.Char), "%" + System.Environment.MachineName));
                Utility.SelectSQL(strSQL1, dt, spc1);
                // Each PC has at most one row: it is inserted the first time and has its ID
                // refreshed after that.
                if (dt.Rows.Count == 0)
                {
                    strSQL.Append(" INSERT INTO 更新テーブル (コンピュータ名) VALUES (@Insert更新テーブル_SQL_コンピュータ名) ");
                    // The full ID, timestamp plus machine name, is stored in the コンピュータ名 column.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert更新テーブル_SQL_コンピュータ名", System.Data.SqlDbType.Char), newID));
                }
                else
                {
                    // The UPDATE replaces the stored ID with a fresh timestamp, so the timestamp
                    // part shows the latest save from this PC.
                    strSQL.Append(" UPDATE 更新テーブル SET コンピュータ名 = @Insert更新テーブル_SQL_新コンピュータ名 WHERE コンピュータ名 LIKE @Insert更新テーブル_SQL_コンピュータ名 ");
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert更新テーブル_SQL_新コンピュータ名", System.Data.SqlDbType.Char), newID));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert更新テーブル_SQL_コンピュータ名", System.Data.SqlDbType.Char), "%" + System.Environment.MachineName));
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception is logged and reported as false, which makes Regist return false
                // before its commit.
                Utility.ErrLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 予約更新SQLの作成(予約禁止)(WEB本社送信)
        /// </summary>
        /// <param name="strNewRsvCode">新ID</param>
        /// <param name="strSQL">SQL格納用[ByReference]</param>
        /// <param name="spc">パラメータ[ByReference]</param>
        /// <returns>SQLの設定結果(True:正常、False:異常)</returns>
        bool Update予約テーブル予約禁止_Web_SQL(string strNewRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            // Builds the head-office copy of the shop UPDATE. It differs by keying on both RsvCode
            // and this shop's code, stamping 予約取得日時 with the server clock, sending the staff code
            // through Global.SelectStaffCode, and sending Time unchanged. A missing network is
            // reported here and returns false, which Regist treats as a failure of the whole save.
            try
            {
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();

                // NetworkInterface.GetIsNetworkAvailable only reports whether some network
                // interface is up. Regist has already run NetworkConnectCheck before it reaches
                // this builder.
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    MessageBox.Show("ネットワークに接続されていないためWEB本社システムへ登録できませんでした。" + "\r\n" + "ネットワーク回線復旧後、手動送信してください。",
                        "予約表", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                DataTable dt = new DataTable();
                // The SET list is assembled in pieces. This part ends with a comma, the optional
                // column adds its own trailing comma, and 予約分数 comes last without one.
                strSQL.Append("\r\n" + 
                    "UPDATE\r\n" +
                    "    予約テーブル\r\n" +
                    "SET\r\n" +
                    "    予約コード        = @Update予約テーブル予約禁止_Web_SQL_新予約コード,\r\n" +
                    "    予約日            = @Update予約テーブル予約禁止_Web_SQL_予約日,\r\n" +
                    "    予約時間          = @Update予約テーブル予約禁止_Web_SQL_予約時間,\r\n" +
                    "    受付日            = @Update予約テーブル予約禁止_Web_SQL_受付日,\r\n" +
                    "    受付時間          = @Update予約テーブル予約禁止_Web_SQL_受付時間,\r\n" +
                    "    技術者コード      = @Update予約テーブル予約禁止_Web_SQL_技術者コード,\r\n" +
                    "    椅子コード        = @Update予約テーブル予約禁止_Web_SQL_椅子コード,\r\n" +
                    "    予約取得日時      = GETDATE(),\r\n");

                // かんざしログID is cleared only when both the shop and head-office tables have the
                // column, so the statement stays valid on either schema.
                if (Global.ColumnChk("予約テーブル", "かんざしログID") && Global.ColumnChkWeb("予約テーブル", "かんざしログID"))
                {
                    strSQL.Append(" かんざしログID = NULL, ");
                }

                strSQL.Append("\r\n" + 
                    "    予約分数          = @Update予約テーブル予約禁止_Web_SQL_予約分数\r\n" +
                    "WHERE\r\n" +
                    "    予約コード = @Update予約テーブル予約禁止_Web_SQL_予約コード AND\r\n" +
                    "    店舗コード = @Update予約テーブル予約禁止_Web_SQL_店舗コード\r\n");

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_新予約コード", System.Data.SqlDbType.Char), strNewRsvCode));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_予約日", System.Data.SqlDbType.Char), p_RsvDate));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_予約時間",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk("1900/01/01 " + p_StaffList[0].Hour + ":" + p_StaffList[0].Minute + ":00")));
                // These stamps come from the local clock at build time, like those in the shop
                // statement, so the two sides get close but separately taken values.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_受付日",
                    System.Data.SqlDbType.Char),
                    DateTime.Now.ToString("yyyy/MM/dd")));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_受付時間",
                    System.Data.SqlDbType.Char),
                    "1900/01/01 " + DateTime.Now.ToString("HH:mm:ss")));
                // Global.SelectStaffCode turns entry 0's code into the form sent to head office,
                // while the shop statement writes the code as it is.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_技術者コード",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk(Global.SelectStaffCode(p_StaffList[0].Code, true))));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_椅子コード",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk(p_StaffList[0].ChairCode)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_予約分数",
                    System.Data.SqlDbType.Char),
                    Utility.DbNullChk(p_StaffList[0].Time.ToString())));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_予約コード", System.Data.SqlDbType.Char), p_RsvCode));
                // Together with the reservation code, the shop code limits the WHERE to this
                // shop's row at head office.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_Web_SQL_店舗コード", System.Data.SqlDbType.Char), Global.g_ShopCode));

                return true;
            }
            catch (Exception e)
            {
                Utility.ErrLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// DB登録
        /// </summary>
        /// <param name="bFlg"></param>
        public bool Regist(bool bFlg)
        {
            // Saves the main entry's slot. In one shop transaction it copies the old row to
            // history, updates the row under a possibly new code, and records this PC in 更新テーブル.
            // When head office is reachable, it runs the matching UPDATE in a second transaction
            // before the shop commit. After the commits it marks the row as sent, writes web
            // history, clears shared records and ini values, and refreshes the daily totals.
            bool bl = true;
            // flg records that the shop transaction has committed and flg2 that the head-office
            // one has. The finally blocks roll back whichever transaction is still marked false.
            bool flg = false;
            bool flg2 = false;
            bool wbl = true;

            //20150629 予約履歴表に前のデータをinsertするため、予約テーブルから元の予約禁止データを取り出す
            string oldStartTime04 = "";
            string oldStartTimeSub04 = "";
            string oldStartTimeSub2_04 = "";
            string oldStartTimeSub3_04 = "";
            string oldStartTimeSub4_04 = "";
            string oldStartTimeSub5_04 = "";
            string oldStaffCode04 = "";
            string oldStaffCodeSub04 = "";
            string oldStaffCodeSub2_04 = "";
            string oldStaffCodeSub3_04 = "";
            string oldStaffCodeSub4_04 = "";
            string oldStaffCodeSub5_04 = "";

            // The old row is read outside the transaction, before anything is changed.
            DataRow dr = Global.Select予約テーブル(p_RsvCode);

            // dr is null when no row exists for RsvCode, and the old values then stay empty.
            if (dr != null)
            {
                oldStartTime04 = dr["予約時間"].ToString();
                oldStartTimeSub04 = dr["予約時間_sub"].ToString();
                oldStartTimeSub2_04 = dr["予約時間_sub2"].ToString();
                oldStartTimeSub3_04 = dr["予約時間_sub3"].ToString();
                oldStartTimeSub4_04 = dr["予約時間_sub4"].ToString();
                oldStartTimeSub5_04 = dr["予約時間_sub5"].ToString();
                oldStaffCode04 = dr["技術者コード"].ToString();
                oldStaffCodeSub04 = dr["技術者コード_sub"].ToString();
                oldStaffCodeSub2_04 = dr["技術者コード_sub2"].ToString();
                oldStaffCodeSub3_04 = dr["技術者コード_sub3"].ToString();
                oldStaffCodeSub4_04 = dr["技術者コード_sub4"].ToString();
                oldStaffCodeSub5_04 = dr["技術者コード_sub5"].ToString();
            }

            // Utility.SqlOpen supplies the shop connection, which is opened here before the
            // transaction starts.
            using (SqlConnection con = Utility.SqlOpen())
            {
                con.Open();

                // Every return inside this block leaves through the finally below, which rolls
                // back whenever flg has not been set by a commit.
                using (SqlTransaction tran = con.BeginTransaction())
                {
                    using (SqlCommand com = new SqlCommand())
                    {
                        com.Connection = con;
                        // Every statement in this method that goes through com joins tran. Queries
                        // that helpers run through Utility.SelectSQL do not.
                        com.Transaction = tran;

                        try
                        {
                            StringBuilder strSQL = new StringBuilder();
                            List<SqlParameter> spc = new List<SqlParameter>();

                            //20131223 追加
                            if ((Global.GetHensuData("90110") == "1") && (!NetworkConnectCheck()))
                            {
                                MessageBox.Show("回線を確認して下さい。\r\nスマホ予約連動ができなくなる為、登録を中断します。",
                                                    "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Returning here leaves through both finally blocks. With flg
                                // false, the shop transaction is rolled back, although nothing has
                                // run on it yet.
                                return false;
                            }

                            bool bSaikei = false;
                            // field1 receives the history code from the builder below and is later
                            // passed to Global.Insert予約更新履歴テーブル_Web.
                            string field1 = "";

                            //予約更新履歴テーブルの更新
                            if (p_RsvCode != "")
                            {
                                // When a reservation is being edited, its current state is copied
                                // to the history table as update kind "1" before the row is
                                // changed. bSaikei records that this copy was made.
                                bl = Insert予約更新履歴テーブル_SQL(p_RsvCode, "1", ref field1, ref strSQL, ref spc);
                                if (bl && strSQL.ToString() != "")
                                {
                                    //実行
                                    com.CommandText = strSQL.ToString();

                                    // Parameters are added to com and never removed, so later
                                    // statements on the same command still carry them. Each
                                    // builder prefixes its parameter names with its own method
                                    // name, which keeps the names from clashing.
                                    for (int i = 0; i < spc.Count; i++)
                                        com.Parameters.Add(spc[i]);

                                    com.ExecuteNonQuery();
                                    bSaikei = true;
                                }
                                else if (!bl)
                                {
                                    // A builder failure stops the save before the row is touched,
                                    // and the rollback in the finally applies.
                                    return false;
                                }
                            }

                            string strNewRsvCode = "";
                            wbl = false;

                            // strNewRsvCode stays the old code unless the first eight characters
                            // of RsvCode differ from RsvDate with its slashes removed, which means
                            // the reservation is being moved to another day.
                            strNewRsvCode = p_RsvCode;

                            //受付日が変更されているかどうかチェック
                            if (p_RsvCode.Substring(0, 8) != p_RsvDate.Replace("/", ""))
                            {
                                //WEBから受信した予約であるかどうかのチェック
                                if (p_RsvCode.Substring(8, 1) == "9")
                                {
                                    // A code whose ninth character is 9 may change day only when
                                    // setting 90109 is 1 and setting 90105 is not 3. The two tests
                                    // here refuse every other case.
                                    if (Global.GetHensuData("90109") != "1")
                                    {
                                        //２０２５オプションで編集する場合は受付日の変更は不可
                                        MessageBox.Show("WEB予約の日付の変更はできません。",
                                                "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return false;
                                    }

                                    if (Global.GetHensuData("90109") == "1" && Global.GetHensuData("90105") == "3")
                                    {
                                        MessageBox.Show("WEB予約の日付の変更はできません。",
                                                "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return false;
                                    }
                                }

                                //予約コード生成
                                if (Global.GetHensuData("90109") == "1" && p_RsvCode.Substring(8, 1) == "9")
                                {
                                    //20130417 追加
                                    strNewRsvCode = Global.Select予約コードNEW_WEB(p_RsvDate);
                                }
                                else
                                {
                                    // A new code is drawn for RsvDate. The WEB variant is used
                                    // only for ninth-character-9 codes while setting 90109 is 1.
                                    strNewRsvCode = Global.Select予約コードNEW(p_RsvDate);
                                }
                            }

                            strSQL = new StringBuilder();
                            spc = new List<SqlParameter>();

                            // NewRsvCode exposes the code that is finally saved, which is the old
                            // code when the date is unchanged.
                            NewRsvCode = strNewRsvCode;

                            //予約テーブルの更新
                            bl = Update予約テーブル予約禁止_SQL(strNewRsvCode, ref strSQL, ref spc);

                            // Runs the UPDATE on com inside tran. If the builder failed, the next
                            // test shows the failure message instead.
                            if (bl && strSQL.ToString() != "")
                            {
                                //実行
                                com.CommandText = strSQL.ToString();

                                for (int i = 0; i < spc.Count; i++)
                                    com.Parameters.Add(spc[i]);

                                com.ExecuteNonQuery();
                            }

                            if (!bl)
                            {
                                // Shown when the builder failed. The finally then rolls back the
                                // history copy that already ran on tran.
                                MessageBox.Show("予約情報の更新に失敗しました。" + "\r\n"
                                + "予約登録画面を閉じ、再登録を行ってください。",
                                                "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                            //更新テーブルの登録
                            strSQL = new StringBuilder();
                            spc = new List<SqlParameter>();

                            // An empty builder from this call means setting 00001 is not 1, and
                            // nothing is run.
                            bl = Insert更新テーブル_SQL(ref strSQL, ref spc);
                            if (bl && strSQL.ToString() != "")
                            {
                                com.CommandText = strSQL.ToString();
                                for (int i = 0; i < spc.Count; i++)
                                    com.Parameters.Add(spc[i]);
                                com.ExecuteNonQuery();
                            }
                            else if (!bl)
                            {
                                // Returning here also undoes the history copy and the row update,
                                // since neither has been committed.
                                return false;
                            }

                            //WEB本社システムに送信
                            //20150616 追加 WEBと予約が必ず対になるように修正
                            if (Global.GetHensuData("90015") == "1" && !Global.g_NetworkStop && NetworkConnectCheck())
                            {
                                // Head office is reached only when setting 90015 is 1, the network
                                // is not stopped, and NetworkConnectCheck gets a row back.
                                // Otherwise the shop change is committed alone below.
                                using (SqlConnection webcon = Utility.SqlOpenWeb())
                                {
                                    // Utility.SqlOpenWeb supplies the head-office connection,
                                    // which is opened here.
                                    webcon.Open();

                                    // The head-office transaction sits inside the shop one, so the
                                    // shop commit can wait until the head-office UPDATE has run.
                                    using (SqlTransaction webtran = webcon.BeginTransaction())
                                    {
                                        using (SqlCommand webcom = new SqlCommand())
                                        {
                                            webcom.Connection = webcon;
                                            webcom.Transaction = webtran;

                                            try
                                            {
                                                strSQL = new StringBuilder();
                                                spc = new List<SqlParameter>();

                                                //予約テーブルの更新(WEB本社システム送信用)
                                                bl = Update予約テーブル予約禁止_Web_SQL(strNewRsvCode, ref strSQL, ref spc);

                                                // The head-office UPDATE uses strNewRsvCode as well,
                                                // so both sides rename the row the same way.
                                                if (bl && strSQL.ToString() != "")
                                                {
                                                    //実行
                                                    webcom.CommandText = strSQL.ToString();

                                                    for (int i = 0; i < spc.Count; i++)
                                                        webcom.Parameters.Add(spc[i]);

                                                    webcom.ExecuteNonQuery();
                                                }
                                                else if (!bl)
                                                {
                                                    // Returning here runs the inner finally, which rolls
                                                    // back both transactions because neither flag is
                                                    // set.
                                                    return false;
                                                }

                                                // The shop commit happens only after the head-office
                                                // UPDATE has run, so a head-office failure rolls
                                                // back both sides through the finally blocks. The
                                                // head-office transaction itself commits afterwards.
                                                tran.Commit();
                                                // flg is set right after the commit, so from here on
                                                // the finally blocks skip the shop rollback.
                                                flg = true;

                                                //20150629 登録後に予約連番カラムがWebのカラムと違うので、強制的にあわす。
                                                if (Global.ColumnChkWeb("予約テーブル", "予約連番") && Global.GetHensuData("90105") == "4")
                                                {
                                                    // After the shop commit, the 予約連番 that the shop row
                                                    // now holds is read back through Utility.SelectSQL
                                                    // and written to head office through webcom. Both
                                                    // sides then hold the same number before the
                                                    // head-office commit. This runs only when head
                                                    // office has the column and setting 90105 is 4.
                                                    string renban = "";
                                                    DataTable dt2 = new DataTable();
                                                    List<SqlParameter> p2 = new List<SqlParameter>();
                                                    p2.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.Char), strNewRsvCode));

                                                    strSQL = new StringBuilder();
                                                    strSQL.Append(" SELECT 予約連番 FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
                                                    Utility.SelectSQL(strSQL, dt2, p2);

                                                    if (dt2.Rows.Count > 0)
                                                    {
                                                        renban = dt2.Rows[0]["予約連番"].ToString();

                                                        strSQL = new StringBuilder();
                                                        spc = new List<SqlParameter>();
                                                        // These parameters have no method prefix. webcom so
                                                        // far holds only the _Web_SQL_ ones, so the names do
                                                        // not clash.
                                                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", System.Data.SqlDbType.Char), Global.g_ShopCode));
                                                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.Char), strNewRsvCode));
                                                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約連番", System.Data.SqlDbType.Char), Utility.DbNullChk(renban)));

                                                        strSQL.Append(" UPDATE 予約テーブル SET 予約連番 = @予約連番 WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード; ");

                                                        webcom.CommandText = strSQL.ToString();
                                                        for (int i = 0; i < spc.Count; i++)
                                                            webcom.Parameters.Add(spc[i]);
                                                        webcom.ExecuteNonQuery();
                                                    }
                                                }

                                                // Head office commits last. A failure before this
                                                // line, even one after the shop commit, leaves flg2
                                                // false, so the finally rolls head office back.
                                                webtran.Commit();
                                                flg2 = true;
                                            }
                                            catch (Exception e)
                                            {
                                                Utility.ErrLog(e.ToString());
                                                // If the failure came after tran.Commit, flg is
                                                // already true. The finally then rolls back only
                                                // head office, and the shop change stays saved while
                                                // the method returns false.
                                                return false;
                                            }
                                            finally
                                            {
                                                // After a failure the shop transaction is rolled
                                                // back here when it has not yet committed. The outer
                                                // finally then sees flg still false.
                                                if (!flg)
                                                    tran.Rollback();
                                                if (!flg2)
                                                    webtran.Rollback();
                                            }
                                        }
                                    }
                                }
                            }
                            // This is the path taken when head office was skipped. The local
                            // transaction still has to be committed here.
                            if (!flg)
                            {
                                //Webを通らない時対策
                                tran.Commit();
                                // When head office was reached and committed, flg is already true
                                // and this block is skipped.
                                flg = true;
                            }

                            //20150322 予約禁止送信履歴を残さないように変更
                            if (flg2 && Global.GetHensuData("90105") == "4")
                            {
                                strSQL = new StringBuilder();
                                spc = new List<SqlParameter>();
                                spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.VarChar), strNewRsvCode));

                                strSQL.Append(" UPDATE 予約テーブル WITH(UPDLOCK) SET WEB送信日 = GETDATE() WHERE 予約コード = @予約コード ");
                                // This runs through Utility.UpdateSQL after both commits, outside
                                // either transaction. A failure here goes to the catch below and
                                // returns false, but both commits stay in place. It is skipped
                                // unless head office committed and setting 90105 is 4.
                                Utility.UpdateSQL(strSQL, spc);
                            }
                            
                            //20150629 担当者が変更されない時は、予約履歴表には登録されないので担当者が変更されない時以外は予約履歴に登録する
                            if (!wbl && bSaikei &&
                                ((Global.GetHensuData("90105") == "4") || (Global.GetHensuData("90110") == "1")))
                            {
                                // Runs only when a history row was copied before the update and
                                // setting 90105 is 4 or setting 90110 is 1. field1 carries the
                                // history code built at that time.
                                Global.Insert予約更新履歴テーブル_Web(field1);
                            }

                            // After a successful save the multi-use records and the CTI and
                            // registration ini values are cleared, then the daily totals are
                            // refreshed.
                            Global.MultiDelete();
                            Global.MultiDelete2();
                            // Three ini keys are blanked in files under Global.g_IniFilePath, so
                            // the next registration does not pick up these values.
                            Utility.WritePrivateProfileString("INIT", "KokyakuCode", "", Global.g_IniFilePath + @"CTI顧客.ini");
                            Utility.WritePrivateProfileString("INIT", "KokyakuTel", "", Global.g_IniFilePath + @"CTI顧客.ini");
                            Utility.WritePrivateProfileString("INIT", "KaikeiKokyakuCode", "", Global.g_IniFilePath + @"予約登録.ini");

                            // Global.Update日次集計テーブル runs last, after the ini values are cleared,
                            // and the method then reports success.
                            Global.Update日次集計テーブル();
                            return true;
                        }
                        catch (Exception e)
                        {
                            // Any exception that escapes the steps above lands here. The message
                            // is shown before logging, and the finally decides whether a rollback
                            // is still needed.
                            MessageBox.Show("予約情報の登録に失敗しました。" + "\r\n"
                                            + "予約登録画面を閉じ、再登録を行ってください。",
                                             "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Utility.ErrLog(e.ToString());
                            return false;
                        }
                        finally
                        {
                            // SqlTransaction.Connection becomes null once the transaction has been
                            // committed or rolled back, so this test keeps a rollback already done
                            // in the inner finally from being repeated.
                            if (!flg && tran.Connection != null)
                                tran.Rollback();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 予約更新履歴テーブルの更新SQLの作成
        /// </summary>
        /// <param name="strRsvCode">キーとなる予約コード</param>
        /// <param name="strKbn">旧データか新データかの区分</param>
        /// <param name="strUpdRsvCode">更新予約コード</param>
        /// <param name="strSQL">SQL格納用[ByReference]</param>
        /// <param name="spc">パラメータ[ByReference]</param>
        /// <returns>SQLの設定結果(True:正常、False:異常)</returns>
        bool Insert予約更新履歴テーブル_SQL(string strRsvCode, string strKbn, ref string strUpdRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            // Builds an INSERT that copies the whole current row of strRsvCode into 予約更新履歴テーブル
            // with update kind strKbn, under a new history code returned through strUpdRsvCode.
            // The history code is worked out first: from head office when the link is up,
            // otherwise from the shop database. The source row is then read from the shop. Columns
            // that exist only on some schemas are added under the same conditions in three places:
            // the column list, VALUES and the parameters.
            try
            {
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();
                DataTable dt = new DataTable();

                // strUpdRsvCode is cleared first, so a failure before the code is set leaves it
                // empty.
                strUpdRsvCode = "";
                //更新履歴予約コードの最大値を取得
                spc = new List<SqlParameter>();
                // The LIKE prefix uses today's date from the clock, not the reservation day, so
                // history codes follow the order in which edits are made.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("更新予約コード", SqlDbType.VarChar), (DateTime.Now.ToString("yyyyMMdd") + "%")));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Classes.Global.g_ShopCode));

                // The next code is taken from head office when the link is up and otherwise from
                // the shop database. The head-office query is limited to this shop.
                if (Global.GetHensuData("90110") == "1" && NetworkConnectCheck())
                {
                    strSQL.Append("\r\n" +
                        "SELECT\r\n" +
                        "    MAX(更新予約コード) as MaxCode\r\n" +
                        "FROM\r\n" +
                        "    予約更新履歴テーブル WITH(NOLOCK)\r\n" +
                        "WHERE\r\n" +
                        "    更新予約コード LIKE @更新予約コード AND\r\n" +
                        "    店舗コード = @店舗コード\r\n");

                    // At head office the maximum is taken only over this shop's rows, so each shop
                    // keeps its own counter there.
                    Utility.SelectSQL_WEB(strSQL, dt, spc);
                }
                else
                {
                    strSQL.Append("\r\n" +
                        "SELECT\r\n" +
                        "    MAX(更新予約コード) as MaxCode\r\n" +
                        "FROM\r\n" +
                        "    予約更新履歴テーブル WITH(NOLOCK)\r\n" +
                        "WHERE\r\n" +
                        "    更新予約コード LIKE @更新予約コード\r\n");

                    Utility.SelectSQL(strSQL, dt, spc);
                }


                // History codes are today's yyyyMMdd followed by a counter. The next one is the
                // maximum plus 1: for example, yyyyMMdd0007 gives yyyyMMdd0008. The first code of
                // the day is yyyyMMdd0001.
                if (dt.Rows.Count > 0 && dt.Rows[0]["MaxCode"].ToString() != "")
                {
                    // The counter is advanced by treating the whole code as a number. A counter of
                    // 9999 therefore carries into the date digits instead of growing to five
                    // digits.
                    strUpdRsvCode = (long.Parse(dt.Rows[0]["MaxCode"].ToString()) + 1).ToString();
                }
                else
                {
                    strUpdRsvCode = DateTime.Now.ToString("yyyyMMdd") + "0001";
                }


                //予約情報の検索
                spc = new List<SqlParameter>();
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strRsvCode));
                dt = new DataTable();

                strSQL = new StringBuilder();
                strSQL.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");

                // The source row is read from the shop database, even when the history code came
                // from head office.
                Utility.SelectSQL(strSQL, dt, spc);

                // With no source row, no INSERT is built and the method still returns true. strSQL
                // then holds the SELECT text just run, and Regist receives that text as it stands.
                if (dt.Rows.Count > 0)
                {
                    bool bolSeibetsu = false;
                    bool bolDansijimei = false;
                    bool bolAsmobi = false;
                    bool bolLsnCD = false;
                    bool bolRnban = false;
                    bool bolWeb表示 = false;
                    bool bolYoyakuid = false;
                    bool bolDenwaid = false;
                    bool bolMotoid = false;
                    bool bolSuggest = false;

                    // Optional columns are included only when the table has them. Each condition
                    // has to be repeated the same way in the column list, in the VALUES list and
                    // in the parameter list, or the INSERT no longer lines up.
                    bolSeibetsu = Global.ColumnChk("予約更新履歴テーブル", "性別");
                    bolDansijimei = Global.ColumnChk("予約更新履歴テーブル", "男女指名");
                    bolAsmobi = Global.ColumnChk("予約更新履歴テーブル", "asmobi会員登録FLG");
                    //20150316 都度からの転送データ（都度のレッスンコードが参照になり都度バグ）を防ぐ
                    bolLsnCD = Global.ColumnChk("予約更新履歴テーブル", "レッスンコード");
                    bolRnban = Global.ColumnChk("予約更新履歴テーブル", "予約連番");
                    //20150614 web対応
                    bolWeb表示 = Global.ColumnChk("予約更新履歴テーブル", "WEB予約表示日時");
                    //20150629 かんざしログ対応
                    bolYoyakuid = Global.ColumnChk("予約テーブル", "かんざし予約ID");
                    // These two flags test 予約テーブル, not the history table. The history table
                    // therefore needs the matching columns whenever the reservation table has
                    // them.
                    bolDenwaid = Global.ColumnChk("予約テーブル", "かんざしログID");
                    bolMotoid = Global.ColumnChk("予約更新履歴テーブル", "元予約コード");
                    //20150617 sugget廃止対応
                    bolSuggest = Global.ColumnChk("予約更新履歴テーブル", "家族情報");


                    // spc and strSQL are replaced here, dropping the lookup parameters and the
                    // SELECT, so only the INSERT and its own parameters go back to Regist.
                    spc = new List<SqlParameter>();
                    strSQL = new StringBuilder();
                    // The fixed column list below is always present. Its placeholders in VALUES
                    // and its parameters further down use the same names with the method prefix.
                    strSQL.Append("\r\n" +
                        "INSERT INTO\r\n" +
                        "	予約更新履歴テーブル\r\n" +
                        "(\r\n" +
                        "	更新予約コード,\r\n" +
                        "	予約コード,\r\n" +
                        "	顧客コード,\r\n" +
                        "	顧客名,\r\n" +
                        "	予約日,\r\n" +
                        "	予約時間,\r\n" +
                        "	受付日,\r\n" +
                        "	受付時間,\r\n" +
                        "	来店時間,\r\n" +
                        "	開始時間,\r\n" +
                        "	終了時間,\r\n" +
                        "	技術コード,\r\n" +
                        "	技術者コード,\r\n" +
                        "	受付者コード,\r\n" +
                        "	新規区分,\r\n" +
                        "	指名区分,\r\n" +
                        "	予約区分,\r\n" +
                        "	店舗コード,\r\n" +
                        "	技術合計,\r\n" +
                        "	商品合計,\r\n" +
                        "	マス目,\r\n" +
                        "	カナ名,\r\n" +
                        "	電話番号,\r\n" +
                        "	仮売上_FLG,\r\n" +
                        "	予約時間_sub,\r\n" +
                        "	技術コード_sub,\r\n" +
                        "	技術者コード_sub,\r\n" +
                        "	マス目_sub,\r\n" +
                        "	来店動機,\r\n" +
                        "	お直しFLG,\r\n" +
                        "	メモ,\r\n" +
                        "	予約分数,\r\n" +
                        "	椅子コード,\r\n" +
                        "	予約分数_sub,\r\n" +
                        "	椅子コード_sub,\r\n" +
                        "	予約時間_sub2,\r\n" +
                        "	技術コード_sub2,\r\n" +
                        "	技術者コード_sub2,\r\n" +
                        "	マス目_sub2,\r\n" +
                        "	予約分数_sub2,\r\n" +
                        "	椅子コード_sub2,\r\n" +
                        "	指名区分_sub,\r\n" +
                        "	指名区分_sub2,\r\n" +
                        "	予約時間_sub3,\r\n" +
                        "	技術コード_sub3,\r\n" +
                        "	技術者コード_sub3,\r\n" +
                        "	マス目_sub3,\r\n" +
                        "	予約分数_sub3,\r\n" +
                        "	椅子コード_sub3,\r\n" +
                        "	指名区分_sub3,\r\n" +
                        "	予約時間_sub4,\r\n" +
                        "	技術コード_sub4,\r\n" +
                        "	技術者コード_sub4,\r\n" +
                        "	マス目_sub4,\r\n" +
                        "	予約分数_sub4,\r\n" +
                        "	椅子コード_sub4,\r\n" +
                        "	指名区分_sub4,\r\n" +
                        "	予約時間_sub5,\r\n" +
                        "	技術コード_sub5,\r\n" +
                        "	技術者コード_sub5,\r\n" +
                        "	マス目_sub5,\r\n" +
                        "	予約分数_sub5,\r\n" +
                        "	椅子コード_sub5,\r\n" +
                        "	指名区分_sub5,\r\n" +
                        "	コメント,\r\n" +
                        "	キャンセル待ちFLG,\r\n" +
                        "	時間チェック対象,\r\n" +
                        "	椅子コード_前,\r\n" +
                        "	椅子コード_後,\r\n" +
                        "	椅子コード_sub_前,\r\n" +
                        "	椅子コード_sub_後,\r\n" +
                        "	椅子コード_sub2_前,\r\n" +
                        "	椅子コード_sub2_後,\r\n" +
                        "	椅子コード_sub3_前,\r\n" +
                        "	椅子コード_sub3_後,\r\n" +
                        "	椅子コード_sub4_前,\r\n" +
                        "	椅子コード_sub4_後,\r\n" +
                        "	椅子コード_sub5_前,\r\n" +
                        "	椅子コード_sub5_後,\r\n" +
                        "	グループ,\r\n" +
                        "	紹介者コード,\r\n" +
                        "	紹介者,\r\n" +
                        "	誕生年,\r\n" +
                        "	誕生月,\r\n" +
                        "	誕生日,\r\n" +
                        "	WEB送信日,\r\n" +
                        "	枠,\r\n" +
                        "	枠1,\r\n" +
                        "	枠2,\r\n" +
                        "	枠3,\r\n" +
                        "	枠4,\r\n" +
                        "	枠5,\r\n");
                    // Conditional columns start here. Each is appended with a trailing comma, so
                    // the list can always end with 更新区分.
                    if (bolWeb表示) strSQL.Append(" WEB予約表示日時, ");
                    if (bolSeibetsu) strSQL.Append(" 性別, ");
                    if (bolAsmobi) strSQL.Append(" asmobi会員登録FLG, ");
                    if (bolDansijimei)
                    {
                        strSQL.Append("\r\n" +
                            "    男女指名,\r\n" +
                            "	男女指名1,\r\n" +
                            "	男女指名2,\r\n" +
                            "	男女指名3,\r\n" +
                            "	男女指名4,\r\n" +
                            "	男女指名5,\r\n");
                    }
                    if (bolLsnCD)
                    {
                        strSQL.Append("\r\n" +
                            "	レッスンコード,\r\n" +
                            "	予約時間_sub6,\r\n" +
                            "	技術コード_sub6,\r\n" +
                            "	技術者コード_sub6,\r\n" +
                            "	マス目_sub6,\r\n" +
                            "	予約分数_sub6,\r\n" +
                            "	椅子コード_sub6,\r\n" +
                            "	指名区分_sub6,\r\n" +
                            "	予約時間_sub7,\r\n" +
                            "	技術コード_sub7,\r\n" +
                            "	技術者コード_sub7,\r\n" +
                            "	マス目_sub7,\r\n" +
                            "	予約分数_sub7,\r\n" +
                            "	椅子コード_sub7,\r\n" +
                            "	指名区分_sub7,\r\n" +
                            "	予約時間_sub8,\r\n" +
                            "	技術コード_sub8,\r\n" +
                            "	技術者コード_sub8,\r\n" +
                            "	マス目_sub8,\r\n" +
                            "	予約分数_sub8,\r\n" +
                            "	椅子コード_sub8,\r\n" +
                            "	指名区分_sub8,\r\n" +
                            "	予約時間_sub9,\r\n" +
                            "	技術コード_sub9,\r\n" +
                            "	技術者コード_sub9,\r\n" +
                            "	マス目_sub9,\r\n" +
                            "	予約分数_sub9,\r\n" +
                            "	椅子コード_sub9,\r\n" +
                            "	指名区分_sub9,\r\n");
                    }
                    if (bolRnban)
                    {
                        strSQL.Append("\r\n" +
                            "	予約施術,\r\n" +
                            "	予約施術1,\r\n" +
                            "	予約施術2,\r\n" +
                            "	予約施術3,\r\n" +
                            "	予約施術4,\r\n" +
                            "	予約施術5,\r\n" +
                            "	予約連番,\r\n");
                    }
                    // These settings-driven columns read fields of the reservation row, so that
                    // row must have them whenever the setting is on.
                    if (Global.GetHensuData("90105") == "1" || Global.GetHensuData("90105") == "3") strSQL.Append(" 予約者ID, ");
                    // Setting 90213 adds 反響顧客コード. The source row must carry that column too,
                    // because its value is read from dt below.
                    if (Global.GetHensuData("90213") == "1") strSQL.Append(" 反響顧客コード, ");
                    if (bolYoyakuid) strSQL.Append(" かんざし予約ID, ");
                    if (bolDenwaid) strSQL.Append(" かんざしログID, ");
                    if (bolMotoid) strSQL.Append(" 元予約コード, ");
                    // Cloud予約区分 needs setting 90110 and the column in both tables. The same test
                    // appears again for the placeholder and for the parameter.
                    if (Global.GetHensuData("90110") == "1" && Global.ColumnChk("予約テーブル", "Cloud予約区分") && Global.GetHensuData("90110") == "1" && Global.ColumnChk("予約更新履歴テーブル", "Cloud予約区分")) strSQL.Append(" Cloud予約区分, ");
                    if (bolSuggest)
                    {
                        // Inside this SQL text, a part starting with -- is a comment up to its
                        // line break. Of the family columns, only 家族情報 and _sub to _sub5 are
                        // therefore inserted.
                        strSQL.Append("\r\n" +
                            "    家族情報,\r\n" +
                            "    --家族情報_sub1, --OBRERIA-820 予約禁止がドラッグで伸ばせない 2019/11/19 Del T.Mori\r\n" +
                            "    家族情報_sub, --OBRERIA-820 予約禁止がドラッグで伸ばせない 2019/11/19 Ins T.Mori\r\n" +
                            "    家族情報_sub2,\r\n" +
                            "    家族情報_sub3,\r\n" +
                            "    家族情報_sub4,\r\n" +
                            "    家族情報_sub5,\r\n");
                    }
                    // VALUES follows in the same order as the columns. Position matters here,
                    // unlike for the named parameters.
                    strSQL.Append("\r\n" +
                        "    更新区分\r\n" +
                        ")\r\n" +
                        "VALUES\r\n" +
                        "(\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_更新予約コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_顧客コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_顧客名,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約日,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約時間,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_受付日,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_受付時間,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_来店時間,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_開始時間,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_終了時間,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術者コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_受付者コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_新規区分,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_指名区分,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約区分,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_店舗コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術合計,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_商品合計,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_マス目,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_カナ名,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_電話番号,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_仮売上_FLG,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約時間_sub,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術コード_sub,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_マス目_sub,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_来店動機,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_お直しFLG,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_メモ,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約分数,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約分数_sub,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約時間_sub2,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術コード_sub2,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub2,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_マス目_sub2,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約分数_sub2,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub2,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_指名区分_sub,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_指名区分_sub2,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約時間_sub3,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術コード_sub3,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub3,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_マス目_sub3,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約分数_sub3,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub3,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_指名区分_sub3,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約時間_sub4,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術コード_sub4,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub4,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_マス目_sub4,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約分数_sub4,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub4,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_指名区分_sub4,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約時間_sub5,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術コード_sub5,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub5,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_マス目_sub5,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_予約分数_sub5,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub5,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_指名区分_sub5,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_コメント,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_キャンセル待ちFLG,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_時間チェック対象,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_前,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_後,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub_前,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub_後,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub2_前,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub2_後,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub3_前,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub3_後,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub4_前,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub4_後,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub5_前,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub5_後,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_グループ,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_紹介者コード,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_紹介者,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_誕生年,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_誕生月,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_誕生日,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_WEB送信日,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_枠,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_枠1,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_枠2,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_枠3,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_枠4,\r\n" +
                        "	@Insert予約更新履歴テーブル_SQL_枠5,\r\n");
                    // Each conditional placeholder is appended under exactly the test used for its
                    // column above.
                    if (bolWeb表示) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_WEB予約表示日時, ");
                    if (bolSeibetsu) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_性別, ");
                    if (bolAsmobi) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_asmobi会員登録FLG, ");
                    if (bolDansijimei)
                    {
                        strSQL.Append("\r\n" +
                            "    @Insert予約更新履歴テーブル_SQL_男女指名,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_男女指名1,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_男女指名2,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_男女指名3,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_男女指名4,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_男女指名5,\r\n");
                    }
                    if (bolLsnCD)
                    {
                        strSQL.Append("\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_レッスンコード,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約時間_sub6,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_技術コード_sub6,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub6,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_マス目_sub6,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約分数_sub6,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub6,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_指名区分_sub6,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約時間_sub7,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_技術コード_sub7,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub7,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_マス目_sub7,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約分数_sub7,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub7,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_指名区分_sub7,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約時間_sub8,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_技術コード_sub8,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub8,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_マス目_sub8,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約分数_sub8,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub8,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_指名区分_sub8,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約時間_sub9,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_技術コード_sub9,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_技術者コード_sub9,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_マス目_sub9,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約分数_sub9,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_椅子コード_sub9,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_指名区分_sub9,\r\n");
                    }
                    if (bolRnban)
                    {
                        strSQL.Append("\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約施術,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約施術1,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約施術2,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約施術3,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約施術4,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約施術5,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_予約連番,\r\n");
                    }

                    if (Global.GetHensuData("90105") == "1" || Global.GetHensuData("90105") == "3") strSQL.Append(" @Insert予約更新履歴テーブル_SQL_予約者ID, ");
                    if (Global.GetHensuData("90213") == "1") strSQL.Append(" @Insert予約更新履歴テーブル_SQL_反響顧客コード, ");
                    if (bolYoyakuid) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_かんざし予約ID, ");
                    if (bolDenwaid) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_かんざしログID, ");
                    if (bolMotoid) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_元予約コード, ");
                    if (Global.GetHensuData("90110") == "1" && Global.ColumnChk("予約テーブル", "Cloud予約区分") && Global.GetHensuData("90110") == "1" && Global.ColumnChk("予約更新履歴テーブル", "Cloud予約区分"))
                    {
                        strSQL.Append(" @Insert予約更新履歴テーブル_SQL_Cloud予約区分, ");
                    }
                    if (bolSuggest)
                    {
                        strSQL.Append("\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_家族情報,\r\n" +
                            "	-- @Insert予約更新履歴テーブル_SQL_家族情報_sub1, --OBRERIA-820 予約禁止がドラッグで伸ばせない 2019/11/19 Del T.Mori\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_家族情報_sub, --OBRERIA-820 予約禁止がドラッグで伸ばせない 2019/11/19 Ins T.Mori\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_家族情報_sub2,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_家族情報_sub3,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_家族情報_sub4,\r\n" +
                            "	@Insert予約更新履歴テーブル_SQL_家族情報_sub5,\r\n");
                    }
                    // 更新区分 stays the last column in both lists. Conditional parts append before it
                    // and end with a comma.
                    strSQL.Append("\t@Insert予約更新履歴テーブル_SQL_更新区分)");

                    // SqlCommand binds these parameters by name, so the order of spc need not
                    // follow VALUES. That is why 更新区分 can be added among the fixed parameters
                    // although its placeholder comes last. What must hold is that every
                    // placeholder has a parameter.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_更新予約コード", System.Data.SqlDbType.Char), strUpdRsvCode));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約コード", System.Data.SqlDbType.Char), dt.Rows[0]["予約コード"].ToString()));
                    // Most values pass through Utility.DbNullChk on the way. 予約コード, 予約日 and 予約時間
                    // are passed straight from ToString.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_顧客コード", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["顧客コード"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_顧客名", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["顧客名"].ToString())));
                    // 予約日 and 予約時間 are bound as DateTime while being given as text read from the
                    // row.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約日", System.Data.SqlDbType.DateTime),
                        dt.Rows[0]["予約日"].ToString()));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間", System.Data.SqlDbType.DateTime),
                        dt.Rows[0]["予約時間"].ToString()));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_受付日", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["受付日"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_受付時間", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["受付時間"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_来店時間", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["来店時間"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_開始時間", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["開始時間"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_終了時間", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["終了時間"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術コード"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術者コード"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_受付者コード", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["受付者コード"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_新規区分", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["新規区分"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["指名区分"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約区分", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["予約区分"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_店舗コード", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["店舗コード"].ToString())));
                    // The two totals are bound as Money and pass through Utility.NullChk0 instead
                    // of DbNullChk.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術合計", System.Data.SqlDbType.Money), Utility.NullChk0(dt.Rows[0]["技術合計"].ToString()), 0, 0));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_商品合計", System.Data.SqlDbType.Money), Utility.NullChk0(dt.Rows[0]["商品合計"].ToString()), 0, 0));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["マス目"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_カナ名", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["カナ名"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_電話番号", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["電話番号"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_仮売上_FLG", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["仮売上_FLG"].ToString())));
                    // Each sub group copies its own columns in the order of the column list, with
                    // 指名区分_sub and _sub2 placed after group 2, as they are there.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約時間_sub"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術コード_sub"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術者コード_sub"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["マス目_sub"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_来店動機", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["来店動機"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_お直しFLG", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["お直しFLG"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_メモ", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["メモ"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約分数"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約分数_sub"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub2", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約時間_sub2"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub2", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術コード_sub2"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub2", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術者コード_sub2"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub2", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["マス目_sub2"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub2", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約分数_sub2"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub2", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub2"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["指名区分_sub"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub2", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["指名区分_sub2"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub3", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約時間_sub3"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub3", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術コード_sub3"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub3", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術者コード_sub3"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub3", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["マス目_sub3"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub3", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約分数_sub3"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub3", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub3"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub3", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["指名区分_sub3"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub4", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約時間_sub4"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub4", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術コード_sub4"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub4", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術者コード_sub4"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub4", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["マス目_sub4"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub4", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約分数_sub4"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub4", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub4"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub4", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["指名区分_sub4"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub5", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約時間_sub5"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub5", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術コード_sub5"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub5", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["技術者コード_sub5"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub5", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["マス目_sub5"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub5", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["予約分数_sub5"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub5", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub5"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub5", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["指名区分_sub5"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_コメント", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["コメント"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_キャンセル待ちFLG", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["キャンセル待ちFLG"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_時間チェック対象", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["時間チェック対象"].ToString())));
                    // The twelve 前 and 後 chair columns are copied as Char values, one pair for
                    // each slot set.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_前", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_前"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_後", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_後"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub_前", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub_前"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub_後", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub_後"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub2_前", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub2_前"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub2_後", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub2_後"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub3_前", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub3_前"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub3_後", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub3_後"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub4_前", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub4_前"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub4_後", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub4_後"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub5_前", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub5_前"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub5_後", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["椅子コード_sub5_後"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_グループ", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["グループ"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_紹介者コード", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["紹介者コード"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_紹介者", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["紹介者"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_誕生年", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["誕生年"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_誕生月", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["誕生月"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_誕生日", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["誕生日"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_WEB送信日", System.Data.SqlDbType.VarChar),
                        Utility.DbNullChk(dt.Rows[0]["WEB送信日"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["枠"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠1", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["枠1"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠2", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["枠2"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠3", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["枠3"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠4", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["枠4"].ToString())));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠5", System.Data.SqlDbType.Char),
                        Utility.DbNullChk(dt.Rows[0]["枠5"].ToString())));
                    // Apart from the new history code, strKbn is the only value not taken from the
                    // source row. Regist passes 1 for the copy taken before its update.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_更新区分", System.Data.SqlDbType.Char), strKbn));
                    //条件カラム

                    if (bolWeb表示)
                    {
                        // WEB予約表示日時 is tested on the history table but read from the reservation
                        // row, so that row must have the column whenever the history table does.
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_WEB予約表示日時", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["WEB予約表示日時"].ToString())));
                    }
                    // The same holds for 性別 and the later conditional groups: each is tested on
                    // the history table but read from dt, so both tables need the columns.
                    if (bolSeibetsu)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_性別", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["性別"].ToString())));
                    }
                    if (bolAsmobi)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_asmobi会員登録FLG", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["asmobi会員登録FLG"].ToString())));
                    }
                    if (bolDansijimei)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["男女指名"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名1", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["男女指名1"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名2", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["男女指名2"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名3", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["男女指名3"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名4", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["男女指名4"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名5", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["男女指名5"].ToString())));
                    }
                    // The lesson group also carries slot sets 6 to 9, which the fixed part leaves
                    // out. They are copied only when the history table has レッスンコード.
                    if (bolLsnCD)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_レッスンコード", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["レッスンコード"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub6", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約時間_sub6"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub6", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["技術コード_sub6"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub6", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["技術者コード_sub6"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub6", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["マス目_sub6"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub6", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約分数_sub6"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub6", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["椅子コード_sub6"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub6", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["指名区分_sub6"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub7", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約時間_sub7"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub7", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["技術コード_sub7"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub7", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["技術者コード_sub7"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub7", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["マス目_sub7"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub7", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約分数_sub7"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub7", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["椅子コード_sub7"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub7", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["指名区分_sub7"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub8", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約時間_sub8"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub8", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["技術コード_sub8"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub8", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["技術者コード_sub8"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub8", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["マス目_sub8"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub8", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約分数_sub8"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub8", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["椅子コード_sub8"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub8", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["指名区分_sub8"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub9", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約時間_sub9"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub9", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["技術コード_sub9"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub9", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["技術者コード_sub9"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub9", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["マス目_sub9"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub9", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約分数_sub9"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub9", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["椅子コード_sub9"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub9", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["指名区分_sub9"].ToString())));
                    }
                    // The 予約施術 columns share the 予約連番 test, so all seven are copied together or
                    // not at all.
                    if (bolRnban)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約施術"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術1", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約施術1"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術2", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約施術2"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術3", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約施術3"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術4", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約施術4"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術5", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約施術5"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約連番", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約連番"].ToString())));
                    }
                    // Setting 90105 at 1 or 3 adds 予約者ID, which is read from the source row.
                    if (Global.GetHensuData("90105") == "1" || Global.GetHensuData("90105") == "3")
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約者ID", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["予約者ID"].ToString())));
                    }
                    if (Global.GetHensuData("90213") == "1")
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_反響顧客コード", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["反響顧客コード"].ToString())));
                    }
                    if (bolYoyakuid)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_かんざし予約ID", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["かんざし予約ID"].ToString())));
                    }
                    if (bolDenwaid)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_かんざしログID", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["かんざしログID"].ToString())));
                    }
                    if (bolMotoid)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_元予約コード", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["元予約コード"].ToString())));
                    }
                    if (Global.GetHensuData("90110") == "1" && Global.ColumnChk("予約テーブル", "Cloud予約区分") && Global.GetHensuData("90110") == "1" && Global.ColumnChk("予約更新履歴テーブル", "Cloud予約区分"))
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_Cloud予約区分", System.Data.SqlDbType.VarChar),
                            Utility.DbNullChk(dt.Rows[0]["Cloud予約区分"].ToString())));

                    }
                    // _sub is copied at the position where the commented _sub1 placeholder sits in
                    // the VALUES text.
                    if (bolSuggest)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["家族情報"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["家族情報_sub"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub2", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["家族情報_sub2"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub3", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["家族情報_sub3"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub4", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["家族情報_sub4"].ToString())));
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub5", System.Data.SqlDbType.Char),
                            Utility.DbNullChk(dt.Rows[0]["家族情報_sub5"].ToString())));
                    }
                }
                // True is returned both after the INSERT is built and when no source row was
                // found.
                return true;
            }
            catch (Exception e)
            {
                // Errors while reading or building are logged and reported as false, which makes
                // Regist stop before its update.
                Utility.ErrLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 予約更新履歴テーブルのデータ行を返す
        /// </summary>
        /// <param name="strRsvCode">予約コード</param>
        /// <returns>DataRow</returns>
        DataRow Select予約更新履歴テーブル(string strRsvCode)
        {
            // Looks up a head-office history row for strRsvCode with update kind 2 and returns the
            // first match, or null when none comes back.
            DataTable dt = new DataTable();
            List<SqlParameter> sqlpram = new List<SqlParameter>();

            sqlpram.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.Char), strRsvCode));

            StringBuilder strSQL = new StringBuilder();
            strSQL.Append(" SELECT * FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード AND 更新区分 = '2' AND 顧客コード = @顧客コード " +
                          " AND 受付日 = @受付日 AND 受付時間 = @受付時間");

            Utility.SelectSQL_WEB(strSQL, dt, sqlpram);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ネットワーク切断チェック
        /// 20061130 追加
        /// 20130417 回線不通時は２重送信防止のため実行しないように修正
        /// </summary>
        /// <returns></returns>
        bool NetworkConnectCheck()
        {
            // Reports whether head office answers. When Global.g_NetworkStop is set, it returns
            // false before any query, so no connection is tried while the network is marked
            // stopped.
            if (Global.g_NetworkStop)
                return false;

            DataTable dt = new DataTable();
            StringBuilder strSQL = new StringBuilder();
            // SELECT 1 returns one row whenever the query runs. A table that is still empty after
            // the call gives false.
            strSQL.Append("SELECT 1");
            Utility.SelectSQL_WEB(strSQL, dt, null);

            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
