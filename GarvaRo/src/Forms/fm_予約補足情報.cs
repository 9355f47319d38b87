namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約補足情報：Web予約のメールアドレスか電話番号が同じ予約を見る
    /// </summary>
    public class fm_予約補足情報 : fm_一覧選択
    {
        public fm_予約補足情報(string mail, string tel) : base("予約補足情報", "")
        {
            pnlTop.Height = 36;
            pnlTop.Controls.Add(new System.Windows.Forms.Label { Text = "メール " + mail + "　TEL " + tel, AutoSize = true, Left = 10, Top = 10 });
            Fill(Query("SELECT CONVERT(CHAR(10), 予約日, 111) AS 予約日, CONVERT(CHAR(5), 予約時間, 108) AS 時間, 顧客名, 電話番号, PCe_mailアドレス AS メール, WEB予約区分" +
                " FROM 予約テーブル WITH(NOLOCK) WHERE (@電話番号 <> '' AND 電話番号 = @電話番号) OR (@メール <> '' AND PCe_mailアドレス = @メール) ORDER BY 予約日 DESC",
                "電話番号", tel, "メール", mail));
        }
    }
}
