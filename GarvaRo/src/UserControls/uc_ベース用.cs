using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 画面（ユーザーコントロール）の基底クラス
    /// </summary>
    public partial class uc_ベース用 : UserControl
    {
    }
}
