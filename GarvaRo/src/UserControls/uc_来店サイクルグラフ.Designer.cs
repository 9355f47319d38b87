namespace GarvaRo.UserControls
{
    partial class uc_来店サイクルグラフ
    {
        #region コントロール（InitializeComponent で作る）
        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1SplitContainer.C1SplitContainer sc1;
        private System.Windows.Forms.TableLayoutPanel pnlFunction;
        private System.Windows.Forms.Timer tmCTI, tmComment, tmRefresh;
        private C1.Win.C1SplitContainer.C1SplitterPanel sc1Panel1, sc1Panel2, sc1Panel3;
        private C1.Win.C1Chart.C1Chart c1Chart全体, c1Chart女性, c1Chart男性;
        private System.Windows.Forms.ComboBox cmb_会員, cmb_全体, cmb_非会員, cmb年, cmb月, cmb来店回数;
        private System.Windows.Forms.Panel panel1, panel2, panel4, panel5, panel6, panel7, panel8, panel9, pnl, pnl_会員, pnl_全体, pnl_非会員;
        private System.Windows.Forms.Button btnF1, btnF10, btnF11, btnF12, btnF2, btnF3, btnF4, btnF5, btnF6, btnF7, btnF8, btnF9, button1, button2;
        private System.Windows.Forms.Label label1, label10, label103, label108, label11, label112, label118, label12, label124, label13, label130,
            label136, label14, label142, label148, label15, label154, label155, label156, label157, label161, label162,
            label165, label171, label177, label183, label189, label19, label195, label2, label20, label201, label207,
            label21, label213, label219, label225, label23, label231, label232, label233, label234, label238, label24,
            label26, label27, label28, label30, label4, label40, label47, label48, label5, label54, label6, label61,
            label68, label7, label75, label8, label82, label89, label9, label90, label96, lblTitle, lblTitleCusCode,
            lbl_会員_全体0, lbl_会員_全体1, lbl_会員_全体10, lbl_会員_全体11, lbl_会員_全体2, lbl_会員_全体3, lbl_会員_全体4, lbl_会員_全体5,
            lbl_会員_全体6, lbl_会員_全体7, lbl_会員_全体8, lbl_会員_全体9, lbl_会員_全体平均, lbl_会員_女性0, lbl_会員_女性1, lbl_会員_女性10,
            lbl_会員_女性11, lbl_会員_女性2, lbl_会員_女性3, lbl_会員_女性4, lbl_会員_女性5, lbl_会員_女性6, lbl_会員_女性7, lbl_会員_女性8, lbl_会員_女性9,
            lbl_会員_女性平均, lbl_会員_男性0, lbl_会員_男性1, lbl_会員_男性10, lbl_会員_男性11, lbl_会員_男性2, lbl_会員_男性3, lbl_会員_男性4,
            lbl_会員_男性5, lbl_会員_男性6, lbl_会員_男性7, lbl_会員_男性8, lbl_会員_男性9, lbl_会員_男性平均, lbl_会員_終了0, lbl_会員_終了1,
            lbl_会員_終了10, lbl_会員_終了11, lbl_会員_終了2, lbl_会員_終了3, lbl_会員_終了4, lbl_会員_終了5, lbl_会員_終了6, lbl_会員_終了7,
            lbl_会員_終了8, lbl_会員_終了9, lbl_会員_開始0, lbl_会員_開始1, lbl_会員_開始10, lbl_会員_開始11, lbl_会員_開始2, lbl_会員_開始3,
            lbl_会員_開始4, lbl_会員_開始5, lbl_会員_開始6, lbl_会員_開始7, lbl_会員_開始8, lbl_会員_開始9, lbl_全体_全体0, lbl_全体_全体1, lbl_全体_全体10,
            lbl_全体_全体11, lbl_全体_全体2, lbl_全体_全体3, lbl_全体_全体4, lbl_全体_全体5, lbl_全体_全体6, lbl_全体_全体7, lbl_全体_全体8, lbl_全体_全体9,
            lbl_全体_全体平均, lbl_全体_女性0, lbl_全体_女性1, lbl_全体_女性10, lbl_全体_女性11, lbl_全体_女性2, lbl_全体_女性3, lbl_全体_女性4,
            lbl_全体_女性5, lbl_全体_女性6, lbl_全体_女性7, lbl_全体_女性8, lbl_全体_女性9, lbl_全体_女性平均, lbl_全体_男性0, lbl_全体_男性1,
            lbl_全体_男性10, lbl_全体_男性11, lbl_全体_男性2, lbl_全体_男性3, lbl_全体_男性4, lbl_全体_男性5, lbl_全体_男性6, lbl_全体_男性7,
            lbl_全体_男性8, lbl_全体_男性9, lbl_全体_男性平均, lbl_全体_終了0, lbl_全体_終了1, lbl_全体_終了10, lbl_全体_終了11, lbl_全体_終了2,
            lbl_全体_終了3, lbl_全体_終了4, lbl_全体_終了5, lbl_全体_終了6, lbl_全体_終了7, lbl_全体_終了8, lbl_全体_終了9, lbl_全体_開始0, lbl_全体_開始1,
            lbl_全体_開始10, lbl_全体_開始11, lbl_全体_開始2, lbl_全体_開始3, lbl_全体_開始4, lbl_全体_開始5, lbl_全体_開始6, lbl_全体_開始7,
            lbl_全体_開始8, lbl_全体_開始9, lbl_来店期間開始, lbl_非会員_全体0, lbl_非会員_全体1, lbl_非会員_全体10, lbl_非会員_全体11, lbl_非会員_全体2,
            lbl_非会員_全体3, lbl_非会員_全体4, lbl_非会員_全体5, lbl_非会員_全体6, lbl_非会員_全体7, lbl_非会員_全体8, lbl_非会員_全体9, lbl_非会員_全体平均,
            lbl_非会員_女性0, lbl_非会員_女性1, lbl_非会員_女性10, lbl_非会員_女性11, lbl_非会員_女性2, lbl_非会員_女性3, lbl_非会員_女性4, lbl_非会員_女性5,
            lbl_非会員_女性6, lbl_非会員_女性7, lbl_非会員_女性8, lbl_非会員_女性9, lbl_非会員_女性平均, lbl_非会員_男性0, lbl_非会員_男性1, lbl_非会員_男性10,
            lbl_非会員_男性11, lbl_非会員_男性2, lbl_非会員_男性3, lbl_非会員_男性4, lbl_非会員_男性5, lbl_非会員_男性6, lbl_非会員_男性7, lbl_非会員_男性8,
            lbl_非会員_男性9, lbl_非会員_男性平均, lbl_非会員_終了0, lbl_非会員_終了1, lbl_非会員_終了10, lbl_非会員_終了11, lbl_非会員_終了2, lbl_非会員_終了3,
            lbl_非会員_終了4, lbl_非会員_終了5, lbl_非会員_終了6, lbl_非会員_終了7, lbl_非会員_終了8, lbl_非会員_終了9, lbl_非会員_開始0, lbl_非会員_開始1,
            lbl_非会員_開始10, lbl_非会員_開始11, lbl_非会員_開始2, lbl_非会員_開始3, lbl_非会員_開始4, lbl_非会員_開始5, lbl_非会員_開始6, lbl_非会員_開始7,
            lbl_非会員_開始8, lbl_非会員_開始9;
        #endregion
    }
}
