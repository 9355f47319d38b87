/*
 * Only constructs the form; its data is loaded separately by fm_勤怠基準時間_Load.
 */
namespace GarvaRo.Forms
{
    /// <summary>
    /// 勤怠基準時間（コンストラクタ）
    /// </summary>
    public partial class fm_勤怠基準時間 : fm_ベース用フォーム
    {
        public fm_勤怠基準時間()
        {
            InitializeComponent();
        }
    }
}
