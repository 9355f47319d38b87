/*
 * Main host window. Each instance holds one screen, a UserControl that CreateUc picks from
 * Global.enumUc and that fills the window. Run starts the message loop with an ApplicationContext
 * whose MainForm is the first host. OnFormClosed hands that role to another open host, so the
 * program keeps running until the last host closes.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.UserControls;

namespace GarvaRo.Forms
{
    /// <summary>
    /// メイン画面（Global.enumUcの画面を載せる）
    /// </summary>
    public class fm_GarvaRo : fm_ベース用フォーム
    {
        /// <summary>他のプログラムに切り替える前の画面（戻ったら再表示する）</summary>
        public static fm_GarvaRo pre_form;

        /// <summary>画面を載せる入れ物（画面の Parent.Parent がこのフォーム）</summary>
        private readonly Panel pnlMain = new Panel();

        /// <summary>Run で動かしているプログラム（そのホストが閉じても他のホストが開いていれば続く）</summary>
        private static ApplicationContext program;

        #region コンストラクタ
        public fm_GarvaRo(Global.enumUc uc)
        {
            StartPosition = FormStartPosition.CenterScreen;
            pnlMain.Dock = DockStyle.Fill;
            Controls.Add(pnlMain);

            UserControl control = CreateUc(uc);
            if (control != null)
            {
                // The window takes the screen's designed size before the screen is docked to fill
                // it. An enum value with no case leaves the window empty.
                ClientSize = control.Size;
                control.Dock = DockStyle.Fill;
                pnlMain.Controls.Add(control);
            }
        }
        #endregion

        /// <summary>
        /// ホストを開いてプログラムを動かす。他のホストが開いている間は続き、最後のホストとともに終わる
        /// </summary>
        public static void Run(Global.enumUc uc)
        {
            // program is shared by all hosts, and calling Run again replaces it.
            program = new ApplicationContext(new fm_GarvaRo(uc));
            Application.Run(program);
        }

        /// <summary>プログラムを動かしているホストが閉じたら、開いている他のホストに引き継ぐ</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The closing form can still be listed in OpenForms here, hence the f != this filter.
            // Reassigning MainForm makes the context follow the next host instead of ending with
            // this one; with no other host open, nothing is reassigned and the loop ends.
            fm_GarvaRo next = Application.OpenForms.OfType<fm_GarvaRo>().FirstOrDefault(f => f != this);
            if (program != null && program.MainForm == this && next != null) program.MainForm = next;
        }

        /// <summary>
        /// 表示する画面を作る
        /// </summary>
        private static UserControl CreateUc(Global.enumUc uc)
        {
            switch (uc)
            {
                // Several keys share the reservation list screen.
                case Global.enumUc.Conchar:
                case Global.enumUc.予約一覧:
                case Global.enumUc.予約一覧_サロン別:
                case Global.enumUc.uc_予約一覧:
                    return new uc_予約一覧();
                case Global.enumUc.RaitenCycleGraph:
                    return new uc_来店サイクルグラフ();
                case Global.enumUc.WeekTimeGraph:
                    return new uc_曜日別時間帯別();
                case Global.enumUc.ABCKANALYSIS:
                    return new uc_売上ABC分析();
                case Global.enumUc.staff:
                    return new uc_勤怠シフト登録();
                case Global.enumUc.Spons:
                    return new uc_インクリーズカルテ();
                case Global.enumUc.History:
                    return new uc_検索履歴一覧();
                case Global.enumUc.KinTai:
                    return new uc_勤怠シフト登録_DORRIRIA();
                case Global.enumUc.Init:
                    // KindNet が 初回起動 なら、予約表を一度読み込んで終わる
                    StringBuilder kindNet = new StringBuilder(256);
                    // A capacity of 256 lets up to 255 characters be read. A missing key reads as
                    // empty, so StartFLG is false. The 予約表 screen is returned whatever KindNet
                    // holds.
                    Utility.GetPrivateProfileString("INIT", "KindNet", "", kindNet, kindNet.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                    Global.StartFLG = kindNet.ToString() == "初回起動";
                    return new uc_予約表();
                default:
                    return null;
            }
        }
    }
}
