/*
 * Shows one of two Crystal Reports in a maximized viewer: a booking list built from a DataTable,
 * or a sales ABC analysis built from a list of analyzed rows. The constructor that runs sets
 * ScreenName. When the viewer raises Load, crv_yoyaku_list_Load uses that string to pick
 * YoyakuLoad or ABCLoad. Each loader fills a header table and a detail table in a typed dataset
 * and binds them to the report's tables by index. It then sets the report title from the current
 * time and limits export to PDF. On FormClosed the bound report document is detached, closed and
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.UserControls;
using CrystalDecisions.CrystalReports.Engine;

namespace GarvaRo.Forms
{
    /// <summary>
    /// An instance holds only the inputs of the constructor that built it. The fields that belong
    /// to the other report stay null or false and are never read.
    /// </summary>
    public class fm_印刷 : Form
    {
        /// <summary>
        /// This is evaluated once per instance, before the constructor body runs. Only "1" turns on
        /// the web-booking columns in both the rows and the header.
        /// </summary>
        private bool H_WEBRESERVE = Global.GetHensuData("90015") == "1";

        /// <summary>
        /// The booking-list rows. YoyakuLoad reads the columns 印刷対象, SubPrefix, 予約日, 予約時間, 顧客コード,
        /// 顧客名, 呼名, メニュー and 指名 by name, and reads WebBookingType only when H_WEBRESERVE is true. A
        /// missing column makes the DataRow indexer throw.
        /// </summary>
        private DataTable DataTableForPrint = null;

        /// <summary>
        /// Holds the filter settings printed in the booking-list header. Only YoyakuLoad reads it,
        /// and it must not be null there.
        /// </summary>
        private BookingViewModel BookingHeader = null;

        /// <summary>
        /// Holds the ABC header values. ABCLoad reads it only when AnalyzedDatas has at least one
        /// element, so it may be null when the list is empty.
        /// </summary>
        private AnalyzedDataHeaderModel ABCHeader = null;

        /// <summary>
        /// Each element becomes one detail row, printed in list order; nothing is sorted here.
        /// </summary>
        private List<AnalyzedDataModel> AnalyzedDatas = null;

        /// <summary>
        /// When true, the all-shop report is used and the staff columns are left null. When false,
        /// the per-staff report is used and both staff columns are filled.
        /// </summary>
        private bool IsAllShop = false;

        /// <summary>
        /// Holds the key that crv_yoyaku_list_Load matches. If it keeps its empty default, neither
        /// loader runs and the viewer stays blank.
        /// </summary>
        private string ScreenName = "";

        /// <summary>
        /// Only stores the arguments; the report is built later when the viewer loads. Because dt
        /// is held by reference, rows changed before then still show up in the printout.
        /// </summary>
        public fm_印刷(DataTable dt, BookingViewModel bvm)
        {
            // Creates the viewer and wires its Load event, whose handler reads the fields assigned
            // below.
            InitializeComponent();

            DataTableForPrint = dt;

            BookingHeader = bvm;

            // This string must match the one compared in crv_yoyaku_list_Load exactly, or nothing
            // is loaded into the viewer.
            ScreenName = "予約一覧";
        }

        /// <summary>
        /// The ABC constructor. isAllShop decides the report layout and whether staff columns are
        /// filled.
        /// </summary>
        public fm_印刷(List<AnalyzedDataModel> dt, AnalyzedDataHeaderModel adm, bool isAllShop)
        {
            // Creates the viewer and wires its Load and the form's FormClosed handlers, the same
            // as the booking constructor.
            InitializeComponent();

            // This runs after InitializeComponent, so it overrides the designer's 予約一覧印刷 title.
            // Moving it earlier would let the designer title win.
            this.Text = "売上ABC分析印刷";
            // Null is allowed here. ABCLoad checks for null and for an empty list before building
            // anything.
            AnalyzedDatas = dt;

            ABCHeader = adm;

            ScreenName = "売上ABC分析";

            IsAllShop = isAllShop;
        }

        /// <summary>
        /// Dispatches on ScreenName. Any value other than the two literals loads no report.
        /// </summary>
        private void crv_yoyaku_list_Load(object sender, EventArgs e)
        {
            if (ScreenName == "予約一覧")
            {
                YoyakuLoad();
            }
            else if (ScreenName == "売上ABC分析")
            {
                ABCLoad();
            }
        }

        /// <summary>
        /// 予約一覧印刷画面終了時処理
        /// </summary>
        private void fm_予約一覧_印刷_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The as cast gives null when no report was bound, such as an ABC print with no data,
            // and then the cleanup is skipped.
            ReportDocument rd = crv_yoyaku_list.ReportSource as ReportDocument;
            if (rd != null)
            {
                // The viewer is detached first so it no longer refers to the document that is
                // about to be closed and disposed.
                crv_yoyaku_list.ReportSource = null;
                rd.Close();
                rd.Dispose();
            }

            // ガベージコレクション実行
            Utility.FlushMemory();
        }

        /// <summary>
        /// 閉じるボタン無効
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            // Only two messages are intercepted; every other message falls through to
            // base.WndProc.
            switch (message.Msg)
            {
                case Win32.WM_SYSCOMMAND:
                    // The low four bits of a WM_SYSCOMMAND wParam are used internally by Windows,
                    // so they are masked off before comparing with SC_CLOSE.
                    int command = message.WParam.ToInt32() & 0xfff0;

                    // The close button, the system menu's Close item and Alt+F4 all arrive as
                    // SC_CLOSE; returning without calling base ignores them, so the window only
                    // closes from code.
                    if (command == Win32.SC_CLOSE)
                        return;

                    // Other system commands, such as move, fall through to base and keep working.
                    break;

                // Every non-client double-click is swallowed, so double-clicking the title bar or
                // window icon cannot restore or close the maximized window.
                case Win32.WM_NCLBUTTONDBLCLK:

                    return;
            }
            // Passing the message to base keeps normal painting, sizing and input for everything
            // not handled above.
            base.WndProc(ref message);
        }

        // 以下、出力処理
        #region  予約一覧印刷
        private void YoyakuLoad()
        {
            // Both tables are added to a fresh dataset on each load. Every column is a string so
            // that dates, marks and counts arrive already formatted for the report.
            var obj = new Data.ds_予約一覧();
            DataTable dt = obj.Tables.Add("YoyakuTable");
            dt.Columns.Add("予約日", Type.GetType("System.String"));
            dt.Columns.Add("予約時間", Type.GetType("System.String"));
            dt.Columns.Add("顧客コード", Type.GetType("System.String"));
            dt.Columns.Add("顧客名", Type.GetType("System.String"));
            dt.Columns.Add("メニュー", Type.GetType("System.String"));
            dt.Columns.Add("担当者", Type.GetType("System.String"));
            dt.Columns.Add("SubPrefix", Type.GetType("System.String"));
            dt.Columns.Add("WEB予約区分", Type.GetType("System.String"));
            dt.Columns.Add("指名有無", Type.GetType("System.String"));

            DataRow dr = null;

            DataTable dt1 = obj.Tables.Add("YoyakuHeader");
            dt1.Columns.Add("対象日付から", Type.GetType("System.String"));
            dt1.Columns.Add("対象日付まで", Type.GetType("System.String"));
            dt1.Columns.Add("対象種類", Type.GetType("System.String"));
            dt1.Columns.Add("予約時間から", Type.GetType("System.String"));
            dt1.Columns.Add("予約時間まで", Type.GetType("System.String"));
            dt1.Columns.Add("担当者", Type.GetType("System.String"));
            dt1.Columns.Add("WEB予約種別名称", Type.GetType("System.String"));
            dt1.Columns.Add("WEB予約種別", Type.GetType("System.String"));
            dt1.Columns.Add("WEB予約名称", Type.GetType("System.String"));
            dt1.Columns.Add("WEB予約", Type.GetType("System.String"));
            dt1.Columns.Add("来店状況", Type.GetType("System.String"));
            dt1.Columns.Add("サブ", Type.GetType("System.String"));
            dt1.Columns.Add("予約_キャンセル", Type.GetType("System.String"));
            dt1.Columns.Add("フロント日付", Type.GetType("System.String"));
            dt1.Columns.Add("店舗名", Type.GetType("System.String"));
            dt1.Columns.Add("合計", Type.GetType("System.String"));

            long customerCount = 0;

            // Rows are copied in source order, and the 合計 count is built in the same pass.
            for (int i = 0; i < DataTableForPrint.Rows.Count; i++)
            {
                // Rows marked 対象外 are neither printed nor counted in 合計.
                if (DataTableForPrint.Rows[i]["印刷対象"].ToString() == "対象外")
                {
                    continue;
                }

                // サブ以外の件数をカウントする
                if (DataTableForPrint.Rows[i]["SubPrefix"].ToString() != "サブ")
                {
                    // For example, five printed rows with two of them サブ give a 合計 of 3.
                    customerCount += 1;
                }

                // A fresh detail row is made for each printed source row. Columns that are not
                // assigned, such as an empty 予約日, stay DBNull.
                dr = dt.NewRow();

                // An empty date leaves the column null. Any other value must parse, or
                // DateTime.Parse throws and the report is not built. The (ddd) day name follows
                // the current culture.
                if (DataTableForPrint.Rows[i]["予約日"].ToString() != string.Empty)
                {
                    dr["予約日"] = DateTime.Parse(DataTableForPrint.Rows[i]["予約日"].ToString()).ToString("yyyy年MM月dd日(ddd)");
                }

                if (DataTableForPrint.Rows[i]["予約時間"].ToString() != string.Empty)
                {
                    // Only the time of day is kept, in 24-hour form, so a value at five past two
                    // in the afternoon prints as 14:05.
                    dr["予約時間"] = DateTime.Parse(DataTableForPrint.Rows[i]["予約時間"].ToString()).ToString("HH:mm");
                }
                dr["顧客コード"] = DataTableForPrint.Rows[i]["顧客コード"].ToString();
                // The 様 honorific is appended even when the name is empty.
                dr["顧客名"] = DataTableForPrint.Rows[i]["顧客名"].ToString() + " 様";
                dr["担当者"] = DataTableForPrint.Rows[i]["呼名"].ToString();
                dr["SubPrefix"] = DataTableForPrint.Rows[i]["SubPrefix"].ToString() != string.Empty ?
                                        DataTableForPrint.Rows[i]["SubPrefix"].ToString() : string.Empty;
                dr["メニュー"] = DataTableForPrint.Rows[i]["メニュー"].ToString();
                if (H_WEBRESERVE)
                {
                    // The raw WebBookingType text is copied without mapping. When the flag is off,
                    // the source does not need this column.
                    dr["WEB予約区分"] = DataTableForPrint.Rows[i]["WebBookingType"].ToString();
                }
                else
                {
                    dr["WEB予約区分"] = string.Empty;
                }
                // Only the exact value 有 gets the 指 mark. Anything else, including null, prints
                // blank.
                if (DataTableForPrint.Rows[i]["指名"].ToString() == "有")
                {
                    dr["指名有無"] = "指";
                }
                else
                {
                    dr["指名有無"] = string.Empty;
                }

                dt.Rows.Add(dr);
            }

            // The header table gets exactly one row, built from BookingHeader and global values.
            dr = dt1.NewRow();
            dr["対象日付から"]      = this.BookingHeader.StrDateFrom;
            dr["対象日付まで"]	    = this.BookingHeader.StrDateTo;
            // IsBookingDate chooses which date label the report prints above the range.
            dr["対象種類"]         = this.BookingHeader.IsBookingDate ? "【予約日】" : "【受付日】";
            dr["予約時間から"]      = this.BookingHeader.StrTimeFrom;
            dr["予約時間まで"]      = this.BookingHeader.StrTimeTo;
            dr["担当者"]           = this.BookingHeader.StaffName;
            dr["来店状況"]         = this.BookingHeader.BookingStatus;
            dr["サブ"]             = this.BookingHeader.IsShowSub ? "表示" : "非表示";
            dr["予約_キャンセル"]   = this.BookingHeader.IsCancel ? "キャンセル" : "予約";
            // GetFrontDate must return a parseable date, or the whole load throws.
            dr["フロント日付"]      = DateTime.Parse(Global.GetFrontDate()).ToString("yyyy年MM月dd日");
            // The shop name comes from the global setting, not from the booking data.
            dr["店舗名"]           = Global.g_ShopName;
            // n0 adds group separators with no decimals, so 1234 prints as 1,234.
            dr["合計"]             = string.Format("{0:n0}", customerCount);

            if (H_WEBRESERVE)
            {
                dr["WEB予約名称"] = "WEB予約　　　  　  ：";
                // WebBooking is printed as is. Its value 全未読 also triggers the blanking just
                // below.
                dr["WEB予約"] = this.BookingHeader.WebBooking;
                dr["WEB予約種別名称"] = "WEB予約種別：";
                dr["WEB予約種別"] = this.BookingHeader.WebBookingType;
                // This overwrites the date range, status and sub fields set above, so it must stay
                // after those assignments.
                if (this.BookingHeader.WebBooking == "全未読")
                {
                    dr["来店状況"] = string.Empty;
                    dr["サブ"] = string.Empty;
                    dr["対象種類"] = string.Empty;
                    dr["対象日付から"] = string.Empty;
                    dr["対象日付まで"] = string.Empty;
                }
            }
            else
            {
                dr["WEB予約名称"] = string.Empty;
                dr["WEB予約"] = string.Empty;
                dr["WEB予約種別名称"] = string.Empty;
                dr["WEB予約種別"] = string.Empty;
            }


            dt1.Rows.Add(dr);

            // A new report instance is created on every load. FormClosed disposes whichever
            // instance the viewer still holds.
            Report.cr_予約一覧 cr = new Report.cr_予約一覧();

            // These indexes follow the table order inside the report. Here 0 is the detail table
            // and 1 is the header, the reverse of the ABC reports, so keep each pair matched to
            // its report.
            cr.Database.Tables[0].SetDataSource(dt);
            cr.Database.Tables[1].SetDataSource(dt1);

            // The report is bound before its title is set. The title becomes the suggested PDF
            // file name, shaped like 予約一覧_yyyyMMdd_HHmm.pdf.
            crv_yoyaku_list.ReportSource = cr;

            // pdfファイル名を指定
            cr.SummaryInfo.ReportTitle = string.Format("予約一覧_{0}_{1}.pdf",
                                                            DateTime.Now.ToString("yyyyMMdd"),
                                                            DateTime.Now.ToString("HHmm"));


            // エクスポート形式をPDFのみに限定する
            crv_yoyaku_list.AllowedExportFormats = (int)CrystalDecisions.Shared.ViewerExportFormats.PdfFormat;
            // Refresh makes the viewer render the report using the tables bound above.
            crv_yoyaku_list.Refresh();
        }
        #endregion

        #region  売上ABC分析
        private void ABCLoad()
        {
            // The dataset and both tables are created even when there is no data, but in that case
            // nothing is bound.
            var obj = new Data.ds_売上ABC分析();
            // テーブル作成
            DataTable dtHeader = obj.Tables.Add("ABCHeader");
            // 列追加
            dtHeader.Columns.Add("開始日付", Type.GetType("System.String"));
            dtHeader.Columns.Add("終了日付", Type.GetType("System.String"));
            dtHeader.Columns.Add("対象", Type.GetType("System.String"));
            dtHeader.Columns.Add("売上種別", Type.GetType("System.String"));
            dtHeader.Columns.Add("印刷種別", Type.GetType("System.String"));
            dtHeader.Columns.Add("順位", Type.GetType("System.String"));
            dtHeader.Columns.Add("税状態", Type.GetType("System.String"));
            dtHeader.Columns.Add("ランクA", Type.GetType("System.String"));
            dtHeader.Columns.Add("ランクB", Type.GetType("System.String"));
            dtHeader.Columns.Add("ランクC", Type.GetType("System.String"));
            dtHeader.Columns.Add("フロント日付", Type.GetType("System.String"));
            dtHeader.Columns.Add("店舗名", Type.GetType("System.String"));
            dtHeader.Columns.Add("数量名称", Type.GetType("System.String"));
            dtHeader.Columns.Add("売上合計", Type.GetType("System.String"));
            dtHeader.Columns.Add("分析期間", Type.GetType("System.String"));

            // テーブル作成
            DataTable dtBody = obj.Tables.Add("ABCTable");
            // 列追加
            dtBody.Columns.Add("順位", Type.GetType("System.String"));
            dtBody.Columns.Add("ランク", Type.GetType("System.String"));
            dtBody.Columns.Add("技術商品コード", Type.GetType("System.String"));
            dtBody.Columns.Add("技術商品名", Type.GetType("System.String"));
            // The ratio columns are strings, so the rounded decimals below are stored as their
            // text, for example 12.3.
            dtBody.Columns.Add("構成比累計", Type.GetType("System.String"));
            dtBody.Columns.Add("構成比", Type.GetType("System.String"));
            // Quantity and amount are decimal columns, unlike the rest of the table.
            dtBody.Columns.Add("数量", Type.GetType("System.Decimal"));
            dtBody.Columns.Add("売上高", Type.GetType("System.Decimal"));
            dtBody.Columns.Add("担当者コード", Type.GetType("System.String"));
            dtBody.Columns.Add("担当者名", Type.GetType("System.String"));
            dtBody.Columns.Add("表示", Type.GetType("System.String"));

            // データが無い場合は印刷に印刷画面表示のみ
            if (AnalyzedDatas != null && AnalyzedDatas.Count > 0)
            {
                // The header row is created only when there is data. With an empty or null list,
                // the viewer gets no report source and only its frame is shown.
                DataRow drHeader;
                // This header row fills every header column except 売上合計, which stays DBNull.
                drHeader = dtHeader.NewRow();
                drHeader["開始日付"] = ABCHeader.StrDateFrom;
                drHeader["終了日付"] = ABCHeader.StrDateTo;
                drHeader["対象"] = ABCHeader.Object;
                drHeader["売上種別"] = ABCHeader.ProfitType;
                drHeader["印刷種別"] = ABCHeader.PrintMode;
                drHeader["順位"] = ABCHeader.Order;
                drHeader["税状態"] = ABCHeader.TaxMode;
                drHeader["ランクA"] = ABCHeader.RankA;
                drHeader["ランクB"] = ABCHeader.RankB;
                drHeader["ランクC"] = ABCHeader.RankC;
                // Unlike the booking header, this front date includes the day name in the current
                // culture.
                drHeader["フロント日付"] = DateTime.Parse(Global.GetFrontDate()).ToString("yyyy年MM月dd日(ddd)");
                drHeader["店舗名"] = Global.g_ShopName;
                // The analysis period joins the two header date strings with a wave dash; neither
                // part is parsed.
                drHeader["分析期間"] = ABCHeader.StrDateFrom + " ～ " + ABCHeader.StrDateTo;
                // The quantity caption is the fixed text 数量.
                drHeader["数量名称"] = "数量";
                dtHeader.Rows.Add(drHeader);

                DataRow dr;
                // One body row is made for each analyzed element, with 順位 and ランク copied from the
                // model rather than computed here.
                for (int i = 0; i < AnalyzedDatas.Count; i++)
                {
                    dr = dtBody.NewRow();
                    // Order and Rank are assigned as they stand, and the string columns hold their
                    // text.
                    dr["順位"] = AnalyzedDatas[i].Order;
                    dr["ランク"] = AnalyzedDatas[i].Rank;
                    dr["技術商品コード"] = AnalyzedDatas[i].ObjectCode;
                    dr["技術商品名"] = AnalyzedDatas[i].ObjectName;
                    // Ratios are fractions, shown as percentages to one decimal place with
                    // midpoints rounded away from zero. For example, 0.12345 gives 12.3 and 0.1235
                    // gives 12.4.
                    dr["構成比累計"] = Math.Round(AnalyzedDatas[i].CumulativeCompositionRatio * 100, 1, MidpointRounding.AwayFromZero);
                    dr["構成比"] = Math.Round(AnalyzedDatas[i].CompositionRatio * 100, 1, MidpointRounding.AwayFromZero);
                    dr["数量"] = string.Format("{0:n0}", AnalyzedDatas[i].Quantity);
                    // Amount goes into the decimal column unformatted, so any number formatting is
                    // left to the report.
                    dr["売上高"] = AnalyzedDatas[i].Amount;
                    // Only SetHidden "1" prints blank. Every other value, including null, gets the
                    // ※ mark.
                    dr["表示"] = AnalyzedDatas[i].SetHidden == "1" ? "" : "※";
                    // 全店判定
                    if (!IsAllShop)
                    {
                        // Staff columns are filled only for the per-staff report. In the all-shop
                        // report they stay DBNull.
                        dr["担当者コード"] = AnalyzedDatas[i].StaffCode;
                        dr["担当者名"] = AnalyzedDatas[i].StaffName;
                    }
                    dtBody.Rows.Add(dr);
                }

                // 全店舗判定
                if (IsAllShop)
                {
                    // In both ABC reports, table 0 is the header and table 1 is the body.
                    GarvaRo.Report.cr_売上ABC分析 cr = new Report.cr_売上ABC分析();
                    cr.Database.Tables[0].SetDataSource(dtHeader);
                    cr.Database.Tables[1].SetDataSource(dtBody);
                    crv_yoyaku_list.ReportSource = cr;

                    // pdfファイル名を指定
                    cr.SummaryInfo.ReportTitle = string.Format("売上ABC分析_{0}_{1}.pdf",
                                                                    DateTime.Now.ToString("yyyyMMdd"),
                                                                    DateTime.Now.ToString("HHmm"));
                }
                else
                {
                    // The per-staff layout takes the same two tables and the same title pattern as
                    // the all-shop report.
                    GarvaRo.Report.cr_売上ABC分析_担当者 cr = new Report.cr_売上ABC分析_担当者();
                    cr.Database.Tables[0].SetDataSource(dtHeader);
                    cr.Database.Tables[1].SetDataSource(dtBody);
                    crv_yoyaku_list.ReportSource = cr;

                    // pdfファイル名を指定
                    cr.SummaryInfo.ReportTitle = string.Format("売上ABC分析_{0}_{1}.pdf",
                                                                    DateTime.Now.ToString("yyyyMMdd"),
                                                                    DateTime.Now.ToString("HHmm"));
                }
            }

            // エクスポート形式をPDFのみに限定する
            crv_yoyaku_list.AllowedExportFormats = (int)CrystalDecisions.Shared.ViewerExportFormats.PdfFormat;
            // Export is limited and the viewer refreshed even when no report was bound, leaving an
            // empty viewer.
            crv_yoyaku_list.Refresh();
        }
        #endregion

        #region 後始末
        #region 使用中のリソースをすべてクリーンアップします。
        /// <param name="disposing">マネージ リソースを破棄する場合 true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The report document is released in
            // FormClosed instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.crv_yoyaku_list = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();

            #region crv_yoyaku_list
            this.crv_yoyaku_list.ActiveViewIndex = -1;
            this.crv_yoyaku_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crv_yoyaku_list.Cursor = System.Windows.Forms.Cursors.Default;
            this.crv_yoyaku_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crv_yoyaku_list.Location = new System.Drawing.Point(0, 0);
            this.crv_yoyaku_list.Name = "crv_yoyaku_list";
            this.crv_yoyaku_list.ShowCloseButton = false;
            this.crv_yoyaku_list.ShowLogo = false;
            this.crv_yoyaku_list.Size = new System.Drawing.Size(1066, 605);
            this.crv_yoyaku_list.TabIndex = 0;
            this.crv_yoyaku_list.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.crv_yoyaku_list.Load += new System.EventHandler(this.crv_yoyaku_list_Load);
            #endregion

            #region fm_予約一覧_印刷
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 605);
            this.Controls.Add(this.crv_yoyaku_list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_予約一覧_印刷";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "予約一覧印刷";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(fm_予約一覧_印刷_FormClosed);
            this.ResumeLayout(false);
            #endregion
        }
        #endregion
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single viewer used by both reports. Its name comes from the booking list, but
        /// ABCLoad binds to it too.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crv_yoyaku_list;
        #endregion
    }
}
