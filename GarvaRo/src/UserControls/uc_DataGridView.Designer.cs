using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// uc_DataGridView の概要の説明です。
    /// </summary>
    public partial class uc_DataGridView : System.Windows.Forms.DataGridView
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// uc_DataGridView クラスのコンストラクタです。
        /// </summary>
        public uc_DataGridView()
        {
            // この呼び出しはデザイナ。Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();
        }

        #region 追加したプロシージャ

        #region【マウスクリックが実装されるメソッド】


        /// <summary>
        /// マウスを押した際に呼ばれるメソッド
        /// datagridviewコントロールのセルの上でマウスボタンが押されたときに発生する。
        ///　（セルのクリックの動作を、セルの選択ではなく、行の選択に修正するメソッド）
        /// </summary>
        /// <param name="e">セルのマウス情報</param>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {

                Rows[e.RowIndex].Selected = Rows[e.RowIndex].Selected ? false : true;
            }
        }

        /// <summary>
        /// マウスを離した際に呼ばれるメソッド
        /// datagridviewコントロールのセルの上でマウスボタンがクリックされたときに発生
        ///　（セルのクリックの動作を、セルの選択ではなく、行の選択に修正するメソッド）
        /// </summary>
        /// <param name="e">セルのマウス情報</param>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
        }

        #endregion

        #region データソースが変更された際に呼ばれるメソッド
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
        }
        #endregion

        #endregion

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
