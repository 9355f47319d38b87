/*
 * Lists search-history records for a date range and a screen-name filter. On load the range is set
 * to the month up to today and a search runs at once. Each search rebinds the grid, restarts the
 * sort toggle and rebuilds the weekday row headers. Each header click sorts with that same toggle
 * and rebuilds the headers again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 検索履歴一覧（期間と画面名で検索条件履歴テーブルを一覧する）
    /// </summary>
    public partial class uc_検索履歴一覧 : uc_ベース用
    {
        /// <summary>見出しで選んだ並び順（NONE は検索の順＝新しい順）</summary>
        private SortType sortType = SortType.NONE;

        #region コンストラクタ
        public uc_検索履歴一覧()
        {
            InitializeComponent();
            // 画面名は分析画面の名前から選べる（一部だけの入力でも検索できる）
            txt画面名.AutoCompleteCustomSource.AddRange(Enum.GetValues(typeof(DisplayName)).Cast<DisplayName>().Select(d => d.GetDisplaySTring()).ToArray());
        }
        #endregion

        #region イベント
        private void uc_検索履歴一覧_Load(object sender, EventArgs e)
        {
            dtp終了日.Value = DateTime.Today;
            dtp開始日.Value = DateTime.Today.AddMonths(-1);
            // The handler is called directly to fill the grid on first show, so the dates must be
            // set before it, because the search reads them.
            btnSearch_Click(btnSearch, EventArgs.Empty);
        }

        /// <summary>
        /// 検索（開始日の0時～終了日の終わりに、画面名を含む履歴）
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchProcess search = new SearchProcess();
            // Both dates are cut to midnight, so a time left in a picker never narrows the range.
            search.ConditionStattDate = dtp開始日.Value.Date;
            search.ConditionEndDate = dtp終了日.Value.Date;
            search.DisplayName = txt画面名.Text.Trim();
            search.Search();
            // A new result is unsorted, so the toggle restarts from NONE and the next header click
            // sorts ascending.
            sortType = SortType.NONE;
            dgv検索履歴.DataSource = search.QueryResult;
            // Programmatic mode stops the grid's own header sorting, so only the click handler
            // sorts, using the shared toggle.
            foreach (DataGridViewColumn column in dgv検索履歴.Columns) column.SortMode = DataGridViewColumnSortMode.Programmatic;
            // The result must have a column named 日時; without one, Columns gives null and this
            // line throws.
            dgv検索履歴.Columns["日時"].DefaultCellStyle.Format = "yyyy/MM/dd HH:mm:ss";
            SetRowHeaders();
        }

        /// <summary>
        /// 見出しをクリックするたびにその列の昇順・降順を切り替える
        /// </summary>
        private void dgv検索履歴_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // One toggle serves every column: clicking column A and then column B sorts B
            // descending, not ascending.
            sortType = sortType == SortType.ASCENDING ? SortType.DESCENDING : SortType.ASCENDING;
            dgv検索履歴.Sort(dgv検索履歴.Columns[e.ColumnIndex], sortType == SortType.ASCENDING ? ListSortDirection.Ascending : ListSortDirection.Descending);
            SetRowHeaders();
        }
        #endregion

        /// <summary>
        /// 行見出しに日時の曜日を出す（日曜は赤、土曜は青）
        /// </summary>
        private void SetRowHeaders()
        {
            foreach (DataGridViewRow row in dgv検索履歴.Rows)
            {
                object date = row.Cells["日時"].Value;
                // Values that are not DateTime, such as null or DBNull, get an empty header; "ddd"
                // gives the short weekday name in the current culture.
                row.HeaderCell = new DgvRowHeaderNoTriangle { Value = date is DateTime ? ((DateTime)date).ToString("ddd") : "" };
            }
        }
    }
}
