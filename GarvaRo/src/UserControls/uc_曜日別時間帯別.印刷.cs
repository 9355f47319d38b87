/*
 * Fills three bar-and-line charts from a six-column table of per-time-slot totals, saves the
 * weekday and time-slot checkbox choices through Classes.Global.RewriteConfig, and handles the
 * control's button, radio-button and splitter events. Print first turns the checked CheckTime
 * boxes into an ordered list of hour labels taken from TimeList. Then, for each chart, it divides
 * one bar column and one line column by BusinessDay[0], rounds the results and loads them into a
 * Group0 bar series and a Group1 XY series that share the same X labels. SaveData always calls
 * ResetConfig first, so every key starts blank before the checkbox values are written. ToRoundUp
 * and ToRoundDown are the decimal rounding helpers used by the line-series branches, and
 * PaddingString pads text by Shift_JIS byte count.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using Classes;
    using C1.Win.C1Chart;
    using System.Drawing.Imaging;
    using System.Media;

    /// <summary>
    /// 時間帯別時間別グラフ表示対応
    /// </summary>
    public partial class uc_曜日別時間帯別 : uc_ベース用
    {
        /// <summary>
        /// Row i of data and entry i of scale describe the same time slot. Columns 0–1 feed
        /// c1Chart1, columns 2–3 feed c1Chart2 and columns 4–5 feed c1Chart3, and each pair is a
        /// bar value followed by a line value. Every nonzero cell is divided by BusinessDay[0], so
        /// that string must parse to a nonzero decimal or a DivideByZeroException is thrown. Zero
        /// cells skip the division.
        /// </summary>
        private void Print(DataTable data, List<string> scale)
        {
            //設定した時間帯の取得
            List<string> CheckTimeList = new List<string>();
            // Each CheckTime box adds four consecutive TimeList entries, so TimeList needs at
            // least 24 items. The result stays in ascending block order: with boxes 2 and 5
            // checked, the list holds entries 4–7 and then 16–19, eight labels in all.
            if (CheckTime1.Checked)
            {
                CheckTimeList.Add(TimeList[0]);
                CheckTimeList.Add(TimeList[1]);
                CheckTimeList.Add(TimeList[2]);
                CheckTimeList.Add(TimeList[3]);
            }
            if (CheckTime2.Checked)
            {
                CheckTimeList.Add(TimeList[4]);
                CheckTimeList.Add(TimeList[5]);
                CheckTimeList.Add(TimeList[6]);
                CheckTimeList.Add(TimeList[7]);
            }
            if (CheckTime3.Checked)
            {
                CheckTimeList.Add(TimeList[8]);
                CheckTimeList.Add(TimeList[9]);
                CheckTimeList.Add(TimeList[10]);
                CheckTimeList.Add(TimeList[11]);
            }
            if (CheckTime4.Checked)
            {
                CheckTimeList.Add(TimeList[12]);
                CheckTimeList.Add(TimeList[13]);
                CheckTimeList.Add(TimeList[14]);
                CheckTimeList.Add(TimeList[15]);
            }
            if (CheckTime5.Checked)
            {
                CheckTimeList.Add(TimeList[16]);
                CheckTimeList.Add(TimeList[17]);
                CheckTimeList.Add(TimeList[18]);
                CheckTimeList.Add(TimeList[19]);
            }
            if (CheckTime6.Checked)
            {
                CheckTimeList.Add(TimeList[20]);
                CheckTimeList.Add(TimeList[21]);
                CheckTimeList.Add(TimeList[22]);
                CheckTimeList.Add(TimeList[23]);

            }

            //クラスタ幅を50に設定
            c1Chart1.ChartGroups.Group0.Bar.ClusterWidth = 50;
            c1Chart2.ChartGroups.Group0.Bar.ClusterWidth = 50;
            c1Chart3.ChartGroups.Group0.Bar.ClusterWidth = 50;

            //①グラフグループオブジェクトの参照を取得
            C1.Win.C1Chart.ChartGroup objGroup = this.c1Chart1.ChartGroups.Group0;
            //②グループのタイプを設定
            objGroup.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;

            //③グラフデータのデータセットを取得
            C1.Win.C1Chart.ChartDataSeriesCollection objDataSet = objGroup.ChartData.SeriesList;
            //④グラフデータセットの初期化
            objDataSet.Clear();
            //⑤グラフデータセットの追加
            C1.Win.C1Chart.ChartDataSeries objDataSeries = objDataSet.AddNewSeries();

            // グラフデータ
            string[] X = new string[scale.Count];
            // X labels are taken from CheckTimeList by position, so CheckTimeList must hold at
            // least scale.Count entries or the indexing throws. With eight checked hours and
            // scale.Count of 8, X gets eight labels, each with the hour suffix appended.
            for (int i = 0; i < scale.Count; i++)
            {
                X[i] = CheckTimeList[i] + "時";
            }

            // Y is sized from the row count, not from scale.Count, so each bar lines up with its X
            // label only while the two counts match.
            int[] Y = new int[data.Rows.Count];
            for (int i = 0; i < data.Rows.Count; i++)
            {
                // The zero test skips the division for slots whose cell is 0, so empty rows never
                // reach BusinessDay[0].
                if (decimal.Parse(data.Rows[i][0].ToString()) != (decimal)0)
                {
                    Rounding = "0";

                    // Rounding has just been set to "0", so the round-to-nearest branch runs. For
                    // example, a cell of 12345 with BusinessDay[0] of "4" gives 3086.25, which
                    // rounds to 3086. A cell of 10 over 4 gives 2.5, which
                    // MidpointRounding.AwayFromZero turns into 3.
                    switch (Rounding)
                    {
                        case "0":
                            Y[i] = int.Parse(Math.Round(decimal.Parse(data.Rows[i][0].ToString()) / decimal.Parse(BusinessDay[0]), 0, MidpointRounding.AwayFromZero).ToString());
                            break;
                        // Floor and Ceiling give whole numbers toward negative and positive
                        // infinity, so 3086.25 would become 3086 and 3087 respectively.
                        case "1":
                            Y[i] = int.Parse(Math.Floor(decimal.Parse(data.Rows[i][0].ToString()) / decimal.Parse(BusinessDay[0])).ToString());
                            break;
                        case "2":
                            Y[i] = int.Parse(Math.Ceiling(decimal.Parse(data.Rows[i][0].ToString()) / decimal.Parse(BusinessDay[0])).ToString());
                            break;
                    }
                }
                else
                {
                    Y[i] = 0;
                }
            }

            // グラフデータセットを任意のデータで埋める
            objDataSeries.X.CopyDataIn(X);
            objDataSeries.Y.CopyDataIn(Y);

            // 描画ツールチップのタイトルの書式を設定
            foreach (C1.Win.C1Chart.ChartDataSeries objCDS in objDataSet)
            {
                // {#YVAL} is the C1Chart tooltip placeholder for the point's Y value, and the
                // suffix marks bar values as yen amounts.
                objCDS.TooltipText = "{#YVAL}円";
            }

            //同じ座標位置の線グラフを描画

            // 軸のメモリの間隔の設定
            C1.Win.C1Chart.Area area = c1Chart1.ChartArea;
            // グラフグループオブジェクトの参照を取得
            C1.Win.C1Chart.ChartGroup objLineGroup = this.c1Chart1.ChartGroups.Group1;

            // グループのタイプを設定(Line)
            // 面グラフは「Area」「AreaStacked」「AreaStacked100」「AreaXY」のType
            objLineGroup.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;

            // グラフデータのデータセットを取得
            C1.Win.C1Chart.ChartDataSeriesCollection objLineDataSet = objLineGroup.ChartData.SeriesList;
            // グラフデータセットの初期化
            objLineDataSet.Clear();
            // グラフデータセットの追加
            C1.Win.C1Chart.ChartDataSeries objLineDataSeries = objLineDataSet.AddNewSeries();

            // グラフデータセットを任意のデータで埋める
            objLineDataSeries.X.CopyDataIn(X);

            // Line values keep one decimal place and are stored as double for the XY series. A
            // column-1 cell of 7 with BusinessDay[0] of "3" gives 2.333…, which rounds to 2.3.
            double[] LineY = new double[data.Rows.Count];
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (decimal.Parse(data.Rows[i][1].ToString()) != (decimal)0)
                {
                    Rounding = "0";

                    switch (Rounding)
                    {
                        case "0":
                            // This rounds to one digit with halves going away from zero, so 0.25
                            // becomes 0.3.
                            LineY[i] = double.Parse(Math.Round(decimal.Parse(data.Rows[i][1].ToString()) / decimal.Parse(BusinessDay[0]), 1, MidpointRounding.AwayFromZero).ToString());
                            break;
                        case "1":
                            // ToRoundDown cuts toward zero at one decimal place, so 2.39 becomes
                            // 2.3.
                            LineY[i] = double.Parse(ToRoundDown(decimal.Parse(data.Rows[i][1].ToString()) / decimal.Parse(BusinessDay[0]), 1).ToString());
                            break;
                        case "2":
                            // ToRoundUp moves away from zero at one decimal place, so 2.31 becomes
                            // 2.4.
                            LineY[i] = double.Parse(ToRoundUp(decimal.Parse(data.Rows[i][1].ToString()) / decimal.Parse(BusinessDay[0]), 1).ToString());
                            break;
                    }
                }
                else
                {
                    LineY[i] = 0;
                }
            }
            // Together with the shared X array copied above, this places each line point over the
            // bar for the same time slot.
            objLineDataSeries.Y.CopyDataIn(LineY);
            // 描画ツールチップのタイトルの書式を設定
            foreach (C1.Win.C1Chart.ChartDataSeries objCDS in objLineDataSet)
            {
                // The person suffix marks line values as head counts, unlike the yen suffix on the
                // bars.
                objCDS.TooltipText = "{#YVAL}人";
            }
            // 凡例
            objLineDataSeries.Label = "来店顧客人数";
            // These two labels are the legend text for the line series and the bar series.
            objDataSeries.Label = "上記顧客の売上額";

            // Y軸の最小値を0にしないと棒グラフと見た目がちがう 
            // 最大値は棒と線を調整して
            area.AxisY.TickMinor = TickMarksEnum.None;
            area.AxisY.TickGauge = 0;
            area.AxisY.Min = 0;

            // AxisY2 gets the same settings because Group1, the line group, is plotted against the
            // chart's second Y axis in C1Chart. Both axes therefore start from a zero baseline
            // while their maxima scale separately.
            area.AxisY2.TickMinor = TickMarksEnum.None;
            area.AxisY2.TickGauge = 0;
            area.AxisY2.Min = 0;


            // 塗りつぶし
            objDataSeries.FillStyle.Color1 = System.Drawing.Color.CornflowerBlue;
            objDataSeries.FillStyle.Color2 = System.Drawing.Color.LightSteelBlue;
            // A gradient fill blends Color1 into Color2 across each bar, and each chart uses its
            // own colour pair so the three charts can be told apart.
            objDataSeries.FillStyle.FillType = C1.Win.C1Chart.FillTypeEnum.Gradient;
            // 色
            objLineDataSeries.LineStyle.Color = System.Drawing.Color.Red;
            // 点線、二重線、太い波線など
            objLineDataSeries.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            objLineDataSeries.SymbolStyle.Size = 5;
            objLineDataSeries.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Dot;
            objLineDataSeries.SymbolStyle.Color = Color.Red;
            objLineDataSeries.SymbolStyle.Size = 6;

            //線の太さ
            objLineDataSeries.LineStyle.Thickness = 1;

            //①グラフグループオブジェクトの参照を取得
            C1.Win.C1Chart.ChartGroup objGroup2 = this.c1Chart2.ChartGroups.Group0;
            //②グループのタイプを設定
            objGroup2.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;

            //③グラフデータのデータセットを取得
            C1.Win.C1Chart.ChartDataSeriesCollection objDataSet2 = objGroup2.ChartData.SeriesList;
            //④グラフデータセットの初期化
            objDataSet2.Clear();
            //⑤グラフデータセットの追加
            C1.Win.C1Chart.ChartDataSeries objDataSeries2 = objDataSet2.AddNewSeries();

            // グラフデータ
            X = new string[scale.Count];
            // This builds the same labels as for c1Chart1, so c1Chart2 uses identical X
            // categories.
            for (int i = 0; i < scale.Count; i++)
            {
                X[i] = CheckTimeList[i] + "時";
            }

            Y = new int[data.Rows.Count];
            for (int i = 0; i < data.Rows.Count; i++)
            {
                // Columns 2 and 3 follow the same rules as columns 0 and 1: bars become integers
                // rounded to nearest, and zero cells stay at 0.
                if (decimal.Parse(data.Rows[i][2].ToString()) != (decimal)0)
                {
                    Rounding = "0";

                    switch (Rounding)
                    {
                        case "0":
                            Y[i] = int.Parse(Math.Round(decimal.Parse(data.Rows[i][2].ToString()) / decimal.Parse(BusinessDay[0]), 0, MidpointRounding.AwayFromZero).ToString());
                            break;
                        case "1":
                            Y[i] = int.Parse(Math.Floor(decimal.Parse(data.Rows[i][2].ToString()) / decimal.Parse(BusinessDay[0])).ToString());
                            break;
                        case "2":
                            Y[i] = int.Parse(Math.Ceiling(decimal.Parse(data.Rows[i][2].ToString()) / decimal.Parse(BusinessDay[0])).ToString());
                            break;
                    }
                }
                else
                {
                    Y[i] = 0;
                }
            }

            // グラフデータセットを任意のデータで埋める
            objDataSeries2.X.CopyDataIn(X);
            objDataSeries2.Y.CopyDataIn(Y);

            // 描画ツールチップのタイトルの書式を設定
            foreach (C1.Win.C1Chart.ChartDataSeries objCDS in objDataSet2)
            {
                objCDS.TooltipText = "{#YVAL}円";
            }

            //同じ座標位置の線グラフを描画

            // 軸のメモリの間隔の設定
            C1.Win.C1Chart.Area area2 = c1Chart2.ChartArea;
            // グラフグループオブジェクトの参照を取得
            C1.Win.C1Chart.ChartGroup objLineGroup2 = this.c1Chart2.ChartGroups.Group1;

            // グループのタイプを設定(Line)
            // 面グラフは「Area」「AreaStacked」「AreaStacked100」「AreaXY」のType
            objLineGroup2.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;

            // グラフデータのデータセットを取得
            C1.Win.C1Chart.ChartDataSeriesCollection objLineDataSet2 = objLineGroup2.ChartData.SeriesList;
            // グラフデータセットの初期化
            objLineDataSet2.Clear();
            // グラフデータセットの追加
            C1.Win.C1Chart.ChartDataSeries objLineDataSeries2 = objLineDataSet2.AddNewSeries();

            // グラフデータセットを任意のデータで埋める
            objLineDataSeries2.X.CopyDataIn(X);

            // Line values for c1Chart2 come from column 3 and are rounded to one decimal place, as
            // column 1 is.
            LineY = new double[data.Rows.Count];
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (decimal.Parse(data.Rows[i][3].ToString()) != (decimal)0)
                {
                    Rounding = "0";

                    switch (Rounding)
                    {
                        case "0":
                            LineY[i] = double.Parse(Math.Round(decimal.Parse(data.Rows[i][3].ToString()) / decimal.Parse(BusinessDay[0]), 1, MidpointRounding.AwayFromZero).ToString());
                            break;
                        case "1":
                            LineY[i] = double.Parse(ToRoundDown(decimal.Parse(data.Rows[i][3].ToString()) / decimal.Parse(BusinessDay[0]), 1).ToString());
                            break;
                        case "2":
                            LineY[i] = double.Parse(ToRoundUp(decimal.Parse(data.Rows[i][3].ToString()) / decimal.Parse(BusinessDay[0]), 1).ToString());
                            break;
                    }
                }
                else
                {
                    LineY[i] = 0;
                }
            }
            objLineDataSeries2.Y.CopyDataIn(LineY);
            // 描画ツールチップのタイトルの書式を設定
            foreach (C1.Win.C1Chart.ChartDataSeries objCDS in objLineDataSet2)
            {
                objCDS.TooltipText = "{#YVAL}人";
            }
            // 凡例
            objLineDataSeries2.Label = "来店顧客人数";
            objDataSeries2.Label = "上記顧客の売上額";

            // Y軸の最小値を0にしないと棒グラフと見た目がちがう 
            // 最大値は棒と線を調整して
            area2.AxisY.TickMinor = TickMarksEnum.None;
            area2.AxisY.TickGauge = 0;
            area2.AxisY.Min = 0;

            area2.AxisY2.TickMinor = TickMarksEnum.None;
            area2.AxisY2.TickGauge = 0;
            area2.AxisY2.Min = 0;


            // 塗りつぶし
            objDataSeries2.FillStyle.Color1 = System.Drawing.Color.DarkOrange;
            objDataSeries2.FillStyle.Color2 = System.Drawing.Color.Wheat;
            objDataSeries2.FillStyle.FillType = C1.Win.C1Chart.FillTypeEnum.Gradient;
            // 色

            objLineDataSeries2.LineStyle.Color = System.Drawing.Color.Red;
            // 点線、二重線、太い波線など
            objLineDataSeries2.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            //線の太さ
            objLineDataSeries2.LineStyle.Thickness = 1;
            objLineDataSeries2.SymbolStyle.Size = 5;
            objLineDataSeries2.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Dot;
            objLineDataSeries2.SymbolStyle.Color = Color.Red;
            objLineDataSeries2.SymbolStyle.Size = 6;

            //①グラフグループオブジェクトの参照を取得
            C1.Win.C1Chart.ChartGroup objGroup3 = this.c1Chart3.ChartGroups.Group0;
            //②グループのタイプを設定
            objGroup3.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;

            //③グラフデータのデータセットを取得
            C1.Win.C1Chart.ChartDataSeriesCollection objDataSet3 = objGroup3.ChartData.SeriesList;
            //④グラフデータセットの初期化
            objDataSet3.Clear();
            //⑤グラフデータセットの追加
            C1.Win.C1Chart.ChartDataSeries objDataSeries3 = objDataSet3.AddNewSeries();

            // グラフデータ
            X = new string[scale.Count];
            for (int i = 0; i < scale.Count; i++)
            {
                if (TimeList.Contains("翌" + scale[i].ToString()))
                {
                    X[i] = "翌" + scale[i].ToString() + "時";
                }
                else
                {
                    X[i] = scale[i].ToString() + "時";
                }
                X[i] = CheckTimeList[i] + "時";
            }

            Y = new int[data.Rows.Count];
            for (int i = 0; i < data.Rows.Count; i++)
            {
                // Columns 4 and 5 feed c1Chart3 with the same zero test and rounding used for the
                // other two charts.
                if (decimal.Parse(data.Rows[i][4].ToString()) != (decimal)0)
                {
                    Rounding = "0";

                    switch (Rounding)
                    {
                        case "0":
                            Y[i] = int.Parse(Math.Round(decimal.Parse(data.Rows[i][4].ToString()) / decimal.Parse(BusinessDay[0]), 0, MidpointRounding.AwayFromZero).ToString());
                            break;
                        case "1":
                            Y[i] = int.Parse(Math.Floor(decimal.Parse(data.Rows[i][4].ToString()) / decimal.Parse(BusinessDay[0])).ToString());
                            break;
                        case "2":
                            Y[i] = int.Parse(Math.Ceiling(decimal.Parse(data.Rows[i][4].ToString()) / decimal.Parse(BusinessDay[0])).ToString());
                            break;
                    }
                }
                else
                {
                    Y[i] = 0;
                }
            }

            // グラフデータセットを任意のデータで埋める
            objDataSeries3.X.CopyDataIn(X);
            objDataSeries3.Y.CopyDataIn(Y);

            // 描画ツールチップのタイトルの書式を設定
            foreach (C1.Win.C1Chart.ChartDataSeries objCDS in objDataSet3)
            {
                objCDS.TooltipText = "{#YVAL}円";
            }

            //同じ座標位置の線グラフを描画

            // 軸のメモリの間隔の設定
            C1.Win.C1Chart.Area area3 = c1Chart3.ChartArea;
            // グラフグループオブジェクトの参照を取得
            C1.Win.C1Chart.ChartGroup objLineGroup3 = this.c1Chart3.ChartGroups.Group1;

            // グループのタイプを設定(Line)
            // 面グラフは「Area」「AreaStacked」「AreaStacked100」「AreaXY」のType
            objLineGroup3.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;

            // グラフデータのデータセットを取得
            C1.Win.C1Chart.ChartDataSeriesCollection objLineDataSet3 = objLineGroup3.ChartData.SeriesList;
            // グラフデータセットの初期化
            objLineDataSet3.Clear();
            // グラフデータセットの追加
            C1.Win.C1Chart.ChartDataSeries objLineDataSeries3 = objLineDataSet3.AddNewSeries();

            // グラフデータセットを任意のデータで埋める
            objLineDataSeries3.X.CopyDataIn(X);

            // Column 5 supplies c1Chart3's line values, with one decimal place kept.
            LineY = new double[data.Rows.Count];
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (decimal.Parse(data.Rows[i][5].ToString()) != (decimal)0)
                {
                    Rounding = "0";

                    switch (Rounding)
                    {
                        case "0":
                            LineY[i] = double.Parse(Math.Round(decimal.Parse(data.Rows[i][5].ToString()) / decimal.Parse(BusinessDay[0]), 1, MidpointRounding.AwayFromZero).ToString());
                            break;
                        case "1":
                            LineY[i] = double.Parse(ToRoundDown(decimal.Parse(data.Rows[i][5].ToString()) / decimal.Parse(BusinessDay[0]), 1).ToString());
                            break;
                        case "2":
                            LineY[i] = double.Parse(ToRoundUp(decimal.Parse(data.Rows[i][5].ToString()) / decimal.Parse(BusinessDay[0]), 1).ToString());
                            break;
                    }
                }
                else
                {
                    LineY[i] = 0;
                }
            }
            objLineDataSeries3.Y.CopyDataIn(LineY);
            // 描画ツールチップのタイトルの書式を設定
            foreach (C1.Win.C1Chart.ChartDataSeries objCDS in objLineDataSet3)
            {
                objCDS.TooltipText = "{#YVAL}人";
            }
            // 凡例
            objLineDataSeries3.Label = "来店顧客人数";
            objDataSeries3.Label = "上記顧客の売上額";

            // Y軸の最小値を0にしないと棒グラフと見た目がちがう 
            // 最大値は棒と線を調整して
            area3.AxisY.TickMinor = TickMarksEnum.None;
            area3.AxisY.TickGauge = 0;
            area3.AxisY.Min = 0;

            area3.AxisY2.TickMinor = TickMarksEnum.None;
            area3.AxisY2.TickGauge = 0;
            area3.AxisY2.Min = 0;

            // 塗りつぶし
            objDataSeries3.FillStyle.Color1 = System.Drawing.Color.MediumSeaGreen;
            objDataSeries3.FillStyle.Color2 = System.Drawing.Color.PaleGreen;
            // The third chart uses its own colour pair so its bars differ from the other two.
            objDataSeries3.FillStyle.FillType = C1.Win.C1Chart.FillTypeEnum.Gradient;
            // 色
            objLineDataSeries3.LineStyle.Color = System.Drawing.Color.Red;
            // 点線、二重線、太い波線など
            objLineDataSeries3.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            //線の太さ
            objLineDataSeries3.LineStyle.Thickness = 1;

            objLineDataSeries3.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Dot;
            objLineDataSeries3.SymbolStyle.Color = Color.Red;
            objLineDataSeries3.SymbolStyle.Size = 6;
        }

        /// <summary>
        /// Writes the current checkbox state to configuration, storing "1" for checked and "0" for
        /// unchecked under each key. ResetConfig runs first so every key is blank before the new
        /// values are written.
        /// </summary>
        private void SaveData()
        {

            ResetConfig();

            if (CheckMon.Checked)
                Classes.Global.RewriteConfig("Monday", "1");
            else
                Classes.Global.RewriteConfig("Monday", "0");

            if (CheckTue.Checked)
                Classes.Global.RewriteConfig("Tuesday", "1");
            else
                Classes.Global.RewriteConfig("Tuesday", "0");

            if (CheckWed.Checked)
                Classes.Global.RewriteConfig("Wednesday", "1");
            else
                Classes.Global.RewriteConfig("Wednesday", "0");

            if (CheckThu.Checked)
                Classes.Global.RewriteConfig("Thursday", "1");
            else
                Classes.Global.RewriteConfig("Thursday", "0");

            if (CheckFri.Checked)
                Classes.Global.RewriteConfig("Friday", "1");
            else
                Classes.Global.RewriteConfig("Friday", "0");

            if (CheckSat.Checked)
                Classes.Global.RewriteConfig("Saturday", "1");
            else
                Classes.Global.RewriteConfig("Saturday", "0");

            if (CheckSun.Checked)
                Classes.Global.RewriteConfig("Sunday", "1");
            else
                Classes.Global.RewriteConfig("Sunday", "0");

            // This runs after the per-day writes, so when no weekday is checked Monday ends as
            // "all" rather than "0". For example, with nothing checked Monday is stored as "all"
            // and Tuesday to Sunday as "0".
            if (!CheckMon.Checked && !CheckTue.Checked && !CheckWed.Checked && !CheckThu.Checked && !CheckFri.Checked && !CheckSat.Checked && !CheckSun.Checked)
            {
                Classes.Global.RewriteConfig("Monday", "all");
            }

            if (CheckTime1.Checked)
                Classes.Global.RewriteConfig("CheckTime1", "1");
            else
                Classes.Global.RewriteConfig("CheckTime1", "0");

            if (CheckTime2.Checked)
                Classes.Global.RewriteConfig("CheckTime2", "1");
            else
                Classes.Global.RewriteConfig("CheckTime2", "0");

            if (CheckTime3.Checked)
                Classes.Global.RewriteConfig("CheckTime3", "1");
            else
                Classes.Global.RewriteConfig("CheckTime3", "0");

            if (CheckTime4.Checked)
                Classes.Global.RewriteConfig("CheckTime4", "1");
            else
                Classes.Global.RewriteConfig("CheckTime4", "0");

            if (CheckTime5.Checked)
                Classes.Global.RewriteConfig("CheckTime5", "1");
            else
                Classes.Global.RewriteConfig("CheckTime5", "0");

            if (CheckTime6.Checked)
                Classes.Global.RewriteConfig("CheckTime6", "1");
            else
                Classes.Global.RewriteConfig("CheckTime6", "0");

            // When no time slot is checked, all six CheckTime keys are set back to blank,
            // replacing the "0" values just written. An empty selection is therefore stored
            // differently from a partial one.
            if (!CheckTime1.Checked && !CheckTime2.Checked && !CheckTime3.Checked && !CheckTime4.Checked && !CheckTime5.Checked && !CheckTime6.Checked)
            {
                Classes.Global.RewriteConfig("CheckTime1", "");
                Classes.Global.RewriteConfig("CheckTime2", "");
                Classes.Global.RewriteConfig("CheckTime3", "");
                Classes.Global.RewriteConfig("CheckTime4", "");
                Classes.Global.RewriteConfig("CheckTime5", "");
                Classes.Global.RewriteConfig("CheckTime6", "");
            }
        }

        /// <summary>
        /// Blanks all thirteen keys that SaveData writes, the seven weekdays and the six time
        /// slots, so SaveData starts from an empty state.
        /// </summary>
        private void ResetConfig()
        {
            Classes.Global.RewriteConfig("Monday", "");
            Classes.Global.RewriteConfig("Tuesday", "");
            Classes.Global.RewriteConfig("Wednesday", "");
            Classes.Global.RewriteConfig("Thursday", "");
            Classes.Global.RewriteConfig("Friday", "");
            Classes.Global.RewriteConfig("Saturday", "");
            Classes.Global.RewriteConfig("Sunday", "");
            Classes.Global.RewriteConfig("CheckTime1", "");
            Classes.Global.RewriteConfig("CheckTime2", "");
            Classes.Global.RewriteConfig("CheckTime3", "");
            Classes.Global.RewriteConfig("CheckTime4", "");
            Classes.Global.RewriteConfig("CheckTime5", "");
            Classes.Global.RewriteConfig("CheckTime6", "");
        }

        /// <summary>
        /// Pads Original with spaces up to ResultLength bytes as counted in Shift_JIS, where
        /// full-width characters take two bytes each. For example, "ab" with ResultLength 6 gets
        /// four spaces, while three full-width characters (6 bytes) get none. A string already at
        /// or over ResultLength is returned unchanged and is never cut.
        /// </summary>
        private string PaddingString(string Original, int ResultLength, bool Position)
        {   //ResultLength：文字列の総長、Position：0:Left,1:Right
            StringBuilder sb = new StringBuilder();
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            // Original does not change inside the loop, so it runs ResultLength minus the byte
            // count times, or not at all if that difference is zero or negative.
            for (int i = 0; i < (ResultLength - enc.GetByteCount(Original)); i++)
            {
                sb.Append(" ");
            }

            // When Position is true the spaces go before the text, which right-aligns it. When it
            // is false they follow the text.
            if (Position)
                return sb + Original;
            else
                return Original + sb;
        }

        /// <summary>
        /// Opens this screen's help page by passing a web address and a local file path to
        /// Classes.Global.OpenURL.
        /// </summary>
        private void buttonF9_Click(object sender, System.EventArgs e)
        {
            // マニュアル
            Classes.Global.OpenURL(
                @"https://www.vendor.example/support/A2help/youbibetugraph.html",
                @"C:\front\A2help\youbibetugraph.html");
        }

        /// <summary>
        /// Restores the screen's defaults through DefaultSet.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            DefaultSet();
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 切り上げ
        /// </summary>
        /// <param name="dValue">丸め対象の数値</param>
        /// <param name="iDigits">小数点以下の桁数</param>
        /// <returns>指定小数点以下桁で切り上げられた数値</returns>
        public static decimal ToRoundUp(decimal dValue, int iDigits)
        {
            // The coefficient is 10 to the power iDigits, built as a double and converted to
            // decimal through its string form, so iDigits 1 gives 10. Positive values are raised
            // with Ceiling and all others lowered with Floor, so the result moves away from zero.
            // For example, 2.31 becomes 23.1, is raised to 24 and gives 2.4, while -2.31 becomes
            // -23.1, is lowered to -24 and gives -2.4. A very large dValue or iDigits can overflow
            // the decimal multiplication.
            decimal dCoef = decimal.Parse(Math.Pow(10, iDigits).ToString());
            
            return dValue > 0 ? Math.Ceiling(dValue * dCoef) / dCoef : Math.Floor(dValue * dCoef) / dCoef;
        }

        /// <summary>
        /// 切り捨て
        /// </summary>
        /// <param name="dValue">丸め対象の数値</param>
        /// <param name="iDigits">小数点以下の桁数</param>
        /// <returns>指定小数点以下桁で切り捨てた値</returns>
        public static decimal ToRoundDown(decimal dValue, int iDigits)
        {
            // This is the reverse of ToRoundUp: positive values are lowered with Floor and all
            // others raised with Ceiling, so the result moves toward zero. For example, 2.39
            // becomes 23.9, is lowered to 23 and gives 2.3, while -2.39 becomes -23.9, is raised
            // to -23 and gives -2.3.
            decimal dCoef = decimal.Parse(Math.Pow(10, iDigits).ToString());

            return dValue > 0 ? Math.Floor(dValue * dCoef) / dCoef : Math.Ceiling(dValue * dCoef) / dCoef;
        }

        private void ClearButton_Click(object sender, System.EventArgs e)
        {
            // Only c1Chart1's label count is checked. When it has labels, the label collections of
            // all three charts are cleared together, and when it has none, the other two charts
            // keep theirs.
            if (c1Chart1.ChartLabels.LabelsCollection.Count > 0)
            {
                c1Chart1.ChartLabels.LabelsCollection.Clear();
                c1Chart2.ChartLabels.LabelsCollection.Clear();
                c1Chart3.ChartLabels.LabelsCollection.Clear();
            }
        }

        private void buttonF2_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// CheckedChanged fires both for the radio button being turned on and for the one being
        /// turned off, so the early return leaves the work to the newly checked button.
        /// </summary>
        private void rbtnWeek_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;

            // オンのとき処理。オフのときは何もしない
            if (!btn.Checked) { return; }

            // In weekday mode every weekday and time-slot checkbox is disabled and pnlTime is
            // hidden. Otherwise they are all enabled and the panel is shown.
            if (this.rbtnWeek.Checked)
            {
                this.CheckTime1.Enabled = false;
                this.CheckTime2.Enabled = false;
                this.CheckTime3.Enabled = false;
                this.CheckTime4.Enabled = false;
                this.CheckTime5.Enabled = false;
                this.CheckTime6.Enabled = false;

                this.CheckMon.Enabled = false;
                this.CheckTue.Enabled = false;
                this.CheckWed.Enabled = false;
                this.CheckThu.Enabled = false;
                this.CheckFri.Enabled = false;
                this.CheckSat.Enabled = false;
                this.CheckSun.Enabled = false;

                this.pnlTime.Visible = false;

            }
            else
            {
                CheckMon.Enabled = true;
                CheckTue.Enabled = true;
                CheckWed.Enabled = true;
                CheckThu.Enabled = true;
                CheckFri.Enabled = true;
                CheckSat.Enabled = true;
                CheckSun.Enabled = true;

                CheckTime1.Enabled = true;
                CheckTime2.Enabled = true;
                CheckTime3.Enabled = true;
                CheckTime4.Enabled = true;
                CheckTime5.Enabled = true;
                CheckTime6.Enabled = true;

                this.pnlTime.Visible = true;
            }
        }

        /// <summary>
        /// This has the same body as rbtnWeek_CheckedChanged. The branch is chosen from
        /// rbtnWeek.Checked, not from the sender, so both handlers leave the checkboxes in the same
        /// state for the same radio-button selection.
        /// </summary>
        private void rbtnTime_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;

            // オンのとき処理。オフのときは何もしない
            if (!btn.Checked) { return; }

            if (this.rbtnWeek.Checked)
            {
                this.CheckTime1.Enabled = false;
                this.CheckTime2.Enabled = false;
                this.CheckTime3.Enabled = false;
                this.CheckTime4.Enabled = false;
                this.CheckTime5.Enabled = false;
                this.CheckTime6.Enabled = false;

                this.CheckMon.Enabled = false;
                this.CheckTue.Enabled = false;
                this.CheckWed.Enabled = false;
                this.CheckThu.Enabled = false;
                this.CheckFri.Enabled = false;
                this.CheckSat.Enabled = false;
                this.CheckSun.Enabled = false;

                this.pnlTime.Visible = false;

            }
            else
            {
                CheckMon.Enabled = true;
                CheckTue.Enabled = true;
                CheckWed.Enabled = true;
                CheckThu.Enabled = true;
                CheckFri.Enabled = true;
                CheckSat.Enabled = true;
                CheckSun.Enabled = true;

                CheckTime1.Enabled = true;
                CheckTime2.Enabled = true;
                CheckTime3.Enabled = true;
                CheckTime4.Enabled = true;
                CheckTime5.Enabled = true;
                CheckTime6.Enabled = true;

                this.pnlTime.Visible = true;
            }
        }

        /// <summary>
        /// Swaps which sales-date label and display panel are visible based on
        /// c1SplitterPanel2.Collapsed. While the panel is not collapsed, lblSalesDate2 and pnlDisp2
        /// are shown and their counterparts hidden, and the reverse happens when it is collapsed.
        /// After every click, exactly one member of each pair is visible.
        /// </summary>
        private void sc1_Click(object sender, System.EventArgs e)
        {
            if (this.c1SplitterPanel2.Collapsed != true)
            {//フリー分析（検索条件部）
                this.lblSalesDate.Visible = false;
                this.lblSalesDate2.Visible = true;
                this.pnlDisp.Visible = false;
                this.pnlDisp2.Visible = true;
            }
            else
            {//フリー分析（条件指定部を塞ぐ）
                this.lblSalesDate.Visible = true;
                this.lblSalesDate2.Visible = false;
                this.pnlDisp.Visible = true;
                this.pnlDisp2.Visible = false;
            }
        }
    }
}
