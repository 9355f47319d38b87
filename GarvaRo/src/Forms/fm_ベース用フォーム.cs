/*
 * Hooks a static handler for unhandled UI-thread exceptions each time a derived form is built. The
 * handler logs the exception text, prefixed with the product version, then either warns the user
 * or exits, depending on Global.StartFLG.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Classes;

namespace GarvaRo.Forms
{
    public partial class fm_ベース用フォーム : Form
    {
        /// <summary>
        /// ベース用フォーム
        /// </summary>
        public fm_ベース用フォーム()
        {
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            InitializeComponent();
        }

        /// <summary>
        /// 未処理のエラー発生時のイベントハンドラ
        /// </summary>
        /// <param name="sender">エラーを発生させたフォーム</param>
        /// <param name="e">ThreadExceptionからまとめて返されてくるのでThreadExceptionEventArgs</param>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            var MyPath = Assembly.GetExecutingAssembly().Location;
            var fileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(MyPath);
            string aps_ver = "[ver." + fileInfo.ProductMajorPart + "." + fileInfo.ProductMinorPart + "." + fileInfo.ProductPrivatePart + "]";

            string msg = aps_ver + e.Exception.ToString();
            Utility.ErrLog(msg);
            // When StartFLG is false, a dialog is shown and the application keeps running; when it
            // is true, the application exits with no dialog.
            if (!Global.StartFLG)
            {
                MessageBox.Show("システムエラーです。\r\nA'staff2を再起動してください。\r\n何度もこの画面が表示される場合は、"
                    + "恐れ入りますがエグザンプル社までご連絡ください。", "システムエラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else  {
                Application.Exit();
            }
        }
    }
}
