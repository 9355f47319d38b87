/*
 * Adds the daily-report row captions to pnlDailyReport as labels when the control is first
 * created, one per non-null entry of 日報見出し, stacked 20 pixels apart from the top.
 */
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表
    {
        /// <summary>日報タブの行見出し（pnlDailyReport の値ラベルと同じ並び。null はプリペイド名の行：lblPrepaidTitle が出す）</summary>
        static readonly string[] 日報見出し = { "施術売上", "施術値引", "施術純売上", "施術消費税", "施術税込", "店販売上", "店販値引", "店販純売上", "店販消費税", "店販税込",
            "総売上", "総値引", "総純売上", "総消費税", "総税込", "現金", "現金件数", "カード", "カード件数", null, "プリペイド件数",
            "指名客数", "予約客数", "新規客数", "女性客数", "男性客数", "物販客数", "直し客数", "技術客数", "店販客数" };

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // A null entry still uses its slot because Top is computed from i, so index 19 leaves
            // the row at Top 385 without a caption.
            for (int i = 0; i < 日報見出し.Length; i++)
                if (日報見出し[i] != null) pnlDailyReport.Controls.Add(new Label { Text = 日報見出し[i], Left = 5, Top = 5 + i * 20, Width = 90, Height = 19 });
        }
    }
}
