using System;

namespace CyroTix.Win.Control
{
    /// <summary>
    /// クリックされた日付を持つ、MonthCalendarM のイベントのデータです。
    /// </summary>
    public class ClickDateEventArgs : EventArgs
    {
        /// <summary>
        /// クリックされた日付でイベント データを初期化します。
        /// </summary>
        public ClickDateEventArgs(DateTime date)
        {
            Date = date;
        }

        /// <summary>
        /// クリックされた日付を取得します。
        /// </summary>
        public DateTime Date { get; }
    }
}
