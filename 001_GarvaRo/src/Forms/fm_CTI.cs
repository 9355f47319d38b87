namespace GarvaRo.Forms
{
    /// <summary>
    /// 着信表示（着信履歴テーブルの着信を出し、選んだ顧客コードと電話番号を返す）。呼び出し元が使う形だけで、表示と選択はまだ無い
    /// </summary>
    public partial class fm_CTI : fm_ベース用フォーム
    {
        /// <summary>選んだ着信の顧客コード・電話番号（次の新規予約に入れる）</summary>
        public string p_CTICusCode = "";
        public string p_CTITel = "";

        public fm_CTI()
        {
            Name = "fm_CTI";
            Text = "着信";
        }
    }
}
