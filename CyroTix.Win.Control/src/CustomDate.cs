using System;
using System.Drawing;

namespace CyroTix.Win.Control
{
    /// <summary>
    /// 祝日など、個別の色で表示する日付を表します。
    /// </summary>
    public class CustomDate
    {
        /// <summary>
        /// 個別の色で表示する日付を初期化します。
        /// </summary>
        /// <param name="date">日付（時刻は切り捨てます）</param>
        /// <param name="backColor">背景色</param>
        /// <param name="foreColor">前景色</param>
        /// <param name="text">日付に添える文字列</param>
        public CustomDate(DateTime date, Color backColor, Color foreColor, string text)
        {
            Date = date.Date;
            BackColor = backColor;
            ForeColor = foreColor;
            Text = text;
        }

        /// <summary>
        /// 日付を取得します。
        /// </summary>
        public DateTime Date { get; }

        /// <summary>
        /// 背景色を取得します。
        /// </summary>
        public Color BackColor { get; }

        /// <summary>
        /// 前景色を取得します。
        /// </summary>
        public Color ForeColor { get; }

        /// <summary>
        /// 日付に添える文字列を取得します。
        /// </summary>
        public string Text { get; }
    }
}
