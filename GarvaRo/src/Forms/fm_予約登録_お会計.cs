using System.Windows.Forms;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録 お会計
    /// </summary>
    public class fm_予約登録_お会計 : Form
    {
    }
}
