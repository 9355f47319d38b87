namespace GarvaRo.Forms
{
    /// <summary>
    /// ID・パスワード入力（kind の操作の前に確かめる）。呼び出し元が使う形だけで、入力と照合はまだ無い
    /// </summary>
    public partial class fm_ID_PSW : fm_ベース用フォーム
    {
        private readonly string p_Kind;

        public fm_ID_PSW(string kind)
        {
            p_Kind = kind;
            Name = "fm_ID_PSW";
            Text = "ID・パスワード（" + kind + "）";
        }
    }
}
