/*
 * Rebuilds the reservation board's blocks for the day in strDate. It disposes the previous blocks,
 * reads the reservations with one SQL query, and turns each usable row into a hidden Panel,
 * recorded as an RsvInfo in RsvInfoList. The query is a UNION with one SELECT per slot (main slot
 * 0 and sub slots 1 to iSubStaffCount), so one reservation can yield several rows, told apart by
 * the サブ column. Each panel is sized and placed on a time axis that runs vertically or, in
 * RSV_TABLE_KIND_椅子横 mode, horizontally; its look and its mouse and drag handlers depend on the
 * row's state. While rows are processed, the shared fields strMinTime and strMinTimeRsvCode
 * collect the earliest active start time, and dtRefreshMultiCtl is stamped only when the query
 * returned rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using GarvaRo.Classes;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;
using System.Timers;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {

        #region Dog編 予約情報取得

        /// <summary>
        /// Touches WinForms controls on pnlDgv, so it has to run on the UI thread. strDate needs to
        /// be in yyyy/MM/dd form, because stripping its slashes must give the yyyyMMdd prefix that
        /// 予約コード is matched against.
        /// </summary>
        private void DispRsvData_Dog(string strDate)
        {
            // Reset first so the earliest-start search below starts fresh; if no row qualifies, or
            // the query returns nothing, both stay empty.
            strMinTime = "";
            strMinTimeRsvCode = "";

            //予約項目チェック
            p_ClmChk_予約テーブル_家族情報 = Global.ColumnChk("予約テーブル", "家族情報");
            // Whether 予約テーブル has a 家族情報 column decides whether that column appears in both the
            // outer and every inner SELECT list, and whether the two name lines are filled. The
            // lists must agree, or the outer select would name a column the derived table lacks.
            p_ClmChk_予約テーブル_Web_家族情報 = Global.ColumnChkWeb("予約テーブル", "家族情報");

            //削除
            if (RsvInfoList != null)
            {
                // Panels of the previous draw are disposed first; disposing a control also removes
                // it from its parent's Controls collection.
                for (int iRow = RsvInfoList.Count - 1; 0 <= iRow; iRow--)
                {
                    if (RsvInfoList[iRow].Panel != null)
                        RsvInfoList[iRow].Panel.Dispose();
                }
            }
            // Walks pnlDgv backwards because each Dispose removes the control and shifts later
            // indexes. Only plain Panel controls with an empty Name are removed; the block panels
            // built below are never given a Name, so they match, while named Panels on pnlDgv
            // survive.
            for (int iRow = pnlDgv.Controls.Count - 1; 0 <= iRow; iRow--)
            {
                if (pnlDgv.Controls[iRow].GetType().Name == @"Panel" && pnlDgv.Controls[iRow].Name == "")
                {
                    pnlDgv.Controls[iRow].Dispose();
                }
            }

            // Replaced with an empty list before the query, so an early return on zero rows leaves
            // no stale entries behind.
            RsvInfoList = new List<RsvInfo>();

            List<SqlParameter> lstParam = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder sbSQL = new StringBuilder();

            //早予約カラムチェク
            bool p_ClmChk_予約テーブル_早予約FLG = Global.ColumnChk("予約テーブル", "早予約FLG");

            #region 表示方法 店舗単位
            lstParam = new List<SqlParameter>();
            #region パラメータ作成
            // Per-staff mode covers iPersonDispDay days from strDate with a range on 予約コード, whose
            // first eight characters are the yyyyMMdd date. With iPersonDispDay 3, the range runs
            // from strDate's yyyyMMdd followed by 0000 to the yyyyMMdd two days later followed by
            // 9999, and rows are further limited to Global.TableKindStaffCode. Other modes match
            // the single day with LIKE yyyyMMdd%.
            if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
            {
                lstParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード開始", SqlDbType.NVarChar),
                strDate.Replace(@"/", "") + "0000", 0, 0));
                lstParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード終了", SqlDbType.NVarChar),
                    DateTime.Parse(strDate).AddDays(iPersonDispDay - 1).ToString(@"yyyyMMdd") + "9999", 0, 0));
                lstParam.Add(Utility.SqlParameterCreate(new SqlParameter("担当者コード", SqlDbType.NVarChar),
                    Global.TableKindStaffCode, 0, 0));
            }
            else
            {
                lstParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar),
                    strDate.Replace(@"/", "") + @"%", 0, 0));
            }
            #endregion

            //行のクリア
            dt = new DataTable();
            //------------------------------------------------------
            // 予約取得SQL作成
            //------------------------------------------------------
            sbSQL.Append(@"
SELECT
    tmp.予約コード,
    tmp.伝票コード,
    tmp.予約日,
    tmp.顧客コード,
    tmp.顧客名,
    tmp.カナ名,
    tmp.予約時間,
    tmp.予約分数,
    tmp.新規区分,
    tmp.指名区分,
    tmp.仮売上_FLG,
    tmp.技術者コード,
    tmp.技術コード,
    tmp.予約区分,
    tmp.来店時間,
    tmp.終了時間,
    tmp.メモ,
    tmp.コメント,
    tmp.予約施術,
    tmp.男女指名,
    tmp.椅子コード,    
");
            // Outer column list over the derived table tmp. Its optional 家族情報 entry is added under
            // the same flag as in each inner SELECT so the names line up.
            if (p_ClmChk_予約テーブル_家族情報)
            {
                sbSQL.Append(@"
    tmp.家族情報,
");
            }
            sbSQL.Append(@"
    tmp.誕生月,
    tmp.WEB予約表示日時,
    tmp.WEB予約区分,
    tmp.性別,
    tmp.初来店日,
    tmp.BEST会員FLG,
    tmp.BEST入会日,
    tmp.BEST更新日時,
    tmp.呼名,
    tmp.来店回数,
    tmp.色コード,
    tmp.サブ,
    tmp.早予約FLG,
    tmp.グループ
    ,tmp.枠数 -- 2019/05/02 Ins Taro OBRERIA-690 A'staff：.NET予約表の予約禁止でコメントが切れてしまう
");
            //ORDER BY、を付けると表示がソートされる
            for (int iSub = 0; iSub <= iSubStaffCount; iSub++)
            {
                // One SELECT is emitted per slot from 0 to iSubStaffCount inclusive: the first
                // opens the FROM ( and the rest are joined by UNION, which also drops rows
                // identical across branches. For iSubStaffCount 2 that gives three SELECTs,
                // reading the main columns, the _sub columns and the _sub2 columns, each renamed
                // to the main column names.
                string clmStart = "";
                string clmMinute = "";
                string clmTech = "";
                string clmStaff = "";
                string clmTechCode = "";
                string clmSex = "";
                string clmChair = "";
                string clmFamily = "";

                if (iSub == 0)
                {
                    sbSQL.Append(@" FROM ( ");
                }
                else
                {
                    sbSQL.Append(@" UNION ");
                }
                if (iSub == 0)
                {
                    clmStart = @"予約時間";
                    clmMinute = @"予約分数";
                    clmTech = @"予約施術";
                    clmStaff = @"技術者コード";
                    clmTechCode = @"技術コード";
                    clmSex = @"男女指名";
                    clmChair = @"椅子コード";
                    if (p_ClmChk_予約テーブル_家族情報)
                    {
                        clmFamily = @"家族情報";
                    }
                }
                else if (iSub == 1)
                {
                    // Slot 1 mixes two naming styles: time, minutes, staff, tech code, chair and
                    // 家族情報 use the _sub suffix, while 予約施術 and 男女指名 take a bare 1.
                    clmStart = @"予約時間_sub";
                    clmMinute = @"予約分数_sub";
                    clmTech = @"予約施術1";
                    clmStaff = @"技術者コード_sub";
                    clmTechCode = @"技術コード_sub";
                    clmSex = @"男女指名1";
                    clmChair = @"椅子コード_sub";
                    if (p_ClmChk_予約テーブル_家族情報)
                    {
                        clmFamily = @"家族情報_sub";
                    }
                }
                else
                {
                    // From slot 2 on, the same two styles continue with the slot number appended,
                    // e.g. 予約時間_sub2 and 予約施術2.
                    clmStart = @"予約時間_sub" + iSub.ToString();
                    clmMinute = @"予約分数_sub" + iSub.ToString();
                    clmTech = @"予約施術" + iSub.ToString();
                    clmStaff = @"技術者コード_sub" + iSub.ToString();
                    clmTechCode = @"技術コード_sub" + iSub.ToString();
                    clmSex = @"男女指名" + iSub.ToString();
                    clmChair = @"椅子コード_sub" + iSub.ToString();
                    if (p_ClmChk_予約テーブル_家族情報)
                    {
                        clmFamily = @"家族情報_sub" + iSub.ToString();
                    }
                }

                // Each branch renames its slot's columns to the common names and adds the slot
                // number as the constant サブ. Rows from different slots of the same 予約コード therefore
                // stay distinct, and later code can tell which slot a row belongs to.
                sbSQL.Append(@"
SELECT
    yo.予約コード,
    ISNULL(uri.伝票コード, '') AS 伝票コード,
    yo.予約日,
    yo.顧客コード,
    yo.顧客名,
    yo.カナ名,
    yo." + clmStart + @" AS 予約時間,
    yo." + clmMinute + @" AS 予約分数,
    yo.新規区分,
    yo.指名区分,
    yo.仮売上_FLG,
    yo." + clmStaff + @" AS 技術者コード,
    yo." + clmTechCode + @" AS 技術コード,
    yo.予約区分,
    yo.来店時間,
    yo.終了時間,
    yo.メモ,
    yo.コメント,
    yo." + clmTech + @" AS 予約施術,
    yo." + clmSex + @" AS 男女指名,
    yo." + clmChair + @" AS 椅子コード,
");
                if (p_ClmChk_予約テーブル_家族情報)
                {
                    sbSQL.Append(@"
    yo." + clmFamily + @" AS 家族情報,
");
                }
                // 来店回数 falls back to 0, so the int.Parse on it below succeeds for rows with no
                // matching 顧客マスタ entry. 枠数 falls back to 1, the multiplier used when sizing the
                // text of 予約禁止 blocks.
                sbSQL.Append(@"
    yo.誕生月,
    yo.WEB予約表示日時,
    yo.WEB予約区分,
    ko.性別,
    ko.初来店日,
    ko.BEST会員FLG,
    ko.BEST入会日,
    ko.BEST更新日時,
    ju.呼名,
    ISNULL(ko.来店回数, 0) AS 来店回数,
    ju.色コード,
    isnull(ju.枠数, 1) AS 枠数, -- 2019/05/02 Ins Taro OBRERIA-690 A'staff：.NET予約表の予約禁止でコメントが切れてしまう
    " + iSub.ToString() + @" AS サブ,
");
                // When 予約テーブル has no 早予約FLG column, the branch still yields a NULL column of that
                // name, so the outer SELECT and the later row read work either way; NULL reads
                // back as an empty string and draws no 早 icon.
                if (p_ClmChk_予約テーブル_早予約FLG)
                {
                    sbSQL.Append(@" yo.早予約FLG, ");
                }
                else
                {
                    sbSQL.Append(@" NULL AS 早予約FLG, ");
                }

                // グループ is read only for the three listed g_TreatKind values; every other kind gets
                // a NULL column, which becomes an empty RsvInfo.Group.
                if (Global.g_TreatKind == "TELROVAN" || Global.g_TreatKind == "GALTANO" || Global.g_TreatKind == "ASIAN")
                {
                    sbSQL.Append(@" yo.グループ ");
                }
                else
                {
                    sbSQL.Append(@" NULL AS グループ ");
                }

                // All joins are LEFT, so a reservation without a matching customer, staff or sale
                // still appears, with NULLs. The staff join uses the slot's own staff column, so
                // 呼名 and 色コード belong to that slot's staff, and a missing sale becomes an empty
                // 伝票コード through ISNULL.
                sbSQL.Append(@"
FROM
    予約テーブル yo WITH(NOLOCK)
    LEFT JOIN 顧客マスタ ko WITH(NOLOCK) ON
        yo.顧客コード = ko.顧客コード
    LEFT JOIN 従業者マスタ ju WITH(NOLOCK) ON
        yo." + clmStaff + @" = ju.従業者コード
    LEFT JOIN 売上テーブル uri WITH(NOLOCK) ON
        yo.予約コード = ISNULL(uri.予約コード, '')
WHERE
");
                // The filter repeats in every branch. In per-staff mode it matches the slot's own
                // staff column, so a sub slot is returned when that staff holds it, even if the
                // main slot belongs to someone else.
                if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
                {
                    sbSQL.Append(@"
    yo.予約コード BETWEEN @予約コード開始 AND @予約コード終了 AND
    yo." + clmStaff + @" = @担当者コード
");
                }
                else
                {
                    sbSQL.Append(@" yo.予約コード LIKE @予約コード ");
                }

            }
            // Closing the derived table and sorting by start time means panels are created, and
            // added to RsvInfoList, in ascending 予約時間 order.
            sbSQL.Append(@"
) tmp
ORDER BY
    tmp.予約時間
");

            // Runs the assembled SQL with the parameters built above and fills dt. Values travel
            // only as parameters, while column names come from the fixed strings chosen per slot.
            Utility.SelectSQL(sbSQL, dt, lstParam);
            #endregion

            // With no rows the method stops here: RsvInfoList stays empty, strMinTime stays empty
            // and dtRefreshMultiCtl is not updated.
            if (dt.Rows.Count == 0) return;

            RsvInfoList = new List<RsvInfo>();
            // The 150×80 block size is the mini layout: the guest-name font grows by 3 points and
            // the menu font by 2.
            int adjust = 0;
            int iFontSizeAdjust = 0;
            if (iRsvWidth == 150 && iRsvHeight == 80)
            {
                adjust = 3;
                iFontSizeAdjust = 2;
            }
            int adjustx = 0;
            int adjusty = 0;
            // adjusty is the vertical position of the icon row inside a block, chosen from the
            // mini layout and whether menu text (p_RsvMenuDisp) is shown: 37 or 27 in mini, 24 or
            // 16 otherwise.
            if (iRsvWidth == 150 && iRsvHeight == 80 && p_RsvMenuDisp) { adjusty = 37; }
            else if (iRsvWidth == 150 && iRsvHeight == 80 && !p_RsvMenuDisp) { adjusty = 27; }
            else if (p_RsvMenuDisp) { adjusty = 24; }
            else { adjusty = 16; }
            RsvInfo rsv;
            Color staffColor;
            // Rows are processed in query order; a row skipped by any continue is neither drawn
            // nor added to RsvInfoList.
            for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
            {
                // Outside 椅子横, a row without 技術者コード is dropped, which removes sub-slot rows whose
                // staff column is empty. In 椅子横, rows whose 顧客コード is not 00000000 follow the same
                // rule, while 00000000 rows are kept without staff as long as 予約分数 is not empty. A
                // 0000000000 code takes the middle branch and needs a staff code.
                if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
                {
                    if (dt.Rows[iRow]["技術者コード"].ToString() == "")
                    {
                        continue;
                    }
                }
                else if (dt.Rows[iRow][@"顧客コード"].ToString() != "00000000")
                {
                    if (dt.Rows[iRow][@"技術者コード"].ToString() == "")
                    {
                        continue;
                    }
                }
                else if (dt.Rows[iRow][@"予約分数"].ToString() == "")
                {
                    continue;
                }

                // adjustx restarts at 2 for every block and moves right by each icon's Width plus
                // Space as icons are added.
                adjustx = 2;
                rsv = new RsvInfo();
                staffColor = Color.Empty;
                rsv.RsvCode = dt.Rows[iRow]["予約コード"].ToString();
                rsv.SlipCode = dt.Rows[iRow]["伝票コード"].ToString();

                // 予約日 is round-tripped through DateTime.Parse and stored as yyyy/MM/dd, whatever
                // text form the database value had.
                rsv.RsvDate = DateTime.Parse(dt.Rows[iRow]["予約日"].ToString()).ToString(@"yyyy/MM/dd");
                rsv.StaffCode = dt.Rows[iRow]["技術者コード"].ToString();

                rsv.StaffName = dt.Rows[iRow]["呼名"].ToString();
                rsv.StaffColor = dt.Rows[iRow][@"色コード"].ToString();
                // 予約分数 is parsed with int.Parse here and again below, for the block size and the
                // end time.
                rsv.RsvMinute = int.Parse(dt.Rows[iRow][@"予約分数"].ToString());
                rsv.GuestCode = dt.Rows[iRow]["顧客コード"].ToString();

                rsv.GuestName = dt.Rows[iRow]["顧客名"].ToString();

                rsv.GenderSelect = dt.Rows[iRow]["男女指名"].ToString();
                rsv.NewKbn = dt.Rows[iRow]["新規区分"].ToString();
                rsv.NewDate = @"1900/01/01";
                rsv.NewDate = dt.Rows[iRow]["初来店日"].ToString();
                rsv.NominateKbn = dt.Rows[iRow]["指名区分"].ToString();
                rsv.BirthMonth = dt.Rows[iRow]["誕生月"].ToString();
                rsv.WebRsvDispDate = dt.Rows[iRow]["WEB予約表示日時"].ToString();
                rsv.WebRsvKbn = dt.Rows[iRow]["WEB予約区分"].ToString();
                rsv.Comment = dt.Rows[iRow]["コメント"].ToString();
                rsv.Sub = dt.Rows[iRow]["サブ"].ToString();
                rsv.ChairCode = dt.Rows[iRow]["椅子コード"].ToString();
                rsv.Group = dt.Rows[iRow]["グループ"].ToString();

                rsv.BestInsDate = dt.Rows[iRow]["BEST入会日"].ToString();
                rsv.BestUpdDate = dt.Rows[iRow]["BEST更新日時"].ToString();

                rsv.VisitCount = int.Parse(dt.Rows[iRow]["来店回数"].ToString());
                if (p_ClmChk_予約テーブル_家族情報)
                {
                    rsv.FamilyNo = dt.Rows[iRow]["家族情報"].ToString();
                }

                //パネル新規作成
                Panel panel = new Panel();

                // Each block panel is built hidden; this method does not make it visible.
                panel.Visible = false;
                //ミニ
                bool mini = (iRsvWidth == 150 && iRsvHeight == 80) ? true : false;
                // These two labels are created for every row, but they are filled and added only
                // for rows with a real 顧客コード; for non-blocked states they are later moved into
                // guestName.
                LabelIcon gender = new LabelIcon();
                LabelIcon family = new LabelIcon();

                //顧客コードの判定
                if (dt.Rows[iRow][@"顧客コード"].ToString() != "00000000" && dt.Rows[iRow][@"顧客コード"].ToString() != "0000000000")
                {
                    //性別
                    rsv.DispSeibetu = @"";
                    // Icons and the two text lines are built only when 顧客コード is neither 00000000
                    // nor 0000000000. Each Disp* field is set to "0" whenever its condition holds,
                    // whatever the p_IconDisp_* switch says; the switch only decides whether the
                    // icon itself is drawn. 性別 0 maps to IconKind.女 and 1 to IconKind.男; any other
                    // value gives no icon and an empty DispSeibetu.
                    if ((dt.Rows[iRow]["性別"].ToString() == "0" || dt.Rows[iRow]["性別"].ToString() == "1") && p_IconDisp_Gender)
                    {
                        LabelIcon lblIcon_性別 = new LabelIcon();
                        if (dt.Rows[iRow]["性別"].ToString() == "0")
                        {
                            lblIcon_性別.Init(IconKind.女, mini);
                            rsv.DispSeibetu = @"0";
                        }
                        else
                        {
                            lblIcon_性別.Init(IconKind.男, mini);
                            rsv.DispSeibetu = @"1";
                        }
                        lblIcon_性別.Location = new Point(adjustx, adjusty);
                        panel.Controls.Add(lblIcon_性別);
                        adjustx += lblIcon_性別.Width + lblIcon_性別.Space;
                    }

                    //予約済 区分
                    rsv.DispRsv = @"";
                    if (dt.Rows[iRow]["予約区分"].ToString() == "1") rsv.DispRsv = @"0";
                    if (dt.Rows[iRow]["予約区分"].ToString() == "1" && p_IconDisp_Rsv)
                    {
                        LabelIcon lblIcon = new LabelIcon();
                        lblIcon.Init(IconKind.予, mini);
                        lblIcon.Location = new Point(adjustx, adjusty);
                        panel.Controls.Add(lblIcon);
                        adjustx += lblIcon.Width + lblIcon.Space;
                    }

                    //see see mobile会員 入会
                    rsv.DispAsmobi = @"";
                    // The 会 icon needs bAsmobiUse and BEST会員FLG 1, and its kind comes from
                    // comparing today's yyyyMMdd with BEST入会日 and BEST更新日時.
                    if (bAsmobiUse && dt.Rows[iRow][@"BEST会員FLG"].ToString() == "1") rsv.DispAsmobi = @"0";
                    if (bAsmobiUse && rsv.DispAsmobi == @"0" && p_IconDisp_Asmobi)
                    {
                        LabelIcon lblIcon = new LabelIcon();
                        DateTime bestinsDate = new DateTime();
                        DateTime bestUpdDate = new DateTime();
                        var blnInsDate = DateTime.TryParse(rsv.BestInsDate, out bestinsDate);
                        var blnUpdDate = DateTime.TryParse(rsv.BestUpdDate, out bestUpdDate);
                        // Joined today gives 会_入会; joined before today and updated today gives
                        // 会_更新; anything else, including unparsable dates, gives plain 会. For
                        // example, an 入会日 a year back with an 更新日時 of today selects 会_更新.
                        if (blnInsDate && bestinsDate.ToString("yyyyMMdd") == DateTime.Now.ToString("yyyyMMdd"))
                        {
                            lblIcon.Init(IconKind.会_入会, mini);
                        }
                        else if (blnInsDate && blnUpdDate && long.Parse(bestinsDate.ToString("yyyyMMdd")) < long.Parse(DateTime.Now.ToString("yyyyMMdd"))
                            && long.Parse(bestUpdDate.ToString("yyyyMMdd")) == long.Parse(DateTime.Now.ToString("yyyyMMdd")))
                        {
                            lblIcon.Init(IconKind.会_更新, mini);
                        }
                        else
                        {
                            lblIcon.Init(IconKind.会, mini);
                        }
                        lblIcon.Location = new Point(adjustx, adjusty);
                        panel.Controls.Add(lblIcon);
                        adjustx += lblIcon.Width + lblIcon.Space;
                    }

                    //誕生月表示
                    rsv.DispBirthMonth = @"";
                    // 誕生月 is compared as text against the month of cldRsvDate.SelectedDate, with
                    // the leading zero removed by int.Parse, so March matches a stored "3" but not
                    // "03". The calendar's month is used, not strDate's.
                    if (rsv.BirthMonth == int.Parse(cldRsvDate.SelectedDate.ToString(@"MM")).ToString()) rsv.DispBirthMonth = @"0";
                    if (rsv.BirthMonth == int.Parse(cldRsvDate.SelectedDate.ToString(@"MM")).ToString() && p_IconDisp_Birth)
                    {
                        LabelIcon lblIcon = new LabelIcon();
                        lblIcon.Init(IconKind.誕, mini);
                        lblIcon.Location = new Point(adjustx, adjusty);
                        panel.Controls.Add(lblIcon);
                        adjustx += lblIcon.Width + lblIcon.Space;
                    }

                    //早予約表示
                    rsv.DispHayawari = @"";
                    // Any non-empty 早予約FLG value counts, including "0"; the NULL produced when the
                    // column is absent reads as an empty string.
                    if (dt.Rows[iRow]["早予約FLG"].ToString() != "") rsv.DispHayawari = @"0";
                    if (dt.Rows[iRow]["早予約FLG"].ToString() != "" && p_IconDisp_Early)
                    {
                        LabelIcon lblIcon = new LabelIcon();
                        lblIcon.Init(IconKind.早, mini);
                        lblIcon.Location = new Point(adjustx, adjusty);
                        panel.Controls.Add(lblIcon);
                        adjustx += lblIcon.Width + lblIcon.Space;
                    }

                    //Web未・既表示
                    rsv.DispBrowse = @"";
                    // Applies only when GetHensuData("90015") returns "1" and the part of 予約コード
                    // after its eight-character date prefix parses to 9000 or more. The icon shows
                    // 未 when WEB予約表示日時 is empty and 既 otherwise. BrowseLabel keeps a reference to
                    // it, and is cleared to null first so rows without the icon hold none.
                    if (Global.GetHensuData(@"90015") == "1" && int.Parse(rsv.RsvCode.Substring(8)) >= 9000) rsv.DispBrowse = @"0";
                    rsv.BrowseLabel = null;
                    if (Global.GetHensuData(@"90015") == "1" && int.Parse(rsv.RsvCode.Substring(8)) >= 9000 && p_IconDisp_Read)
                    {
                        LabelIcon lblIcon = new LabelIcon();
                        if (rsv.WebRsvDispDate == "")
                        {
                            lblIcon.Init(IconKind.未, mini);
                        }
                        else
                        {
                            lblIcon.Init(IconKind.既, mini);
                        }
                        rsv.BrowseLabel = lblIcon;
                        lblIcon.Location = new Point(adjustx, adjusty);
                        panel.Controls.Add(lblIcon);
                        adjustx += lblIcon.Width + lblIcon.Space;
                    }

                    //コメント表示
                    rsv.DispComment = @"";
                    // Any non-empty コメント sets the flag and, if enabled, the コ icon.
                    if (dt.Rows[iRow]["コメント"].ToString() != "") rsv.DispComment = @"0";
                    if (dt.Rows[iRow]["コメント"].ToString() != "" && p_IconDisp_Comment)
                    {
                        LabelIcon lblIcon = new LabelIcon();
                        lblIcon.Init(IconKind.コ, mini);
                        lblIcon.Location = new Point(adjustx, adjusty);
                        panel.Controls.Add(lblIcon);
                        adjustx += lblIcon.Width + lblIcon.Space;
                    }

                    // The two text lines sit 20 and 35 pixels below the icon row, each spanning
                    // the full block width at 12 pixels high. Their text comes from
                    // Global.SelectDogNameBreed with 顧客コード, 家族情報 and the selector 1 or 2, and
                    // stays empty when 家族情報 is absent.
                    int adjusty1 = adjusty + 20;

                    gender.Location = new Point(0, adjusty1);
                    gender.Width = iRsvWidth;
                    gender.Height = 12;
                    gender.Margin = new Padding(0);
                    gender.Padding = new Padding(0, 0, 0, 0);
                    if (p_ClmChk_予約テーブル_家族情報)
                    {
                        gender.Text = Global.SelectDogNameBreed(dt.Rows[iRow]["顧客コード"].ToString(), dt.Rows[iRow]["家族情報"].ToString(), 1);
                    }
                    // staffColor is still Color.Empty here. The state branches below reset these
                    // backgrounds to Transparent; blocked rows never enter this block.
                    gender.BackColor = staffColor;
                    panel.Controls.Add(gender);

                    int adjusty2 = adjusty1 + 15;
                    family.Location = new Point(0, adjusty2);
                    family.Width = iRsvWidth;
                    family.Height = 12;
                    family.Margin = new Padding(0);
                    family.Padding = new Padding(0, 0, 0, 0);
                    if (p_ClmChk_予約テーブル_家族情報)
                    {
                        family.Text = Global.SelectDogNameBreed(dt.Rows[iRow]["顧客コード"].ToString(), dt.Rows[iRow]["家族情報"].ToString(), 2);
                    }
                    family.BackColor = staffColor;
                    panel.Controls.Add(family);
                }

                //顧客とマウスの行動処理はこの中で管理
                Label guestName = new Label();
                // guestName fills the block and is the surface that carries the state background
                // image and most of the mouse and drag handlers.
                guestName.Dock = DockStyle.Fill;
                guestName.Location = new Point(0, 0);
                guestName.Margin = new Padding(0);
                guestName.Padding = new Padding(1, 1, 0, 0);
                // Tag is 予約コード followed by the slot number. Extend labels below use the same key,
                // so a handler can recover both the reservation and the slot from the sender.
                guestName.Tag = dt.Rows[iRow]["予約コード"].ToString() + dt.Rows[iRow]["サブ"].ToString();
                // Drops are accepted only if rdoRegist is checked when the block is built;
                // changing the radio later does not update existing blocks.
                guestName.AllowDrop = rdoRegist.Checked ? true : false;
                panel.Controls.Add(guestName);

                LabelNoHit labelRsv = new LabelNoHit();
                // Sub-slot rows (サブ other than 0) show the name underlined.
                if (rsv.Sub == @"0")
                {
                    labelRsv.Font = new Font(@"Meiryo UI", GUEST_NAME_FONT_SIZE + adjust, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
                }
                else
                {
                    labelRsv.Font = new Font(@"Meiryo UI", GUEST_NAME_FONT_SIZE + adjust, FontStyle.Underline, GraphicsUnit.Point, (byte)128);
                }
                labelRsv.AutoSize = true;
                labelRsv.Location = new Point(-2, -2);
                labelRsv.Margin = new Padding(0);
                labelRsv.Padding = new Padding(1, 1, 0, 0);
                labelRsv.TextAlign = ContentAlignment.TopLeft;
                labelRsv.Text = dt.Rows[iRow]["顧客名"].ToString() + @" 様";
                labelRsv.BackColor = Color.Transparent;
                guestName.Controls.Add(labelRsv);

                DateTime dtm;
                // Name colour: 指名区分 1 with a new guest is DeepPink, 指名区分 1 alone is Red, a new
                // guest without 指名区分 1 is Black, and the rest are Green. A guest counts as new
                // when 新規区分 is 1 or 初来店日 parses to the date Global.GetFrontDate returns, compared
                // as yyyy/MM/dd.
                if (rsv.NominateKbn == @"1" && (rsv.NewKbn == @"1" || (DateTime.TryParse(rsv.NewDate, out dtm) && DateTime.Parse(rsv.NewDate).ToString("yyyy/MM/dd") == Global.GetFrontDate())))
                {
                    labelRsv.ForeColor = Color.DeepPink;
                }
                else if (rsv.NominateKbn == @"1")
                {
                    labelRsv.ForeColor = Color.Red;
                }
                else if (rsv.NominateKbn != @"1" && (rsv.NewKbn == @"1" || (DateTime.TryParse(rsv.NewDate, out dtm) && DateTime.Parse(rsv.NewDate).ToString("yyyy/MM/dd") == Global.GetFrontDate())))
                {
                    labelRsv.ForeColor = Color.Black;
                }
                else if (rsv.NominateKbn != @"1")
                {
                    labelRsv.ForeColor = Color.Green;
                }
                // DispFontColor captures this colour before 予約禁止 rows recolour the label
                // MidnightBlue, so for those rows it keeps the value chosen here.
                rsv.DispFontColor = labelRsv.ForeColor;

                // VisitTime and StartTime use H:mm, with no leading zero on the hour; an empty
                // 来店時間 leaves VisitTime empty.
                if (dt.Rows[iRow][@"来店時間"].ToString() != "")
                {
                    rsv.VisitTime = DateTime.Parse(dt.Rows[iRow]["来店時間"].ToString()).ToString(@"H:mm");
                }
                else
                {
                    rsv.VisitTime = "";
                }

                rsv.StartTime = DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).ToString(@"H:mm");
                // EndTime adds 予約分数 to the start: 9:30 with 90 minutes gives 11:00. A span past
                // midnight wraps, so 23:00 plus 90 gives 0:30.
                rsv.EndTime = DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).AddMinutes(int.Parse(dt.Rows[iRow]["予約分数"].ToString())).ToString(@"H:mm");

                // The block's length along the time axis is minutes × slot size / iSplitMinute,
                // using integer division. With iRsvHeight 40 and iSplitMinute 15, 90 minutes gives
                // 240 pixels and 20 minutes gives 53. In 椅子横 the same formula sets the width, and
                // the height is one row.
                if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
                {
                    panel.Height = int.Parse(dt.Rows[iRow]["予約分数"].ToString()) * iRsvHeight / iSplitMinute;
                    panel.Width = iRsvWidth;
                }
                else
                {
                    panel.Height = iRsvHeight;
                    panel.Width = int.Parse(dt.Rows[iRow]["予約分数"].ToString()) * iRsvWidth / iSplitMinute;
                }

                //パネル0の場合処理せず
                if (panel.Height <= 0)
                {
                    // A block with no height is logged with its start time and minutes and
                    // skipped. In 椅子横 the height is set to iRsvHeight, so this check only catches
                    // zero or negative lengths in the other layouts.
                    Utility.ErrLog("開始時間または予約分数を確認してください。\r\n開始時間=" + dt.Rows[iRow][@"予約時間"].ToString() + " 予約分数=" + dt.Rows[iRow][@"予約分数"].ToString());
                    continue;
                }

                int position = 0;
                // StaffColorLabel is created hidden for every row and is shown and added to the
                // panel only in 椅子横.
                rsv.StaffColorLabel = new LabelNoHit();
                rsv.StaffColorLabel.Visible = false;
                if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
                {
                    //予約時刻位置配置
                    if (DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Hour >= iStartHour)
                    {
                        // Offset along the axis in minutes, scaled like the length. For a start at
                        // or after iStartHour, hours count from TimeList[0]'s hour. With
                        // TimeList[0] at 9:00, a 10:15 start, iRsvHeight 40 and iSplitMinute 15,
                        // the offset is (1×60+15)×40/15 = 200 pixels.
                        position = ((DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Hour -
                            DateTime.Parse(@"2000/01/01 " + TimeList[0].Text).Hour) * 60 +
                            DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Minute) * iRsvHeight / iSplitMinute;
                    }
                    else
                    {
                        // Earlier hours are treated as past midnight and placed after the day's
                        // end. With iStartHour 9, 1:30 gives ((24−9)+1)×60+30 = 990 minutes, or
                        // 2640 pixels at the same scale.
                        position = (((24 - iStartHour) +
                            DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Hour) * 60 +
                            DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Minute) * iRsvHeight / iSplitMinute;
                    }

                    // Adding sc4Panel2.DisplayRectangle.Y shifts the block by that panel's current
                    // scroll offset so it lines up with the scrolled time axis. The panel is made
                    // one pixel wider than a column.
                    panel.Top = position + sc4Panel2.DisplayRectangle.Y + 1;
                    panel.Width = iRsvWidth + 1;
                }
                else
                {

                    //予約時刻位置配置
                    if (DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Hour >= iStartHour)
                    {
                        // The 椅子横 layout uses the same calculation along the X axis, with
                        // iRsvWidth as the slot size.
                        position = ((DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Hour -
                            DateTime.Parse(@"2000/01/01 " + TimeList[0].Text).Hour) * 60 +
                            DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Minute) * iRsvWidth / iSplitMinute;
                    }
                    else
                    {
                        position = (((24 - iStartHour) +
                            DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Hour) * 60 +
                            DateTime.Parse(dt.Rows[iRow]["予約時間"].ToString()).Minute) * iRsvWidth / iSplitMinute;
                    }

                    panel.Left = position + sc4Panel2.DisplayRectangle.X + 1;


                    rsv.StaffColorLabel.Visible = true;
                    rsv.StaffColorLabel.Margin = new Padding(0);
                    rsv.StaffColorLabel.Padding = new Padding(0);
                    // A 9-pixel strip the full height of the block, placed against its right edge,
                    // carries the staff colour.
                    rsv.StaffColorLabel.Size = new Size(9, panel.Height);
                    rsv.StaffColorLabel.BorderStyle = BorderStyle.FixedSingle;
                    rsv.StaffColorLabel.Top = -1;
                    rsv.StaffColorLabel.Left = panel.Width - rsv.StaffColorLabel.Width;
                    int iColorCode = 0;
                    // 色コード is decoded as 0xBBGGRR, the byte order of a Win32 COLORREF. The number
                    // is written as hex, left-padded to six digits, split into pairs and passed to
                    // FromArgb in reverse. For example, 255 becomes 0000FF: the first pair (0)
                    // ends up as blue and the last pair (255) as red.
                    if (dt.Rows[iRow][@"色コード"].ToString() != "" && int.TryParse(dt.Rows[iRow][@"色コード"].ToString(), out iColorCode))
                    {
                        string sHex = iColorCode.ToString(@"X2");
                        int RemainZero = 6 - sHex.Length;
                        for (int i = 0; i < RemainZero; i++) sHex = @"0" + sHex;
                        string sR = sHex.Substring(0, 2);
                        string sG = sHex.Substring(2, 2);
                        string sB = sHex.Substring(4, 2);
                        int R = int.Parse(sR, System.Globalization.NumberStyles.AllowHexSpecifier);
                        int G = int.Parse(sG, System.Globalization.NumberStyles.AllowHexSpecifier);
                        int B = int.Parse(sB, System.Globalization.NumberStyles.AllowHexSpecifier);

                        if (R == 0 && G == 128 && B == 0) G = 129;

                        rsv.StaffColorLabel.BackColor = Color.FromArgb(B, G, R);
                    }
                    else
                    {
                        // Without a usable 色コード the strip is white. For 00000000 and 0000000000
                        // rows it is instead LightSteelBlue with no border, matching the
                        // background those rows get below.
                        rsv.StaffColorLabel.BackColor = Color.White;

                        //予約不能の場合、背景をブルースチール、ボーダーを無しに変更する
                        if (dt.Rows[iRow]["顧客コード"].ToString() == "00000000" ||
                            dt.Rows[iRow]["顧客コード"].ToString() == "0000000000")
                        {
                            rsv.StaffColorLabel.BackColor = Color.LightSteelBlue;
                            rsv.StaffColorLabel.BorderStyle = BorderStyle.None;
                        }
                    }

                    panel.Controls.Add(rsv.StaffColorLabel);
                    // Brought to front so the strip stays above guestName, which fills the same
                    // panel.
                    rsv.StaffColorLabel.BringToFront();
                }


                panel.BackColor = Color.White;
                panel.BorderStyle = BorderStyle.FixedSingle;
                // Blocks are added in ascending start order and each is brought to front, so where
                // blocks overlap, the later-starting one lies on top.
                pnlDgv.Controls.Add(panel);
                panel.BringToFront();

                rsv.Panel = panel;

                // Rows with 顧客コード 00000000 or 0000000000 become 予約禁止 blocks: the label shows コメント
                // instead of the guest name, and staffColor becomes LightSteelBlue for the extend
                // handle.
                if (dt.Rows[iRow]["顧客コード"].ToString() == "00000000" ||
                    dt.Rows[iRow]["顧客コード"].ToString() == "0000000000")
                {

                    labelRsv.ForeColor = Color.MidnightBlue;
                    guestName.BackColor = Color.LightSteelBlue;
                    staffColor = Color.LightSteelBlue;
                    //予約禁止状態
                    labelRsv.Text = dt.Rows[iRow]["コメント"].ToString();
                    labelRsv.AutoSize = false;
                    labelRsv.Height = panel.Height;

                    // Text width depends on iStaffFrame. With 3 it is the panel width × 枠数 (枠数 2
                    // on a 101-pixel block gives 202); with 2 the label keeps the width AutoSize
                    // gave it; any other value uses the panel width.
                    switch (iStaffFrame)
                    {
                        case 3:
                            labelRsv.Width = panel.Width * int.Parse(dt.Rows[iRow]["枠数"].ToString());
                            break;
                        case 2:
                            break;
                        default:
                            labelRsv.Width = panel.Width;
                            break;
                    }
                    // Blocked blocks get drag handlers and MouseDown, but no MouseEnter handler.
                    rsv.RsvKind = RsvKind.予約禁止;
                    //顧客の処理

                    guestName.DragOver += lblRsv_DragOver;
                    guestName.DragLeave += lblRsv_DragLeave;
                    guestName.DragDrop += lblRsv_DragDrop;
                    guestName.DragEnter += lblRsv_DragEnter;
                    guestName.MouseDown += lblRsv_MouseDown;
                }
                else
                {

                    // For customer rows the state is chosen in this order: empty 来店時間 is 未来店; then
                    // 仮売上_FLG 1 with empty 終了時間 is 仮登録; then empty 終了時間 is 来店中; otherwise 退店済.
                    // Each state paints guestName with a vertical gradient bitmap sized from
                    // guestName's current size.
                    if (dt.Rows[iRow]["来店時間"].ToString() == "")
                    {
                        //未来店
                        Bitmap bitmap = new Bitmap(guestName.Width + 1, guestName.Height + 2);
                        Graphics g = Graphics.FromImage(bitmap);
                        LinearGradientBrush lgb = new LinearGradientBrush(
                            g.VisibleClipBounds, Color.White, Color.WhiteSmoke, LinearGradientMode.Vertical);
                        gender.BackColor = Color.Transparent;
                        family.BackColor = Color.Transparent;
                        // Adding gender and family to guestName moves them out of the panel, since
                        // a control has only one parent; with Transparent backgrounds they show
                        // over the gradient.
                        guestName.Controls.Add(gender);
                        guestName.Controls.Add(family);
                        staffColor = Color.WhiteSmoke;

                        g.FillRectangle(lgb, g.VisibleClipBounds);
                        guestName.Image = bitmap;
                        lgb.Dispose();
                        g.Dispose();

                        rsv.RsvKind = RsvKind.未来店;

                        guestName.DragDrop += lblRsv_DragDrop;
                        guestName.DragOver += lblRsv_DragOver;
                        guestName.DragLeave += lblRsv_DragLeave;
                        guestName.DragEnter += lblRsv_DragEnter;
                        guestName.MouseDown += lblRsv_MouseDown;
                        guestName.MouseEnter += lblRsv_MouseEnter;

                        // Earliest-start tracking turns StartTime into a number by dropping the
                        // colon (9:05 becomes 905) and compares it with iStartHour × 100, so times
                        // before the start hour are ignored. In 椅子横, only rows with a 椅子コード count.
                        // The first qualifying row, or any earlier one, replaces strMinTime and
                        // strMinTimeRsvCode.
                        if (int.Parse(rsv.StartTime.Replace(":", "")) >= (iStartHour * 100))
                        {
                            if ((strMinTime == "" || int.Parse(rsv.StartTime.Replace(":", "")) < int.Parse(strMinTime.Replace(":", ""))))
                            {
                                if (int.Parse(rsv.StartTime.Replace(":", "")) >= (iStartHour * 100))
                                {
                                    if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横 || rsv.ChairCode != "")
                                    {
                                        strMinTime = rsv.StartTime;
                                        strMinTimeRsvCode = rsv.RsvCode;
                                    }
                                }
                            }
                        }

                    }
                    else if (dt.Rows[iRow]["仮売上_FLG"].ToString() == "1" && dt.Rows[iRow]["終了時間"].ToString() == "")
                    {
                        //仮登録FLG(会計時　優先版)
                        Bitmap bitmap = new Bitmap(guestName.Width + 1, guestName.Height + 2);
                        Graphics g = Graphics.FromImage(bitmap);
                        LinearGradientBrush lgb = new LinearGradientBrush(
                             g.VisibleClipBounds, Color.NavajoWhite, Color.SandyBrown, LinearGradientMode.Vertical);
                        gender.BackColor = Color.Transparent;
                        family.BackColor = Color.Transparent;
                        guestName.Controls.Add(gender);
                        guestName.Controls.Add(family);
                        staffColor = Color.SandyBrown;
                        //指名状態、背景色を変更する(来店中のみ)
                        if (Global.g_TreatKind == "DORRIRIA")
                        {
                            // For g_TreatKind DORRIRIA the gradient is replaced by the 指名来店 or
                            // フリー来店 colour pair, depending on 指名区分, and staffColor takes the lower
                            // colour.
                            if (rsv.NominateKbn == @"1")
                            {
                                lgb = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_指名来店_上, DORRIRIA_COLOR_指名来店_下, LinearGradientMode.Vertical);
                                staffColor = DORRIRIA_COLOR_指名来店_下;
                            }
                            else
                            {
                                lgb = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_フリー来店_上, DORRIRIA_COLOR_フリー来店_下, LinearGradientMode.Vertical);
                                staffColor = DORRIRIA_COLOR_フリー来店_下;
                            }
                        }

                        g.FillRectangle(lgb, g.VisibleClipBounds);
                        guestName.Image = bitmap;
                        lgb.Dispose();
                        g.Dispose();

                        rsv.RsvKind = RsvKind.仮登録;

                        guestName.DragDrop += lblRsv_DragDrop;
                        guestName.DragOver += lblRsv_DragOver;
                        guestName.DragLeave += lblRsv_DragLeave;
                        guestName.DragEnter += lblRsv_DragEnter;
                        guestName.MouseDown += lblRsv_MouseDown;
                        guestName.MouseEnter += lblRsv_MouseEnter;

                        // 仮登録 rows take part in the same earliest-start search as 未来店 rows.
                        if ((strMinTime == "" || int.Parse(rsv.StartTime.Replace(":", "")) < int.Parse(strMinTime.Replace(":", ""))))
                        {
                            if (int.Parse(rsv.StartTime.Replace(":", "")) >= (iStartHour * 100))
                            {
                                if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横 || rsv.ChairCode != "")
                                {
                                    strMinTime = rsv.StartTime;
                                    strMinTimeRsvCode = rsv.RsvCode;
                                }
                            }
                        }

                    }
                    else if (dt.Rows[iRow]["終了時間"].ToString() == "")
                    {
                        //来店中
                        Bitmap bitmap = new Bitmap(guestName.Width + 1, guestName.Height + 2);
                        Graphics g = Graphics.FromImage(bitmap);
                        LinearGradientBrush lgb = new LinearGradientBrush(
                                g.VisibleClipBounds, Color.Azure, Color.LightSkyBlue, LinearGradientMode.Vertical);
                        gender.BackColor = Color.Transparent;
                        family.BackColor = Color.Transparent;
                        guestName.Controls.Add(gender);
                        guestName.Controls.Add(family);
                        staffColor = Color.LightSkyBlue;
                        //指名状態、背景色を変更する(来店中のみ)
                        if (Global.g_TreatKind == "DORRIRIA")
                        {
                            if (rsv.NominateKbn == @"1")
                            {
                                lgb = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_指名来店_上, DORRIRIA_COLOR_指名来店_下, LinearGradientMode.Vertical);
                                staffColor = DORRIRIA_COLOR_指名来店_下;
                            }
                            else
                            {
                                lgb = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_フリー来店_上, DORRIRIA_COLOR_フリー来店_下, LinearGradientMode.Vertical);
                                staffColor = DORRIRIA_COLOR_フリー来店_下;
                            }
                        }

                        g.FillRectangle(lgb, g.VisibleClipBounds);
                        guestName.Image = bitmap;
                        lgb.Dispose();
                        g.Dispose();

                        rsv.RsvKind = RsvKind.来店中;

                        guestName.DragDrop += lblRsv_DragDrop;
                        guestName.DragOver += lblRsv_DragOver;
                        guestName.DragLeave += lblRsv_DragLeave;
                        guestName.DragEnter += lblRsv_DragEnter;
                        guestName.MouseDown += lblRsv_MouseDown;
                        guestName.MouseEnter += lblRsv_MouseEnter;

                        // 来店中 rows also feed the earliest-start search; 退店済 rows do not.
                        if ((strMinTime == "" || int.Parse(rsv.StartTime.Replace(":", "")) < int.Parse(strMinTime.Replace(":", ""))))
                        {
                            if (int.Parse(rsv.StartTime.Replace(":", "")) >= (iStartHour * 100))
                            {
                                if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横 || rsv.ChairCode != "")
                                {
                                    strMinTime = rsv.StartTime;
                                    strMinTimeRsvCode = rsv.RsvCode;
                                }
                            }
                        }
                    }
                    else
                    {
                        //退店済み
                        Bitmap bitmap = new Bitmap(guestName.Width + 1, guestName.Height + 2);
                        // 退店済 blocks leave staffColor at Color.Empty. They get Click, DragDrop,
                        // DragOver and MouseEnter, but no MouseDown, DragEnter or DragLeave.
                        Graphics g = Graphics.FromImage(bitmap);
                        LinearGradientBrush lgb = new LinearGradientBrush(
                             g.VisibleClipBounds, Color.Silver, Color.DarkGray, LinearGradientMode.Vertical);
                        gender.BackColor = Color.Transparent;
                        family.BackColor = Color.Transparent;
                        guestName.Controls.Add(gender);
                        guestName.Controls.Add(family);

                        g.FillRectangle(lgb, g.VisibleClipBounds);
                        guestName.Image = bitmap;
                        lgb.Dispose();
                        g.Dispose();

                        rsv.RsvKind = RsvKind.退店済;

                        guestName.Click += lblRsv_Click;
                        guestName.DragDrop += lblRsv_DragDrop;
                        guestName.DragOver += lblRsv_DragOver;
                        guestName.MouseEnter += lblRsv_MouseEnter;
                    }

                    // Menu codes come from 予約施術, falling back to 技術コード when it is empty; the menu
                    // text is built only when p_RsvMenuDisp is on. Blocked rows skip this section.
                    rsv.RsvTech = dt.Rows[iRow]["予約施術"].ToString();
                    if (rsv.RsvTech == "")
                    {
                        rsv.RsvTech = dt.Rows[iRow]["技術コード"].ToString();
                    }

                    if (rsv.RsvTech != "" && p_RsvMenuDisp)
                    {
                        string RsvTeclist = "";
                        string RsvTecParams = "";
                        List<SqlParameter> lstTechParam = new List<SqlParameter>();
                        // Codes are comma-separated, and each becomes a parameter @技術商品コード0,
                        // @技術商品コード1 and so on, used in the IN list. For "A,B" the list is
                        // @技術商品コード0,@技術商品コード1.
                        string[] strTech = rsv.RsvTech.Split(',');
                        for (int i_RsvTech = 0; i_RsvTech < strTech.Count<string>(); i_RsvTech++)
                        {
                            if (i_RsvTech > 0) RsvTeclist += ",";
                            RsvTeclist += @"'" + strTech[i_RsvTech] + @"'";
                            if (i_RsvTech > 0) RsvTecParams += ",";
                            RsvTecParams += @"@技術商品コード" + i_RsvTech.ToString();
                            lstTechParam.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード" + i_RsvTech.ToString(), SqlDbType.NVarChar), strTech[i_RsvTech], 0, 0));
                        }
                        DataTable DTbl_RsvTech = new DataTable();
                        StringBuilder SBdr_RsvTech = new StringBuilder();

                        // The quoted list is used only here: spaces and quotes are stripped, and
                        // each code is passed to Global.InsertReservationTecCode before the
                        // lookup.
                        List<string> OcList1 = RsvTeclist.Replace(" ", "").Split(',').ToList();

                        foreach (var liste in OcList1)
                        {
                            Global.InsertReservationTecCode(liste.Replace("'", ""));
                        }

                        // One lookup runs per block. It returns 略称 ordered by 表示順 rather than by
                        // the order in the reservation, and codes with no master row add nothing.
                        SBdr_RsvTech.Append(@" SELECT 略称 FROM 予約技術商品マスタ WITH(NOLOCK) WHERE 技術商品コード IN (" + RsvTecParams + ")" + @" ORDER BY 表示順 ");
                        Utility.SelectSQL(SBdr_RsvTech, DTbl_RsvTech, lstTechParam);

                        if (DTbl_RsvTech.Rows.Count > 0)
                        {
                            LabelNoHit label = new LabelNoHit();
                            label.Margin = new Padding(0);
                            label.Padding = new Padding(0);
                            label.AutoSize = true;
                            label.Font = new Font(@"Meiryo UI", 7.0F + iFontSizeAdjust, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
                            label.TextAlign = ContentAlignment.TopLeft;
                            label.ForeColor = Color.FromArgb(30, 30, 30);
                            label.BackColor = Color.Transparent;
                            label.BringToFront();

                            // Abbreviations are joined with ", ", and the label auto-sizes to the
                            // text.
                            for (int i_RsvTech = 0; i_RsvTech < DTbl_RsvTech.Rows.Count; i_RsvTech++)
                            {
                                if (i_RsvTech > 0) label.Text += @", ";
                                label.Text += DTbl_RsvTech.Rows[i_RsvTech][@"略称"].ToString();
                            }
                            // In the mini layout the menu line sits 20 pixels down.
                            if (iRsvWidth == 150 && iRsvHeight == 80)
                            {
                                label.Location = new Point(0, 20);
                            }
                            else
                            {
                                label.Location = new Point(0, WM_SETREDRAW);
                            }

                            guestName.Controls.Add(label);
                        }
                    }
                }

                // BackLabel references guestName, the surface that holds the handlers and the Tag
                // key.
                rsv.BackLabel = guestName;

                // The condition holds for 未設定, 仮登録, 来店中 and 予約禁止. Since every branch above sets a
                // kind, 未来店 and 退店済 blocks get no extend handle.
                if (!(rsv.RsvKind != RsvKind.未設定 && rsv.RsvKind != RsvKind.仮登録 && rsv.RsvKind != RsvKind.来店中) ||
                    rsv.RsvKind == RsvKind.予約禁止)
                {
                    Label labelExtend = new Label();
                    labelExtend.AllowDrop = true;
                    // The handle is a 4-pixel strip docked to the bottom in vertical layouts, or a
                    // 6-pixel strip docked right in 椅子横, the end of the block along the time axis;
                    // it has its own mouse handlers.
                    if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
                    {
                        labelExtend.Dock = DockStyle.Bottom;
                        labelExtend.Height = 4;
                    }
                    else
                    {
                        labelExtend.Dock = DockStyle.Right;
                        labelExtend.Width = 6;
                    }
                    labelExtend.Margin = new Padding(0);
                    labelExtend.Padding = new Padding(0);
                    // Uses the same 予約コード+サブ key as guestName, and the state colour picked above
                    // as its background.
                    labelExtend.Tag = dt.Rows[iRow]["予約コード"].ToString() + dt.Rows[iRow]["サブ"].ToString();
                    labelExtend.BackColor = staffColor;
                    labelExtend.MouseDown += lblExtend_MouseDown;
                    labelExtend.MouseLeave += lblExtend_MouseLeave;
                    labelExtend.MouseMove += lblExtend_MouseMove;
                    labelExtend.MouseUp += lblExtend_MouseUp;
                    panel.Controls.Add(labelExtend);
                    rsv.ExtendLabel = labelExtend;
                }

                // Only rows that reach this point are in RsvInfoList, in ascending start-time
                // order.
                RsvInfoList.Add(rsv);
            }
            // Timestamp of this rebuild, set only when the query found rows.
            dtRefreshMultiCtl = DateTime.Now;

        }

        #endregion
    }
}
