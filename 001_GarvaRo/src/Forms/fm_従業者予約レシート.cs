using System;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 従業者予約レシート（date の予約を担当者ごとにレシートに出す）。呼び出し元が使う形だけで、印刷はまだ無い
    /// </summary>
    public partial class fm_従業者予約レシート : fm_ベース用フォーム
    {
        private readonly DateTime p_Date;

        public fm_従業者予約レシート(DateTime date)
        {
            p_Date = date;
            Name = "fm_従業者予約レシート";
            Text = "予約レシート " + date.ToString("yyyy/MM/dd");
        }
    }
}
