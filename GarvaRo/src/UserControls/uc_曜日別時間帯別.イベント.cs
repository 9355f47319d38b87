/*
 * Sets up and drives a control that charts totals by weekday, with checkboxes for the days of the
 * week and for six four-hour bands. Init reads the front date and the opening hour and builds 25
 * hour labels that caption the six band checkboxes. DefaultSet then derives a one-month date range
 * from p_FrontDate and sets each checkbox from hard-coded defaults that saved settings can
 * override. One calendar, cldRsvDate, serves both the start and end date labels, and its
 * horizontal position tells the click handler which label it edits. Print fills three
 * bar-plus-line charts from a DataTable, dividing each value by the matching entry of the
 * BusinessDaySplit field.
 */
using System;

using Classes;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 曜日別時間帯別グラフのユーザーコントロールクラス(uc_ベース用)
    /// </summary>
    public partial class uc_曜日別時間帯別 : uc_ベース用
    {
        #region イベント

        /// <summary>
        /// カレンダーコントロールラベル マウスカーソルを離した際のイベント
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントを格納しているオブジェクト</param>
        private void lblCldControl_MouseLeave(object sender, System.EventArgs e)
        {
            // カレンダーコントロールラベルからマウスカーソルが外れた場合、カレンダーコントロールを非表示になる
            if (this.cldRsvDate.PointToClient(System.Windows.Forms.Cursor.Position).X > -10
                && this.cldRsvDate.PointToClient(System.Windows.Forms.Cursor.Position).X < 228
                && this.cldRsvDate.PointToClient(System.Windows.Forms.Cursor.Position).Y > -10
                && this.cldRsvDate.PointToClient(System.Windows.Forms.Cursor.Position).Y < 211)
            {

            }
            else
            {
                // This branch runs only when the cursor, converted to the calendar's client
                // coordinates, is outside the box from -10 to 228 horizontally and -10 to 211
                // vertically. Inside that box the empty branch leaves both shown, so leaving the
                // label onto the calendar itself does not close it. The calendar and its overlay
                // label are always hidden together.
                this.cldRsvDate.Visible = false;
                this.lblCldControl.Visible = false;
            }
        }

        /// <summary>
        /// Writes the value "1" under key YoyakuNetEnd in section INIT of Astaff2.ini. The file
        /// path is built by plain concatenation, so Global.g_IniFilePath has to end with a folder
        /// separator.
        /// </summary>
        private void button8_Click(object sender, System.EventArgs e)
        {
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
        }

        /// <summary>
        /// カレンダーコントロール クリック時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントを格納しているオブジェクト</param>
        private void cldRsvDate_ClickDate(object sender, CyroTix.Win.Control.ClickDateEventArgs e)
        {
            // カレンダーコントロールの初期化
            if (!this.lblCldControl.Visible) { return; };
            // Clicks are ignored unless the overlay label is showing. The calendar is hidden
            // before the date is checked, so it closes even when the chosen date is refused below.
            this.cldRsvDate.Visible = false;
            this.lblCldControl.Visible = false;

            // 選択した日付に対応した日付を表示する
            if (this.cldRsvDate.Location.X == this.pnlDate.Location.X + 13)
            {
                // フロント日付よりも未来の入力を制御
                if (this.p_FrontDate < cldRsvDate.SelectedDate)
                {
                    // メッセージ
                    System.Windows.Forms.MessageBox.Show(
                        "開始日をフロント日付よりも未来に設定することは出来ません。",
                        "曜日別時間帯別グラフ",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // The start label is being edited when the calendar sits exactly at pnlDate's
                    // X plus 13; any other position means the end label. A date later than
                    // p_FrontDate gets an error message and leaves both labels unchanged.
                    lblReservationDate.Text = cldRsvDate.SelectedDate.ToString("yyyy年MM月dd日(ddd)");
                    // Both labels are parsed back from their "yyyy年MM月dd日(ddd)" text for this
                    // comparison, so DateTime.Parse has to read that format under the current
                    // culture. Example: picking the 20th as start while the end is the 10th of the
                    // same month moves the end to the 20th as well.
                    if (DateTime.Parse(this.lblReservationDate.Text) > DateTime.Parse(this.lblReservationDateEnd.Text))
                    {
                        this.lblReservationDateEnd.Text = this.lblReservationDate.Text;
                        // The calendar selection is set to the parsed start date, which drops any
                        // time of day, so that it matches both labels.
                        this.cldRsvDate.SelectedDate = DateTime.Parse(lblReservationDate.Text);
                    }
                }
            }
            else
            {
                // フロント日付よりも未来の入力を制御
                if (this.p_FrontDate < cldRsvDate.SelectedDate)
                {
                    // メッセージ
                    System.Windows.Forms.MessageBox.Show(
                        "終了日をフロント日付よりも未来に設定することが出来ません。",
                        "曜日別時間帯別グラフ",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // This is the end-date case. It applies the same front-date limit as the start
                    // date, with its own message text.
                    this.lblReservationDateEnd.Text = cldRsvDate.SelectedDate.ToString("yyyy年MM月dd日(ddd)");
                    // This mirrors the start case. An end earlier than the start pulls the start
                    // back to the end, so after every accepted click the start is no later than
                    // the end.
                    if (DateTime.Parse(this.lblReservationDate.Text) > DateTime.Parse(this.lblReservationDateEnd.Text))
                    {
                        this.lblReservationDate.Text = this.lblReservationDateEnd.Text;
                        this.cldRsvDate.SelectedDate = DateTime.Parse(lblReservationDateEnd.Text);
                    }

                }

            }
        }

        #endregion イベント

        #region プライベートメソッド

        /// <summary>
        /// 初期化 
        /// </summary>
        private void Init()
        {

            //開始時間を取得する
            Global.GetHensuList();
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            // If the front date text cannot be parsed, the current clock time is used. p_FrontDate
            // therefore always holds a value for DefaultSet and for the date checks in the click
            // handler.
            if (!DateTime.TryParse(Global.GetFrontDate(), out p_FrontDate))
                p_FrontDate = DateTime.Now;

            // The opening hour is read as text from the management table. It must be a whole hour,
            // because it is later parsed as "H:00".
            string OpenTime = Global.getdata_managementTable("開店時間");

            bool OpenHours = false;
            // An empty setting falls back to opening hour 9.
            if (OpenTime == "")
            {
                OpenTime = "9";
            }
            else if (OpenTime == "0" || OpenTime == "1" || OpenTime == "2" || OpenTime == "3"
                    || OpenTime == "4" || OpenTime == "5")
            {
                // Opening hours 0 to 5 set OpenHours, which stops any label from getting the 翌
                // prefix. Any other value, such as "10", leaves OpenHours false.
                OpenHours = true;
            }

            // The label range starts five hours before opening. DateTime.Parse supplies today's
            // date, so for "3" the start is 22:00 on the previous day, and only the hour is used
            // afterwards.
            StartTime = DateTime.Parse(OpenTime + ":00").AddHours(-5);

            bool isN = false;
            // This builds 25 labels for s = 0 to 24, so TimeList[0] and TimeList[24] name the same
            // clock hour one day apart. Entries are appended, so the indexes 0 to 24 used below
            // assume TimeList starts empty.
            for (int s = 0; s <= 24; ++s)
            {
                // "%H" gives the hour with no leading zero. Once the hour reaches 0, isN stays
                // set, so that label and every later one carry 翌. Example: OpenTime "9" starts at
                // 4:00 and gives 4 to 23, then 翌0 to 翌4.
                if (StartTime.AddHours(s).ToString("%H") == "0" && !OpenHours)
                {
                    isN = true;
                }

                if (isN == false)
                {
                    TimeList.Add(StartTime.AddHours(s).ToString("%H"));
                }
                else
                {
                    TimeList.Add("翌" + StartTime.AddHours(s).ToString("%H"));
                }
            }

            // Each checkbox covers four hours and takes every fourth label. For OpenTime "9" the
            // captions run 4-8時, 8-12時, 12-16時, 16-20時, 20-翌0時 and 翌0-翌4時.
            CheckTime1.Text = string.Format("{0}-{1}時", TimeList[0], TimeList[4]);
            CheckTime2.Text = string.Format("{0}-{1}時", TimeList[4], TimeList[8]);
            CheckTime3.Text = string.Format("{0}-{1}時", TimeList[8], TimeList[12]);
            CheckTime4.Text = string.Format("{0}-{1}時", TimeList[12], TimeList[16]);
            CheckTime5.Text = string.Format("{0}-{1}時", TimeList[16], TimeList[20]);

            // With OpenTime "5" the labels start at 0:00 and OpenHours suppresses the prefix, so
            // TimeList[24] is a plain "0". The else branch adds 翌, so the last caption reads
            // 20-翌0時 rather than 20-0時.
            if (OpenTime != "5")
            {
                CheckTime6.Text = string.Format("{0}-{1}時", TimeList[20], TimeList[24]);
            }
            else
            {
                CheckTime6.Text = string.Format("{0}-{1}時", TimeList[20], "翌" + TimeList[24]);
            }
        }

        /// <summary>
        /// ユーザコントロールのキーを押した際の処理
        /// </summary>
        /// <param name="msg">操作するメッセージを格納したMessageオブジェクト</param>
        /// <param name="keyData">押されているキー</param>
        /// <returns>成功(true)、失敗(false)</returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // F2, F8 and F9 click the matching buttons and return true, which marks the key as
            // handled. Any other key returns false without calling the base implementation.
            switch (keyData)
            {
                case System.Windows.Forms.Keys.F2:
                    this.buttonF2.PerformClick();
                    return true;
                case System.Windows.Forms.Keys.F8:
                    this.buttonF8.PerformClick();
                    return true;
                case System.Windows.Forms.Keys.F9:
                    this.buttonF9.PerformClick();
                    return true;
            }
            return false;
        }

        private void c1SplitterPanel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            using (System.Drawing.Graphics p = this.c1SplitterPanel2.CreateGraphics())
            {
            }
        }

        /// <summary>
        /// デフォルトの設定 
        /// </summary>
        private void DefaultSet()
        {
            //月間カレンダの設定
            this.lblReservationDate.Text = DateTime.Parse(this.p_FrontDate.AddMonths(-1).ToString("yyyy年MM月01日")).ToString("yyyy年MM月dd日(ddd)");
            // Together with the line above, this sets the range to the whole month before
            // p_FrontDate. Formatting with a fixed 01日 and parsing it back snaps a date to the
            // first of its month. Example: a front date on the 15th gives a start on the 1st of
            // the previous month, and an end one day before the 1st of the front month, which is
            // the previous month's last day.
            this.lblReservationDateEnd.Text = DateTime.Parse(this.p_FrontDate.ToString("yyyy年MM月01日")).AddDays(-1).ToString("yyyy年MM月dd日(ddd)");

            //期間の設定
            this.rbtnWeek.Checked = true;

            // 集計区分の設定
            this.rbtnShop.Checked = true;

            //カテゴリーの設定
            this.cmbCategory.SelectedIndex = 0;

            //スタッフの設定
            this.lblStaffName.Text = "";
            // The staff code is cleared along with the visible name, so the label and the stored
            // code stay in step.
            this.p_StaffCode = "";

            //期間の設定
            this.CheckTime1.Checked = false;
            // These hard-coded states stand whenever the setting switches below match no case.
            // Only CheckTime1, 5 and 6 can end up that way, because the other three switches have
            // a default branch.
            this.CheckTime2.Checked = true;
            this.CheckTime3.Checked = true;
            this.CheckTime4.Checked = true;
            this.CheckTime5.Checked = false;
            this.CheckTime6.Checked = false;

            //チェックボックス
            switch (Global.ReadConfig("CheckTime1", ""))
            {
                // CheckTime1, 5 and 6 are on only for a stored "1". An empty value or "0" turns
                // them off, and any other value leaves the false set above.
                case "0":
                case "":
                    this.CheckTime1.Checked = false;
                    break;
                case "1":
                    this.CheckTime1.Checked = true;
                    break;
            }
            switch (Global.ReadConfig("CheckTime2", ""))
            {
                // CheckTime2 to 4 work the other way round: only a stored "0" turns them off,
                // while empty, "1" or any other value turns them on.
                case "0":
                    this.CheckTime2.Checked = false;
                    break;
                case "1":
                case "":
                default:
                    this.CheckTime2.Checked = true;
                    break;
            }
            switch (Global.ReadConfig("CheckTime3", ""))
            {
                case "0":
                    this.CheckTime3.Checked = false;
                    break;
                case "1":
                case "":
                default:
                    this.CheckTime3.Checked = true;
                    break;
            }
            switch (Global.ReadConfig("CheckTime4", ""))
            {
                case "0":
                    this.CheckTime4.Checked = false;
                    break;
                case "1":
                case "":
                default:
                    this.CheckTime4.Checked = true;
                    break;
            }
            switch (Global.ReadConfig("CheckTime5", ""))
            {
                case "0":
                case "":
                    this.CheckTime5.Checked = false;
                    break;
                case "1":
                    this.CheckTime5.Checked = true;
                    break;
            }
            switch (Global.ReadConfig("CheckTime6", ""))
            {
                case "0":
                case "":
                    this.CheckTime6.Checked = false;
                    break;
                case "1":
                    this.CheckTime6.Checked = true;
                    break;
            }

            // 曜日の設定
            this.CheckMon.Checked = true;
            // All seven days start checked before the saved settings are read.
            this.CheckTue.Checked = true;
            this.CheckWed.Checked = true;
            this.CheckThu.Checked = true;
            this.CheckFri.Checked = true;
            this.CheckSat.Checked = true;
            this.CheckSun.Checked = true;
            // A stored "all" under the Monday key skips every per-day read and leaves all seven
            // days checked. Otherwise each day is read from its own key and is turned off only by
            // "0".
            if (Global.ReadConfig("Monday", "") != "all")
            {
                switch (Global.ReadConfig("Monday", ""))
                {
                    case "0":
                        this.CheckMon.Checked = false;
                        break;
                    case "":
                    case "1":
                    default:
                        this.CheckMon.Checked = true;
                        break;
                }
                switch (Global.ReadConfig("Tuesday", ""))
                {
                    case "0":
                        this.CheckTue.Checked = false;
                        break;
                    case "":
                    case "1":
                    default:
                        this.CheckTue.Checked = true;
                        break;
                }
                switch (Global.ReadConfig("Wednesday", ""))
                {
                    case "0":
                        this.CheckWed.Checked = false;
                        break;
                    case "":
                    case "1":
                    default:
                        this.CheckWed.Checked = true;
                        break;
                }
                switch (Global.ReadConfig("Thursday", ""))
                {
                    case "0":
                        this.CheckThu.Checked = false;
                        break;
                    case "":
                    case "1":
                    default:
                        this.CheckThu.Checked = true;
                        break;
                }
                switch (Global.ReadConfig("Friday", ""))
                {
                    case "0":
                        this.CheckFri.Checked = false;
                        break;
                    case "":
                    case "1":
                    default:
                        this.CheckFri.Checked = true;
                        break;
                }
                switch (Global.ReadConfig("Saturday", ""))
                {
                    case "0":
                        this.CheckSat.Checked = false;
                        break;
                    case "":
                    case "1":
                    default:
                        this.CheckSat.Checked = true;
                        break;
                }
                switch (Global.ReadConfig("Sunday", ""))
                {
                    case "0":
                        this.CheckSun.Checked = false;
                        break;
                    case "":
                    case "1":
                    default:
                        this.CheckSun.Checked = true;
                        break;
                }
            }

        }

        /// <summary>
        /// Chart 1 takes data columns 0 and 1, chart 2 columns 2 and 3, and chart 3 columns 4 and
        /// 5. In each chart the even column becomes a bar series in Group0 and the odd column a
        /// line in Group1, both divided per row by BusinessDaySplit[i]. Labels come from scale and
        /// values from the data rows, paired by index. BusinessDaySplit therefore needs a numeric
        /// entry for every index of both.
        /// </summary>
        private void Print(System.Data.DataTable data, System.Collections.Generic.List<enumWeekday> scale)
        {
            //----------------------------------------------
            // 集計区分・グラフ双方が合計・売上である場合
            //----------------------------------------------

            //棒グラフの大きさの指定
            c1Chart1.ChartGroups.Group0.Bar.ClusterWidth = 50;
            c1Chart2.ChartGroups.Group0.Bar.ClusterWidth = 50;
            c1Chart3.ChartGroups.Group0.Bar.ClusterWidth = 50;

            //グループ
            C1.Win.C1Chart.ChartGroup group = this.c1Chart1.ChartGroups.Group0;

            //メイングループ
            //棒グラフにする
            group.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;

            //描画対象のシリーズを取得する
            C1.Win.C1Chart.ChartDataSeriesCollection series = group.ChartData.SeriesList;
            // Clearing first stops each Print call from stacking series on the previous ones. The
            // single series added here holds the bars.
            series.Clear();
            C1.Win.C1Chart.ChartDataSeries white = series.AddNewSeries();

            //X軸ラベルの作成
            string[] label = new string[scale.Count];


            //Y軸ラベル用の値をあたえる
            int[] _wline = new int[data.Rows.Count];


            for (int i = 0; i < scale.Count; i++)
            {
                // Each X label is the weekday name, a line break, then the day count in
                // parentheses. Example: with BusinessDaySplit "4" the second line reads " (4日)".
                label[i] = scale[i].ToString() +"\r\n (" + BusinessDaySplit[i] + "日)";
            }

            for (int i = 0; i < data.Rows.Count; i++)
            {

                {
                    // A zero value skips the division, so a row with a zero day count and a zero
                    // value shows 0. A nonzero value with a day count of "0" throws
                    // DivideByZeroException from the decimal division.
                    if (decimal.Parse(data.Rows[i][0].ToString()) != 0)
                    {
                        Rounding = "0";
                        switch (Rounding)
                        {
                            case "0":
                                // With Rounding at "0", the per-day average is rounded to a whole
                                // number with halves away from zero. Example: 10 over 4 days is
                                // 2.5, which becomes 3. The result goes through ToString and
                                // int.Parse, so it must fit in an int.
                                _wline[i] = int.Parse(Math.Round(decimal.Parse(data.Rows[i][0].ToString()) / decimal.Parse(BusinessDaySplit[i]), 0, MidpointRounding.AwayFromZero).ToString());
                                break;
                            case "1":
                                _wline[i] = int.Parse(Math.Floor(decimal.Parse(data.Rows[i][0].ToString()) / decimal.Parse(BusinessDaySplit[i])).ToString());
                                break;
                            case "2":
                                _wline[i] = int.Parse(Math.Ceiling(decimal.Parse(data.Rows[i][0].ToString()) / decimal.Parse(BusinessDaySplit[i])).ToString());
                                break;
                        }
                    }
                    else
                    {
                        _wline[i] = 0;
                    }
                }
            }


            //値を設定する
            white.X.CopyDataIn(label);
            // Y holds one value per data row and X one label per scale entry, and points pair them
            // by index.
            white.Y.CopyDataIn(_wline);

            foreach (C1.Win.C1Chart.ChartDataSeries dataSeries in series)
            {
                // The chart replaces {#YVAL} with each point's Y value, so bar tooltips show the
                // per-day amount followed by 円.
                dataSeries.TooltipText = "{#YVAL}円";
            }

            //軸の設定
            C1.Win.C1Chart.Area area = this.c1Chart1.ChartArea;

            //線グラフ
            C1.Win.C1Chart.ChartGroup group2 = this.c1Chart1.ChartGroups.Group1;

            //折れ線グラフ
            group2.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;

            //描画対象のシリーズを取得する
            C1.Win.C1Chart.ChartDataSeriesCollection series2 = group2.ChartData.SeriesList;
            // The line series is cleared and recreated in the same way as the bars, in Group1 so
            // it draws over them.
            series2.Clear();
            C1.Win.C1Chart.ChartDataSeries wline = series2.AddNewSeries();

            //X軸に値を設定
            wline.X.CopyDataIn(label);


            //Y軸ラベル用の値をあたえる
            double[] _wline2 = new double[data.Rows.Count];

            //折れ線グラフ
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (decimal.Parse(data.Rows[i][1].ToString()) != 0)
                {
                    Rounding = "0";
                    switch (Rounding)
                    {
                        case "0":
                            // Line values keep one decimal place, with halves away from zero.
                            // Example: 13 people over 4 days is 3.25, which becomes 3.3. The
                            // decimal becomes a double by way of its string form.
                            _wline2[i] = double.Parse(Math.Round(decimal.Parse(data.Rows[i][1].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1, MidpointRounding.AwayFromZero).ToString());
                            break;
                        case "1":
                            _wline2[i] = double.Parse(ToRoundDown(decimal.Parse(data.Rows[i][1].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1).ToString());
                            break;
                        case "2":
                            _wline2[i] = double.Parse(ToRoundUp(decimal.Parse(data.Rows[i][1].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1).ToString());
                            break;
                    }
                }
                else
                {
                    _wline2[i] = 0;
                }
            }

            //値を設定する
            wline.Y.CopyDataIn(_wline2);
            wline.Label = "人数";
            white.Label = "売上額";

            foreach (C1.Win.C1Chart.ChartDataSeries dataSeries in series2)
            {
                // Line tooltips show the per-day count followed by 人.
                dataSeries.TooltipText = "{#YVAL}人";
            }

            //軸のメジリの種類を設定
            area.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;

            //軸のメジリの数を設定
            area.AxisY.TickGauge = 0;

            //最小値を設定(0以下は表示出来ないっぽい)
            area.AxisY.Min = 0;

            //Y軸右側の軸のメジリの種類を設定
            area.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;

            //Y軸右側の軸のメジリの数を設定
            area.AxisY2.TickGauge = 0;

            //最小値を設定(0以下は表示出来ないっぽい)
            area.AxisY2.Min = 0;

            //棒グラフの色指定
            white.FillStyle.Color1 = System.Drawing.Color.CornflowerBlue;
            // The charts are told apart by bar colour: a blue gradient here, orange for chart 2
            // and green for chart 3. The line stays red, with box markers, in all three.
            white.FillStyle.Color2 = System.Drawing.Color.LightSteelBlue;
            white.FillStyle.FillType = C1.Win.C1Chart.FillTypeEnum.Gradient;

            wline.LineStyle.Color = System.Drawing.Color.Red;
            wline.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            wline.SymbolStyle.Size = 5;
            wline.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
            wline.SymbolStyle.Color = System.Drawing.Color.Red;
            wline.SymbolStyle.Size = 6;
            wline.LineStyle.Thickness = 1;

            //----------------------------------------------
            // 集計区分：担当・グラフ：合計・売上
            //----------------------------------------------

            group = this.c1Chart2.ChartGroups.Group0;
            // Chart 2 repeats chart 1's steps on columns 2 and 3. The same local variables are
            // pointed at c1Chart2's groups, series and area, with new label and value arrays.
            group.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;
            series = group.ChartData.SeriesList;
            series.Clear();
            white = series.AddNewSeries();

            //X軸ラベルの作成
            label = new string[scale.Count];
            for (int i = 0; i < scale.Count; i++)
            {
                label[i] = scale[i].ToString()+"\r\n (" + BusinessDaySplit[i] + "日)";
            }

            //Y軸ラベル用の値をあたえる
            _wline = new int[data.Rows.Count];

            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (decimal.Parse(data.Rows[i][2].ToString()) != 0)
                {
                    Rounding = "0";
                    switch (Rounding)
                    {
                        case "0":
                            // Column 2 is rounded to a whole number per day, exactly as column 0
                            // is for chart 1.
                            _wline[i] = int.Parse(Math.Round(decimal.Parse(data.Rows[i][2].ToString()) / decimal.Parse(BusinessDaySplit[i]), 0, MidpointRounding.AwayFromZero).ToString());
                            break;
                        case "1":
                            _wline[i] = int.Parse(Math.Floor(decimal.Parse(data.Rows[i][2].ToString()) / decimal.Parse(BusinessDaySplit[i])).ToString());
                            break;
                        case "2":
                            _wline[i] = int.Parse(Math.Ceiling(decimal.Parse(data.Rows[i][2].ToString()) / decimal.Parse(BusinessDaySplit[i])).ToString());
                            break;
                    }
                }
                else
                {
                    _wline[i] = 0;
                }
            }

            //値を設定する
            white.X.CopyDataIn(label);
            white.Y.CopyDataIn(_wline);

            foreach (C1.Win.C1Chart.ChartDataSeries dataSeries in series)
            {
                dataSeries.TooltipText = "{#YVAL}円";
            }

            //軸の設定
            area = this.c1Chart2.ChartArea;

            //線グラフ
            group2 = this.c1Chart2.ChartGroups.Group1;

            //折れ線グラフ
            group2.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;

            //描画対象のシリーズを取得する
            series2 = group2.ChartData.SeriesList;
            series2.Clear();
            wline = series2.AddNewSeries();

            //X軸に値を設定
            wline.X.CopyDataIn(label);

            //Y軸ラベル用の値をあたえる
            _wline2 = new double[data.Rows.Count];

            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (decimal.Parse(data.Rows[i][3].ToString()) != 0)
                {
                        Rounding = "0";
                        switch (Rounding)
                        {
                            case "0":
                                // Column 3 keeps one decimal place per day, matching column 1's
                                // handling.
                                _wline2[i] = double.Parse(Math.Round(decimal.Parse(data.Rows[i][3].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1, MidpointRounding.AwayFromZero).ToString());
                                break;
                            case "1":
                                _wline2[i] = double.Parse(ToRoundDown(decimal.Parse(data.Rows[i][3].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1).ToString());
                                break;
                            case "2":
                                _wline2[i] = double.Parse(ToRoundUp(decimal.Parse(data.Rows[i][3].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1).ToString());
                                break;
                        }
                }
                else
                {
                    _wline2[i] = 0;
                }
            }

            //値を設定する
            wline.Y.CopyDataIn(_wline2);

            foreach (C1.Win.C1Chart.ChartDataSeries dataSeries in series2)
            {
                dataSeries.TooltipText = "{#YVAL}人";
            }

            wline.Label = "人数";
            white.Label = "売上額";

            //軸のメジリの種類を設定
            area.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;

            //軸のメジリの数を設定
            area.AxisY.TickGauge = 0;

            //最小値を設定(0以下は表示出来ないっぽい)
            area.AxisY.Min = 0;

            //Y軸右側の軸のメジリの種類を設定
            area.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;

            //Y軸右側の軸のメジリの数を設定
            area.AxisY2.TickGauge = 0;

            //最小値を設定(0以下は表示出来ないっぽい)
            area.AxisY2.Min = 0;

            //棒グラフの色指定
            white.FillStyle.Color1 = System.Drawing.Color.DarkOrange;
            white.FillStyle.Color2 = System.Drawing.Color.Wheat;
            white.FillStyle.FillType = C1.Win.C1Chart.FillTypeEnum.Gradient;

            wline.LineStyle.Color = System.Drawing.Color.Red;
            wline.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            wline.SymbolStyle.Size = 5;
            wline.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
            wline.SymbolStyle.Color = System.Drawing.Color.Red;
            wline.SymbolStyle.Size = 6;
            wline.LineStyle.Thickness = 1;

            //----------------------------------------------
            // 集計区分：担当・グラフ：平均・売上
            //----------------------------------------------

            group = this.c1Chart3.ChartGroups.Group0;
            // Chart 3 repeats the same steps on columns 4 and 5 and uses c1Chart3's groups and
            // area.
            group.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;
            series = group.ChartData.SeriesList;
            series.Clear();
            white = series.AddNewSeries();

            //X軸ラベルの作成
            label = new string[scale.Count];
            for (int i = 0; i < scale.Count; i++)
            {
                label[i] = scale[i].ToString() + "\r\n (" + BusinessDaySplit[i] + "日)";
            }

            //Y軸ラベル用の値をあたえる
            _wline = new int[data.Rows.Count];

            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (decimal.Parse(data.Rows[i][4].ToString()) != 0)
                {

                        Rounding = "0";
                        switch (Rounding)
                        {
                            case "0":
                                // Column 4 is rounded to a whole number per day, with halves away
                                // from zero as in the other bar series.
                                _wline[i] = int.Parse(Math.Round(decimal.Parse(data.Rows[i][4].ToString()) / decimal.Parse(BusinessDaySplit[i]), 0, MidpointRounding.AwayFromZero).ToString());
                                break;
                            case "1":
                                _wline[i] = int.Parse(Math.Floor(decimal.Parse(data.Rows[i][4].ToString()) / decimal.Parse(BusinessDaySplit[i])).ToString());
                                break;
                            case "2":
                                _wline[i] = int.Parse(Math.Ceiling(decimal.Parse(data.Rows[i][4].ToString()) / decimal.Parse(BusinessDaySplit[i])).ToString());
                                break;
                        }
                }
                else
                {
                    _wline[i] = 0;
                }
            }

            //値を設定する
            white.X.CopyDataIn(label);
            white.Y.CopyDataIn(_wline);

            foreach (C1.Win.C1Chart.ChartDataSeries dataSeries in series)
            {
                dataSeries.TooltipText = "{#YVAL}円";
            }

            //軸の設定
            area = this.c1Chart3.ChartArea;

            //線グラフ
            group2 = this.c1Chart3.ChartGroups.Group1;

            //折れ線グラフ
            group2.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;

            //描画対象のシリーズを取得する
            series2 = group2.ChartData.SeriesList;
            series2.Clear();
            wline = series2.AddNewSeries();

            //X軸に値を設定
            wline.X.CopyDataIn(label);

            //Y軸ラベル用の値をあたえる
            _wline2 = new double[data.Rows.Count];

            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (decimal.Parse(data.Rows[i][5].ToString()) != 0)
                {
                        Rounding = "0";
                        switch (Rounding)
                        {
                            case "0":
                                // Column 5 keeps one decimal place per day, as the other line
                                // series do.
                                _wline2[i] = double.Parse(Math.Round(decimal.Parse(data.Rows[i][5].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1, MidpointRounding.AwayFromZero).ToString());
                                break;
                            case "1":
                                _wline2[i] = double.Parse(ToRoundDown(decimal.Parse(data.Rows[i][5].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1).ToString());
                                break;
                            case "2":
                                _wline2[i] = double.Parse(ToRoundUp(decimal.Parse(data.Rows[i][5].ToString()) / decimal.Parse(BusinessDaySplit[i]), 1).ToString());
                                break;
                        }
                }
                else
                {
                    _wline2[i] = 0;
                }
            }

            //値を設定する
            wline.Y.CopyDataIn(_wline2);

            foreach (C1.Win.C1Chart.ChartDataSeries dataSeries in series2)
            {
                dataSeries.TooltipText = "{#YVAL}人";
            }

            wline.Label = "人数";
            white.Label = "売上額";

            //軸のメジリの種類を設定
            area.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;

            //軸のメジリの数を設定
            area.AxisY.TickGauge = 0;

            //最小値を設定(0以下は表示出来ないっぽい)
            area.AxisY.Min = 0;

            //Y軸右側の軸のメジリの種類を設定
            area.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;

            //Y軸右側の軸のメジリの数を設定
            area.AxisY2.TickGauge = 0;

            //最小値を設定(0以下は表示出来ないっぽい)
            area.AxisY2.Min = 0;

            //棒グラフの色指定
            white.FillStyle.Color1 = System.Drawing.Color.MediumSeaGreen;
            white.FillStyle.Color2 = System.Drawing.Color.PaleGreen;
            white.FillStyle.FillType = C1.Win.C1Chart.FillTypeEnum.Gradient;

            wline.LineStyle.Color = System.Drawing.Color.Red;
            wline.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            wline.SymbolStyle.Size = 5;
            wline.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
            wline.SymbolStyle.Color = System.Drawing.Color.Red;
            wline.SymbolStyle.Size = 6;
            wline.LineStyle.Thickness = 1;

            //棒グラフの大きさの指定
            c1Chart1.ChartGroups.Group0.Bar.ClusterWidth = 30;
            c1Chart2.ChartGroups.Group0.Bar.ClusterWidth = 30;
            c1Chart3.ChartGroups.Group0.Bar.ClusterWidth = 30;
        }



        #endregion privateメソッド

    }

}
