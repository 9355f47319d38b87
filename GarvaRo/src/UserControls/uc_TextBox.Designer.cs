using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// uc_TextBox の概要の説明です。
    /// </summary>
    public partial class uc_TextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// uc_TextBox クラスのコンストラクタです。
        /// </summary>
        public uc_TextBox()
        {
            // この呼び出しはデザイナ。Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();
            //ボーダーをなしにし
            this.BorderStyle = BorderStyle.None;
            //サイズの自動設定をなしに
            this.AutoSize = false;

            //ラベルの追加
            Label linelavel = new Label()
            {
                //線のサイズ
                Height = 1,
                //ラベルを浮かせる
                Dock = System.Windows.Forms.DockStyle.Bottom,
                //黒を付ける
                BackColor = System.Drawing.Color.Black
            };
            //ラベル追加時の変更の適用
            this.Controls.Add(linelavel);
        }

        public uc_TextBox(System.ComponentModel.IContainer container)
        {
            // Windows フォーム クラス デザイナ サポートのために必要です。
            // デザイナ サポートおよび他の管理可能なコンポーネントから
            // 制御へのアクセスを提供します。
            container.Add(this);

            // この呼び出しは、コンポーネント デザイナで必要です。
            InitializeComponent();
            //ボーダーをなしにし
            this.BorderStyle = BorderStyle.None;
            //サイズの自動設定をなしに
            this.AutoSize = false;

            //ラベルの追加
            Label linelavel = new Label()
            {
                //線のサイズ
                Height = 1,
                //ラベルを浮かせる
                Dock = System.Windows.Forms.DockStyle.Bottom,
                //黒を付ける
                BackColor = System.Drawing.Color.Black
            };
            //ラベル追加時の変更の適用
            this.Controls.Add(linelavel);
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
