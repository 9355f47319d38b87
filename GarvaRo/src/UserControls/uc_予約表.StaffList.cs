/*
 * Builds the header row of a reservation grid and shades its cells from database rows.
 * DispStaffList makes one column per bookable staff member for a date, and DispDateList makes one
 * column per day for a single staff member; each fills StaffInfoList and adds a header Label to
 * pnlStaffName. SetReasonColor, SetShiftTime and SetSalonTime then read attendance, shift and
 * opening-hour rows and paint dgv cells, relying on column j of dgv standing for StaffInfoList[j],
 * so they only affect columns already present in that list. Times become pixel offsets through
 * iStartHour, iSplitMinute and iRsvHeight, one grid row covering iSplitMinute minutes at
 * iRsvHeight pixels. The two time methods also add partial-row labels to dgv and record them in
 * ShiftList.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using GarvaRo.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// Paints every row of each staff column whose attendance row for the date carries a leave
        /// flag; the extra leave kinds are queried and coloured only when g_TreatKind is
        /// TREATKIND_DORRIRIA.
        /// </summary>
        void SetReasonColor(string strDate)
        {
            List<SqlParameter> lstSqlParams = new List<SqlParameter>();
            DataTable dt = new DataTable();

            StringBuilder sb = new StringBuilder();

            // The single-date parameter is shared by both query texts below.
            lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.VarChar), strDate, 0, 0));
            // Only the TREATKIND_DORRIRIA branch also fetches rows flagged 特別休, 季節休, 休職 or 退職; in
            // the other branch such rows are never read, so they leave their column unpainted.
            if (Global.g_TreatKind == Global.TREATKIND_DORRIRIA)
            {
                sb.Append(@"
SELECT 
    * 
FROM 
    勤怠テーブル WITH(NOLOCK) 
WHERE 
    年月日 = @年月日 AND
    (欠勤 = 1 OR 有休 = 1 OR 月1_2 = 1 OR 出張 = 1 OR 公休 = 1 OR 特別休 = 1 OR 季節休 = 1 OR 休職 = 1 OR 退職 = 1)
");
            }
            else
            {
                sb.Append(@"
SELECT 
    * 
FROM 
    勤怠テーブル WITH(NOLOCK) 
WHERE 
    年月日 = @年月日 AND
    (欠勤 = 1 OR 有休 = 1 OR 月1_2 = 1 OR 出張 = 1 OR 公休 = 1)
");
            }

            Utility.SelectSQL(sb, dt, lstSqlParams);
            // With no flagged rows for the date, every cell keeps its current colour.
            if (dt.Rows.Count == 0) return;


            // Each attendance row is checked against each column by staff code and date; when
            // StaffInfoList holds one entry per day, as DispDateList builds it, only the column
            // whose RsvDate equals the queried date can match.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < StaffInfoList.Count; j++)
                {
                    // 年月日 is parsed and rewritten as yyyy/MM/dd so it compares equal to RsvDate
                    // whatever text form the DataTable gives it; a value DateTime.Parse cannot
                    // read throws here.
                    if (dt.Rows[i]["スタッフコード"].ToString() == StaffInfoList[j].StaffCode &&
                        DateTime.Parse(dt.Rows[i]["年月日"].ToString()).ToString("yyyy/MM/dd") == StaffInfoList[j].RsvDate)
                    {
                        Color cbackcolor;
                        cbackcolor = new Color();
                        // The checks run in a fixed order, so when several leave flags are set on
                        // one row the first one listed wins the colour; if none matches (possible
                        // only for the extra flags outside the TREATKIND_DORRIRIA query), the
                        // column is painted with an empty Color.
                        if (dt.Rows[i]["欠勤"].ToString() == "1") cbackcolor = COLOR_欠勤;
                        else if (dt.Rows[i]["有休"].ToString() == "1") cbackcolor = COLOR_有休;
                        else if (dt.Rows[i]["月1_2"].ToString() == "1") cbackcolor = COLOR_月1_2;
                        else if (dt.Rows[i]["出張"].ToString() == "1") cbackcolor = COLOR_出張;
                        else if (dt.Rows[i]["公休"].ToString() == "1") cbackcolor = COLOR_公休;
                        else if (Global.g_TreatKind == Global.TREATKIND_DORRIRIA && dt.Rows[i]["特別休"].ToString() == "1") cbackcolor = COLOR_特別休;
                        else if (Global.g_TreatKind == Global.TREATKIND_DORRIRIA && dt.Rows[i]["季節休"].ToString() == "1") cbackcolor = COLOR_季節休;
                        else if (Global.g_TreatKind == Global.TREATKIND_DORRIRIA && dt.Rows[i]["休職"].ToString() == "1") cbackcolor = COLOR_休職;
                        else if (Global.g_TreatKind == Global.TREATKIND_DORRIRIA && dt.Rows[i]["退職"].ToString() == "1") cbackcolor = COLOR_退職;
                        // Every row of column j is painted, so the whole day of that column shows
                        // the leave colour; SelectionBackColor is set as well so a selected cell
                        // keeps the colour instead of the selection highlight.
                        for (int k = 0; k < dgv.Rows.Count; k++)
                        {
                            dgv[j, k].Style.BackColor = cbackcolor;
                            dgv[j, k].Style.SelectionBackColor = cbackcolor;
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Greys out, per staff column, the grid rows before the shift start and after the shift
        /// end stored in 勤怠テーブル_シフト for strDate, and covers the part of a row a boundary cuts with
        /// an extra label. Either boundary is skipped when its column is empty.
        /// </summary>
        void SetShiftTime(string strDate)
        {
            LabelNoHit lblShift = new LabelNoHit();
            List<SqlParameter> lstSqlParams = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.VarChar), strDate, 0, 0));
            sb.Append(@"
SELECT
    年月日,
    スタッフコード,
    出社,
    出社時間,
    退社時間
FROM
    勤怠テーブル_シフト WITH(NOLOCK)
WHERE
    年月日 = @年月日
");

            Utility.SelectSQL(sb, dt, lstSqlParams);
            // Without shift rows nothing is painted and nothing is added to ShiftList.
            if (dt.Rows.Count == 0) return;

            for (int i = 0; i < dt.Rows.Count; i++)
            {

                for (int j = 0; j < StaffInfoList.Count; j++)
                {
                    if (dt.Rows[i]["スタッフコード"].ToString() == StaffInfoList[j].StaffCode &&
                        DateTime.Parse(dt.Rows[i]["年月日"].ToString()).ToString("yyyy/MM/dd") == StaffInfoList[j].RsvDate)
                    {
                        // iShiftStartTime keeps the start in minutes, after any next-day shift, so
                        // the end can be recognised as past midnight; it stays 0 when no start is
                        // recorded.
                        int iShiftStartTime = 0;
                        if (dt.Rows[i]["出社時間"].ToString() != "")
                        {
                            // The start becomes minutes since midnight, e.g. 10:10 gives 610.
                            int iTime = DateTime.Parse(dt.Rows[i]["出社時間"].ToString()).Hour * 60 + DateTime.Parse(dt.Rows[i]["出社時間"].ToString()).Minute;
                            // A start before the grid's first hour is taken as the next day: with
                            // iStartHour 9, a 1:00 start (60) becomes 1500.
                            if (iTime < iStartHour * 60) iTime += 1440;
                            iShiftStartTime = iTime;
                            // Minutes past the first hour are scaled to pixels with integer
                            // division: with iStartHour 9, iRsvHeight 20 and iSplitMinute 15, 610
                            // gives (610 - 540) * 20 / 15 = 93.
                            iTime = (iTime - iStartHour * 60) * iRsvHeight / iSplitMinute;
                            // Rows are walked from the top; each row lying wholly above the start
                            // pixel is painted, and the walk stops at the first row whose bottom
                            // edge passes it. For 93 with height 20, rows 0 to 3 are painted and
                            // row 4 (80 to 100) is the stop row.
                            for (int k = 0; k < dgv.Rows.Count; k++)
                            {
                                //(k+1)*iRsvHeightは「k行目行」の表示位置
                                if ((k + 1) * iRsvHeight > iTime)
                                {
                                    //コマからはみ出ている場合
                                    if (iTime % iRsvHeight != 0)
                                    {
                                        // When the start falls inside the stop row, a label covers
                                        // its upper part: for 93 it sits at 4 * 20 + 2 = 82 and is
                                        // 93 % 20 = 13 pixels tall. A start exactly on a row
                                        // boundary adds no label.
                                        lblShift = new LabelNoHit();
                                        lblShift.Left = iRsvWidth * j + 1;
                                        lblShift.Width = iRsvWidth;
                                        lblShift.BackColor = COLOR_シフト外;
                                        lblShift.Top = k * iRsvHeight + 2;
                                        lblShift.Height = iTime % iRsvHeight;
                                        lblShift.BringToFront();
                                        dgv.Controls.Add(lblShift);//パネルにて表示させる

                                        ShiftList.Add(lblShift);//リストに登録させる [linedelete]で削除させるため
                                    }
                                    // Stopping here leaves the stop row and every row below it as
                                    // they were.
                                    break;
                                }
                                //シフト外の色を塗る
                                dgv[j, k].Style.BackColor = COLOR_シフト外;
                                dgv[j, k].Style.SelectionBackColor = COLOR_シフト外;
                            }
                        }
                        if (dt.Rows[i]["退社時間"].ToString() != "")
                        {
                            int iTime = DateTime.Parse(dt.Rows[i]["退社時間"].ToString()).Hour * 60 + DateTime.Parse(dt.Rows[i]["退社時間"].ToString()).Minute;
                            // The end moves to the next day when it lies before the shift start or
                            // before the grid's first hour, so a 22:00 to 2:00 shift gives an end
                            // of 120 + 1440 = 1560 minutes.
                            if (iTime < iShiftStartTime || iTime < iStartHour * 60) iTime += 1440;
                            // Same scaling as the start: 18:20 is 1100 minutes, giving (1100 -
                            // 540) * 20 / 15 = 746 with the settings above.
                            iTime = (iTime - iStartHour * 60) * iRsvHeight / iSplitMinute;
                            // Rows are walked from the bottom; each row starting at or below the
                            // end pixel is painted, and the walk stops at the first row starting
                            // above it, e.g. row 37 (740 < 746).
                            for (int k = dgv.Rows.Count - 1; k >= 0; k--)
                            {
                                //k*iRsvHeightは「k行目行」の表示位置
                                if (k * iRsvHeight < iTime)
                                {
                                    //コマからはみ出ている場合
                                    if (iTime % iRsvHeight != 0)
                                    {
                                        // The label starts one pixel below the end and its height
                                        // is the distance from the end to the grid bottom taken
                                        // modulo the row height; with dgv.Height 960 that is (960
                                        // - 746) % 20 = 14, the part of row 37 below 746.
                                        lblShift = new LabelNoHit();

                                        lblShift.Left = iRsvWidth * j + 1;
                                        lblShift.Width = iRsvWidth;
                                        lblShift.BackColor = COLOR_シフト外;
                                        lblShift.Top = iTime + 1;
                                        //(dgv.Height - iTime) 退社時間より下の部分の高さ
                                        lblShift.Height = (dgv.Height - iTime) % iRsvHeight;
                                        lblShift.BringToFront();
                                        dgv.Controls.Add(lblShift);//パネルにて表示させる

                                        ShiftList.Add(lblShift);//リストに登録させる [linedelete]で削除させるため
                                    }
                                    break;
                                }
                                //シフト外の色を塗る
                                dgv[j, k].Style.BackColor = COLOR_シフト外;
                                dgv[j, k].Style.SelectionBackColor = COLOR_シフト外;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Greys out, in each bookable staff column, the rows before the shop opens and after it
        /// closes on strDate, using the same top-down and bottom-up walks as SetShiftTime but with
        /// COLOR_サロンボード外.
        /// </summary>
        void SetSalonTime(string strDate)
        {
            LabelNoHit lblShift = new LabelNoHit();
            List<SqlParameter> lstSqlParams = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();


            // Hours and minutes arrive as separate text columns and are joined below into H:mm:ss
            // strings for DateTime.Parse.
            string kaitenHour = "";
            string kaitenMin = "";
            string heitenHour = "";
            string heitenMin = "";

            // WEB予約の受付時間すべてにおいて、店舗の開店/閉店の時間を設定できるようにするオプションから取得
            if (Global.GetHensuData("90109") == "1")
            {
                // The per-day WEB table is read only while connected and with option 90109 set to
                // 1.
                if (connected)
                {
                    // If the WEB table lacks 開店時間_分, the method returns at once without trying the
                    // shop master lookup below.
                    if (!Global.ColumnChkWeb(
                        "かんざし日別WEB予約受付可能数テーブル"
                        , "開店時間_分"))
                    {
                        return;
                    }

                    lstSqlParams = new List<SqlParameter>();
                    lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
                    // 予約日 is converted with style 111 (yyyy/mm/dd) for the comparison, so strDate
                    // must be in that form to find the day's row.
                    lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.VarChar), strDate));
                    sb.Append(@"
select 
	開店時間,
    開店時間_分,
    閉店時間,
    閉店時間_分
From 
	かんざし日別WEB予約受付可能数テーブル 
where 
	店舗コード = @店舗コード
	and convert(char(10),予約日,111) = @予約日
");

                    Utility.SelectSQL_WEB(sb, dt, lstSqlParams);
                }
            }
            // Reached with an empty table when the option is off, when not connected, or when the
            // WEB table has no row for the shop and date; the shop master then supplies the hours,
            // with NULL minute columns so the same column names can be read below.
            if (dt.Rows.Count == 0)
            {
                lstSqlParams = new List<SqlParameter>();
                dt = new DataTable();
                sb = new StringBuilder();

                lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
                sb.Append(@"
 select
    開店時間,
    Null as 開店時間_分,
    閉店時間,
    Null as 閉店時間_分
From
    店舗マスタ
where
    店舗コード = @店舗コード
");

                // Both hour lookups go through SelectSQL_WEB, while the staff query further down
                // uses SelectSQL.
                Utility.SelectSQL_WEB(sb, dt, lstSqlParams);
            }

            // Only the first row is used.
            if (dt.Rows.Count == 0) return;
            kaitenHour = dt.Rows[0]["開店時間"].ToString();
            heitenHour = dt.Rows[0]["閉店時間"].ToString();
            kaitenMin = dt.Rows[0]["開店時間_分"].ToString();
            heitenMin = dt.Rows[0]["閉店時間_分"].ToString();

            // With neither hour set there is nothing to grey out.
            if (kaitenHour == "" && heitenHour == "")
                return;

            // An hour without a minute gets :00:00 appended, so 10 becomes 10:00:00, while 10 with
            // minute 30 becomes 10:30:00; a minute is only used when its hour is set.
            if (kaitenHour != "")
            {
                if (kaitenMin == "")
                    kaitenHour = kaitenHour + ":00:00";
                else
                    kaitenHour = kaitenHour + ":" + kaitenMin + ":00";
            }

            if (heitenHour != "")
            {
                if (heitenMin == "")
                    heitenHour = heitenHour + ":00:00";
                else
                    heitenHour = heitenHour + ":" + heitenMin + ":00";
            }

            // Fresh objects are needed because sb still holds the hour query and dt its rows.
            sb = new StringBuilder();
            dt = new DataTable();
            lstSqlParams = new List<SqlParameter>();

            // Every staff member marked 予約 = '1' is fetched; only those also present in
            // StaffInfoList are painted.
            sb.Append(@"
SELECT
    従業者コード as スタッフコード
FROM
    従業者マスタ WITH(NOLOCK)
WHERE
    予約 = '1'
");

            Utility.SelectSQL(sb, dt, lstSqlParams);
            if (dt.Rows.Count == 0) return;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < StaffInfoList.Count; j++)
                {
                    // strDate is compared with RsvDate as given, without reformatting, so a column
                    // matches only when both strings are spelled alike.
                    if (dt.Rows[i]["スタッフコード"].ToString() == StaffInfoList[j].StaffCode &&
                        strDate == StaffInfoList[j].RsvDate)
                    {
                        // iSalonStartTime plays the part iShiftStartTime has in SetShiftTime,
                        // letting a closing time after midnight be recognised.
                        int iSalonStartTime = 0;
                        if (kaitenHour != "")
                        {
                            // Same conversion as the shift start: 10:30 with iStartHour 9,
                            // iRsvHeight 20 and iSplitMinute 15 gives (630 - 540) * 20 / 15 = 120,
                            // a row boundary, so rows 0 to 5 are painted and no label is added.
                            int iTime = DateTime.Parse(kaitenHour).Hour * 60 + DateTime.Parse(kaitenHour).Minute;
                            if (iTime < iStartHour * 60) iTime += 1440;
                            iSalonStartTime = iTime;
                            iTime = (iTime - iStartHour * 60) * iRsvHeight / iSplitMinute;
                            for (int k = 0; k < dgv.Rows.Count; k++)
                            {
                                //(k+1)*iRsvHeightは「k行目行」の表示位置
                                if ((k + 1) * iRsvHeight > iTime)
                                {
                                    //コマからはみ出ている場合
                                    if (iTime % iRsvHeight != 0)
                                    {
                                        lblShift = new LabelNoHit();
                                        lblShift.Left = iRsvWidth * j + 1;
                                        lblShift.Width = iRsvWidth;
                                        lblShift.BackColor = COLOR_サロンボード外;
                                        lblShift.Top = k * iRsvHeight + 2;
                                        lblShift.Height = iTime % iRsvHeight;
                                        lblShift.BringToFront();
                                        dgv.Controls.Add(lblShift);//パネルにて表示させる
                                        ShiftList.Add(lblShift);//リストに登録させる [linedelete]で削除させるため
                                    }
                                    break;
                                }
                                //営業時間外の色を塗る
                                dgv[j, k].Style.BackColor = COLOR_サロンボード外;
                                dgv[j, k].Style.SelectionBackColor = COLOR_サロンボード外;
                            }
                        }
                        if (heitenHour != "")
                        {
                            int iTime = DateTime.Parse(heitenHour).Hour * 60 + DateTime.Parse(heitenHour).Minute;
                            // Closing before opening or before the grid's first hour counts as the
                            // next day, e.g. opening 10:00 and closing 1:00 gives 60 + 1440 = 1500
                            // minutes.
                            if (iTime < iSalonStartTime || iTime < iStartHour * 60) iTime += 1440;
                            iTime = (iTime - iStartHour * 60) * iRsvHeight / iSplitMinute;
                            // Bottom-up walk as in SetShiftTime; the partial label again fills the
                            // closing row below the closing pixel.
                            for (int k = dgv.Rows.Count - 1; k >= 0; k--)
                            {
                                //k*iRsvHeightは「k行目行」の表示位置
                                if (k * iRsvHeight < iTime)
                                {
                                    //コマからはみ出ている場合
                                    if (iTime % iRsvHeight != 0)
                                    {
                                        lblShift = new LabelNoHit();

                                        lblShift.Left = iRsvWidth * j + 1;
                                        lblShift.Width = iRsvWidth;
                                        lblShift.BackColor = COLOR_サロンボード外;
                                        lblShift.Top = iTime + 1;
                                        //(dgv.Height - iTime) 閉店時間より下の部分の高さ
                                        lblShift.Height = (dgv.Height - iTime) % iRsvHeight;
                                        lblShift.BringToFront();
                                        dgv.Controls.Add(lblShift);//パネルにて表示させる
                                        ShiftList.Add(lblShift);//リストに登録させる [linedelete]で削除させるため
                                    }
                                    break;
                                }
                                //営業時間外の色を塗る
                                dgv[j, k].Style.BackColor = COLOR_サロンボード外;
                                dgv[j, k].Style.SelectionBackColor = COLOR_サロンボード外;
                            }
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// 予約表 スタッフ一覧表示
        /// </summary>
        /// <param name="strDate">表示日</param>
        void DispStaffList(string strDate)
        {
            // コントロールの親を変更
            this.pnlName.Controls.Add(pnlStaffName);
            // Both list builders place pnlStaffName at the top-left of pnlName and pnlTime at (4,
            // 32) inside sc3.Panel1.
            this.pnlStaffName.Top = 0;
            this.pnlStaffName.Left = 0;

            // コントロールの親を変更
            this.sc3.Panel1.Controls.Add(pnlTime);
            // 32 matches the height given to lblVisibleFalse2 below.
            this.pnlTime.Top = 32;
            this.pnlTime.Left = 4;
            //左上の色が塗られる枠サイズ
            this.sc3.SplitterDistance = 60;
            // スプリッタ左上の判定用ラベル
            this.lblVisibleFalse2.Width = 60;
            this.lblVisibleFalse2.Height = 32;

            //予約表表示W枠数追加
            List<SqlParameter> lstSqlParams;
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // Maps staff code to WEB枠数 text; it stays empty unless the WEB lookup below runs.
            Dictionary<string, string> dictStaffCode_WKosu = new Dictionary<string, string>();

            //かんざしWEB予約で必要なので ここから
            if (connected &&
                Global.GetHensuData("90109") == "1" &&
                Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者 &&
                iRsvWidth == 150
                )
            {//かんざしWEB予約で必要なので ここまで

                //店舗ではなくW枠数を格納
                lstSqlParams = new List<SqlParameter>();
                lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
                dt = new DataTable();
                sb.Append(@"
SELECT
    従業者コード,
    WEB枠数
FROM
    店舗従業者テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード And
    予約 = '1'

");
                Utility.SelectSQL_WEB(sb, dt, lstSqlParams);
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Add throws if the same 従業者コード comes back twice.
                    dictStaffCode_WKosu.Add(dt.Rows[j]["従業者コード"].ToString(), dt.Rows[j]["WEB枠数"].ToString());
                }
            }


            // シフト勤怠入力分転送
            // 表示日が今日より未来の場合は処理を行わない
            if (DateTime.Parse(strDate) <= DateTime.Now)
            {
                // strDate parses to midnight of that day, so today passes the test as well as past
                // days.
                lstSqlParams = new List<SqlParameter>();
                lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.Char), strDate));
                dt = new DataTable();
                sb = new StringBuilder();
                sb.Append(@"
SELECT
    勤怠テーブル.スタッフコード
FROM
    従業者マスタ WITH(NOLOCK),
    勤怠テーブル WITH(NOLOCK)
WHERE
    従業者マスタ.従業者コード = 勤怠テーブル.スタッフコード AND
    勤怠テーブル.年月日 = @年月日
");
                Utility.SelectSQL(sb, dt, lstSqlParams);

                // For each staff code with an attendance row on strDate, that row's 出社 is copied
                // into both 出社 and 出社入力 of 従業者マスタ, one UPDATE per code; the shift-first ordering
                // below reads 出社入力, so this runs before it.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    lstSqlParams = new List<SqlParameter>();
                    lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.Char), strDate));
                    lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.Char), dt.Rows[i]["スタッフコード"].ToString()));
                    sb = new StringBuilder();
                    sb.Append(@"
UPDATE
    従業者マスタ
SET
    従業者マスタ.出社 = (SELECT 出社 FROM 勤怠テーブル WHERE 年月日 = @年月日 AND スタッフコード = @スタッフコード),
    従業者マスタ.出社入力 = (SELECT 出社 FROM 勤怠テーブル WHERE 年月日 = @年月日 AND スタッフコード = @スタッフコード)
WHERE
    従業者マスタ.従業者コード = @スタッフコード
");
                    Utility.UpdateSQL(sb, lstSqlParams);
                }
            }

            // 先に次表示日を取得
            lstSqlParams = new List<SqlParameter>();
            // The shift join uses the day selected in cldRsvDate rather than strDate; the shift
            // columns belong to strDate only when both name the same day.
            lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.VarChar), cldRsvDate.SelectedDate.ToString("yyyy/MM/dd")));
            dt = new DataTable();
            sb = new StringBuilder();

            // The shift-first order applies only when strYoyakuNarabi is 1 and the date is today
            // or earlier, the same condition under which 出社入力 was just refreshed. 表示順 is text: '0'
            // for 出社入力 '1' and '1' otherwise, then 出力順, then the code, so 出社入力 '1', 出力順 3 and code
            // 0005 give '030005', ahead of every key starting with '1'.
            if (strYoyakuNarabi == "1" && DateTime.Parse(strDate) <= DateTime.Now)
            {
                // 予約表切替で「当日表示のときはシフト有のスタッフを上にする」
                // 出社入力 = 1 == シフト有
                sb.Append(@"
SELECT
    stf.従業者コード,
    CONVERT(VARCHAR(50), CASE stf.出社入力 WHEN '1' THEN '0' ELSE '1' END) + CONVERT(VARCHAR(50), stf.出力順) + CONVERT(VARCHAR(50), stf.従業者コード) AS 表示順,
    stf.色コード,
    stf.呼名,
    CASE WHEN ISNULL(stf.枠数, 0) <> 0 THEN stf.枠数 ELSE 1 END AS 枠数,
    stf.性別,
    sft.出社時間 AS シフト開始時間,
    sft.退社時間 AS シフト終了時間
FROM
    従業者マスタ AS stf WITH(NOLOCK)
    LEFT JOIN 勤怠テーブル_シフト AS sft ON
        stf.従業者コード = sft.スタッフコード AND
        sft.年月日 = @年月日
WHERE
    stf.従業者コード NOT LIKE '%990' AND
    stf.従業者コード NOT LIKE '%999' AND
    stf.退店日 IS NULL AND
    stf.予約 = '1'
ORDER BY
    表示順
");
            }
            else
            {
                // Here 表示順 is 出力順 followed by the code. Both queries drop codes ending in 990 or
                // 999 and staff with a 退店日, and report a 枠数 of 0 or NULL as 1.
                sb.Append(@"
SELECT
    stf.従業者コード,
    CONVERT(VARCHAR(50), stf.出力順) + CONVERT(VARCHAR(50), stf.従業者コード) AS 表示順,
    stf.色コード,
    stf.呼名,
    CASE WHEN ISNULL(stf.枠数, 0) <> 0 THEN 枠数 ELSE 1 END AS 枠数,
    stf.性別,
    sft.出社時間 AS シフト開始時間,
    sft.退社時間 AS シフト終了時間
FROM
    従業者マスタ AS stf WITH(NOLOCK)
    LEFT JOIN 勤怠テーブル_シフト AS sft ON
        stf.従業者コード = sft.スタッフコード AND
        sft.年月日 = @年月日
WHERE
    stf.従業者コード NOT LIKE '%990' AND
    stf.従業者コード NOT LIKE '%999' AND
    stf.退店日 IS NULL AND
    stf.予約 = '1'
ORDER BY
    表示順
");
            }

            Utility.SelectSQL(sb, dt, lstSqlParams);

            // Labels from the previous build are disposed, which also takes them off pnlStaffName,
            // before StaffInfoList is replaced.
            if (StaffInfoList != null)
            {
                for (int i = StaffInfoList.Count - 1; 0 <= i; i--)
                {
                    if (StaffInfoList[i].Label != null)
                        StaffInfoList[i].Label.Dispose();
                }
            }
            StaffInfoList = new List<StaffInfo>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                StaffInfo stfInfo = new StaffInfo();
                stfInfo.StaffCode = dt.Rows[i]["従業者コード"].ToString();
                stfInfo.StaffName = dt.Rows[i]["呼名"].ToString();
                stfInfo.Color = dt.Rows[i]["色コード"].ToString();
                // The CASE in the query turns a 枠数 of 0 or NULL into 1 before Convert.ToInt32
                // reads it.
                stfInfo.Frame = Convert.ToInt32(dt.Rows[i]["枠数"].ToString());
                stfInfo.Gender = dt.Rows[i]["性別"].ToString();
                bool bParse = false;
                DateTime dtParse = new DateTime();
                stfInfo.ShiftStart = "";
                // A shift time that parses is stored as H:mm, e.g. 9:30; no shift row, which the
                // LEFT JOIN returns as NULL, leaves ShiftStart or ShiftEnd empty.
                bParse = DateTime.TryParse(dt.Rows[i]["シフト開始時間"].ToString(), out dtParse);
                if (bParse) stfInfo.ShiftStart = dtParse.ToString("H:mm");
                stfInfo.ShiftEnd = "";
                bParse = DateTime.TryParse(dt.Rows[i]["シフト終了時間"].ToString(), out dtParse);
                if (bParse) stfInfo.ShiftEnd = dtParse.ToString("H:mm");
                // RsvDate is strDate exactly as passed, the value SetSalonTime compares against
                // directly.
                stfInfo.RsvDate = strDate;

                Label lbl = new Label();

                lbl.BackColor = System.Drawing.Color.MediumSeaGreen;
                lbl.Font = new System.Drawing.Font("Meiryo UI", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
                lbl.ForeColor = System.Drawing.Color.White;
                lbl.Margin = new System.Windows.Forms.Padding(0);
                lbl.Padding = new System.Windows.Forms.Padding(0,0,0,3);
                lbl.TextAlign = ContentAlignment.MiddleCenter;

                lbl.Location = new System.Drawing.Point(0, 0);
                // Each header is as wide as one grid column, iRsvWidth, and 28 pixels high.
                lbl.Size = new System.Drawing.Size(iRsvWidth, 28);
                lbl.Text = dt.Rows[i]["呼名"].ToString().Trim();

                // かんざしWEB予約で必要なので ここから
                if (Global.GetHensuData("90109") == "1" &&
                    Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者 &&
                    iRsvWidth == 150
                    )
                {// かんざしWEB予約で必要なので ここまで 
                    //かんざしWEB予約で必要なので ここから
                    string strWkosu = "";
                    // A code missing from the dictionary, or an empty WEB枠数, shows as W0, giving
                    // text such as "name (2)|(W0)". This test does not check connected, so when
                    // offline the dictionary is empty and every label shows W0.
                    dictStaffCode_WKosu.TryGetValue(stfInfo.StaffCode, out strWkosu);
                    if (string.IsNullOrEmpty(strWkosu))
                    {
                        strWkosu = "0";
                    }
                    //かんざしWEB予約で必要なので ここまで

                    lbl.Text += " (" + dt.Rows[i]["枠数"].ToString() + ")" + "|(W" + strWkosu + ")";
                }
                else
                {
                    // Columns of 78 pixels or less show only the name, without the frame count.
                    if (iRsvWidth > 78)
                        lbl.Text += " (" + dt.Rows[i]["枠数"].ToString() + ")";
                }


                lbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

                // 名前の表示はラベル
                pnlStaffName.Controls.Add(lbl);

                stfInfo.Label = lbl;
                StaffInfoList.Add(stfInfo);
            }

            // The panel is one column per staff row wide, plus 20 pixels.
            pnlStaffName.Width = dt.Rows.Count * iRsvWidth + 20;
        }

        /// <summary>
        /// 担当表 日付一覧表示
        /// </summary>
        /// <param name="strDate">表示日</param>
        void DispDateList(string strDate)
        {
            // コントロールの親を変更
            this.pnlName.Controls.Add(pnlStaffName);
            this.pnlStaffName.Top = 0;
            this.pnlStaffName.Left = 0;

            // コントロールの親を変更
            this.sc3.Panel1.Controls.Add(pnlTime);
            this.pnlTime.Top = 32;
            this.pnlTime.Left = 4;
            //左上の色が塗られる枠サイズ
            this.sc3.SplitterDistance = 60;
            // スプリッタ左上の判定用ラベル
            this.lblVisibleFalse2.Width = 60;
            this.lblVisibleFalse2.Height = 32;

            // Old headers are disposed below, as in DispStaffList, before the list is rebuilt.
            List<SqlParameter> lstSqlParams;
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            // 前回の名前欄クリア処理
            if (StaffInfoList != null)
            {
                for (int i = StaffInfoList.Count - 1; 0 <= i; i--)
                {
                    if (StaffInfoList[i].Label != null)
                        StaffInfoList[i].Label.Dispose();
                }
            }

            lstSqlParams = new List<SqlParameter>();
            // Only Global.TableKindStaffCode is read, with shifts joined for strDate and the six
            // days after it; ascending ORDER BY puts a row with NULL 年月日, which appears when no
            // shift is in range, first.
            lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), Global.TableKindStaffCode));
            lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), strDate));
            lstSqlParams.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), DateTime.Parse(strDate).AddDays(6).ToString("yyyy/MM/dd")));
            sb.Append(@"
SELECT
    stf.従業者コード,
    stf.色コード,
    stf.呼名,
    CASE WHEN ISNULL(stf.枠数, 0) <> 0 THEN 枠数 ELSE 1 END AS 枠数,
    stf.性別,
    sft.出社時間 AS シフト開始時間,
    sft.退社時間 AS シフト終了時間,
    sft.年月日
FROM
    従業者マスタ AS stf WITH(NOLOCK)
    LEFT JOIN 勤怠テーブル_シフト AS sft ON
        stf.従業者コード = sft.スタッフコード AND
        sft.年月日 BETWEEN @年月日開始 AND @年月日終了
WHERE
    stf.従業者コード = @従業者コード
ORDER BY
    sft.年月日
");
            Utility.SelectSQL(sb, dt, lstSqlParams);

            StaffInfoList = new List<StaffInfo>();

            // One column per day for iPersonDispDay days from strDate; days past the seven-day
            // query range can find no shift row and take the copy path.
            for (int i = 0; i < iPersonDispDay; i++)
            {
                StaffInfo stfInfo;
                DateTime dtRsvDate = DateTime.Parse(strDate).AddDays(i);

                // 特定の日付に対して従業員に情報が存在しない場合は最初の１件目をコピーする(ﾐｽﾊﾟﾘ対策)
                bool bNotHit = false;
                // The first row whose 年月日 equals the day builds the column, and rows without 年月日
                // are skipped. bNotHit becomes true on a match, so the copy below runs only for
                // days with no row.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (dt.Rows[j]["年月日"].ToString() != "" &&
                       dtRsvDate.ToString("yyyy/MM/dd") == DateTime.Parse(dt.Rows[j]["年月日"].ToString()).ToString("yyyy/MM/dd"))
                    {
                        stfInfo = new StaffInfo();
                        stfInfo.StaffCode = dt.Rows[j]["従業者コード"].ToString();
                        stfInfo.StaffName = dt.Rows[j]["呼名"].ToString();
                        stfInfo.Color = dt.Rows[j]["色コード"].ToString();
                        stfInfo.Frame = Convert.ToInt32(dt.Rows[j]["枠数"].ToString());
                        stfInfo.Gender = dt.Rows[j]["性別"].ToString();
                        bool bParse = false;
                        DateTime dtParse = new DateTime();
                        stfInfo.ShiftStart = "";
                        bParse = DateTime.TryParse(dt.Rows[j]["シフト開始時間"].ToString(), out dtParse);
                        if (bParse) stfInfo.ShiftStart = dtParse.ToString("H:mm");
                        stfInfo.ShiftEnd = "";
                        bParse = DateTime.TryParse(dt.Rows[j]["シフト終了時間"].ToString(), out dtParse);
                        if (bParse) stfInfo.ShiftEnd = dtParse.ToString("H:mm");
                        stfInfo.RsvDate = dtRsvDate.ToString("yyyy/MM/dd");

                        Label lbl = new Label();

                        lbl.BackColor = System.Drawing.Color.MediumSeaGreen;
                        lbl.Font = new System.Drawing.Font("Meiryo UI", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
                        lbl.ForeColor = System.Drawing.Color.White;
                        lbl.Margin = new System.Windows.Forms.Padding(0);
                        lbl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
                        lbl.TextAlign = ContentAlignment.MiddleCenter;

                        lbl.Location = new System.Drawing.Point(0, 0);
                        lbl.Size = new System.Drawing.Size(iRsvWidth, 28);
                        // Columns wider than 78 pixels use the M月d日(ddd) pattern, narrower ones
                        // M/d(ddd); ddd is the abbreviated weekday of the current culture.
                        if (iRsvWidth > 78)
                        {
                            lbl.Text = dtRsvDate.ToString("M月d日(ddd)");
                        }
                        else
                        {
                            lbl.Text = dtRsvDate.ToString("M/d(ddd)");
                        }
                        lbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

                        pnlStaffName.Controls.Add(lbl);

                        stfInfo.Label = lbl;
                        StaffInfoList.Add(stfInfo);

                        bNotHit = true;
                        break;
                    }
                }

                // 検索単位の日付に予約情報が無い場合は最初の１件目を複製する(ﾐｽﾊﾟﾘ対策)
                if (!bNotHit)
                {
                    // Row 0 exists whenever the staff code is in 従業者マスタ, because the LEFT JOIN
                    // keeps the staff row even without shifts; with no row at all this line
                    // throws. Staff fields come from that row, but both shift times are left
                    // empty.
                    stfInfo = new StaffInfo();
                    stfInfo.StaffCode = dt.Rows[0]["従業者コード"].ToString();
                    stfInfo.StaffName = dt.Rows[0]["呼名"].ToString();
                    stfInfo.Color = dt.Rows[0]["色コード"].ToString();
                    stfInfo.Frame = Convert.ToInt32(dt.Rows[0]["枠数"].ToString());
                    stfInfo.Gender = dt.Rows[0]["性別"].ToString();
                    stfInfo.ShiftStart = "";
                    stfInfo.ShiftEnd = "";
                    // RsvDate is the loop's own day, so each column keeps its own date even when
                    // its data was copied.
                    stfInfo.RsvDate = dtRsvDate.ToString("yyyy/MM/dd");

                    Label lbl = new Label();

                    lbl.BackColor = System.Drawing.Color.MediumSeaGreen;
                    lbl.Font = new System.Drawing.Font("Meiryo UI", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
                    lbl.ForeColor = System.Drawing.Color.White;
                    lbl.Margin = new System.Windows.Forms.Padding(0);
                    lbl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
                    lbl.TextAlign = ContentAlignment.MiddleCenter;

                    lbl.Location = new System.Drawing.Point(0, 0);
                    lbl.Size = new System.Drawing.Size(iRsvWidth, 28);
                    if (iRsvWidth > 78)
                    {
                        lbl.Text = dtRsvDate.ToString("M月d日(ddd)");
                    }
                    else
                    {
                        lbl.Text = dtRsvDate.ToString("M/d(ddd)");
                    }
                    lbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    
                    pnlStaffName.Controls.Add(lbl);

                    stfInfo.Label = lbl;
                    StaffInfoList.Add(stfInfo);
                }
            }

            // This width follows the number of columns actually built, one per displayed day.
            pnlStaffName.Width = StaffInfoList.Count * iRsvWidth + 20;
        }
    }
}
