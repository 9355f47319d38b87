/*
 * Builds a floating copy of a reservation panel for the chart, and later hides the copy and
 * restores the original's colours. PanelClone takes one RsvInfo and builds the copy in layers:
 * status icons laid left to right, a background label that fills the panel and holds the name and
 * menu text, a gradient chosen from the reservation state, and, in the horizontal chair layout, a
 * staff-colour strip. The copy is added to pnlDgv and tagged with RsvCode + Sub. PanelCloneDelete
 * uses that same key to find the matching entry in RsvInfoList, repaints that entry's BackLabel
 * and ExtendLabel, then hides and clears pnlMove and restarts tmRefresh. Both methods read shared
 * control state: iRsvWidth, iRsvHeight and the p_ display flags.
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

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約表
    /// </summary>
    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// 予約パネルクローンを生成して返却
        /// </summary>
        /// <param name="ri"></param>
        /// <returns></returns>
        private PanelNoHit PanelClone(RsvInfo ri)
        {
            // iMargin is added to the name font size and iRsvMenu to the menu font size. Both stay
            // 0 except for the large 150x80 cell size, where they become 3 and 2, so the name is
            // drawn at GUEST_NAME_FONT_SIZE + 3 and the menu at 7 + 2 = 9 points.
            int iMargin = 0;
            int iRsvMenu = 0;
            // The copy is added to pnlDgv further down, so the caller gets back a panel that
            // already has a parent and is already on screen.
            PanelNoHit pnlClone = new PanelNoHit();
            LabelNoHit lblBlack = new LabelNoHit();
            LabelNoHit lblName;

            // A 予約禁止 (blocked) slot gets no icons at all, only the background fill and its Comment
            // text, so the whole icon block is skipped for it.
            if (ri.RsvKind != RsvKind.予約禁止)
            {
                // サイズが150x80(大)の場合はサイズ倍率を上げる
                if ((iRsvWidth == 150) && (iRsvHeight == 80))
                {
                    // These values are used only for font sizes. Icon scaling goes through the
                    // separate big flag passed to every LabelIcon.Init call.
                    iMargin = 3;
                    iRsvMenu = 2;
                }

                //クローン上のアイコンX位置
                int iWariateX = 2;

                //クローン上のアイコンY位置
                int iWariateY = 0;

                // 垂直方向の位置合わせ
                if ((iRsvWidth == 150) && (iRsvHeight == 80) && p_RsvMenuDisp)
                {

                    //1.5倍はメニュー有
                    iWariateY = 37;

                }
                else if ((iRsvWidth == 150) && (iRsvHeight == 80) && p_RsvMenuDisp == false)
                {
                    //1.5倍はメニュー無
                    iWariateY = 27;
                }
                else if (p_RsvMenuDisp)
                {
                    // The icon row sits under the name, and under the menu line when p_RsvMenuDisp
                    // is on, which is why the Y values differ. The menu label is placed at Y 20
                    // (large) or 11 (normal), so the icons at 37 or 24 fall below it; without a
                    // menu they move up to 27 or 16.
                    iWariateY = 24;
                }
                else
                {
                    iWariateY = 16;
                }

                // big is true only for the exact 150x80 size; any other size, even a larger one,
                // gets the normal icons.
                bool big = (iRsvWidth == 150) && (iRsvHeight == 80) ? true : false;

                // 性別
                if ((ri.DispSeibetu == "0" || ri.DispSeibetu == "1") && p_IconDisp_Gender)
                {
                    // DispSeibetu "0" gives the 女 icon and "1" gives 男. Any other value, or
                    // p_IconDisp_Gender off, adds nothing and leaves iWariateX unchanged, so the
                    // next icon moves left to take its place.
                    LabelIcon lblSeibetu = new LabelIcon();
                    if (ri.DispSeibetu == "0")
                    {
                        lblSeibetu.Init(IconKind.女, big);
                    }
                    else if (ri.DispSeibetu == "1")
                    {
                        lblSeibetu.Init(IconKind.男, big);
                    }
                    // Each icon is placed at the running iWariateX and then advances it by its own
                    // Width plus Space. For example, with Width 14 and Space 2, a first icon at X
                    // 2 puts the next one at X 18.
                    lblSeibetu.Location = new System.Drawing.Point(iWariateX, iWariateY);
                    pnlClone.Controls.Add(lblSeibetu);

                    iWariateX = iWariateX + lblSeibetu.Width + lblSeibetu.Space;
                }

                // 予約カテゴリ
                if (ri.DispRsv != "" && p_IconDisp_Rsv)
                {
                    // Each remaining icon follows the same pattern: it appears only when its Disp
                    // string is not "" and its p_IconDisp flag is on. The order of these blocks
                    // fixes the left-to-right order on the panel.
                    LabelIcon lblRsvKbn = new LabelIcon();
                    lblRsvKbn.Init(IconKind.予, big);
                    lblRsvKbn.Location = new System.Drawing.Point(iWariateX, iWariateY);
                    pnlClone.Controls.Add(lblRsvKbn);

                    iWariateX = iWariateX + lblRsvKbn.Width + lblRsvKbn.Space;
                }

                // 会員状況
                if (ri.DispAsmobi != "" && p_IconDisp_Asmobi)
                {
                    LabelIcon lblAsmobi = new LabelIcon();

                    // Both dates are parsed with TryParse. An unparseable string leaves its flag
                    // false, and the checks below then fall back to the plain 会 icon.
                    DateTime insDate = new DateTime();      // 入会日
                    DateTime updDate = new DateTime();      // 更新日
                    bool bInsDate = DateTime.TryParse(ri.BestInsDate, out insDate);         // 入会日
                    bool bUpdDate = DateTime.TryParse(ri.BestUpdDate, out updDate);        // 更新日

                    // 入会であれば入会アイコン
                    if (bInsDate && insDate.ToString("yyyyMMdd") == DateTime.Now.ToString("yyyyMMdd"))
                    {
                        // The join date is today, compared as yyyyMMdd so the time of day is
                        // ignored; that shows the join icon even if the update date is also today.
                        lblAsmobi.Init(IconKind.会_入会, big);
                        // 更新であれば更新アイコン
                    }
                    else if (bInsDate && bUpdDate && long.Parse(insDate.ToString("yyyyMMdd")) < long.Parse(DateTime.Now.ToString("yyyyMMdd")) && long.Parse(updDate.ToString("yyyyMMdd")) == long.Parse(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        // The update icon needs both dates to parse, a join date on an earlier
                        // day, and an update date of today. The yyyyMMdd strings are parsed to
                        // long so earlier days compare lower, e.g. 20xx0105 is less than 20xx0106.
                        lblAsmobi.Init(IconKind.会_更新, big);
                    }
                    else
                    {
                        // All other cases, including an update date on any day but today, show the
                        // general 会 icon.
                        lblAsmobi.Init(IconKind.会, big);
                    }

                    lblAsmobi.Location = new System.Drawing.Point(iWariateX, iWariateY);
                    pnlClone.Controls.Add(lblAsmobi);
                    iWariateX = iWariateX + lblAsmobi.Width + lblAsmobi.Space;
                }

                // 誕生月
                if (ri.DispBirthMonth != "" && p_IconDisp_Birth)
                {
                    LabelIcon lblBirth = new LabelIcon();
                    lblBirth.Init(IconKind.誕, big);
                    lblBirth.Location = new System.Drawing.Point(iWariateX, iWariateY);
                    pnlClone.Controls.Add(lblBirth);

                    iWariateX = iWariateX + lblBirth.Width + lblBirth.Space;
                }

                // 早割
                if (ri.DispHayawari != "" && p_IconDisp_Early)
                {
                    LabelIcon lblHayawari = new LabelIcon();
                    lblHayawari.Init(IconKind.早, big);
                    lblHayawari.Location = new System.Drawing.Point(iWariateX, iWariateY);
                    pnlClone.Controls.Add(lblHayawari);

                    iWariateX += lblHayawari.Width + lblHayawari.Space;
                }

                // 既読/未読
                if ((Classes.Global.GetHensuData("90015") == "1" && int.Parse(ri.RsvCode.Substring(8)) >= 0) && ri.DispBrowse != "" && p_IconDisp_Read)
                {
                    // The condition above reads the part of RsvCode after its first eight
                    // characters as an int. A code of eight characters or fewer, or with a
                    // non-numeric tail, throws there, and PanelClone has no catch. The icon is 未
                    // only when BrowseLabel.Text is exactly "未"; anything else shows 既.
                    LabelIcon lblBrowse = new LabelIcon();
                    if (ri.BrowseLabel.Text == "未")
                    {
                        lblBrowse.Init(IconKind.未, big);
                    }
                    else
                    {
                        lblBrowse.Init(IconKind.既, big);
                    }
                    lblBrowse.Location = new System.Drawing.Point(iWariateX, iWariateY);
                    pnlClone.Controls.Add(lblBrowse);

                    iWariateX += lblBrowse.Width + lblBrowse.Space;
                }

                // コメント
                if (ri.DispComment != "" && p_IconDisp_Comment)
                {
                    // The comment icon is the last one in the row; nothing after this reads
                    // iWariateX.
                    LabelIcon lblComment = new LabelIcon();
                    lblComment.Init(IconKind.コ, big);
                    lblComment.Location = new System.Drawing.Point(iWariateX, iWariateY);
                    pnlClone.Controls.Add(lblComment);

                    iWariateX += lblComment.Width + lblComment.Space;
                }
            }

            // 説明(縁取り)
            lblBlack.AllowDrop = true;
            // lblBlack fills the whole copy. It carries the gradient as its Image and is the
            // parent of the name and menu labels, so those draw on top of the gradient.
            lblBlack.Dock = System.Windows.Forms.DockStyle.Fill;
            lblBlack.Location = new System.Drawing.Point(0, 0);
            lblBlack.Margin = new System.Windows.Forms.Padding(0);
            lblBlack.Padding = new System.Windows.Forms.Padding(0);

            // lblBlack is added before the panel is sized further down, so the Fill docking takes
            // its size from the panel. The background bitmaps later read lblBlack.Width and
            // Height.
            pnlClone.Controls.Add(lblBlack);

            // 名前
            lblName = new LabelNoHit();
            // The name font grows with iMargin, so the large cell size gives a name 3 points
            // bigger than normal.
            lblName.Font = new Font("Meiryo UI", GUEST_NAME_FONT_SIZE + iMargin, FontStyle.Regular, GraphicsUnit.Point, (byte)(128));
            lblName.AutoSize = true;
            // The -2,-2 offset pulls the name text up and left into the frame's corner.
            lblName.Location = new System.Drawing.Point(-2, -2);
            lblName.Margin = new System.Windows.Forms.Padding(0);
            lblName.Padding = new System.Windows.Forms.Padding(0);
            lblName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            if (ri.RsvKind != RsvKind.予約禁止)
            {
                // Reservations show the guest name with " 様" added. A blocked slot shows its
                // Comment instead, since it has no guest.
                lblName.Text = ri.GuestName + " 様";
            }
            else
            {
                lblName.Text = ri.Comment;
            }
            // The transparent background lets the gradient on lblBlack show through behind the
            // text.
            lblName.BackColor = Color.Transparent;
            if (ri.RsvKind != RsvKind.予約禁止)
            {
                // Normal reservations take their text colour from DispFontColor. Blocked slots
                // always use MidnightBlue, to match their flat LightSteelBlue fill.
                lblName.ForeColor = ri.DispFontColor;
            }
            else
            {
                lblName.ForeColor = Color.MidnightBlue;
            }

            // The name label is attached to lblBlack, not to pnlClone, so it stacks above the fill
            // rather than beside it.
            lblBlack.Controls.Add(lblName);

            // クローン設定
            pnlClone.Height = ri.Panel.Height;
            pnlClone.Width = ri.Panel.Width;
            // The white BackColor is what shows where no gradient image is drawn, which is any
            // RsvKind not handled below.
            pnlClone.BackColor = System.Drawing.Color.White;
            pnlClone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // Adding the copy to pnlDgv and bringing it to front makes it draw above the grid and
            // every other reservation panel.
            pnlDgv.Controls.Add(pnlClone);
            pnlClone.BringToFront();

            // 予約情報の設定
            // 背景
            if (ri.RsvKind == RsvKind.未来店)
            {
                // Each background branch follows the same steps: make a bitmap slightly larger
                // than lblBlack, draw on it with a default vertical gradient brush, possibly swap
                // in a setting-specific brush, fill the whole area, and set the bitmap as
                // lblBlack.Image. The brush and Graphics are then disposed; the bitmap is kept as
                // the label's image.
                Bitmap bmpM = new Bitmap(lblBlack.Width + 1, lblBlack.Height + 2);
                Graphics gM = Graphics.FromImage(bmpM);
                LinearGradientBrush gbM =
                        new LinearGradientBrush(gM.VisibleClipBounds,
                                                Color.White,
                                                Color.WhiteSmoke,
                                                LinearGradientMode.Vertical);

                // #9447_①_新規指名(色_上段) +_②_新規指名(色_下段)
                //#9447 背景色
                if (Classes.Global.g_TreatKind == "DORRIRIA")  // Loginの「トリ先設定」で”DORRIRIA”以外は以前の処理方式とする
                {
                    // Only when g_TreatKind equals the literal tested here is the colour chosen
                    // from visit history. A customer counts as new if NewKbn is "1" or VisitCount
                    // is 0, as semi-existing for 1 to 3 visits, and as existing for 4 or more.
                    // Each group is then split by whether NominateKbn is "1". For example,
                    // VisitCount 2 with NominateKbn "0" and NewKbn not "1" selects the 準既存フリー
                    // pair.
                    if (((ri.NewKbn == "1") || (ri.VisitCount == 0)) && (ri.NominateKbn == "1"))
                    {
                        // Replacing gbM here drops the default brush object without disposing it.
                        // Only the last brush assigned is disposed after the fill.
                        gbM = new LinearGradientBrush(
                                            gM.VisibleClipBounds,
                                            DORRIRIA_COLOR_新規指名未来店_上,
                                            DORRIRIA_COLOR_新規指名未来店_下,
                                            LinearGradientMode.Vertical);

                        // #9447_③_新規フリー(色_上段) +_④_新規フリー(色_下段)
                    }
                    else if (((ri.NewKbn == "1") || (ri.VisitCount == 0)) && (ri.NominateKbn != "1"))
                    {
                        gbM = new LinearGradientBrush(
                                            gM.VisibleClipBounds,
                                            DORRIRIA_COLOR_新規フリー未来店_上,
                                            DORRIRIA_COLOR_新規フリー未来店_下,
                                            LinearGradientMode.Vertical);

                        // #9447_⑤_準既(色_上段) +_⑥_準既(色_下段)
                    }
                    else if ((ri.VisitCount >= 1 && ri.VisitCount <= 3) && (ri.NominateKbn == "1"))
                    {
                        gbM = new LinearGradientBrush(
                                            gM.VisibleClipBounds,
                                            DORRIRIA_COLOR_準既存指名未来店_上,
                                            DORRIRIA_COLOR_準既存指名未来店_下,
                                            LinearGradientMode.Vertical);

                        // #9447_⑦_準既フリー(色_上段) +_⑧_準既フリー(色_下段)
                    }
                    else if ((ri.VisitCount >= 1 && ri.VisitCount <= 3) && (ri.NominateKbn != "1"))
                    {
                        gbM = new LinearGradientBrush(
                                            gM.VisibleClipBounds,
                                            DORRIRIA_COLOR_準既存フリー未来店_上,
                                            DORRIRIA_COLOR_準既存フリー未来店_下,
                                            LinearGradientMode.Vertical);

                        // #9447_⑨_既存(色_上段) +_⑩_既存(色_下段)
                    }
                    else if ((ri.VisitCount >= 4) && (ri.NominateKbn == "1"))
                    {
                        gbM = new LinearGradientBrush(
                                            gM.VisibleClipBounds,
                                            DORRIRIA_COLOR_既存指名未来店_上,
                                            DORRIRIA_COLOR_既存指名未来店_下,
                                            LinearGradientMode.Vertical);

                        // #9447_⑪_既存フリー(色_上段) +_⑫_既存フリー(色_下段)
                    }
                    else if ((ri.VisitCount >= 4) && (ri.NominateKbn != "1"))
                    {
                        // A negative VisitCount with NewKbn not "1" matches none of these branches
                        // and keeps the default White to WhiteSmoke gradient.
                        gbM = new LinearGradientBrush(
                                            gM.VisibleClipBounds,
                                            DORRIRIA_COLOR_既存フリー未来店_上,
                                            DORRIRIA_COLOR_既存フリー未来店_下,
                                            LinearGradientMode.Vertical);
                    }
                }

                // The fill covers the whole bitmap, so the chosen top colour runs down smoothly
                // into the bottom colour.
                gM.FillRectangle(gbM, gM.VisibleClipBounds);
                lblBlack.Image = bmpM;
                gbM.Dispose();
                gM.Dispose();
            }
            else if (ri.RsvKind == RsvKind.来店中)
            {
                Bitmap bmpS = new System.Drawing.Bitmap(lblBlack.Width + 1, lblBlack.Height + 2);
                Graphics gS = Graphics.FromImage(bmpS);
                // An in-store (来店中) reservation defaults to Azure to LightSkyBlue. Under the
                // matching g_TreatKind, the only split is nominated or free, and VisitCount plays
                // no part.
                LinearGradientBrush gbS =
                        new LinearGradientBrush(gS.VisibleClipBounds,
                                                Color.Azure,
                                                Color.LightSkyBlue,
                                                LinearGradientMode.Vertical);

                // #9447_⑬_指名来店(色_上段) +_⑭_指名来店(色_下段)
                //#9447 背景色
                if (Classes.Global.g_TreatKind == "DORRIRIA")  // Loginの「トリ先設定」で”DORRIRIA”以外は以前の処理方式とする
                {
                    // NominateKbn exactly "1" counts as nominated; any other value, including
                    // empty, takes the free colours.
                    if (ri.NominateKbn == "1")
                    {
                        gbS = new LinearGradientBrush(
                                        gS.VisibleClipBounds,
                                        DORRIRIA_COLOR_指名来店_上,
                                        DORRIRIA_COLOR_指名来店_下,
                                        LinearGradientMode.Vertical);

                        // #9447_⑮_フリー来店(色_上段) +_⑯_フリー来店(色_下段)
                    }
                    else
                    {
                        gbS = new LinearGradientBrush(
                                        gS.VisibleClipBounds,
                                        DORRIRIA_COLOR_フリー来店_上,
                                        DORRIRIA_COLOR_フリー来店_下,
                                        LinearGradientMode.Vertical);
                    }
                }

                gS.FillRectangle(gbS, gS.VisibleClipBounds);
                lblBlack.Image = bmpS;
                gbS.Dispose();
                gS.Dispose();
            }
            else if (ri.RsvKind == RsvKind.仮登録)
            {
                Bitmap bmpK = new Bitmap(lblBlack.Width + 1, lblBlack.Height + 2);
                Graphics gK = Graphics.FromImage(bmpK);
                // A provisional (仮登録) reservation defaults to NavajoWhite to SandyBrown. Under the
                // matching g_TreatKind it reuses the same 指名来店 and フリー来店 pairs as the in-store
                // case, so the two states look the same there.
                LinearGradientBrush gbK =
                        new LinearGradientBrush(gK.VisibleClipBounds,
                                                Color.NavajoWhite,
                                                Color.SandyBrown,
                                                LinearGradientMode.Vertical);

                // #9447_⑰_指名来店(色_上段) +_⑱_指名来店(色_下段)
                //#9447 背景色
                if (Classes.Global.g_TreatKind == "DORRIRIA")  // Loginの「トリ先設定」で”DORRIRIA”以外は以前の処理方式とする
                {
                    if (ri.NominateKbn == "1")
                    {
                        gbK = new LinearGradientBrush(
                                        gK.VisibleClipBounds,
                                        DORRIRIA_COLOR_指名来店_上,
                                        DORRIRIA_COLOR_指名来店_下,
                                        LinearGradientMode.Vertical);

                        // #9447_⑲_フリー来店(色_上段) +_⑳_フリー来店(色_下段)
                    }
                    else
                    {
                        gbK = new LinearGradientBrush(
                                        gK.VisibleClipBounds,
                                        DORRIRIA_COLOR_フリー来店_上,
                                        DORRIRIA_COLOR_フリー来店_下,
                                        LinearGradientMode.Vertical);
                    }
                }

                gK.FillRectangle(gbK, gK.VisibleClipBounds);
                lblBlack.Image = bmpK;
                gbK.Dispose();
                gK.Dispose();
            }
            else if (ri.RsvKind == RsvKind.退店済)
            {
                // A departed (退店済) reservation is always Silver to Gray, whatever g_TreatKind is.
                Bitmap bmpT = new Bitmap(lblBlack.Width + 1, lblBlack.Height + 2);
                Graphics gT = Graphics.FromImage(bmpT);
                LinearGradientBrush gbT =
                        new LinearGradientBrush(gT.VisibleClipBounds,
                                                Color.Silver,
                                                Color.Gray,
                                                LinearGradientMode.Vertical);

                gT.FillRectangle(gbT, gT.VisibleClipBounds);
                lblBlack.Image = bmpT;
                gbT.Dispose();
                gT.Dispose();
            }
            else if (ri.RsvKind == RsvKind.予約禁止)
            {
                Bitmap bmpK = new Bitmap(lblBlack.Width + 1, lblBlack.Height + 2);
                Graphics gK = Graphics.FromImage(bmpK);
                // Both gradient ends are the same colour, so a blocked slot gets a flat
                // LightSteelBlue fill drawn through the same gradient steps.
                LinearGradientBrush gbK =
                        new LinearGradientBrush(gK.VisibleClipBounds,
                                                Color.LightSteelBlue,
                                                Color.LightSteelBlue,
                                                LinearGradientMode.Vertical);

                gK.FillRectangle(gbK, gK.VisibleClipBounds);
                lblBlack.Image = bmpK;
                gbK.Dispose();
                gK.Dispose();
            }

            // 横表の場合だけ、指名ラベルを書く
            if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                // The strip is 6 px wide and as tall as the copy. It sits at the right edge, and
                // Top -1 makes it overlap the panel's top border line.
                Label lblShimei = new LabelNoHit();
                lblShimei.Size = new Size(6, pnlClone.Height);
                lblShimei.BorderStyle = BorderStyle.FixedSingle;
                if (ri.RsvKind == RsvKind.予約禁止)
                {
                    // A blocked slot's strip has no border, so it blends into the flat fill.
                    lblShimei.BorderStyle = BorderStyle.None;
                }
                lblShimei.Top = -1;
                lblShimei.Left = pnlClone.Width - 6;

                // スタッフ色は文字列で与えられる
                int iStaffColor = 0;
                // An empty StaffColor, or one that does not parse as an int, leaves the strip
                // LightSteelBlue.
                if (ri.StaffColor == "" || (int.TryParse(ri.StaffColor, out iStaffColor)) == false)
                {
                    // 取れなかった時
                    lblShimei.BackColor = Color.White;
                    lblShimei.BackColor = Color.LightSteelBlue;
                }
                else
                {
                    // "X2" gives at least two hex digits, so short values are padded with "0" to
                    // six digits below. For example, 255 becomes "FF", then "0000FF". A value
                    // above 0xFFFFFF gives more than six digits; the loop then does nothing and
                    // only the first six digits are used.
                    string strStaffColHEX = iStaffColor.ToString("X2");

                    int iCnt6 = 6 - strStaffColHEX.Length;

                    // 指名色が、BGR表示。不足分"0"で補う
                    for (var i = 0; i < iCnt6; i++)
                    {
                        strStaffColHEX = "0" + strStaffColHEX;
                    }
                    string dmy;
                    // dmy, cnt and skn are the first, middle and last pairs of the six digits. In
                    // the 255 example they are "00", "00" and "FF".
                    dmy = strStaffColHEX.Substring(0, 2);
                    string cnt;
                    cnt = strStaffColHEX.Substring(2, 2);
                    string skn;
                    skn = strStaffColHEX.Substring(4, 2);

                    // The three pairs are parsed as hex. iRed gets the first pair and iBlue the
                    // last, but the call below passes iBlue as red and iRed as blue. So the stored
                    // int is read in blue-green-red order: 255 (0x0000FF) gives pure red.
                    int iRed = int.Parse(dmy, System.Globalization.NumberStyles.AllowHexSpecifier);
                    int iGreen = int.Parse(cnt, System.Globalization.NumberStyles.AllowHexSpecifier);
                    int iBlue = int.Parse(skn, System.Globalization.NumberStyles.AllowHexSpecifier);
                    // シフト部の黒を出せるようにする
                    if ((iRed == 0) && (iGreen == 128) && (iBlue == 0))
                        iGreen = 129;
                    // The arguments are in red, green, blue order, with iBlue passed as red.
                    lblShimei.BackColor = Color.FromArgb(iBlue, iGreen, iRed);
                }

                // 取れた色をセット
                pnlClone.Controls.Add(lblShimei);
                // Bringing the strip to front keeps it above lblBlack, which fills the same panel.
                lblShimei.BringToFront();
            }


            // メニュー名を取得するパラメータが"[予約表] メニュー名表示"にあった時だけ処理わける
            if (ri.RsvTech != "" && p_RsvMenuDisp)
            {

                // 予約の技術商品コードを取得して「予約技術商品マスタ」から表示順順に並べて技術商品の略称を返す
                string strCodeWk = "";
                // RsvTech is a comma-separated list of codes. Each code gets its own @codeN
                // parameter. For example, "A1,B2" gives strParamWk "@code0,@code1", two
                // parameters, and strCodeWk "'A1','B2'".
                string strParamWk = "";
                List<SqlParameter> listParam = new List<SqlParameter>();

                // Codes are bound as split, without trimming, so a space after a comma stays part
                // of that parameter's value.
                string[] strCodeAry = ri.RsvTech.Split(',');

                for (int i = 0; i < strCodeAry.Count(); i++)
                {
                    if (i > 0)
                    {
                        strCodeWk += ",";
                        strParamWk += ",";
                    }
                    strCodeWk += "'" + strCodeAry[i] + "'";
                    strParamWk += "@code" + i;
                    listParam.Add(new SqlParameter("@code" + i, strCodeAry[i]));
                }
                // 技術商品コードを取得する
                DataTable dtRsvTech = new DataTable();
                StringBuilder sb = new StringBuilder();

                // 取得した予約データの予約技術商品コードを
                // 予約技術情報マスタ参照LIST差に一応追加
                List<string> List予約技術情報マスタ参照LIST = strCodeWk.Replace(" ", "").Split(',').ToList();
                foreach (var item in List予約技術情報マスタ参照LIST)
                {
                    Classes.Global.InsertReservationTecCode(item.Replace("'", ""));
                }

                // The abbreviations come back sorted by the master's 表示順, not in the order of
                // RsvTech. Because IN is a set test, a code listed twice still matches its master
                // row only once.
                sb.Append(" SELECT 略称 FROM 予約技術商品マスタ WHERE 技術商品コード IN (" + strParamWk + ") ORDER BY 表示順");
                Classes.Utility.SelectSQL(sb, dtRsvTech, listParam);

                // 略称を取得していたら
                if (dtRsvTech.Rows.Count > 0)
                {
                    // [予約表] 予約の描画をして返却用PNLに載せる
                    LabelNoHit lblRsvTechName = new LabelNoHit();
                    lblRsvTechName.Margin = new System.Windows.Forms.Padding(0);
                    lblRsvTechName.Padding = new System.Windows.Forms.Padding(0);
                    lblRsvTechName.AutoSize = true;
                    // The menu font is 7 points, or 9 at the large size through iRsvMenu.
                    lblRsvTechName.Font = new System.Drawing.Font("Meiryo UI", 7 + iRsvMenu, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    lblRsvTechName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    lblRsvTechName.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
                    lblRsvTechName.BackColor = System.Drawing.Color.Transparent;

                    // The abbreviations are joined with ", ", e.g. two rows give "X, Y".
                    for (int i = 0; i < dtRsvTech.Rows.Count; i++)
                    {
                        if (i > 0)
                            lblRsvTechName.Text += ", ";
                        lblRsvTechName.Text += dtRsvTech.Rows[i]["略称"].ToString();
                    }

                    if ((iRsvWidth == 150) && (iRsvHeight == 80))
                    {
                        // The menu line sits just below the name: Y 20 in the large size, Y 11
                        // otherwise. The icon row Y values chosen earlier leave room for it.
                        lblRsvTechName.Location = new System.Drawing.Point(0, 20);
                    }
                    else
                    {
                        lblRsvTechName.Location = new System.Drawing.Point(0, 11);
                    }

                    // Like the name, the menu label is a child of lblBlack, so it draws over the
                    // gradient.
                    lblBlack.Controls.Add(lblRsvTechName);
                }
            }

            // Tag(データ照合用)
            pnlClone.Tag = ri.RsvCode + ri.Sub;

            // 返却
            return pnlClone;
        }

        /// <summary>
        /// 移動対象の予約パネルＰＮＬを削除
        /// </summary>
        private void PanelCloneDelete()
        {
            // Any exception is logged and swallowed. If it happens before the hide step, pnlMove
            // stays visible and set, and tmRefresh is not restarted.
            try
            {
                // Nullの場合は処理を行わない
                if (pnlMove == null) return;

                // 予約情報リストから予約パネルを検索する
                foreach (RsvInfo ri in RsvInfoList)
                {
                    // 予約コードが一致するか
                    if (ri.RsvCode + ri.Sub == pnlMove.Tag.ToString())
                    {
                        Color cBeside = new Color();

                        // 予約状態から背景を抜き出す
                        if (ri.RsvKind == RsvKind.未来店)
                        {
                            // The colour choice repeats PanelClone's, but the result goes onto the
                            // matching entry's own BackLabel, sized from that label.
                            Bitmap bmpM = new Bitmap(ri.BackLabel.Width + 1, ri.BackLabel.Height + 2);
                            Graphics gM = Graphics.FromImage(bmpM);
                            LinearGradientBrush gbM =
                                    new LinearGradientBrush(gM.VisibleClipBounds,
                                                            Color.White,
                                                            Color.WhiteSmoke,
                                                            LinearGradientMode.Vertical);
                            // cBeside always takes the bottom colour of the chosen gradient. It is
                            // later put on ExtendLabel so the icon area matches the lower edge of
                            // the fill.
                            cBeside = Color.WhiteSmoke;

                            // #9447_①_新規指名(色_上段) +_②_新規指名(色_下段)
                            //#9447 背景色
                            if (Classes.Global.g_TreatKind == "DORRIRIA")  // Loginの「トリ先設定」で”DORRIRIA”以外は以前の処理方式とする
                            {
                                // The conditions match PanelClone exactly: new, 1 to 3 visits, or
                                // 4 or more, each split by nomination. A negative VisitCount with
                                // NewKbn not "1" keeps White to WhiteSmoke, with WhiteSmoke as the
                                // side colour.
                                if (((ri.NewKbn == "1") || (ri.VisitCount == 0)) && (ri.NominateKbn == "1"))
                                {
                                    gbM = new LinearGradientBrush(
                                                        gM.VisibleClipBounds,
                                                        DORRIRIA_COLOR_新規指名未来店_上,
                                                        DORRIRIA_COLOR_新規指名未来店_下,
                                                        LinearGradientMode.Vertical);
                                    // The side colour is set in every branch alongside its brush,
                                    // so the two cannot differ.
                                    cBeside = DORRIRIA_COLOR_新規指名未来店_下;
                                    // #9447_③_新規フリー(色_上段) +_④_新規フリー(色_下段)
                                }
                                else if (((ri.NewKbn == "1") || (ri.VisitCount == 0)) && (ri.NominateKbn != "1"))
                                {
                                    gbM = new LinearGradientBrush(
                                                        gM.VisibleClipBounds,
                                                        DORRIRIA_COLOR_新規フリー未来店_上,
                                                        DORRIRIA_COLOR_新規フリー未来店_下,
                                                        LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_新規フリー未来店_下;
                                    // #9447_⑤_準既(色_上段) +_⑥_準既(色_下段)
                                }
                                else if ((ri.VisitCount >= 1 && ri.VisitCount <= 3) && (ri.NominateKbn == "1"))
                                {
                                    gbM = new LinearGradientBrush(
                                                        gM.VisibleClipBounds,
                                                        DORRIRIA_COLOR_準既存指名未来店_上,
                                                        DORRIRIA_COLOR_準既存指名未来店_下,
                                                        LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_準既存指名未来店_下;
                                    // #9447_⑦_準既フリー(色_上段) +_⑧_準既フリー(色_下段)
                                }
                                else if ((ri.VisitCount >= 1 && ri.VisitCount <= 3) && (ri.NominateKbn != "1"))
                                {
                                    gbM = new LinearGradientBrush(
                                                        gM.VisibleClipBounds,
                                                        DORRIRIA_COLOR_準既存フリー未来店_上,
                                                        DORRIRIA_COLOR_準既存フリー未来店_下,
                                                        LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_準既存フリー未来店_下;
                                    // #9447_⑨_既存(色_上段) +_⑩_既存(色_下段)
                                }
                                else if ((ri.VisitCount >= 4) && (ri.NominateKbn == "1"))
                                {
                                    gbM = new LinearGradientBrush(
                                                        gM.VisibleClipBounds,
                                                        DORRIRIA_COLOR_既存指名未来店_上,
                                                        DORRIRIA_COLOR_既存指名未来店_下,
                                                        LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_既存指名未来店_下;
                                    // #9447_⑪_既存フリー ( 色_上段)+ _⑫_既存フリー(色_下段)
                                }
                                else if ((ri.VisitCount >= 4) && (ri.NominateKbn != "1"))
                                {
                                    gbM = new LinearGradientBrush(
                                                        gM.VisibleClipBounds,
                                                        DORRIRIA_COLOR_既存フリー未来店_上,
                                                        DORRIRIA_COLOR_既存フリー未来店_下,
                                                        LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_既存フリー未来店_下;
                                }
                            }

                            gM.FillRectangle(gbM, gM.VisibleClipBounds);
                            // The new bitmap replaces BackLabel.Image; the brush and Graphics are
                            // disposed, the bitmap is kept.
                            ri.BackLabel.Image = bmpM;

                            gbM.Dispose();
                            gM.Dispose();

                            // アイコンの背景色も戻しておく
                            ri.ExtendLabel.BackColor = cBeside;
                        }
                        else if (ri.RsvKind == RsvKind.来店中)
                        {
                            Bitmap bmpS = new System.Drawing.Bitmap(ri.BackLabel.Width + 1, ri.BackLabel.Height + 2);
                            Graphics gS = Graphics.FromImage(bmpS);
                            LinearGradientBrush gbS =
                                    new LinearGradientBrush(gS.VisibleClipBounds,
                                                            Color.Azure,
                                                            Color.LightSkyBlue,
                                                            LinearGradientMode.Vertical);
                            // The in-store default side colour is LightSkyBlue, the bottom of the
                            // Azure to LightSkyBlue gradient.
                            cBeside = Color.LightSkyBlue;

                            // #9447_⑬_指名来店(色_上段) +_⑭_指名来店(色_下段)
                            //#9447 背景色
                            if (Classes.Global.g_TreatKind == "DORRIRIA")  // Loginの「トリ先設定」で”DORRIRIA”以外は以前の処理方式とする
                            {
                                if (ri.NominateKbn == "1")
                                {
                                    gbS = new LinearGradientBrush(
                                                    gS.VisibleClipBounds,
                                                    DORRIRIA_COLOR_指名来店_上,
                                                    DORRIRIA_COLOR_指名来店_下,
                                                    LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_指名来店_下;
                                    // #9447_⑮_フリー来店(色_上段) +_⑯_フリー来店(色_下段)
                                }
                                else
                                {
                                    gbS = new LinearGradientBrush(
                                                    gS.VisibleClipBounds,
                                                    DORRIRIA_COLOR_フリー来店_上,
                                                    DORRIRIA_COLOR_フリー来店_下,
                                                    LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_フリー来店_下;
                                }
                            }

                            gS.FillRectangle(gbS, gS.VisibleClipBounds);
                            ri.BackLabel.Image = bmpS;
                            gbS.Dispose();
                            gS.Dispose();

                            // アイコンの背景色も戻しておく
                            ri.ExtendLabel.BackColor = cBeside;
                        }
                        else if (ri.RsvKind == RsvKind.仮登録)
                        {
                            Bitmap bmpK = new Bitmap(ri.BackLabel.Width + 1, ri.BackLabel.Height + 2);
                            Graphics gK = Graphics.FromImage(bmpK);
                            LinearGradientBrush gbK =
                                    new LinearGradientBrush(gK.VisibleClipBounds,
                                                            Color.NavajoWhite,
                                                            Color.SandyBrown,
                                                            LinearGradientMode.Vertical);
                            // The provisional default side colour is SandyBrown. Under the
                            // matching g_TreatKind it shares the 指名来店 and フリー来店 bottoms with the
                            // in-store case.
                            cBeside = Color.SandyBrown;

                            // #9447_⑰_指名来店(色_上段) +_⑱_指名来店(色_下段)
                            //#9447 背景色
                            if (Classes.Global.g_TreatKind == "DORRIRIA")  // Loginの「トリ先設定」で”DORRIRIA”以外は以前の処理方式とする
                            {
                                if (ri.NominateKbn == "1")
                                {
                                    gbK = new LinearGradientBrush(
                                                    gK.VisibleClipBounds,
                                                    DORRIRIA_COLOR_指名来店_上,
                                                    DORRIRIA_COLOR_指名来店_下,
                                                    LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_指名来店_下;
                                    // #9447_⑲_フリー来店(色_上段) +_⑳_フリー来店(色_下段)
                                }
                                else
                                {
                                    gbK = new LinearGradientBrush(
                                                    gK.VisibleClipBounds,
                                                    DORRIRIA_COLOR_フリー来店_上,
                                                    DORRIRIA_COLOR_フリー来店_下,
                                                    LinearGradientMode.Vertical);
                                    cBeside = DORRIRIA_COLOR_フリー来店_下;
                                }
                            }

                            gK.FillRectangle(gbK, gK.VisibleClipBounds);
                            ri.BackLabel.Image = bmpK;
                            gbK.Dispose();
                            gK.Dispose();

                            // アイコンの背景色も戻しておく
                            ri.ExtendLabel.BackColor = cBeside;
                        }
                        // Only the first matching entry is restored; the loop stops there.
                        // Departed and blocked entries match but have no branch, so nothing is
                        // repainted for them.
                        break;
                    }
                }

                // 最後に移動パネルを削除する
                pnlMove.Visible = false;
                // Clearing pnlMove makes a second call return at the null check without doing
                // anything.
                pnlMove = null;
                // 再描画開始
                tmRefresh.Start();
            }
            catch (Exception ex)
            {
                // Only the exception text is logged. The caller is not told, and the timer restart
                // is skipped.
                Classes.Utility.ErrLog(ex.ToString());
            }
        }

    }
}
