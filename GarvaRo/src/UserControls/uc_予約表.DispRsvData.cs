/*
 * Rebuilds the reservation grid for one date. It disposes the panels from the previous build and
 * runs one query that unions the reservation table once per staff slot (the main slot and each sub
 * slot), joined with customer, staff and sales data. Each usable row becomes a RsvInfo with a
 * Panel on pnlDgv. The start time and minutes, scaled by iRsvHeight or iRsvWidth per iSplitMinute,
 * give the panel's place and size. Its state (blocked, not yet arrived, provisional, in store or
 * departed) picks its gradient and event handlers. RsvInfoList, strMinTime and strMinTimeRsvCode
 * hold the result as control-wide state, and the next call clears them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls {
    public partial class uc_予約表:uc_ベース用 {
        /// <summary>
        /// strDate must parse with DateTime.Parse, and with its slashes removed it must read as
        /// yyyyMMdd, because reservation codes are matched by that date text as a prefix. Nothing
        /// is returned: results go to RsvInfoList, the panels on pnlDgv, strMinTime and
        /// strMinTimeRsvCode.
        /// </summary>
        void DispRsvData(String strDate) {
            RsvInfo ri;

            // Cleared before any early exit, so a date with no reservations keeps no earliest-time
            // value from the date shown before.
            strMinTime = "";
            strMinTimeRsvCode = "";

            if(RsvInfoList != null) {
                // Disposing each stored panel also removes it from pnlDgv, so old blocks vanish
                // before the list is replaced.
                for(int iIdx = RsvInfoList.Count - 1; iIdx >= 0; iIdx--) {
                    if(RsvInfoList[iIdx].Panel != null) RsvInfoList[iIdx].Panel.Dispose();
                }
            }
            // A second sweep disposes any other unnamed Panel in pnlDgv. It walks backwards
            // because each Dispose removes the control from the collection being indexed. Panels
            // built here are never given a Name, so they are always caught by this test.
            for(int iIdx = pnlDgv.Controls.Count - 1; iIdx >= 0; iIdx--) {
                if(pnlDgv.Controls[iIdx].GetType().Name == "Panel" && pnlDgv.Controls[iIdx].Name == "") {
                    pnlDgv.Controls[iIdx].Dispose();
                }
            }
            //予約データ抽出
            RsvInfoList = new List<RsvInfo>();

            List<SqlParameter> lstSqlParam = new List<SqlParameter>();
            DataTable dtSqlTable = new DataTable();
            StringBuilder sbSql = new StringBuilder();

            //早予約FLGが使えるのか
            Boolean bHayayoyakuFlg = Global.ColumnChk("予約テーブル", "早予約FLG");

            //パラメータ設定
            lstSqlParam = new List<SqlParameter>();
            //受信データ抽出パラメータ
            if(Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人) {
                // Personal staff view: the code range runs from the first day's date text plus
                // 0000 to the last shown day's text plus 9999. With iPersonDispDay 3 it covers the
                // given day and the two after it.
                lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード開始", SqlDbType.NVarChar), strDate.Replace("/", "") + "0000"));
                lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード終了", SqlDbType.NVarChar), DateTime.Parse(strDate).AddDays(iPersonDispDay - 1).ToString("yyyyMMdd") + "9999"));
                // A null staff code becomes an empty string, which only matches rows whose slot
                // staff column is empty.
                lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("担当者コード", SqlDbType.NVarChar), Global.TableKindStaffCode ?? ""));
            } else {
                // Other views match every code that begins with the date text, so exactly one day
                // is read.
                lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strDate.Replace("/", "") + "%"));
            }

            dtSqlTable = new DataTable();
            // The outer SELECT names the columns every UNION branch must produce. Each branch
            // aliases its slot-specific columns to these names.
            sbSql.Append(@"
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
            // One UNION branch per slot. i 0 reads the main columns, i 1 the _sub columns together
            // with 予約施術1 and 男女指名1, and i 2 and up the columns suffixed with i. With
            // iSubStaffCount 2 the query has three branches. The サブ literal tags each row with its
            // slot, so UNION's duplicate removal never merges rows from different slots.
            for(int i = 0; i <= iSubStaffCount; i++) {
                String 予約時間 = "";
                String 予約分数 = "";
                String 予約施術 = "";
                String 技術者コード = "";
                String 技術コード = "";
                String 男女指名 = "";
                String 椅子コード = "";
                if(i == 0) {
                    sbSql.Append(" FROM ( ");
                } else {
                    sbSql.Append(" UNION ");
                }
                if(i == 0) {
                    予約時間 = "予約時間";
                    予約分数 = "予約分数";
                    予約施術 = "予約施術";
                    技術者コード = "技術者コード";
                    技術コード = "技術コード";
                    男女指名 = "男女指名";
                    椅子コード = "椅子コード";
                } else if(i == 1) {
                    予約時間 = "予約時間_sub";
                    予約分数 = "予約分数_sub";
                    予約施術 = "予約施術1";
                    技術者コード = "技術者コード_sub";
                    技術コード = "技術コード_sub";
                    男女指名 = "男女指名1";
                    椅子コード = "椅子コード_sub";
                } else {
                    予約時間 = "予約時間_sub" + i.ToString();
                    予約分数 = "予約分数_sub" + i.ToString();
                    予約施術 = "予約施術" + i.ToString();
                    技術者コード = "技術者コード_sub" + i.ToString();
                    技術コード = "技術コード_sub" + i.ToString();
                    男女指名 = "男女指名" + i.ToString();
                    椅子コード = "椅子コード_sub" + i.ToString();
                }

                // ISNULL gives an empty 伝票コード when no sale matches, 0 for a missing 来店回数 and 1 for
                // a missing 枠数. The later ToString and int.Parse reads of these columns therefore
                // always see a value.
                sbSql.Append(@"
SELECT
    yo.予約コード,
    ISNULL(uri.伝票コード, '') AS 伝票コード,
    yo.予約日,
    yo.顧客コード,
    yo.顧客名,
    yo.カナ名,
    yo." + 予約時間 + @" AS 予約時間,
    yo." + 予約分数 + @" AS 予約分数,
    yo.新規区分,
    yo.指名区分,
    yo.仮売上_FLG,
    yo." + 技術者コード + @" AS 技術者コード,
    yo." + 技術コード + @" AS 技術コード,
    yo.予約区分,
    yo.来店時間,
    yo.終了時間,
    yo.メモ,
    yo.コメント,
    yo." + 予約施術 + @" AS 予約施術,
    yo." + 男女指名 + @" AS 男女指名,
    yo." + 椅子コード + @" AS 椅子コード,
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
    " + i.ToString() + @" AS サブ,
");
                // When the table has no 早予約FLG column, a NULL column keeps this branch the same
                // shape as the outer SELECT.
                if(bHayayoyakuFlg) {
                    sbSql.Append(" yo.早予約FLG, ");
                } else {
                    sbSql.Append(" NULL AS 早予約FLG, ");
                }
                // Only the listed treat kinds read the group column. The others get NULL, which
                // ToString turns into an empty Group.
                if(Global.g_TreatKind == "TELROVAN" || Global.g_TreatKind == "GALTANO" || Global.g_TreatKind == "ASIAN") {
                    sbSql.Append(" yo.グループ ");
                } else {
                    sbSql.Append(" NULL AS グループ ");
                }
                // The staff join uses the slot's own staff column, so 呼名 and 色コード describe that
                // slot's staff member rather than the main one.
                sbSql.Append(@"
FROM
    予約テーブル yo WITH(NOLOCK)
    LEFT JOIN 顧客マスタ ko WITH(NOLOCK) ON
        yo.顧客コード = ko.顧客コード
    LEFT JOIN 従業者マスタ ju WITH(NOLOCK) ON
        yo." + 技術者コード + @" = ju.従業者コード
    LEFT JOIN 売上テーブル uri WITH(NOLOCK) ON
        yo.予約コード = ISNULL(uri.予約コード, '') 
WHERE
");
                // Each branch repeats the date filter. In the personal view it also requires the
                // slot's staff column to equal the chosen staff, so a sub-slot row appears only
                // where that person is the sub staff.
                if(Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人) {
                    sbSql.Append(@"
    yo.予約コード BETWEEN @予約コード開始 AND @予約コード終了 AND
    yo." + 技術者コード + @" = @担当者コード
");
                } else {
                    sbSql.Append(" yo.予約コード LIKE @予約コード ");
                }
            }
            // Sorting by start time builds and brings blocks to the front earliest first. A block
            // that starts later therefore sits above an earlier block it overlaps.
            sbSql.Append(@"
) tmp
ORDER BY
    tmp.予約時間
");

            // All branches share the same parameter names, so one parameter list serves the whole
            // union.
            Utility.SelectSQL(sbSql, dtSqlTable, lstSqlParam);

            // With no rows the method ends here. RsvInfoList is left empty, strMinTime stays empty
            // and dtRefreshMultiCtl is not updated.
            if(dtSqlTable.Rows.Count == 0) return;

            //実際の予約枠の作成
            RsvInfoList = new List<RsvInfo>();

            // txOH取得

            int _rsvH = 0; //_rsvH txOH
            // _rsvH and _rsvF enlarge the name and menu fonts by 3 and 2 points, and only in the
            // 150 by 80 block size.
            int _rsvF = 0; //_rsvF txOF

            if(iRsvWidth == 150 && iRsvHeight == 80) {
                _rsvH = 3; //+3
                _rsvF = 2; //+2
            }
            int MP = 0;

            // iLine1y is the y of the icon row. It is lower when the menu line is shown, and lower
            // again in the large size: 37 for 150 by 80 with menus, against 16 for other sizes
            // without menus.
            int iLine1y = 0;
            if(iRsvWidth == 150 && iRsvHeight == 80 && p_RsvMenuDisp) {
                iLine1y = 37;
            } else if(iRsvWidth == 150 && iRsvHeight == 80 && !p_RsvMenuDisp) {
                iLine1y = 27;
            } else {
                if(p_RsvMenuDisp) {
                    iLine1y = 24;
                } else {
                    iLine1y = 16;
                }
            }

            //予約枠の作成 ------------------< 処理終了までスキップ
            for(int i = 0; i < dtSqlTable.Rows.Count; i++) {

                // Outside the chair view, rows whose slot has no staff code are skipped. This
                // drops the empty sub-slot rows that every reservation yields in the other union
                // branches.
                if(Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横) {
                    if(dtSqlTable.Rows[i]["技術者コード"].ToString() == "") {
                        continue;
                    }
                } else {
                    // In the chair view a real customer still needs a staff code. A blocked row
                    // (customer code of all zeros) is kept only with a minutes value other than
                    // empty or 0.
                    if(dtSqlTable.Rows[i]["顧客コード"].ToString() != "00000000" && dtSqlTable.Rows[i]["顧客コード"].ToString() != "0000000000") {
                        if(dtSqlTable.Rows[i]["技術者コード"].ToString() == "") {
                            continue;
                        }
                    } else {
                        if(dtSqlTable.Rows[i]["予約分数"].ToString() == "" || dtSqlTable.Rows[i]["予約分数"].ToString() == "0") {
                            continue;
                        }
                    }
                }

                // MP restarts at 2 for each block, giving a small left margin for the icon row.
                MP = 2;
                ri = new RsvInfo();
                Color labelBackColor = new Color();
                ri.RsvCode = dtSqlTable.Rows[i]["予約コード"].ToString();
                ri.SlipCode = dtSqlTable.Rows[i]["伝票コード"].ToString();
                ri.RsvDate = DateTime.Parse(dtSqlTable.Rows[i]["予約日"].ToString()).ToString("yyyy/MM/dd");
                ri.StaffCode = dtSqlTable.Rows[i]["技術者コード"].ToString();
                ri.StaffName = dtSqlTable.Rows[i]["呼名"].ToString();
                ri.StaffColor = dtSqlTable.Rows[i]["色コード"].ToString();
                // 予約分数 and 来店回数 must parse as integers. 来店回数 is defaulted to 0 in the SQL, but
                // 予約分数 is read as stored.
                ri.RsvMinute = int.Parse(dtSqlTable.Rows[i]["予約分数"].ToString());
                ri.GuestCode = dtSqlTable.Rows[i]["顧客コード"].ToString();
                ri.GuestName = dtSqlTable.Rows[i]["顧客名"].ToString();
                ri.GenderSelect = dtSqlTable.Rows[i]["男女指名"].ToString();
                ri.NewKbn = dtSqlTable.Rows[i]["新規区分"].ToString();
                ri.NewDate = "1900/01/01";
                ri.NewDate = dtSqlTable.Rows[i]["初来店日"].ToString();
                ri.NominateKbn = dtSqlTable.Rows[i]["指名区分"].ToString();
                ri.BirthMonth = dtSqlTable.Rows[i]["誕生月"].ToString();
                ri.WebRsvDispDate = dtSqlTable.Rows[i]["WEB予約表示日時"].ToString();
                ri.WebRsvKbn = dtSqlTable.Rows[i]["WEB予約区分"].ToString();
                ri.Comment = dtSqlTable.Rows[i]["コメント"].ToString();
                ri.Sub = dtSqlTable.Rows[i]["サブ"].ToString();
                ri.ChairCode = dtSqlTable.Rows[i]["椅子コード"].ToString();
                ri.Group = dtSqlTable.Rows[i]["グループ"].ToString();
                ri.BestInsDate = dtSqlTable.Rows[i]["BEST入会日"].ToString();
                ri.BestUpdDate = dtSqlTable.Rows[i]["BEST更新日時"].ToString();
                ri.VisitCount = int.Parse(dtSqlTable.Rows[i]["来店回数"].ToString());
                //ラベル作っていく
                var pR = new Panel();
                pR.Visible = false;
                // ri予約枠 marks the large block size, and each icon's Init receives it.
                var ri予約枠 = iRsvWidth == 150 && iRsvHeight == 80 ? true : false;
                LabelNoHit ln顧客名;

                // Icons are drawn only for real customers, since the all-zero customer codes mark
                // a blocked slot. Each Disp* flag is set to 0 whenever its condition holds, even
                // when the matching p_IconDisp_* setting hides the icon, so the flags record the
                // state apart from the display.
                if(dtSqlTable.Rows[i]["顧客コード"].ToString() != "00000000" && dtSqlTable.Rows[i]["顧客コード"].ToString() != "0000000000") {
                    ri.DispSeibetu = "";
                    // 性別 0 shows the female icon and 1 the male one. Any other value sets no icon
                    // and leaves DispSeibetu empty.
                    if((dtSqlTable.Rows[i]["性別"].ToString() == "0" || dtSqlTable.Rows[i]["性別"].ToString() == "1") && p_IconDisp_Gender) {
                        var ln性別 = new LabelIcon();
                        if(dtSqlTable.Rows[i]["性別"].ToString() == "0") {
                            ln性別.Init(IconKind.女, ri予約枠);
                            ri.DispSeibetu = "0";
                        } else {
                            ln性別.Init(IconKind.男, ri予約枠);
                            ri.DispSeibetu = "1";
                        }
                        ln性別.Location = new Point(MP, iLine1y);
                        pR.Controls.Add(ln性別);
                        // Each icon advances MP by its width plus its spacing. Icons therefore
                        // line up left to right in the order drawn here: gender, 予, member, 誕, 早,
                        // read state, comment.
                        MP += ln性別.Width + ln性別.Space;
                    }

                    ri.DispRsv = "";
                    if(dtSqlTable.Rows[i]["予約区分"].ToString() == "1") ri.DispRsv = "0";
                    if(dtSqlTable.Rows[i]["予約区分"].ToString() == "1" && p_IconDisp_Rsv) {
                        var ln予 = new LabelIcon();
                        ln予.Init(IconKind.予, ri予約枠);
                        ln予.Location = new Point(MP, iLine1y);
                        pR.Controls.Add(ln予);
                        MP += ln予.Width + ln予.Space;
                    }

                    ri.DispAsmobi = "";
                    // The member icon has three forms: joined today, joined before today and
                    // updated today, or plain. Dates are compared as yyyyMMdd text or numbers, so
                    // the time of day is ignored.
                    if(bAsmobiUse && dtSqlTable.Rows[i]["BEST会員FLG"].ToString() == "1") ri.DispAsmobi = "0";
                    if(bAsmobiUse && ri.DispAsmobi == "0" && p_IconDisp_Asmobi) {
                        var lnAsmobi = new LabelIcon();
                        DateTime 入会日;
                        入会日 = new DateTime();
                        DateTime 更新日;
                        更新日 = new DateTime();
                        bool 入会日取得 = DateTime.TryParse(ri.BestInsDate, out 入会日);
                        bool 更新日取得 = DateTime.TryParse(ri.BestUpdDate, out 更新日);
                        if(入会日取得 && 入会日.ToString("yyyyMMdd") == DateTime.Now.ToString("yyyyMMdd")) {
                            lnAsmobi.Init(IconKind.会_入会, ri予約枠);
                        } else if(入会日取得 && 更新日取得 && long.Parse(入会日.ToString("yyyyMMdd")) < long.Parse(DateTime.Now.ToString("yyyyMMdd")) && long.Parse(更新日.ToString("yyyyMMdd")) == long.Parse(DateTime.Now.ToString("yyyyMMdd"))) {
                            lnAsmobi.Init(IconKind.会_更新, ri予約枠);
                        } else {
                            lnAsmobi.Init(IconKind.会, ri予約枠);
                        }
                        lnAsmobi.Location = new Point(MP, iLine1y);
                        pR.Controls.Add(lnAsmobi);
                        MP += lnAsmobi.Width + lnAsmobi.Space;
                    }

                    ri.DispBirthMonth = "";
                    // The selected month is compared without a leading zero, because int.Parse
                    // turns 05 into 5. A 誕生月 stored as 05 would not match.
                    if(ri.BirthMonth == int.Parse(cldRsvDate.SelectedDate.ToString("MM")).ToString()) ri.DispBirthMonth = "0";
                    if(ri.BirthMonth == int.Parse(cldRsvDate.SelectedDate.ToString("MM")).ToString() && p_IconDisp_Birth) {
                        var ln誕 = new LabelIcon();
                        ln誕.Init(IconKind.誕, ri予約枠);
                        ln誕.Location = new Point(MP, iLine1y);
                        pR.Controls.Add(ln誕);
                        MP += ln誕.Width + ln誕.Space;
                    }

                    ri.DispHayawari = "";
                    // The flag is set for any non-empty value, but the icon needs exactly 1. When
                    // the column is missing, the SQL NULL reads as empty and sets neither.
                    if(dtSqlTable.Rows[i]["早予約FLG"].ToString() != "") ri.DispHayawari = "0";
                    if(dtSqlTable.Rows[i]["早予約FLG"].ToString() == "1" && p_IconDisp_Early) {
                        var ln早 = new LabelIcon();
                        ln早.Init(IconKind.早, ri予約枠);
                        ln早.Location = new Point(MP, iLine1y);
                        pR.Controls.Add(ln早);
                        MP += ln早.Width + ln早.Space;
                    }

                    ri.DispBrowse = "";
                    // Setting 90015 at 1, together with a code whose part after the eight-digit
                    // date is 9000 or more, qualifies the reservation for the 閲 icon. For example,
                    // a code ending 9003 qualifies and one ending 0003 does not.
                    if(Global.GetHensuData("90015") == "1" && int.Parse(ri.RsvCode.Substring(8)) >= 9000) ri.DispBrowse = "0";
                    ri.BrowseLabel = null;
                    // The icon shows 未 while WEB予約表示日時 is empty and 既 once it has a value.
                    // ri.BrowseLabel holds the icon and stays null when none is drawn.
                    if(Global.GetHensuData("90015") == "1" && int.Parse(ri.RsvCode.Substring(8)) >= 9000 && p_IconDisp_Read) {
                        var ln閲 = new LabelIcon();
                        if(ri.WebRsvDispDate == "") {
                            ln閲.Init(IconKind.未, ri予約枠);
                        } else {
                            ln閲.Init(IconKind.既, ri予約枠);
                        }
                        ri.BrowseLabel = ln閲;
                        ln閲.Location = new Point(MP, iLine1y);
                        pR.Controls.Add(ln閲);
                        MP += ln閲.Width + ln閲.Space;
                    }

                    ri.DispComment = "";
                    if(dtSqlTable.Rows[i]["コメント"].ToString() != "") ri.DispComment = "0";
                    // The comment icon appears for any non-empty コメント. The comment text itself is
                    // shown only for blocked slots, further down.
                    if(dtSqlTable.Rows[i]["コメント"].ToString() != "" && p_IconDisp_Comment) {
                        var ln備 = new LabelIcon();
                        ln備.Init(IconKind.コ, ri予約枠);
                        ln備.Location = new Point(MP, iLine1y);
                        pR.Controls.Add(ln備);
                        MP += ln備.Width + ln備.Space;
                    }
                }

                // lnk fills the panel and carries the gradient image, the name label and the menu
                // label. Its Tag is the reservation code followed by the slot index: code C in
                // slot 1 gives C1, so a reservation's slots get distinct tags.
                Label lnk = new Label();
                lnk.Dock = DockStyle.Fill;
                lnk.Location = new Point(0, 0);//予約枠の背景色を伸ばす
                lnk.Margin = new Padding(0);
                lnk.Padding = new Padding(1, 1, 0, 0);
                lnk.Tag = dtSqlTable.Rows[i]["予約コード"].ToString() + dtSqlTable.Rows[i]["サブ"].ToString();
                // Drops onto a block are accepted only while rdoRegist is checked when the grid is
                // built.
                lnk.AllowDrop = rdoRegist.Checked;
                // The icons were added to pR before lnk, so they stay in front of this fill label.
                // Adding lnk before the end indicator lets docking give the indicator its edge
                // first, and the fill label takes what remains.
                pR.Controls.Add(lnk);
                ln顧客名 = new LabelNoHit();
                // Sub-slot rows underline the customer name to set them apart from the main slot.
                if(ri.Sub == "0") {
                    ln顧客名.Font = new Font("Meiryo UI", (float)(GUEST_NAME_FONT_SIZE + _rsvH), FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                } else {
                    ln顧客名.Font = new Font("Meiryo UI", (float)(GUEST_NAME_FONT_SIZE + _rsvH), FontStyle.Underline, GraphicsUnit.Point, ((byte)(128)));
                }
                ln顧客名.AutoSize = true;
                ln顧客名.Location = new Point(-2, -2);
                ln顧客名.Margin = new Padding(0);
                ln顧客名.Padding = new Padding(1, 1, 0, 0);//予約枠でラベルを内包位置をずらす
                ln顧客名.TextAlign = ContentAlignment.TopLeft;
                ln顧客名.Text = dtSqlTable.Rows[i]["顧客名"].ToString() + " 様";
                ln顧客名.BackColor = Color.Transparent;
                lnk.Controls.Add(ln顧客名);
                // For the treat kind checked here, names stay black and the gradient shows the
                // state instead. Otherwise the colour encodes nomination and newness: nominated
                // plus new or first visit on the front date is DeepPink, nominated only is Red,
                // new or first visit only is Black, and anything else is Green.
                if(Global.g_TreatKind == "DORRIRIA") {
                    ln顧客名.ForeColor = Color.Black;
                } else {
                    DateTime d初来店;

                    if(ri.NominateKbn == "1" && (ri.NewKbn == "1" || (DateTime.TryParse(ri.NewDate, out d初来店) && DateTime.Parse(ri.NewDate).ToString("yyyy/MM/dd") == Global.GetFrontDate()))) {
                        ln顧客名.ForeColor = Color.DeepPink;
                    } else if(ri.NominateKbn == "1") {
                        ln顧客名.ForeColor = Color.Red;
                    } else if(ri.NewKbn == "1" || ri.NominateKbn == "1" || (DateTime.TryParse(ri.NewDate, out d初来店) && DateTime.Parse(ri.NewDate).ToString("yyyy/MM/dd") == Global.GetFrontDate())) {
                        ln顧客名.ForeColor = Color.Black;
                    } else if(ri.NewKbn != "1" && ri.NominateKbn != "1") {
                        ln顧客名.ForeColor = Color.Green;
                    }
                }
                // The name colour is stored here. A blocked row later switches the label to
                // MidnightBlue, but DispFontColor keeps the value chosen above.
                ri.DispFontColor = ln顧客名.ForeColor;
                ri.VisitTime = "";
                // Visit, start and end times are kept as H:mm with no leading zero. A 9:45 start
                // with 30 minutes gives an end of 10:15.
                if(dtSqlTable.Rows[i]["来店時間"].ToString() != "") ri.VisitTime = DateTime.Parse(dtSqlTable.Rows[i]["来店時間"].ToString()).ToString("H:mm");
                ri.StartTime = DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).ToString("H:mm");
                ri.EndTime = DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).AddMinutes(int.Parse(dtSqlTable.Rows[i]["予約分数"].ToString())).ToString("H:mm");


                // Block length is the minutes scaled by the slot size: vertical outside the chair
                // view, horizontal in it. With 45 minutes, iRsvHeight 20 and iSplitMinute 15 the
                // panel is 60 pixels tall. Integer division truncates, so 10 minutes gives 13.
                if(Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横) {
                    pR.Height = int.Parse(dtSqlTable.Rows[i]["予約分数"].ToString()) * iRsvHeight / iSplitMinute;
                    pR.Width = iRsvWidth;
                } else {
                    pR.Height = iRsvHeight;
                    pR.Width = int.Parse(dtSqlTable.Rows[i]["予約分数"].ToString()) * iRsvWidth / iSplitMinute;
                }

                // A height of zero or less is logged and the row dropped. Nothing for that row is
                // added to pnlDgv or RsvInfoList.
                if(pR.Height <= 0) {
                    Utility.ErrLog("開始時間または予約分数を確認してください。\r\n開始時間=" + dtSqlTable.Rows[i]["予約時間"].ToString() + " 予約分数=" + dtSqlTable.Rows[i]["予約分数"].ToString());
                    continue;
                }

                int imgX = 0;

                // lnE is the menu-abbreviation label and is filled only when the lookup below
                // returns names. StaffColorLabel is created hidden for every row and made visible
                // only in the chair view.
                LabelNoHit lnE = new LabelNoHit();
                ri.StaffColorLabel = new LabelNoHit();
                ri.StaffColorLabel.Visible = false;
                //予約枠の位置の計算
                if(Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横) {

                    // The offset is the minutes since the first time column, scaled by the slot
                    // size. With TimeList[0] at 9:00, a 10:30 start, iRsvHeight 20 and
                    // iSplitMinute 15: (1*60+30)*20/15 = 120 pixels. Hours before iStartHour count
                    // as past midnight, so with iStartHour 9 a 1:15 start counts as (24-9+1)*60+15
                    // = 975 minutes.
                    if(DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Hour >= iStartHour) {
                        imgX = ((DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Hour - DateTime.Parse("2000/01/01 " + TimeList[0].Text).Hour) * 60 + DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Minute) * iRsvHeight / iSplitMinute;
                    } else {
                        imgX = ((24 - iStartHour + DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Hour) * 60 + DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Minute) * iRsvHeight / iSplitMinute;
                    }
                    // Adding sc4Panel2.DisplayRectangle.Y shifts the block by that panel's scroll
                    // offset. The width set earlier is widened here by one pixel.
                    pR.Top = imgX + sc4Panel2.DisplayRectangle.Y + 1;

                    pR.Width = iRsvWidth + 1;

                } else {

                    // The same mapping runs along the x axis in the chair view, scaled by
                    // iRsvWidth, and DisplayRectangle.X supplies the horizontal scroll offset.
                    if(DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Hour >= iStartHour) {
                        imgX = ((DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Hour - DateTime.Parse("2000/01/01 " + TimeList[0].Text).Hour) * 60 + DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Minute) * iRsvWidth / iSplitMinute;
                    } else {
                        imgX = ((24 - iStartHour + DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Hour) * 60 + DateTime.Parse(dtSqlTable.Rows[i]["予約時間"].ToString()).Minute) * iRsvWidth / iSplitMinute;
                    }

                    pR.Left = imgX + sc4Panel2.DisplayRectangle.X + 1;

                    //色付きラベルを作る
                    ri.StaffColorLabel.Visible = true;
                    ri.StaffColorLabel.Margin = new Padding(0);
                    ri.StaffColorLabel.Padding = new Padding(0);
                    // A 9-pixel staff colour strip, as tall as the panel, sits at the block's
                    // right edge.
                    ri.StaffColorLabel.Size = new Size(9, pR.Height);
                    ri.StaffColorLabel.BorderStyle = BorderStyle.FixedSingle;
                    ri.StaffColorLabel.Top = -1;
                    ri.StaffColorLabel.Left = pR.Width - ri.StaffColorLabel.Width;

                    int keslong = 0;

                    // 色コード is a decimal integer whose hex digits, padded to six, are read in
                    // blue-green-red order. For example, 255 gives 0000FF: the first pair 00 ends
                    // up as blue and FF as red, so FromArgb(255, 0, 0) is red. Empty or
                    // non-numeric codes fall back to white, or to light steel blue without a
                    // border for blocked slots.
                    if(dtSqlTable.Rows[i]["色コード"].ToString() != "" && int.TryParse(dtSqlTable.Rows[i]["色コード"].ToString(), out keslong)) {
                        String suushitxt = keslong.ToString("X2");
                        int analyze = 6 - suushitxt.Length;
                        for(int iStcnt = 0; iStcnt < analyze; iStcnt++) suushitxt = "0" + suushitxt;

                        String type_red = suushitxt.Substring(0, 2);
                        String type_green = suushitxt.Substring(2, 2);
                        String type_blue = suushitxt.Substring(4, 2);

                        int colorR = int.Parse(type_red, System.Globalization.NumberStyles.AllowHexSpecifier);
                        int colorG = int.Parse(type_green, System.Globalization.NumberStyles.AllowHexSpecifier);
                        int colorB = int.Parse(type_blue, System.Globalization.NumberStyles.AllowHexSpecifier);

                        // An exact 0, 128, 0 has its green raised to 129 before the colour is
                        // built.
                        if(colorR == 0 && colorG == 128 && colorB == 0) colorG = 129;
                        ri.StaffColorLabel.BackColor = Color.FromArgb(colorB, colorG, colorR);


                    } else {
                        ri.StaffColorLabel.BackColor = Color.White;
                        if(dtSqlTable.Rows[i]["顧客コード"].ToString() == "00000000" || dtSqlTable.Rows[i]["顧客コード"].ToString() == "0000000000") {
                            ri.StaffColorLabel.BackColor = Color.LightSteelBlue;
                            ri.StaffColorLabel.BorderStyle = BorderStyle.None;
                        }
                    }
                    pR.Controls.Add(ri.StaffColorLabel);//椅子横の際に色付きラベルを更新
                    // Brought to the front so the strip draws over lnk, which fills the whole
                    // panel.
                    ri.StaffColorLabel.BringToFront();

                }

                // The panel joins pnlDgv only after its size, place and children are set. Storing
                // it on ri lets the next call dispose it.
                pR.BackColor = Color.White;
                pR.BorderStyle = BorderStyle.FixedSingle;
                pnlDgv.Controls.Add(pR);
                pR.BringToFront();
                ri.Panel = pR;

                // Blocked slot: it shows the comment instead of a name, on a flat light steel blue
                // background with no gradient image. The label width depends on iStaffFrame. At 3
                // it is the panel width times 枠数, so a 150-pixel panel with 枠数 3 gives 450. At 1
                // or 2 it is the staff member's FrameForYoyakukinshi when that is positive. At any
                // other value it is the panel width.
                if(dtSqlTable.Rows[i]["顧客コード"].ToString() == "00000000" || dtSqlTable.Rows[i]["顧客コード"].ToString() == "0000000000") {
                    ln顧客名.ForeColor = Color.MidnightBlue;
                    lnk.BackColor = Color.LightSteelBlue;
                    labelBackColor = Color.LightSteelBlue;
                    ln顧客名.Text = dtSqlTable.Rows[i]["コメント"].ToString();
                    ln顧客名.AutoSize = false;
                    ln顧客名.Height = pR.Height;
                    if(iStaffFrame == 3) {
                        ln顧客名.Width = pR.Width * int.Parse(dtSqlTable.Rows[i]["枠数"].ToString());
                    } else if(iStaffFrame == 1 || iStaffFrame == 2) {
                        var lstStaff = StaffInfoList.Where(x => x.StaffCode == ri.StaffCode).ToList();
                        if(lstStaff.Count > 0) {
                            if(lstStaff[0].FrameForYoyakukinshi > 0) {
                                ln顧客名.Width = lstStaff[0].FrameForYoyakukinshi;
                            }
                        }
                    } else {
                        ln顧客名.Width = pR.Width;
                    }

                    // Blocked slots get the drag and mouse-down handlers but, unlike the other
                    // live states, no MouseEnter handler.
                    ri.RsvKind = RsvKind.予約禁止;
                    lnk.DragOver += new DragEventHandler(lblRsv_DragOver);
                    lnk.DragLeave += new EventHandler(lblRsv_DragLeave);
                    lnk.DragDrop += new DragEventHandler(lblRsv_DragDrop);
                    lnk.DragEnter += new DragEventHandler(lblRsv_DragEnter);
                    lnk.MouseDown += new MouseEventHandler(lblRsv_MouseDown);
                } else if(dtSqlTable.Rows[i]["来店時間"].ToString() == "") {
                    // The gradient is painted once into a bitmap slightly larger than lnk and set
                    // as its Image. The brush and Graphics are disposed right after painting,
                    // while the bitmap stays with the label.
                    Bitmap bmpImg = new Bitmap(lnk.Width + 1, lnk.Height + 2);
                    Graphics g = Graphics.FromImage(bmpImg);
                    LinearGradientBrush myLinearBrush = new LinearGradientBrush(
                    g.VisibleClipBounds, Color.White, Color.WhiteSmoke,
                    LinearGradientMode.Vertical);
                    // labelBackColor takes the lower gradient colour because the end indicator
                    // below is painted with it.
                    labelBackColor = Color.WhiteSmoke;
                    if(Global.g_TreatKind == "DORRIRIA") {
                        // DORRIRIA grades by visit count: 0 or new, then 1–3, then 4 or more, each
                        // split by nominated or free. labelBackColor takes the lower gradient
                        // colour so the resize handle matches the bottom of the block.
                        if((ri.NewKbn == "1" || ri.VisitCount == 0) && ri.NominateKbn == "1") {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_新規指名未来店_上, DORRIRIA_COLOR_新規指名未来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_新規指名未来店_下;
                        } else if((ri.NewKbn == "1" || ri.VisitCount == 0) && ri.NominateKbn != "1") {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_新規フリー未来店_上, DORRIRIA_COLOR_新規フリー未来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_新規フリー未来店_下;
                        } else if((1 <= ri.VisitCount) && (ri.VisitCount <= 3) && ri.NominateKbn == "1") {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_準既存指名未来店_上, DORRIRIA_COLOR_準既存指名未来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_準既存指名未来店_下;
                        } else if((1 <= ri.VisitCount) && (ri.VisitCount <= 3) && ri.NominateKbn != "1") {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_準既存フリー未来店_上, DORRIRIA_COLOR_準既存フリー未来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_準既存フリー未来店_下;
                        } else if((ri.VisitCount >= 4) && ri.NominateKbn == "1") {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_既存指名未来店_上, DORRIRIA_COLOR_既存指名未来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_既存指名未来店_下;
                        } else if((ri.VisitCount >= 4) && ri.NominateKbn != "1") {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_既存フリー未来店_上, DORRIRIA_COLOR_既存フリー未来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_既存フリー未来店_下;
                        }
                    }
                    g.FillRectangle(myLinearBrush, g.VisibleClipBounds);
                    lnk.Image = (Image)bmpImg;
                    myLinearBrush.Dispose();
                    g.Dispose();
                    ri.RsvKind = RsvKind.未来店;
                    lnk.DragDrop += new DragEventHandler(lblRsv_DragDrop);
                    lnk.DragOver += new DragEventHandler(lblRsv_DragOver);
                    lnk.DragLeave += new EventHandler(lblRsv_DragLeave);
                    lnk.DragEnter += new DragEventHandler(lblRsv_DragEnter);
                    lnk.MouseDown += new MouseEventHandler(lblRsv_MouseDown);
                    lnk.MouseEnter += new EventHandler(lblRsv_MouseEnter);
                    // Tracks the earliest start at or after iStartHour by comparing H:mm as
                    // numbers: 9:05 becomes 905, against 900 for iStartHour 9. In the chair view
                    // only rows with a chair code count. The provisional and in-store branches
                    // repeat this test, and blocked or departed rows never set it.
                    if(int.Parse(ri.StartTime.Replace(":", "")) >= iStartHour * 100 && (strMinTime == "" || int.Parse(ri.StartTime.Replace(":", "")) < int.Parse(strMinTime.Replace(":", "")))) {
                        if(int.Parse(ri.StartTime.Replace(":", "")) >= iStartHour * 100) {
                            if(Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横 || ri.ChairCode != "") {
                                strMinTime = ri.StartTime;
                                strMinTimeRsvCode = ri.RsvCode;
                            }
                        }
                    }

                } else if(dtSqlTable.Rows[i]["仮売上_FLG"].ToString() == "1" && dtSqlTable.Rows[i]["終了時間"].ToString() == "") {
                    Bitmap bmpImg = new Bitmap(lnk.Width + 1, lnk.Height + 2);
                    Graphics g = Graphics.FromImage(bmpImg);
                    LinearGradientBrush myLinearBrush = new LinearGradientBrush(
                    g.VisibleClipBounds, Color.NavajoWhite, Color.SandyBrown,
                    LinearGradientMode.Vertical);
                    labelBackColor = Color.SandyBrown;
                    if(Global.g_TreatKind == "DORRIRIA") {
                        if(ri.NominateKbn == "1") {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_指名来店_上, DORRIRIA_COLOR_指名来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_指名来店_下;
                        } else {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_フリー来店_上, DORRIRIA_COLOR_フリー来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_フリー来店_下;
                        }
                    }
                    g.FillRectangle(myLinearBrush, g.VisibleClipBounds);
                    lnk.Image = (Image)bmpImg;
                    myLinearBrush.Dispose();
                    g.Dispose();
                    ri.RsvKind = RsvKind.仮登録;
                    lnk.DragDrop += new DragEventHandler(lblRsv_DragDrop);
                    lnk.DragOver += new DragEventHandler(lblRsv_DragOver);
                    lnk.DragLeave += new EventHandler(lblRsv_DragLeave);
                    lnk.DragEnter += new DragEventHandler(lblRsv_DragEnter);
                    lnk.MouseDown += new MouseEventHandler(lblRsv_MouseDown);
                    lnk.MouseEnter += new EventHandler(lblRsv_MouseEnter);
                    if(int.Parse(ri.StartTime.Replace(":", "")) >= iStartHour * 100 && (strMinTime == "" || int.Parse(ri.StartTime.Replace(":", "")) < int.Parse(strMinTime.Replace(":", "")))) {
                        if(int.Parse(ri.StartTime.Replace(":", "")) >= iStartHour * 100) {
                            if(Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横 || ri.ChairCode != "") {
                                strMinTime = ri.StartTime;
                                strMinTimeRsvCode = ri.RsvCode;
                            }
                        }
                    }
                } else if(dtSqlTable.Rows[i]["終了時間"].ToString() == "") {
                    Bitmap bmpImg = new Bitmap(lnk.Width + 1, lnk.Height + 2);
                    Graphics g = Graphics.FromImage(bmpImg);
                    LinearGradientBrush myLinearBrush = new LinearGradientBrush(
                    g.VisibleClipBounds, Color.Azure, Color.LightSkyBlue,
                    LinearGradientMode.Vertical);
                    labelBackColor = Color.LightSkyBlue;
                    if(Global.g_TreatKind == "DORRIRIA") {
                        if(ri.NominateKbn == "1") {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_指名来店_上, DORRIRIA_COLOR_指名来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_指名来店_下;
                        } else {
                            myLinearBrush = new LinearGradientBrush(g.VisibleClipBounds, DORRIRIA_COLOR_フリー来店_上, DORRIRIA_COLOR_フリー来店_下, LinearGradientMode.Vertical);
                            labelBackColor = DORRIRIA_COLOR_フリー来店_下;
                        }
                    }
                    g.FillRectangle(myLinearBrush, g.VisibleClipBounds);
                    lnk.Image = (Image)bmpImg;
                    myLinearBrush.Dispose();
                    g.Dispose();
                    ri.RsvKind = RsvKind.来店中;
                    lnk.DragDrop += new DragEventHandler(lblRsv_DragDrop);
                    lnk.DragOver += new DragEventHandler(lblRsv_DragOver);
                    lnk.DragLeave += new EventHandler(lblRsv_DragLeave);
                    lnk.DragEnter += new DragEventHandler(lblRsv_DragEnter);
                    lnk.MouseDown += new MouseEventHandler(lblRsv_MouseDown);
                    lnk.MouseEnter += new EventHandler(lblRsv_MouseEnter);
                    if(int.Parse(ri.StartTime.Replace(":", "")) >= iStartHour * 100 && (strMinTime == "" || int.Parse(ri.StartTime.Replace(":", "")) < int.Parse(strMinTime.Replace(":", "")))) {
                        if(int.Parse(ri.StartTime.Replace(":", "")) >= iStartHour * 100) {
                            if(Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横 || ri.ChairCode != "") {
                                strMinTime = ri.StartTime;
                                strMinTimeRsvCode = ri.RsvCode;
                            }
                        }
                    }
                } else {
                    Bitmap bmpImg = new Bitmap(lnk.Width + 1, lnk.Height + 2);
                    Graphics g = Graphics.FromImage(bmpImg);
                    LinearGradientBrush myLinearBrush = new LinearGradientBrush(
                    g.VisibleClipBounds, Color.Silver, Color.DarkGray,
                    LinearGradientMode.Vertical);
                    g.FillRectangle(myLinearBrush, g.VisibleClipBounds);
                    lnk.Image = (Image)bmpImg;
                    myLinearBrush.Dispose();
                    g.Dispose();
                    ri.RsvKind = RsvKind.退店済;
                    lnk.Click += new EventHandler(lblRsv_Click);
                    lnk.DragDrop += new DragEventHandler(lblRsv_DragDrop);
                    lnk.DragOver += new DragEventHandler(lblRsv_DragOver);
                    lnk.MouseEnter += new EventHandler(lblRsv_MouseEnter);
                }

                //施術・施術略名
                ri.RsvTech = dtSqlTable.Rows[i]["予約施術"].ToString();
                // 予約施術 holds comma-separated menu codes. When it is empty, the slot's 技術コード is
                // used instead.
                if(ri.RsvTech == "") ri.RsvTech = dtSqlTable.Rows[i]["技術コード"].ToString();
                if(ri.RsvTech != "" && p_RsvMenuDisp) {
                    String sqlIn = "";
                    String sqlInParam = "";
                    List<SqlParameter> lstTecParam = new List<SqlParameter>();

                    // Each code becomes its own parameter numbered from 0, so two codes give IN
                    // (@技術商品コード0,@技術商品コード1).
                    var tec = ri.RsvTech.Split(',');
                    for(int iStcnt = 0; iStcnt < tec.Count(); iStcnt++) {
                        if(iStcnt > 0) sqlIn += ",";
                        sqlIn += "'" + tec[iStcnt] + "'";
                        if(iStcnt > 0) sqlInParam += ",";
                        sqlInParam += "@技術商品コード" + iStcnt.ToString();
                        lstTecParam.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード" + iStcnt.ToString(), SqlDbType.NVarChar), tec[iStcnt]));
                    }

                    DataTable dtTable = new DataTable();
                    sbSql = new StringBuilder();
                    // Each code, with spaces and quotes stripped, is passed to
                    // Global.InsertReservationTecCode before the lookup runs.
                    var lststs = sqlIn.Replace(" ", "").Split(',').ToList();
                    foreach(var s in lststs) {
                        Global.InsertReservationTecCode(s.Replace("'", ""));
                    }
                    // Abbreviations come back in 表示順 order rather than in the stored code order,
                    // and are joined with commas into one label.
                    sbSql.Append(" SELECT 略称 FROM 予約技術商品マスタ WITH(NOLOCK) WHERE 技術商品コード IN (" + sqlInParam + ") ORDER BY 表示順 ");
                    Utility.SelectSQL(sbSql, dtTable, lstTecParam);

                    if(dtTable.Rows.Count > 0) {
                        lnE.Margin = new Padding(0);
                        lnE.Padding = new Padding(0);
                        lnE.AutoSize = true;
                        lnE.Font = new Font("Meiryo UI", (float)(7 + _rsvF), FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                        lnE.TextAlign = ContentAlignment.TopLeft;
                        lnE.ForeColor = Color.FromArgb(30, 30, 30);
                        lnE.BackColor = Color.Transparent;
                        lnE.BringToFront();

                        for(int j = 0; j < dtTable.Rows.Count; j++) {
                            if(j > 0) lnE.Text += ", ";
                            lnE.Text += dtTable.Rows[j]["略称"].ToString();
                        }
                        // In the large block size the menu line is placed at y 20.
                        if(iRsvWidth == 150 && iRsvHeight == 80) {
                            lnE.Location = new Point(0, 20); //表示位置の修正
                        } else {
                            lnE.Location = new Point(0, WM_SETREDRAW); //表示位置の修正
                        }
                        lnk.Controls.Add(lnE);
                    }
                }

                // BackLabel holds lnk, the label that carries the image and the state's handlers.
                ri.BackLabel = lnk;

                //以下、予約のドラッグ処理

                if((ri.RsvKind == RsvKind.未来店) || (ri.RsvKind == RsvKind.仮登録) || (ri.RsvKind == RsvKind.来店中) || (ri.RsvKind == RsvKind.予約禁止)) {

                    //終了インジケーターの作成
                    Label lnI = new Label();
                    // The end indicator is a thin strip docked at the bottom (4 px), or at the
                    // right (6 px) in the chair view, and is built for every state except
                    // departed. Its Tag matches lnk's, and labelBackColor makes it match the lower
                    // edge of the block. The lblExtend_* mouse handlers attach to it.
                    lnI.AllowDrop = true;
                    if(Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横) {
                        lnI.Dock = DockStyle.Bottom;
                        lnI.Height = 4;
                    } else {
                        lnI.Dock = DockStyle.Right;
                        lnI.Width = 6;
                    }
                    lnI.Margin = new Padding(0);
                    lnI.Padding = new Padding(0);
                    lnI.Tag = dtSqlTable.Rows[i]["予約コード"].ToString() + dtSqlTable.Rows[i]["サブ"].ToString();
                    lnI.BackColor = labelBackColor;
                    lnI.MouseDown += new MouseEventHandler(lblExtend_MouseDown);
                    lnI.MouseLeave += new EventHandler(lblExtend_MouseLeave);
                    lnI.MouseMove += new MouseEventHandler(lblExtend_MouseMove);
                    lnI.MouseUp += new MouseEventHandler(lblExtend_MouseUp);
                    pR.Controls.Add(lnI);
                    ri.ExtendLabel = lnI;

                }
                // Only rows that reach this point enter RsvInfoList. Skipped rows and rows with
                // zero height leave no entry.
                RsvInfoList.Add(ri);

            }
            // ------------------> 予約枠の作成終了
            dtRefreshMultiCtl = DateTime.Now;

        }
    }
}
