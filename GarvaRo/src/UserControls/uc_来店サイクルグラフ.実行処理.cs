/*
 * Fills three C1 charts (全体, 女性, 男性) with twelve consecutive monthly values, shown in days, and
 * labels each month, but only when the chosen year and month fall inside the allowed range.
 * OdaMain checks that range and clears the screen. It then walks twelve slots: for each slot it
 * asks NobunagaMain for a one-row table of nine columns, copies the values into per-series x/y
 * arrays and labels, and moves the shared period fields forward one month. After the loop it
 * colours each series' lowest and highest months, sets each chart's Y axis with a five-unit
 * margin, pushes the arrays into the chart series, writes twelve-month averages and shows or hides
 * each series. The asmobi_Hensu flag decides whether member and non-member labels, averages and
 * axis ranges take part.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using System.Data;
using System.Linq;
using System.Drawing;

namespace GarvaRo.UserControls
{
    public partial class uc_来店サイクルグラフ : uc_ベース用
    {
        #region 実行処理

        /// <summary>
        /// Runs the whole build of the three charts. It reads the period fields dayStartDay,
        /// dayEndDay, strKaishiDay and strEndDay as they stand when called, and it leaves them
        /// advanced by up to twelve months. The nine-element series order is always 0 = 全体, 1 = 会員,
        /// 2 = 非会員 in every chart, which the display combos at the end rely on.
        /// </summary>
        private void OdaMain()
        {
            string strLog = "";

            // Builds the first day of the selected month, e.g. 2023 and 4 give 2023/04/01. The
            // combos' SelectedItem must not be null, and the parse sits outside the try block, so
            // a failure here is not caught by this method.
            DateTime dt_cmb = DateTime.Parse(cmb年.SelectedItem.ToString() + "/" + cmb月.SelectedItem.ToString() + "/01");

            // checkSentaku_Start and checkSentaku_End bound the selectable months inclusively. A
            // date outside them only shows a message and draws nothing.
            if (dt_cmb < checkSentaku_Start || dt_cmb > checkSentaku_End)
            {
                // When both bounds are equal only one month is allowed, so the message names a
                // single month instead of a range.
                if (checkSentaku_Start == checkSentaku_End)
                {
                    strLog = "来店期間は" + checkSentaku_End.ToString("yyyy年MM月") + "を指定して下さい。";
                }
                else
                {
                    strLog = "来店期間は" + checkSentaku_Start.ToString("yyyy年MM月") + "～" + checkSentaku_End.ToString("yyyy年MM月") + "を指定して下さい。";
                }
                MessageBox.Show(strLog, "来店サイクルグラフ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //グラフクリアー
                ScreenClear();
                // ScreenClear and RaitenSet run before anything is read. Every value this method
                // writes afterwards lands on top of whatever state those calls leave.
                RaitenSet();
                // Group 0 of each chart is made visible before data arrives. The per-series
                // Show/Hide at the end then decides which of its three lines actually appear.
                c1Chart全体.ChartGroups.ChartGroupsCollection[0].Visible = true;
                c1Chart女性.ChartGroups.ChartGroupsCollection[0].Visible = true;
                c1Chart男性.ChartGroups.ChartGroupsCollection[0].Visible = true;

                DataTable dt = new DataTable();
                int i;
                int intRaikaijo = 1;
                // Takes references to the nine series up front; each chart's group 0 must hold at
                // least three series. These lines sit outside the try block, so a missing series
                // is not caught here.
                C1.Win.C1Chart.ChartDataSeries oSeries_全体_全体 = this.c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0];
                C1.Win.C1Chart.ChartDataSeries oSeries_全体_会員 = this.c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1];
                C1.Win.C1Chart.ChartDataSeries oSeries_全体_非会員 = this.c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2];
                C1.Win.C1Chart.ChartDataSeries oSeries_女性_全体 = this.c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0];
                C1.Win.C1Chart.ChartDataSeries oSeries_女性_会員 = this.c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1];
                C1.Win.C1Chart.ChartDataSeries oSeries_女性_非会員 = this.c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2];
                C1.Win.C1Chart.ChartDataSeries oSeries_男性_全体 = this.c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0];
                C1.Win.C1Chart.ChartDataSeries oSeries_男性_会員 = this.c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1];
                C1.Win.C1Chart.ChartDataSeries oSeries_男性_非会員 = this.c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2];

                // Turns the combo position into a count starting at 1: index 0 gives 1, index 2
                // gives 3, and no selection (-1) falls back to 1. The count is passed unchanged to
                // NobunagaMain on every pass.
                if (cmb来店回数.SelectedIndex == -1) { intRaikaijo = 1; }
                else { intRaikaijo = cmb来店回数.SelectedIndex + 1; }

                try
                {
                    // Each pass fills slot i (0–11) of every x/y array and label array, so all of
                    // them must hold at least twelve entries.
                    for (i = 0; i < 12; i++)
                    {
                        // With uriage_Shime "99", the third date passed on is the last calendar
                        // day of dayEndDay's month. Otherwise it is dayEndDay itself.
                        if (uriage_Shime == "99")
                        {
                            DateTime dtTemp;
                            dtTemp = new DateTime();
                            // Goes back to the 1st, adds a month and subtracts a day. For example,
                            // 2023/02/10 becomes 2023/02/01, then 2023/03/01, then 2023/02/28.
                            dtTemp = Convert.ToDateTime(dayEndDay.ToString("yyyy/MM/01"));
                            dtTemp = dtTemp.AddMonths(1);
                            dtTemp = dtTemp.AddDays(-1);
                            strEndDay2 = dtTemp.ToString("yyyy/MM/dd");
                        }
                        else
                        {
                            strEndDay2 = dayEndDay.ToString("yyyy/MM/dd");
                        }

                        // Queries the current period. Each later pass gets the period shifted by
                        // the date advance at the bottom of the loop.
                        dt = NobunagaMain(strKaishiDay, strEndDay, strEndDay2, intRaikaijo, strKaishiDay99, strEndDay99);

                        // A null table leaves slot i's arrays and labels exactly as they were
                        // before the loop, and jumps straight to the next pass.
                        if (dt == null)
                        {
                            continue;
                        }
                        // Only row 0 is read; the table must contain at least one row with these
                        // nine columns. Each value is taken as text so that an empty cell can be
                        // told apart from a number.
                        string strZentai = dt.Rows[0]["全体"].ToString();
                        string strKaiin = dt.Rows[0]["会員全体"].ToString();
                        string strHiKaiin = dt.Rows[0]["非会員全体"].ToString();
                        string strZentaiM = dt.Rows[0]["全体男性"].ToString();
                        string strKaiinM = dt.Rows[0]["会員男性"].ToString();
                        string strHiKaiinM = dt.Rows[0]["非会員男性"].ToString();
                        string strZentaiW = dt.Rows[0]["全体女性"].ToString();
                        string strKaiinW = dt.Rows[0]["会員女性"].ToString();
                        string strHiKaiinW = dt.Rows[0]["非会員女性"].ToString();

                        // An empty value skips both the label and the array slot, so that month
                        // keeps its earlier value in the chart, min/max and average. A non-numeric
                        // text makes float.Parse throw, which the catch below reports.
                        if (!string.IsNullOrEmpty(strZentai))
                        {
                            lbl_全体_全体[i].Text = strZentai + "日";
                            xp_全体_全体[i] = i;
                            yp_全体_全体[i] = float.Parse(strZentai);
                        }
                        if (!string.IsNullOrEmpty(strKaiin))
                        {
                            // Member and non-member day labels are written only when asmobi_Hensu
                            // is "1". The chart arrays below are filled either way.
                            if (asmobi_Hensu == "1")
                            {
                                lbl_会員_全体[i].Text = strKaiin + "日";
                            }

                            // The x value is just the slot index, so the chart places the twelve
                            // months at 0 to 11 in loop order.
                            xp_会員_全体[i] = i;
                            yp_会員_全体[i] = float.Parse(strKaiin);
                        }
                        if (!string.IsNullOrEmpty(strHiKaiin))
                        {
                            if (asmobi_Hensu == "1")
                            {
                                lbl_非会員_全体[i].Text = strHiKaiin + "日";
                            }

                            xp_非会員_全体[i] = i;
                            yp_非会員_全体[i] = float.Parse(strHiKaiin);
                        }

                        // Splits the period strings into year and month, e.g. "202304010000"
                        // becomes "2023/04-". Both strings must be at least six characters long.
                        // The same period labels are repeated for the 全体, 会員 and 非会員 rows.
                        lbl_全体_開始[i].Text = strKaishiDay.Substring(0, 4) + "/" + strKaishiDay.Substring(4, 2) + "-";
                        lbl_全体_終了[i].Text = strEndDay.Substring(0, 4) + "/" + strEndDay.Substring(4, 2);

                        if (!string.IsNullOrEmpty(strZentaiW))
                        {
                            lbl_全体_女性[i].Text = strZentaiW + "日";
                            xp_全体_女性[i] = i;
                            yp_全体_女性[i] = float.Parse(strZentaiW);
                        }
                        if (!string.IsNullOrEmpty(strKaiinW))
                        {
                            if (asmobi_Hensu == "1")
                            {
                                lbl_会員_女性[i].Text = strKaiinW + "日";
                            }

                            xp_会員_女性[i] = i;
                            yp_会員_女性[i] = float.Parse(strKaiinW);
                        }
                        if (!string.IsNullOrEmpty(strHiKaiinW))
                        {
                            if (asmobi_Hensu == "1")
                            {
                                lbl_非会員_女性[i].Text = strHiKaiinW + "日";
                            }

                            xp_非会員_女性[i] = i;
                            yp_非会員_女性[i] = float.Parse(strHiKaiinW);
                        }

                        lbl_会員_開始[i].Text = strKaishiDay.Substring(0, 4) + "/" + strKaishiDay.Substring(4, 2) + "-";
                        lbl_会員_終了[i].Text = strEndDay.Substring(0, 4) + "/" + strEndDay.Substring(4, 2);

                        if (!string.IsNullOrEmpty(strZentaiM))
                        {
                            lbl_全体_男性[i].Text = strZentaiM + "日";
                            xp_全体_男性[i] = i;
                            yp_全体_男性[i] = float.Parse(strZentaiM);
                        }
                        if (!string.IsNullOrEmpty(strKaiinM))
                        {
                            if (asmobi_Hensu == "1")
                            {
                                lbl_会員_男性[i].Text = strKaiinM + "日";
                            }

                            xp_会員_男性[i] = i;
                            yp_会員_男性[i] = float.Parse(strKaiinM);
                        }
                        if (!string.IsNullOrEmpty(strHiKaiinM))
                        {
                            if (asmobi_Hensu == "1")
                            {
                                lbl_非会員_男性[i].Text = strHiKaiinM + "日";
                            }

                            xp_非会員_男性[i] = i;
                            yp_非会員_男性[i] = float.Parse(strHiKaiinM);
                        }

                        lbl_非会員_開始[i].Text = strKaishiDay.Substring(0, 4) + "/" + strKaishiDay.Substring(4, 2) + "-";
                        lbl_非会員_終了[i].Text = strEndDay.Substring(0, 4) + "/" + strEndDay.Substring(4, 2);

                        // Moves the period one month ahead for the next pass. The "99" branch
                        // keeps the end on a month's last day, and the other branch shifts both
                        // dates by a plain month.
                        if (uriage_Shime == "99")
                        {
                            // The end date is reset to the 1st, two months are added and one day
                            // is removed, giving the last day of the following month. For example,
                            // 2023/01/31 becomes 2023/01/01, then 2023/03/01, then 2023/02/28.
                            dayStartDay = dayStartDay.AddMonths(1);
                            dayEndDay = Convert.ToDateTime(dayEndDay.ToString("yyyy/MM/01"));
                            dayEndDay = dayEndDay.AddMonths(2);
                            dayEndDay = dayEndDay.AddDays(-1);
                        }
                        else
                        {
                            // DateTime.AddMonths clamps to the month's length, so 2023/01/31 plus
                            // one month is 2023/02/28. Later passes then keep the 28th, e.g.
                            // 2023/03/28.
                            dayStartDay = dayStartDay.AddMonths(1);
                            dayEndDay = dayEndDay.AddMonths(1);
                        }
                        // The strings carry a fixed time suffix: 0000 on the start and 9999 on the
                        // end, e.g. "202305010000" and "202305319999". The period labels above cut
                        // the year and month from their first six characters.
                        strKaishiDay = dayStartDay.ToString("yyyyMMdd0000");
                        strEndDay = dayEndDay.ToString("yyyyMMdd9999");
                    }

                    //最小最大の求める（全体）
                    var minZentai = yp_全体_全体.Min();
                    // Min and Max run over all twelve slots, including any that were never filled
                    // on this run.
                    var maxZentai = yp_全体_全体.Max();
                    var minKaiin = yp_会員_全体.Min();
                    var maxKaiin = yp_会員_全体.Max();
                    var minHiKaiin = yp_非会員_全体.Min();
                    var maxHiKaiin = yp_非会員_全体.Max();
                    //最小最大の求める（女性）
                    var minZentai_W = yp_全体_女性.Min();
                    var maxZentai_W = yp_全体_女性.Max();
                    var minKaiin_W = yp_会員_女性.Min();
                    var maxKaiin_W = yp_会員_女性.Max();
                    var minHiKaiin_W = yp_非会員_女性.Min();
                    var maxHiKaiin_W = yp_非会員_女性.Max();
                    //最小最大の求める（男性）
                    var minZentai_M = yp_全体_男性.Min();
                    var maxZentai_M = yp_全体_男性.Max();
                    var minKaiin_M = yp_会員_男性.Min();
                    var maxKaiin_M = yp_会員_男性.Max();
                    var minHiKaiin_M = yp_非会員_男性.Min();
                    var maxHiKaiin_M = yp_非会員_男性.Max();

                    //最小最大を色づけ
                    for (int n = 0; n < 12; n++)
                    {
                        // Marks the lowest month blue and the highest red, but only if that
                        // extreme is non-zero. Every month equal to the extreme is coloured, and
                        // when all twelve values are equal the red check runs second and wins.
                        if (minZentai == yp_全体_全体[n] && minZentai != 0) //全体・全体
                            lbl_全体_全体[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxZentai == yp_全体_全体[n] && maxZentai != 0)
                            lbl_全体_全体[n].ForeColor = System.Drawing.Color.Red;

                        if (minKaiin == yp_会員_全体[n] && minKaiin != 0) //全体・会員
                            lbl_会員_全体[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxKaiin == yp_会員_全体[n] && maxKaiin != 0)
                            lbl_会員_全体[n].ForeColor = System.Drawing.Color.Red;

                        if (minHiKaiin == yp_非会員_全体[n] && minHiKaiin != 0) //全体・非会員
                            lbl_非会員_全体[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxHiKaiin == yp_非会員_全体[n] && maxHiKaiin != 0) //全体・非会員
                            lbl_非会員_全体[n].ForeColor = System.Drawing.Color.Red;

                        if (minZentai_W == yp_全体_女性[n] && minZentai_W != 0) //女性・全体
                            lbl_全体_女性[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxZentai_W == yp_全体_女性[n] && maxZentai_W != 0) //女性・全体
                            lbl_全体_女性[n].ForeColor = System.Drawing.Color.Red;

                        if (minKaiin_W == yp_会員_女性[n] && minKaiin_W != 0) //女性・会員
                            lbl_会員_女性[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxKaiin_W == yp_会員_女性[n] && maxKaiin_W != 0) //女性・会員
                            lbl_会員_女性[n].ForeColor = System.Drawing.Color.Red;

                        if (minHiKaiin_W == yp_非会員_女性[n] && minHiKaiin_W != 0) //女性・非会員
                            lbl_非会員_女性[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxHiKaiin_W == yp_非会員_女性[n] && maxHiKaiin_W != 0) //女性・非会員
                            lbl_非会員_女性[n].ForeColor = System.Drawing.Color.Red;

                        if (minZentai_M == yp_全体_男性[n] && minZentai_M != 0) //男性・全体
                            lbl_全体_男性[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxZentai_M == yp_全体_男性[n] && maxZentai_M != 0) //男性・全体
                            lbl_全体_男性[n].ForeColor = System.Drawing.Color.Red;

                        if (minKaiin_M == yp_会員_男性[n] && minKaiin_M != 0) //男性・会員
                            lbl_会員_男性[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxKaiin_M == yp_会員_男性[n] && maxKaiin_M != 0) //男性・会員
                            lbl_会員_男性[n].ForeColor = System.Drawing.Color.Red;

                        if (minHiKaiin_M == yp_非会員_男性[n] && minHiKaiin_M != 0) //男性・非会員
                            lbl_非会員_男性[n].ForeColor = System.Drawing.Color.Blue;

                        if (maxHiKaiin_M == yp_非会員_男性[n] && maxHiKaiin_M != 0) //男性・非会員
                            lbl_非会員_男性[n].ForeColor = System.Drawing.Color.Red;
                    }


                    // Without the asmobi_Hensu flag, only the 全体 series of each chart sets its Y
                    // axis, because the member and non-member lines are not labelled in that mode.
                    if (asmobi_Hensu != "1")
                    {
                        //全体男女
                        if (minZentai < 5)
                        { c1Chart全体.ChartArea.AxisY.Min = 0; }
                        else
                        { c1Chart全体.ChartArea.AxisY.Min = minZentai - 5; }
                        // The axis gets a margin of 5 on each side, and the bottom is cut off at
                        // 0. For example, a minimum of 32 and a maximum of 47 give 27 to 52, while
                        // a minimum of 3 gives a bottom of 0.
                        c1Chart全体.ChartArea.AxisY.Max = maxZentai + 5;

                        //女性
                        if (minZentai_W < 5)
                        { c1Chart女性.ChartArea.AxisY.Min = 0; }
                        else
                        { c1Chart女性.ChartArea.AxisY.Min = minZentai_W - 5; }
                        c1Chart女性.ChartArea.AxisY.Max = maxZentai_W + 5;

                        //男性
                        if (minZentai_M < 5)
                        { c1Chart男性.ChartArea.AxisY.Min = 0; }
                        else
                        { c1Chart男性.ChartArea.AxisY.Min = minZentai_M - 5; }

                        c1Chart男性.ChartArea.AxisY.Max = maxZentai_M + 5;

                    }
                    else
                    {
                        // With the flag set, each chart's axis must cover all three lines. The
                        // three minima and maxima are gathered into small arrays whose first three
                        // slots are used here.
                        y軸Min_全体[0] = minZentai;
                        y軸Min_全体[1] = minKaiin;
                        y軸Min_全体[2] = minHiKaiin;

                        y軸Max_全体[0] = maxZentai;
                        y軸Max_全体[1] = maxKaiin;
                        y軸Max_全体[2] = maxHiKaiin;

                        // Min() over these arrays also reads any slots beyond the three written
                        // here, so they must hold at least three elements. The same five-unit
                        // margin and zero floor apply as in the other branch.
                        if (y軸Min_全体.Min() < 5)
                        { c1Chart全体.ChartArea.AxisY.Min = 0; }
                        else
                        { c1Chart全体.ChartArea.AxisY.Min = y軸Min_全体.Min() - 5; }

                        c1Chart全体.ChartArea.AxisY.Max = y軸Max_全体.Max() + 5;



                        //女性
                        y軸Min_女性[0] = minZentai_W;
                        y軸Min_女性[1] = minKaiin_W;
                        y軸Min_女性[2] = minHiKaiin_W;

                        y軸Max_女性[0] = maxZentai_W;
                        y軸Max_女性[1] = maxKaiin_W;
                        y軸Max_女性[2] = maxHiKaiin_W;

                        if (y軸Min_女性.Min() < 5)
                        { c1Chart女性.ChartArea.AxisY.Min = 0; }
                        else
                        { c1Chart女性.ChartArea.AxisY.Min = y軸Min_女性.Min() - 5; }
                        c1Chart女性.ChartArea.AxisY.Max = y軸Max_女性.Max() + 5;


                        //男性
                        y軸Min_男性[0] = minZentai_M;
                        y軸Min_男性[1] = minKaiin_M;
                        y軸Min_男性[2] = minHiKaiin_M;

                        y軸Max_男性[0] = maxZentai_M;
                        y軸Max_男性[1] = maxKaiin_M;
                        y軸Max_男性[2] = maxHiKaiin_M;

                        if (y軸Min_男性.Min() < 5)
                        { c1Chart男性.ChartArea.AxisY.Min = 0; }
                        else
                        { c1Chart男性.ChartArea.AxisY.Min = y軸Min_男性.Min() - 5; }
                        c1Chart男性.ChartArea.AxisY.Max = y軸Max_男性.Max() + 5;


                    }


                    //グラフ描写
                    oSeries_全体_全体.X.CopyDataIn(xp_全体_全体);
                    // CopyDataIn hands each array to the chart series. X is the slot index and Y
                    // the day value, three series per chart, in the order 全体, 会員, 非会員.
                    oSeries_全体_全体.Y.CopyDataIn(yp_全体_全体);
                    oSeries_全体_会員.X.CopyDataIn(xp_会員_全体);
                    oSeries_全体_会員.Y.CopyDataIn(yp_会員_全体);
                    oSeries_全体_非会員.X.CopyDataIn(xp_非会員_全体);
                    oSeries_全体_非会員.Y.CopyDataIn(yp_非会員_全体);
                    oSeries_女性_全体.X.CopyDataIn(xp_全体_女性);
                    oSeries_女性_全体.Y.CopyDataIn(yp_全体_女性);
                    oSeries_女性_会員.X.CopyDataIn(xp_会員_女性);
                    oSeries_女性_会員.Y.CopyDataIn(yp_会員_女性);
                    oSeries_女性_非会員.X.CopyDataIn(xp_非会員_女性);
                    oSeries_女性_非会員.Y.CopyDataIn(yp_非会員_女性);
                    oSeries_男性_全体.X.CopyDataIn(xp_全体_男性);
                    oSeries_男性_全体.Y.CopyDataIn(yp_全体_男性);
                    oSeries_男性_会員.X.CopyDataIn(xp_会員_男性);
                    oSeries_男性_会員.Y.CopyDataIn(yp_会員_男性);
                    oSeries_男性_非会員.X.CopyDataIn(xp_非会員_男性);
                    oSeries_男性_非会員.Y.CopyDataIn(yp_非会員_男性);

                    double v = 0;
                    // The average always divides by 12, even if some slots were skipped.
                    // Multiplying by 1.00 turns the float sum into a double before rounding. For
                    // example, a sum of 366 gives 30.5, which rounds away from zero to 31.
                    v = Math.Round(1.00 * yp_全体_全体.Sum() / 12, MidpointRounding.AwayFromZero);
                    lbl_全体_全体平均.Text = v.ToString() + "日";

                    // Member and non-member averages are written only with the flag set, matching
                    // the monthly labels above.
                    if (asmobi_Hensu == "1")
                    {
                        v = 0;
                        v = Math.Round(1.00 * yp_会員_全体.Sum() / 12, MidpointRounding.AwayFromZero);

                        lbl_会員_全体平均.Text = v.ToString() + "日";


                        v = 0;
                        v = Math.Round(1.00 * yp_非会員_全体.Sum() / 12, MidpointRounding.AwayFromZero);
                        lbl_非会員_全体平均.Text = v.ToString() + "日";

                    }
                    v = 0;
                    v = Math.Round(1.00 * yp_全体_女性.Sum() / 12, MidpointRounding.AwayFromZero);
                    lbl_全体_女性平均.Text = v.ToString() + "日";
                    if (asmobi_Hensu == "1")
                    {
                        v = 0;
                        v = Math.Round(1.00 * yp_会員_女性.Sum() / 12, MidpointRounding.AwayFromZero);
                        lbl_会員_女性平均.Text = v.ToString() + "日";

                        v = 0;
                        v = Math.Round(1.00 * yp_非会員_女性.Sum() / 12, MidpointRounding.AwayFromZero);
                        lbl_非会員_女性平均.Text = v.ToString() + "日";
                    }

                    v = 0;
                    v = Math.Round(1.00 * yp_全体_男性.Sum() / 12, MidpointRounding.AwayFromZero);
                    lbl_全体_男性平均.Text = v.ToString() + "日";

                    if (asmobi_Hensu == "1")
                    {
                        v = 0;
                        v = Math.Round(1.00 * yp_会員_男性.Sum() / 12, MidpointRounding.AwayFromZero);
                        lbl_会員_男性平均.Text = v.ToString() + "日";

                        v = 0;
                        v = Math.Round(1.00 * yp_非会員_男性.Sum() / 12, MidpointRounding.AwayFromZero);
                        lbl_非会員_男性平均.Text = v.ToString() + "日";
                    }

                    // The text "表示する" on a combo shows that series in all three charts, and any
                    // other choice hides it. The combo must have a selected item, or ToString
                    // throws and the catch handles it.
                    if (cmb_全体.SelectedItem.ToString() == "表示する")
                    {
                        c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                        c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                        c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                    }
                    else
                    {
                        c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                        c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                        c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                    }

                    if (cmb_会員.SelectedItem.ToString() == "表示する")
                    {
                        c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                        c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                        c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                    }
                    else
                    {
                        c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                        c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                        c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                    }

                    if (cmb_非会員.SelectedItem.ToString() == "表示する")
                    {
                        c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                        c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                        c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                    }
                    else
                    {
                        c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                        c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                        c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure inside the loop or the drawing is logged with its full trace and
                    // shown to the user. The charts are left with whatever had already been
                    // written before the failure.
                    Classes.Utility.ErrLog(ex.ToString());
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
    }
}
