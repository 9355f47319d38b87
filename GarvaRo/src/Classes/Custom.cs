using System.Windows.Forms;

namespace GarvaRo.Classes
{
    /// <summary>
    /// 予約一覧の状態ボタン
    /// </summary>
    public class Custom : Button
    {
    }
}
