/*
 * Sets up the sales ABC analysis control and holds the helpers that fetch and rank its data. Init
 * reads the processing date, marks holidays on the calendar, loads the staff grid in the
 * background, builds the hidden year and month pickers, and loads the rank thresholds. GetData
 * runs a grouped sales query per item, SetData turns the rows into models, and CalculateRank
 * numbers them and cuts the list off. The query's ORDER BY, the amount SetData keeps and the field
 * CalculateRank compares all follow the same g_ flags. CollectConditions sets those flags, so it
 * must run before any of these reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Classes;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Threading.Tasks;
using WinformsDirtyTracking;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Linq;

namespace GarvaRo.UserControls
{
    public partial class uc_売上ABC分析 : uc_ベース用
    {
        private void Init()
        {
            // The fixed splitter and panel heights are set before anything else is laid out.
            sc2.Height = 630;
            sc2Panel1.Height = 457;
            // This runs first because BindingStaff's continuation reads g_byAllShop, and GetData,
            // SetData and CalculateRank read the other flags. Until this has run, those flags keep
            // their default values.
            CollectConditions();

            try
            {
                // The processing date comes from the management table as text. If it is missing or
                // cannot be parsed, the catch uses today's date instead, so the labels are always
                // filled.
                FrontDate = DateTime.Parse(Global.getdata_managementTable("処理日"));
                lblFrontDate.Text = FrontDate.ToString("yyyy年MM月dd日(ddd)");
                // The start label is the first day of the processing month and the end label is
                // the processing date itself. For example, 2024/03/15 gives a range from
                // 2024年03月01日 to 2024年03月15日.
                lblDateStart.Text = new DateTime(FrontDate.Year, FrontDate.Month, 1).ToString("yyyy年MM月dd日(ddd)");
                lblDateEnd.Text = FrontDate.ToString("yyyy年MM月dd日(ddd)");
            }
            catch
            {
                //差し当たってエラー吐かれるよりましかな、と
                FrontDate = System.DateTime.Now;
                lblFrontDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日(ddd)");
                lblDateStart.Text = new DateTime(FrontDate.Year, FrontDate.Month, 1).ToString("yyyy年MM月dd日(ddd)");
                lblDateEnd.Text = System.DateTime.Now.ToString("yyyy年MM月dd日(ddd)");
            }
                    

            //祝日ファイルからカスタム日付対象を取り込む
            //貼り付ける年 は処理日の前3年後3年(処理日が2008年の場合 2005年～2011年を取込む)
            Color clr = Color.FromArgb(254, 208, 224);
            // The buffer's capacity caps how many characters one INI value can return. The same
            // buffer is reused for every year and overwritten on each read.
            StringBuilder rtu = new StringBuilder(256);
            int FrontYear = DateTime.Parse(Global.GetFrontDate()).Year;
            for (int i = -3; i <= 3; i++)
            {
                // Each key under INIT is a year. Its value is a comma-separated list of month/day
                // entries. A missing key returns the empty default, so that year is skipped.
                Utility.GetPrivateProfileString("INIT", (DateTime.Parse(Global.GetFrontDate()).Year + i).ToString(), "", rtu, rtu.Capacity, Global.g_IniFilePath + "Holiday.ini");

                if (rtu.Length > 0)
                {
                    // Each entry is prefixed with its year before parsing. For example, key 2024
                    // with value "1/1,5/3" marks 2024/1/1 and 2024/5/3 with the fixed background
                    // colour and red text. An entry that does not parse as a date throws here.
                    string[] a = rtu.ToString().Split(new char[] { ',' });
                    for (int j = 0; j < a.Length; j++)
                        cldRsvDate.CustomDateAdd(new CyroTix.Win.Control.CustomDate[]{new CyroTix.Win.Control.CustomDate(DateTime.Parse(
                                                                                                  (DateTime.Parse(Global.GetFrontDate()).Year + i).ToString() + "/" + a[j]), clr, Color.Red, "")});
                }
            }

            Global.RewriteConfig("Return", "");

            // Only staff who have not left are loaded at startup. The grid fills later, when the
            // background task's continuation runs.
            BindingStaff(false);

            // The year and month pickers are built in code rather than by the designer. Start and
            // end controls get the same coordinates because each pair lives in a different panel:
            // pnlDate holds the start pair and pnlDateEnd holds the end pair.
            cbMonthStart = new ComboBox();
            cbMonthEnd = new ComboBox();
            lblMonthStart = new Label();
            lblMonthEnd = new Label();
            cbMonthStart.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMonthStart.Name = "cbMonthStart";
            cbMonthEnd.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMonthEnd.Name = "cbMonthEnd";
            lblMonthStart.Text = "月";
            lblMonthEnd.Text = "月";
            cbMonthStart.Height = 28;
            cbMonthStart.Width = 40;
            lblMonthStart.Height = 28;
            lblMonthStart.Width = 15;
            cbMonthStart.Location = new System.Drawing.Point(105, 2);
            lblMonthStart.Location = new System.Drawing.Point(145, 4);
            cbMonthEnd.Height = 28;
            cbMonthEnd.Width = 40;
            lblMonthEnd.Height = 28;
            lblMonthEnd.Width = 15;
            cbMonthEnd.Location = new System.Drawing.Point(105, 2);
            lblMonthEnd.Location = new System.Drawing.Point(145, 4);

            cbYearStart = new ComboBox();
            cbYearEnd = new ComboBox();
            lblYearStart = new Label();
            lblYearEnd = new Label();
            
            cbYearStart.DropDownStyle = ComboBoxStyle.DropDownList;
            cbYearStart.Name = "cbYearStart";
            cbYearEnd.DropDownStyle = ComboBoxStyle.DropDownList;
            cbYearEnd.Name = "cbYearEnd";
            lblYearStart.Text = "年";
            lblYearEnd.Text = "年";
            cbYearStart.Height = 28;
            cbYearEnd.Height = 28;
            lblYearStart.Height = 28;
            lblYearEnd.Height = 28;
            cbYearStart.Width = 60;
            cbYearStart.Location = new System.Drawing.Point(25, 2);
            cbYearEnd.Width = 60;
            cbYearEnd.Location = new System.Drawing.Point(25, 2);
            lblYearStart.Width = 15;
            lblYearStart.Location = new System.Drawing.Point(86, 4);
            lblYearEnd.Width = 15;
            lblYearEnd.Location = new System.Drawing.Point(86, 4);

            // The task body only marshals back to the UI thread. Invoke is synchronous, so the
            // combos are filled, and their SelectedValue set, before the continuation attaches
            // cb_SelectedIndexChanged. As a result, the initial selection does not raise that
            // handler.
            Task.Factory.StartNew(() =>
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    CreateComboBoxForMonthSelect();
                }));
            }).ContinueWith(t =>
            {
                cbMonthStart.SelectedIndexChanged += cb_SelectedIndexChanged;
                cbMonthEnd.SelectedIndexChanged += cb_SelectedIndexChanged;
                cbYearStart.SelectedIndexChanged += cb_SelectedIndexChanged;
                cbYearEnd.SelectedIndexChanged += cb_SelectedIndexChanged;

                
                // Once populated, the pickers are hidden again. This is done through Invoke
                // because the continuation runs on a pool thread.
                this.Invoke((MethodInvoker)(() => {
                    cbMonthStart.Visible = false;
                    cbMonthEnd.Visible = false;
                    cbYearStart.Visible = false;
                    cbYearEnd.Visible = false;
                    lblMonthStart.Visible = false;
                    lblMonthEnd.Visible = false;
                    lblYearStart.Visible = false;
                    lblYearEnd.Visible = false;
                }));
            }, TaskScheduler.Default);
            




            StringBuilder sb = new StringBuilder();
            // The rank settings are only read and written when all three columns exist in the
            // management table. Otherwise the text boxes keep their designer values.
            if (Global.ColumnChk("管理テーブル", "売上ABC分析_順位") && Global.ColumnChk("管理テーブル", "売上ABC分析_ランクA") && Global.ColumnChk("管理テーブル", "売上ABC分析_ランクB"))
            {
                string limitValue = "";
                string rankAValue = "";
                string rankBValue = "";

                limitValue = Global.getdata_managementTable("売上ABC分析_順位");
                rankAValue = Global.getdata_managementTable("売上ABC分析_ランクA");
                rankBValue = Global.getdata_managementTable("売上ABC分析_ランクB");

                // A blank A or B boundary falls back to 30 or 70. The cut-off rank has no fallback
                // and may stay empty.
                if (string.IsNullOrEmpty(rankAValue))
                {
                    rankAValue = "30";
                }
                if (string.IsNullOrEmpty(rankBValue))
                {
                    rankBValue = "70";
                }

                // The loaded values are kept so later code can compare edits against what was on
                // screen at startup.
                limit_Old_Value = limitValue;
                rankA_Old_Value = rankAValue;
                rankB_Old_Value = rankBValue;

                txtLimitNumber.Text = limitValue;
                txtRankAEnd.Text = rankAValue;
                txtRankBEnd.Text = rankBValue;
                // Rank B starts where A ends and C starts where B ends. With 30 and 70, that gives
                // A up to 30, B from 30 to 70, and C from 70.
                lblRankBStart.Text = txtRankAEnd.Text;
                lblRankCStart.Text = txtRankBEnd.Text;

                List<SqlParameter> sqlParams = new List<SqlParameter>();
                sqlParams.Add(Utility.SqlParameterCreate(
                                                new SqlParameter("売上ABC分析_順位", System.Data.SqlDbType.VarChar),
                                                txtLimitNumber.Text));
                sqlParams.Add(Utility.SqlParameterCreate(
                                                new SqlParameter("売上ABC分析_ランクA", System.Data.SqlDbType.VarChar),
                                                txtRankAEnd.Text));
                sqlParams.Add(Utility.SqlParameterCreate(
                                                new SqlParameter("売上ABC分析_ランクB", System.Data.SqlDbType.VarChar),
                                                txtRankBEnd.Text));
                sqlParams.Add(Utility.SqlParameterCreate(
                                                new SqlParameter("会員番号", System.Data.SqlDbType.VarChar),
                                                Global.getdata_managementTable("会員番号")));

                sb = new StringBuilder();
                sb.Append(@"
                                UPDATE [管理テーブル]
                                SET
                                    売上ABC分析_順位     = @売上ABC分析_順位,
                                    売上ABC分析_ランクA  = @売上ABC分析_ランクA,
                                    売上ABC分析_ランクB  = @売上ABC分析_ランクB
                                WHERE 会員番号 = @会員番号
                                ");
                // The values are written back immediately, so any 30/70 defaults filled in above
                // become stored in the table. The row is matched by the 会員番号 read from the same
                // table.
                Utility.UpdateSQL(sb, sqlParams);
            }

        }

        /// <summary>
        /// Copies the radio button and checkbox states into g_ fields. The query, mapping and
        /// ranking code read these fields rather than the controls, so they see the state from the
        /// last time this ran.
        /// </summary>
        private void CollectConditions()
        {
            g_byMonthType = rdbtMonthType.Checked;
            g_byTech = rdbtTech.Checked;
            g_byQuantity = rdbtQuantity.Checked;
            g_byAllShop = rdbtAllStaff.Checked;
            g_byMainStaff = rdbtMainStaff.Checked;
            g_TaxExclude = rdbtTaxExclude.Checked;
            g_zeroExclude = ckb_zero_exclude.Checked;
            g_minusExclude = ckb_minus_exclude.Checked;
        }

        /// <summary>
        /// The query and table building run on a pool thread. The grid binding runs in a
        /// continuation on the synchronization context captured here, so this must be called from
        /// the UI thread.
        /// </summary>
        private void BindingStaff(bool resignedStaffShowFLG)
        {
            DataTable dtPopulate = new DataTable();
            List<int> resignedStaffList = new List<int>();
            DataTable dt = new DataTable();
            Task.Factory.StartNew(() =>
            {
                StringBuilder sb = new StringBuilder();
                // The flag stays false, so the query goes through SelectSQL.
                bool webOrSql = false;

                // Codes ending in 990 or 999 are left out. When resignedStaffShowFLG is false,
                // only rows with no 退店日 are kept. The ORDER BY compares 出力順 and 従業者コード joined as
                // text, so it is a string ordering, not a numeric one.
                sb.AppendFormat(
                        @"
                            SELECT
                                従業者コード AS コード,
                                呼名 AS 担当者名,
                                退店日
                            FROM
                                従業者マスタ WITH(NOLOCK)
                            WHERE
                                従業者コード NOT LIKE '%990' 
                            AND 従業者コード NOT LIKE '%999'
                            {0}
                            ORDER BY
                                CONVERT(VARCHAR(50), [出力順]) + CONVERT(VARCHAR(50), [従業者コード])
                            "
                            , resignedStaffShowFLG ? "" : "AND 退店日 IS NULL"
                    );

                try
                {
                    if (webOrSql == false)
                    {
                        Utility.SelectSQL(sb, dt);
                    }
                    else
                    {
                        Utility.SelectSQL_WEB(sb, dt);
                    }
                }
                catch (Exception e)
                {
                    // A failing query is logged together with its SQL text. dt then stays empty,
                    // so no grid binding happens.
                    Utility.ErrLog(e.ToString());
                    Utility.Log(sb.ToString(), "SQL");
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    dtPopulate.Columns.Add("コード", System.Type.GetType("System.String"));
                    dtPopulate.Columns.Add("担当者名", System.Type.GetType("System.String"));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows are added in the same order as the query result, so index i here is
                        // the same as grid row i after binding. resignedStaffList relies on this.
                        dtPopulate.Rows.Add(dt.Rows[i]["コード"].ToString(), dt.Rows[i]["担当者名"].ToString());

                        if (!String.IsNullOrEmpty(dt.Rows[i]["退店日"].ToString()))
                        {
                            resignedStaffList.Add(i);
                        }
                    }

                }
                
            }).ContinueWith(t =>
            {
                if (dtPopulate != null && dtPopulate.Rows.Count > 0)
                {
                    dgv.DataSource = dtPopulate;
                    dgv.Columns[0].Width = 100;
                    dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // Binding selects the first row by default; this clears it so no staff starts
                    // out chosen.
                    dgv.Rows[0].Selected = false;
                    if (resignedStaffList != null && resignedStaffList.Count > 0)
                    {
                        for (int i = 0; i < resignedStaffList.Count; i++)
                        {
                            // Staff with a 退店日 are shaded grey. These rows only appear when
                            // resignedStaffShowFLG is true.
                            dgv.Rows[resignedStaffList[i]].DefaultCellStyle.BackColor = Color.LightGray;
                            dgv.Rows[resignedStaffList[i]].DefaultCellStyle.BackColor = Color.LightGray;
                        }
                    }
                    dgv.MultiSelect = true;
                    // The trackers are created after the grid is bound and styled, so that
                    // starting state counts as clean. If the query returned no rows they stay
                    // null, and ConditionObserve then never greys the results.
                    _dirtyTracker_1 = new SlightlyMoreSophisticatedDirtyTracker(sc2Panel1);
                    _dirtyTracker_2 = new SlightlyMoreSophisticatedDirtyTracker(sc2Panel2);

                    // In all-staff mode, the staff list and its selection buttons are hidden.
                    if (g_byAllShop)
                    {
                        pnl_staffType.Visible = false;
                        pnlStaffListContainer.Visible = false;
                        btnAllSelect.Visible = false;
                        btnQuitStaffInclude.Visible = false;

                        btnAllUnSelect.Visible = false;
                        btnQuitStaffExclude.Visible = false;
                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// データ抽出
        /// </summary>
        /// <param name="startCode">開始コード</param>
        /// <param name="endCode">終了コード</param>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="staffCode">担当者コード（担当者別の場合にのみ必要です。それ以外では入力しなくて大丈夫です。）</param>
        /// <returns></returns>
        private List<AnalyzedDataModel> GetData(
                                                string startCode,
                                                string endCode,
                                                DateTime startDate,
                                                DateTime endDate,
                                                string staffCode = "")
        {

            // Builds one query that totals quantity and amount per item over the code range and
            // date range. The result is ordered so CalculateRank can walk it from the top.
            List<SqlParameter> sqlParams = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            sqlParams.Add(Utility.SqlParameterCreate(
                                                    new SqlParameter("技術商品コード開始", System.Data.SqlDbType.VarChar),
                                                    startCode));
            sqlParams.Add(Utility.SqlParameterCreate(
                                                    new SqlParameter("技術商品コード終了", System.Data.SqlDbType.VarChar),
                                                    endCode));
            sqlParams.Add(Utility.SqlParameterCreate(
                                                    new SqlParameter("開始日", System.Data.SqlDbType.Date),
                                                    startDate));
            sqlParams.Add(Utility.SqlParameterCreate(
                                                    new SqlParameter("終了日", System.Data.SqlDbType.Date),
                                                    endDate));

            string shopStaffOnlyClause = string.Empty;
            string orderQuery = string.Empty;
            string zeroExcludeQuery = string.Empty;
            string minusExcludeQuery = string.Empty;

            // A staff filter is only added when a code is given. g_byMainStaff decides whether it
            // is matched against the slip's main staff or the line's staff.
            if (!string.IsNullOrEmpty(staffCode))
            {
                sqlParams.Add(Utility.SqlParameterCreate(
                                                        new SqlParameter("担当者コード", System.Data.SqlDbType.VarChar),
                                                        staffCode));
                if (g_byMainStaff)
                    shopStaffOnlyClause = @"AND uri.主担当者コード = @担当者コード";
                else
                    shopStaffOnlyClause = @"AND mei.明細担当者コード = @担当者コード";
            }


            // This ordering is the input CalculateRank expects, so it matches the measure used for
            // ranking: the quantity, or the amount with or without tax as SetData takes it.
            if (g_byQuantity)
                orderQuery = @"ORDER BY 数量 DESC";
            else if (g_TaxExclude)
                orderQuery = @"ORDER BY 売上高 DESC";
            else
                orderQuery = @"ORDER BY 売上高税込 DESC";
            // Both exclusion filters act on single detail lines before grouping. The minus filter
            // also drops zero amounts and non-positive quantities, so with it on, the zero filter
            // adds nothing.
            if (g_zeroExclude)
            {
                zeroExcludeQuery = @"AND (mei.明細者分配額 + mei.主技術者分配額) <> 0";
            }
            if (g_minusExclude)
            {
                minusExcludeQuery = @"AND (mei.明細者分配額 + mei.主技術者分配額) > 0
                                AND mei.数量 > 0";
            }
            // Placeholders 0 to 2 hold the optional filters and may be empty strings. Placeholder
            // 3 is the ORDER BY. Rows are grouped by code, display name and FLG. The display name
            // is the formal name when present, otherwise the short name.
            sb.AppendFormat(@"
                            SELECT 
								技術商品名,
								meisai.技術商品コード,
                                meisai.FLG,
								SUM(meisai.数量) AS 数量,                               	
								SUM(meisai.明細者分配額 + meisai.主技術者分配額) AS 売上高,
								SUM(meisai.明細者分配額 + meisai.主技術者分配額 + meisai.消費税) AS 売上高税込
							FROM 
							(
								SELECT
	                            mei.数量,
	                            mei.明細者分配額,
	                            mei.主技術者分配額,
	                            mei.消費税,
	                            mei.技術商品コード,
                                git.FLG,
								CASE 
									WHEN git.技術商品名正式名称 IS NULL OR git.技術商品名正式名称 = ''
										THEN git.技術商品名
									ELSE git.技術商品名正式名称
								END AS 技術商品名       
						        
								FROM 売上明細テーブル mei WITH(NOLOCK)
								LEFT JOIN 技術商品マスタ git WITH(NOLOCK) ON mei.技術商品コード = git.技術商品コード
								LEFT JOIN 売上テーブル uri WITH(NOLOCK) ON uri.伝票コード = mei.伝票コード 
								WHERE mei.技術商品コード BETWEEN @技術商品コード開始 AND @技術商品コード終了
								AND uri.売上日 BETWEEN @開始日 AND @終了日
                                {0}
                                {1}
                                {2}
							) meisai
							GROUP BY meisai.技術商品コード,技術商品名,meisai.FLG
                            {3}
                            "
                            , shopStaffOnlyClause, zeroExcludeQuery, minusExcludeQuery, orderQuery);

            Utility.SelectSQL(sb, dt, sqlParams);

            // When no rows match, null is returned rather than an empty list, so callers must
            // check for null.
            if (dt != null && dt.Rows.Count > 0)
            {
                return SetData(dt);
            }

            return null;
        }

        /// <summary>
        /// Maps each row to a model. Amount is the before-tax or tax-included total depending on
        /// g_TaxExclude, matching the column GetData sorted by. Quantity is parsed as a whole
        /// number, so non-integer or empty text throws.
        /// </summary>
        private List<AnalyzedDataModel> SetData(DataTable dt)
        {
            List<AnalyzedDataModel> list = new List<AnalyzedDataModel>();
            AnalyzedDataModel model = new AnalyzedDataModel();
            foreach (DataRow dr in dt.Rows)
            {
                model = new AnalyzedDataModel();
                model.ObjectCode = dr["技術商品コード"].ToString();
                model.ObjectName = dr["技術商品名"].ToString();
                model.Quantity = (decimal)long.Parse(dr["数量"].ToString());
                model.SetHidden = dr["FLG"].ToString();
                if (g_TaxExclude)
                    model.Amount = decimal.Parse(dr["売上高"].ToString());
                else
                    model.Amount = decimal.Parse(dr["売上高税込"].ToString());
                
                list.Add(model);
            }

            return list;
        }

        /// <summary>
        /// Adds the picker controls to the two date panels and fills them. Init calls this through
        /// Invoke, so it runs on the UI thread, and that includes the year query.
        /// </summary>
        private void CreateComboBoxForMonthSelect()
        {
            
            pnlDate.Controls.Add(cbYearStart);
            pnlDate.Controls.Add(lblYearStart);
            pnlDate.Controls.Add(cbMonthStart);
            pnlDate.Controls.Add(lblMonthStart);
            pnlDateEnd.Controls.Add(cbYearEnd);
            pnlDateEnd.Controls.Add(lblYearEnd);
            pnlDateEnd.Controls.Add(cbMonthEnd);
            pnlDateEnd.Controls.Add(lblMonthEnd);

            LoadYearMonth();

        }

        /// <summary>
        /// Lists the distinct years found in the first four characters of the daily summary table's
        /// date, in ascending order. Any value that is not numeric makes int.Parse throw.
        /// </summary>
        private List<int> GetYearsHasData()
        {
            DataTable dtYear = new DataTable();
            StringBuilder sb = new StringBuilder();
            sb.Append(@"
                            SELECT LEFT(nic.日付, 4) AS 年                            
                            FROM 日次集計テーブル nic WITH(NOLOCK)
                            GROUP BY LEFT(nic.日付, 4)
                            ORDER BY 年 					        
                            ");


            Utility.SelectSQL(sb, dtYear);

            List<int> listYears = new List<int>();

            // With no rows the list is empty, and the year pickers end up with no items.
            if (dtYear != null && dtYear.Rows.Count > 0)
            {
                foreach (DataRow dr in dtYear.Rows)
                {
                    listYears.Add(int.Parse(dr["年"].ToString()));
                }
            }

            return listYears;

        }

        private void LoadYearMonth()
        {

            // Start and end get separate lists. Two combos bound to one list in the same
            // BindingContext share a current position, so picking a start month would also move
            // the end month.
            List<ComboItem> listMonth = new List<ComboItem>();
            List<ComboItem> listMonth2 = new List<ComboItem>();

            for (int i = 1; i <= 12; i++)
            {
                listMonth.Add(new ComboItem(i, i));
                listMonth2.Add(new ComboItem(i, i));
            }

            cbMonthStart.DisplayMember = "Key";
            cbMonthStart.ValueMember = "Value";
            cbMonthStart.DataSource = listMonth;

            cbMonthEnd.DisplayMember = "Key";
            cbMonthEnd.ValueMember = "Value";
            cbMonthEnd.DataSource = listMonth2;

            List<int> years = GetYearsHasData();
            List<ComboItem> listYear = new List<ComboItem>();
            List<ComboItem> listYear2 = new List<ComboItem>();

            if (years != null && years.Count > 0)
            {
                for (int i = 0; i < years.Count; i++)
                {
                    listYear.Add(new ComboItem(years[i], years[i]));
                    listYear2.Add(new ComboItem(years[i], years[i]));
                }
            }

            cbYearStart.DisplayMember = "Key";
            cbYearStart.ValueMember = "Value";
            cbYearStart.DataSource = listYear;

            cbYearEnd.DisplayMember = "Key";
            cbYearEnd.ValueMember = "Value";
            cbYearEnd.DataSource = listYear2;

            // Both ranges start on the processing month and year. Event handlers are not attached
            // yet at this point.
            cbMonthStart.SelectedValue = FrontDate.Month;
            cbMonthEnd.SelectedValue = FrontDate.Month;
            cbYearStart.SelectedValue = FrontDate.Year;
            cbYearEnd.SelectedValue = FrontDate.Year;

        }

        /// <summary>
        /// Called when conditions may have changed. If either panel differs from its state when the
        /// trackers were created, the result labels turn grey and the value labels drop their
        /// numbers and keep only the unit: 件 for treatments or 個 for goods, and 円 for amounts.
        /// </summary>
        private void ConditionObserve()
        {
            if ((_dirtyTracker_1 != null && _dirtyTracker_1.IsDirty) ||
                (_dirtyTracker_2 != null && _dirtyTracker_2.IsDirty))
            {
                lblResult_Amount_A.ForeColor = Color.DarkGray;
                lblResult_Amount_B.ForeColor = Color.DarkGray;
                lblResult_Amount_C.ForeColor = Color.DarkGray;
                lblResult_Amount_A_Value.ForeColor = Color.DarkGray;
                lblResult_Amount_B_Value.ForeColor = Color.DarkGray;
                lblResult_Amount_C_Value.ForeColor = Color.DarkGray;
                lblResult_Quantity_A.ForeColor = Color.DarkGray;
                lblResult_Quantity_B.ForeColor = Color.DarkGray;
                lblResult_Quantity_C.ForeColor = Color.DarkGray;
                lblResult_Quantity_A_Value.ForeColor = Color.DarkGray;
                lblResult_Quantity_B_Value.ForeColor = Color.DarkGray;
                lblResult_Quantity_C_Value.ForeColor = Color.DarkGray;
                if (g_byTech)
                {
                    lblResult_Quantity_A_Value.Text = "件";
                    lblResult_Quantity_B_Value.Text = "件";
                    lblResult_Quantity_C_Value.Text = "件";
                }
                else
                {
                    lblResult_Quantity_A_Value.Text = "個";
                    lblResult_Quantity_B_Value.Text = "個";
                    lblResult_Quantity_C_Value.Text = "個";
                }

                lblResult_Amount_A_Value.Text = "円";
                lblResult_Amount_B_Value.Text = "円";
                lblResult_Amount_C_Value.Text = "円";
            }
        }

        /// <summary>
        /// 順位、ランク判定
        /// </summary>
        /// <param name="list"></param>
        /// <param name="threshold">打ち切り順位（-1: 打ち切らない）</param>
        /// <returns></returns>
        private List<AnalyzedDataModel> CalculateRank(List<AnalyzedDataModel> list, int threshold = -1)
        {
            // Order is always the position plus one, so tied items still get different numbers.
            // The tie test only decides whether the cut-off applies. A row equal to the one before
            // it is always kept, even past the threshold, so a tie is never split.
            List<AnalyzedDataModel> userList = new List<AnalyzedDataModel>();
            int rank = 1;
            for (int i = 0; i < list.Count(); i++)
            {
                if (i == 0)
                {
                    list[i].Order = rank;
                    userList.Add(list[i]);
                }
                else
                {
                    if (g_byQuantity)
                    {
                        if (list[i].Quantity == list[i - 1].Quantity)
                        {
                            list[i].Order = rank;
                            userList.Add(list[i]);
                        }
                        else
                        {
                            // Example with threshold 3 and amounts 100, 90, 80, 80, 70: indexes 0
                            // to 2 are kept, index 3 ties with 80 and is kept, and index 4 differs
                            // with 4 >= 3, so the loop stops. Four items are returned, with Order
                            // 1 to 4.
                            if (i >= threshold && threshold > -1) break;
                            list[i].Order = rank;
                            userList.Add(list[i]);
                        }
                    }
                    else
                    {
                        // Amount is compared in every mode except quantity mode, which matches how
                        // GetData ordered the rows.
                        if (list[i].Amount == list[i - 1].Amount)
                        {
                            list[i].Order = rank;
                            userList.Add(list[i]);
                        }
                        else
                        {
                            if (i >= threshold && threshold > -1) break;
                            list[i].Order = rank;
                            userList.Add(list[i]);
                        }
                    }
                }
                rank++;
            }

            return userList;
        }

        /// <summary>
        /// Checks one typed character. Digits 0 to 9 and backspace (code 8) pass through; any other
        /// key is marked handled and so suppressed.
        /// </summary>
        private void NumberOnlyAllow(KeyPressEventArgs e)
        {
            Regex regex = new Regex("^[0-9]*$");

            //  Backspaceキーの場合は除外
            if (!regex.IsMatch(e.KeyChar.ToString()) && e.KeyChar != 8)
                e.Handled = true;
            else
                e.Handled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The print form is closed here, before the container's components are disposed, if it
            // still exists and is open.
            if (disposing && printForm != null && !printForm.IsDisposed) printForm.Close();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
