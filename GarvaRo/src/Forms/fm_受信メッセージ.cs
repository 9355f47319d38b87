/*
 * Shows one received message for the current shop and lets the user record which staff member
 * confirmed it. Load clears the screen and then GetMsg reads the message together with its
 * confirmation row, keyed by MsgCode, Global.g_ShopCode and MsgNo. Until a confirmer is stored,
 * the message body stays hidden and the fields are tinted yellow. Choosing a staff member with
 * btnReceiver enables btnConfirm, which asks for a Yes and then calls RegistMsg. RegistMsg checks
 * again that the row exists, writes the confirmer and the date, and calls GetMsg to redraw. If a
 * lookup finds no row, the form says so and closes with OK.
 */
namespace GarvaRo.Forms {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using Classes;

    public class fm_受信メッセージ : GarvaRo.Forms.fm_ベース用フォーム {

        /// <summary>コンストラクタ</summary>
        public fm_受信メッセージ(string code, string no) {
            InitializeComponent();

            // The form covers the whole primary working area, while the panel keeps its designer
            // size.
            this.Top = 0;
            this.Left = 0;

            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;

            // Centres the panel by integer division: in a 1920×1040 working area, the 600×622
            // panel gets Top (1040-622)/2 = 209 and Left (1920-600)/2 = 660.
            pnl.Top = ((this.Height - pnl.Height) / 2);
            pnl.Left = ((this.Width - pnl.Width) / 2);

            this.ShowInTaskbar = false;

            this.MsgCode = code;
            this.MsgNo = no;
        }


        /// <summary>フォームのロード時初期化処理</summary>
        private void fm_受信メッセージ_Load(object sender, EventArgs e) {
            // Clear runs first because GetMsg fills the date label only when a publish date
            // exists. Without Clear, the designer placeholder date would stay on screen.
            this.Clear();
            this.GetMsg();
        }


        /// <summary>画面をクリアする</summary>
        private void Clear() {

            lblReceiver.Text = "";
            this.btnConfirm.Enabled = false;
            this.btnConfirm.Visible = true;

            this.lblTitle.Text = "";
            this.lblImportant.Text = "";
            this.lblSender.Text = "";
            this.lblGetDatetime.Text = "";
            this.lblNoBrowsingMsg.Visible = true;
            this.txtMsg.Text = "";

            this.btnReceiver.Focus();
        }


        /// <summary>メッセージを表示</summary>
        private void GetMsg() {

            // The INNER JOIN means a message with no confirmation row for this shop and row number
            // returns nothing, and that empty result is read as deleted. The employee join is
            // LEFT, so an unknown sender still returns the row with an empty name.
            StringBuilder sql = new StringBuilder();
            List<SqlParameter> paramList = new List<SqlParameter>();
            DataTable dt = new DataTable();

            sql.Append("\n");
            sql.Append("SELECT\n");
            sql.Append("    tou.登録コード,\n");
            sql.Append("    tou.登録日,\n");
            sql.Append("    tou.登録者コード,\n");
            sql.Append("    tou.公開日,\n");
            sql.Append("    tou.重要度,\n");
            sql.Append("    tou.タイトル,\n");
            sql.Append("    tou.内容,\n");
            sql.Append("    ju.従業者名,\n");
            sql.Append("    kaku.確認者コード\n");
            sql.Append("FROM\n");
            sql.Append("    メッセージ登録テーブル AS tou WITH(NOLOCK)\n");
            sql.Append("    INNER JOIN メッセージ確認テーブル AS kaku WITH(NOLOCK) ON\n");
            sql.Append("        tou.登録コード = kaku.登録コード\n");
            sql.Append("    LEFT JOIN メッセージ保存テーブル AS ho WITH(NOLOCK) ON\n");
            sql.Append("        kaku.登録コード = ho.登録コード\n");
            sql.Append("    LEFT JOIN 従業者マスタ AS ju WITH(NOLOCK) ON\n");
            sql.Append("        tou.登録者コード = ju.社員番号\n");
            sql.Append("WHERE\n");
            sql.Append("    tou.登録コード = @登録コード AND\n");
            sql.Append("    kaku.店舗コード = @店舗コード AND\n");
            sql.Append("    kaku.行No = @行No\n");

            // Values are bound as VarChar parameters rather than placed in the SQL text, and the
            // same three keys are used again in RegistMsg.
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("登録コード", System.Data.SqlDbType.VarChar), MsgCode, 0, 0));
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("行No", System.Data.SqlDbType.VarChar), MsgNo, 0, 0));

            Utility.SelectSQL_WEB(sql, dt, paramList);

            // Closing with OK here happens inside Load, so the caller sees OK both when the
            // message has gone and when a confirmer was picked.
            if (dt.Rows.Count == 0) {
                MessageBox.Show("このメッセージはWEB本社システムで削除されました。",
                                   "受信メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            } else {
                this.lblTitle.Text = dt.Rows[0]["タイトル"].ToString();

                // The stored importance is compared as text: "1" to "3" give one to three stars,
                // and any other value, including a null column that converts to "", leaves the
                // label blank.
                switch (dt.Rows[0]["重要度"].ToString()) {
                    case "1":
                        this.lblImportant.Text = "★";
                        break;
                    case "2":
                        this.lblImportant.Text = "★★";
                        break;
                    case "3":
                        this.lblImportant.Text = "★★★";
                        break;
                    default:
                        this.lblImportant.Text = "";
                        break;
                }

                // Two fixed registrant codes get fixed display names. Any other code shows the
                // joined employee name, which is blank when the master has no match.
                if (dt.Rows[0]["登録者コード"].ToString() == "allied") {
                    this.lblSender.Text = "ヨツバ・ソフト";
                } else if (dt.Rows[0]["登録者コード"].ToString() == "kanzashi") {
                    this.lblSender.Text = "ミドリ堂";
                } else {
                    this.lblSender.Text = dt.Rows[0]["従業者名"].ToString();
                }

                // The empty check covers a null publish date, which converts to "", so
                // DateTime.Parse is never given an empty string.
                if (dt.Rows[0]["公開日"].ToString() != "") {
                    DateTime kokaiBi = DateTime.Parse(dt.Rows[0]["公開日"].ToString());
                    // A time of exactly 00:00:00 shows the date and weekday only. A time such as
                    // 9:05:30 adds " 9:05", with the hour unpadded and the seconds dropped.
                    if (kokaiBi.Hour == 0 && kokaiBi.Minute == 0 && kokaiBi.Second == 0) {
                        this.lblGetDatetime.Text = DateTime.Parse(dt.Rows[0]["公開日"].ToString()).ToString("yyyy/MM/dd (ddd)");
                    } else {
                        this.lblGetDatetime.Text = DateTime.Parse(dt.Rows[0]["公開日"].ToString()).ToString("yyyy/MM/dd (ddd) H:mm");
                    }
                }

                string KAKUNIN_SYAIN_NO = "";
                string KAKUNIN_SYAIN_MEI = "";

                // The stored confirmer code goes through SelectStaffCode with false and then
                // StaffSearch. An empty name from StaffSearch is the only test for "not yet
                // confirmed".
                KAKUNIN_SYAIN_NO = Global.SelectStaffCode(dt.Rows[0]["確認者コード"].ToString(), false);
                KAKUNIN_SYAIN_MEI = Global.StaffSearch(KAKUNIN_SYAIN_NO, true);

                // Unconfirmed view: the body is withheld, selection is offered, and registration
                // stays disabled until btnReceiver_Click stores a choice. The confirmed view shows
                // the body and hides both buttons, so the confirmer can't be changed from this
                // screen.
                if (KAKUNIN_SYAIN_MEI == "") {
                    this.lblReceiver.Text = "";
                    this.btnReceiver.Visible = true;
                    this.btnConfirm.Visible = true;
                    this.btnConfirm.Enabled = false;
                    this.lblNoBrowsingMsg.Visible = true;
                    this.txtMsg.Text = "";
                    this.ChangeMidokuKidoku(true);
                } else {
                    this.lblReceiver.Text = KAKUNIN_SYAIN_MEI;
                    this.btnConfirm.Visible = false;
                    this.btnReceiver.Visible = false;
                    this.lblNoBrowsingMsg.Visible = false;
                    this.txtMsg.Text = dt.Rows[0]["内容"].ToString();
                    this.ChangeMidokuKidoku(false);
                }

                // Focus goes to the select button when it is shown, otherwise to Close, so Enter
                // always lands on a visible control.
                if (this.btnReceiver.Visible == true) {
                    this.btnReceiver.Focus();
                } else {
                    this.btnClose.Focus();
                }
            }
        }


        /// <summary>未読／既読判定</summary>
        /// <param name="flg">trueは未読、falseは既読</param>
        private void ChangeMidokuKidoku(bool flg) {

            // true tints the panel behind btnConfirm and every value label pale yellow
            // (255,255,128); false puts them back to white. txtMsg keeps its own colour.
            Color bgColor = Color.White;

            if (flg == true) {
                bgColor = Color.FromArgb(0xFF, 0xFF, 0x80);
            }

            this.pnl2.BackColor = bgColor;
            this.lblReceiver.BackColor = bgColor;
            this.lblTitle.BackColor = bgColor;
            this.lblImportant.BackColor = bgColor;
            this.lblSender.BackColor = bgColor;
            this.lblGetDatetime.BackColor = bgColor;
            this.lblMsg.BackColor = bgColor;
        }


        /// <summary>確認者選択ボタン押下時の処理</summary>
        private void btnReceiver_Click(object sender, EventArgs e) {

            // A selection dialog opens in the 担当者_出勤のみ mode. Column 1 of the chosen row is kept as
            // the code and column 2 is shown as the name. Cancelling leaves any earlier choice and
            // the button state as they were.
            fm_マスタ選択 fm = new GarvaRo.Forms.fm_マスタ選択(enumMasterSelect.担当者_出勤のみ, "");
            DialogResult dr = fm.ShowDialog();

            if (dr == DialogResult.OK) {
                this.ReceiverCode = fm.p_SelectedColumn1;
                this.lblReceiver.Text = fm.p_SelectedColumn2;
                this.btnConfirm.Enabled = true;
            }
        }


        /// <summary>確認通知登録ボタン押下時の処理</summary>
        private void btnConfirm_Click(object sender, EventArgs e) {

            // btnConfirm is enabled only after a selection, so this check guards against
            // ReceiverCode still being empty if that state is ever bypassed.
            if (this.ReceiverCode == "") {
                MessageBox.Show("確認者を選択してください。",
                                   "受信メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Button2, No, is the default, so pressing Enter does not commit a confirmer that
            // can't be changed afterwards.
            DialogResult dr = MessageBox.Show("確認者を登録してもよろしいですか？\r\n（登録後は変更できません）",
                                     "受信メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.No) {
                return;
            }

            this.RegistMsg();
        }


        /// <summary>メッセージを更新する</summary>
        private void RegistMsg() {

            // The existence query runs again before the update, because the message can be deleted
            // between display and registration. A missing row closes the form the same way GetMsg
            // does.
            StringBuilder sql = new StringBuilder();
            List<SqlParameter> paramList = new List<SqlParameter>();
            DataTable dt = new DataTable();

            sql.Append("\n");
            sql.Append("SELECT\n");
            sql.Append("    tou.登録コード\n");
            sql.Append("FROM\n");
            sql.Append("    メッセージ登録テーブル AS tou WITH(NOLOCK)\n");
            sql.Append("    INNER JOIN メッセージ確認テーブル AS kaku WITH(NOLOCK) ON\n");
            sql.Append("        tou.登録コード = kaku.登録コード\n");
            sql.Append("WHERE\n");
            sql.Append("    tou.登録コード = @登録コード AND\n");
            sql.Append("    kaku.店舗コード = @店舗コード AND\n");
            sql.Append("    kaku.行No = @行No\n");

            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("登録コード", System.Data.SqlDbType.VarChar), MsgCode, 0, 0));
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("行No", System.Data.SqlDbType.VarChar), MsgNo, 0, 0));

            Utility.SelectSQL_WEB(sql, dt, paramList);

            if (dt.Rows.Count == 0) {
                MessageBox.Show("このメッセージはWEB本社システムで削除されました。",
                                   "受信メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            } else {
                // A fresh builder and list keep the SELECT text and its parameter objects out of
                // the UPDATE.
                sql = new StringBuilder();
                paramList = new List<SqlParameter>();

                sql.Append("\n");
                sql.Append("UPDATE\n");
                sql.Append("    メッセージ確認テーブル\n");
                sql.Append("SET\n");
                // The confirmation date comes from the database server clock via GETDATE, not from
                // the client.
                sql.Append("    確認日 = GETDATE(),\n");
                sql.Append("    確認者コード = @確認者コード\n");
                sql.Append("WHERE\n");
                sql.Append("    登録コード = @登録コード AND\n");
                sql.Append("    店舗コード = @店舗コード AND\n");
                sql.Append("    行No = @行No\n");

                // The selected code goes through SelectStaffCode with true. GetMsg applies the
                // same helper with false to the stored value before looking up the name.
                string KAKU_NO_NO = Global.SelectStaffCode(this.ReceiverCode, true);

                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("確認者コード", System.Data.SqlDbType.VarChar), KAKU_NO_NO, 0, 0));
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("登録コード", System.Data.SqlDbType.VarChar), MsgCode, 0, 0));
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("行No", System.Data.SqlDbType.VarChar), MsgNo, 0, 0));

                Utility.UpdateSQL_WEB(sql, paramList);

                // The reload finds the new confirmer, so the screen switches to the confirmed
                // view: body shown, buttons hidden, white background.
                this.GetMsg();
            }
        }

        
        /// <summary>テキストボックスにマウスが入った時の処理</summary>
        private void txtMsg_MouseEnter(object sender, EventArgs e) {
            // Hovering gives the read-only text box focus and brings the form forward without a
            // click, even though its TabStop is off.
            this.txtMsg.Focus();
            this.Activate();
        }


        /// <summary>「閉じる」ボタン押下時の処理</summary>
        private void btnClose_Click(object sender, EventArgs e) {

            // The designer gives btnClose a Cancel result. A confirmer chosen in this session
            // raises it to OK, even if registration was never confirmed.
            if (this.ReceiverCode != "") {
                this.DialogResult = DialogResult.OK;
            }

            this.Close();
        }

        

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.pnl = new System.Windows.Forms.Panel();
            this.lblGetDatetime_Header = new System.Windows.Forms.Label();
            this.lblGetDatetime = new System.Windows.Forms.Label();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnReceiver = new System.Windows.Forms.Button();
            this.lblNoBrowsingMsg = new System.Windows.Forms.Label();
            this.lblReceiver_Header = new System.Windows.Forms.Label();
            this.lblReceiver = new System.Windows.Forms.Label();
            this.lblSender_Header = new System.Windows.Forms.Label();
            this.lblSender = new System.Windows.Forms.Label();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.lblMsg_Header = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblTitle_Header = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblImportant_Header = new System.Windows.Forms.Label();
            this.lblImportant = new System.Windows.Forms.Label();
            this.pnl.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Honeydew;
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl.Controls.Add(this.lblGetDatetime_Header);
            this.pnl.Controls.Add(this.lblGetDatetime);
            this.pnl.Controls.Add(this.pnl2);
            this.pnl.Controls.Add(this.btnReceiver);
            this.pnl.Controls.Add(this.lblNoBrowsingMsg);
            this.pnl.Controls.Add(this.lblReceiver_Header);
            this.pnl.Controls.Add(this.lblReceiver);
            this.pnl.Controls.Add(this.lblSender_Header);
            this.pnl.Controls.Add(this.lblSender);
            this.pnl.Controls.Add(this.txtMsg);
            this.pnl.Controls.Add(this.lblMsg_Header);
            this.pnl.Controls.Add(this.lblMsg);
            this.pnl.Controls.Add(this.label24);
            this.pnl.Controls.Add(this.lblTitle_Header);
            this.pnl.Controls.Add(this.btnClose);
            this.pnl.Controls.Add(this.lblTitle);
            this.pnl.Controls.Add(this.lblImportant_Header);
            this.pnl.Controls.Add(this.lblImportant);
            this.pnl.Location = new System.Drawing.Point(23, 21);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(600, 622);
            this.pnl.TabIndex = 33;
            // 
            // lblGetDatetime_Header
            // 
            this.lblGetDatetime_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lblGetDatetime_Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGetDatetime_Header.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGetDatetime_Header.ForeColor = System.Drawing.Color.Black;
            this.lblGetDatetime_Header.Location = new System.Drawing.Point(20, 176);
            this.lblGetDatetime_Header.Margin = new System.Windows.Forms.Padding(0);
            this.lblGetDatetime_Header.Name = "lblGetDatetime_Header";
            this.lblGetDatetime_Header.Size = new System.Drawing.Size(81, 35);
            this.lblGetDatetime_Header.TabIndex = 0x186a0;
            this.lblGetDatetime_Header.Text = "受信日時";
            this.lblGetDatetime_Header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGetDatetime
            // 
            this.lblGetDatetime.BackColor = System.Drawing.Color.White;
            this.lblGetDatetime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGetDatetime.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGetDatetime.ForeColor = System.Drawing.Color.Black;
            this.lblGetDatetime.Location = new System.Drawing.Point(100, 176);
            this.lblGetDatetime.Margin = new System.Windows.Forms.Padding(0);
            this.lblGetDatetime.Name = "lblGetDatetime";
            this.lblGetDatetime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblGetDatetime.Size = new System.Drawing.Size(479, 35);
            this.lblGetDatetime.TabIndex = 0x186a1;
            this.lblGetDatetime.Text = "9999/99/99 (月) 99:99";
            this.lblGetDatetime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl2
            // 
            this.pnl2.BackColor = System.Drawing.Color.White;
            this.pnl2.Controls.Add(this.btnConfirm);
            this.pnl2.Location = new System.Drawing.Point(306, 42);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(102, 31);
            this.pnl2.TabIndex = 0x3ee;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Enabled = false;
            this.btnConfirm.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnConfirm.ForeColor = System.Drawing.Color.Black;
            this.btnConfirm.Location = new System.Drawing.Point(0, 0);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 31);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.TabStop = false;
            this.btnConfirm.Text = "登録";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnReceiver
            // 
            this.btnReceiver.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnReceiver.Location = new System.Drawing.Point(223, 42);
            this.btnReceiver.Margin = new System.Windows.Forms.Padding(0);
            this.btnReceiver.Name = "btnReceiver";
            this.btnReceiver.Size = new System.Drawing.Size(80, 31);
            this.btnReceiver.TabIndex = 1;
            this.btnReceiver.Text = "選択";
            this.btnReceiver.UseVisualStyleBackColor = true;
            this.btnReceiver.Click += new System.EventHandler(this.btnReceiver_Click);
            // 
            // lblNoBrowsingMsg
            // 
            this.lblNoBrowsingMsg.AutoSize = true;
            this.lblNoBrowsingMsg.BackColor = System.Drawing.Color.White;
            this.lblNoBrowsingMsg.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoBrowsingMsg.ForeColor = System.Drawing.Color.Red;
            this.lblNoBrowsingMsg.Location = new System.Drawing.Point(0x77, 0xe3);
            this.lblNoBrowsingMsg.Margin = new System.Windows.Forms.Padding(0);
            this.lblNoBrowsingMsg.Name = "lblNoBrowsingMsg";
            this.lblNoBrowsingMsg.Size = new System.Drawing.Size(230, 17);
            this.lblNoBrowsingMsg.TabIndex = 0x3f5;
            this.lblNoBrowsingMsg.Text = "※確認者を登録すると内容が表示されます";
            // 
            // lblReceiver_Header
            // 
            this.lblReceiver_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lblReceiver_Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReceiver_Header.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReceiver_Header.ForeColor = System.Drawing.Color.Black;
            this.lblReceiver_Header.Location = new System.Drawing.Point(20, 40);
            this.lblReceiver_Header.Margin = new System.Windows.Forms.Padding(0);
            this.lblReceiver_Header.Name = "lblReceiver_Header";
            this.lblReceiver_Header.Size = new System.Drawing.Size(81, 35);
            this.lblReceiver_Header.TabIndex = 67;
            this.lblReceiver_Header.Text = "確認者";
            this.lblReceiver_Header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReceiver
            // 
            this.lblReceiver.BackColor = System.Drawing.Color.White;
            this.lblReceiver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReceiver.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceiver.ForeColor = System.Drawing.Color.Black;
            this.lblReceiver.Location = new System.Drawing.Point(100, 40);
            this.lblReceiver.Margin = new System.Windows.Forms.Padding(0);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblReceiver.Size = new System.Drawing.Size(479, 35);
            this.lblReceiver.TabIndex = 68;
            this.lblReceiver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSender_Header
            // 
            this.lblSender_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lblSender_Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSender_Header.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSender_Header.ForeColor = System.Drawing.Color.Black;
            this.lblSender_Header.Location = new System.Drawing.Point(20, 142);
            this.lblSender_Header.Margin = new System.Windows.Forms.Padding(0);
            this.lblSender_Header.Name = "lblSender_Header";
            this.lblSender_Header.Size = new System.Drawing.Size(81, 35);
            this.lblSender_Header.TabIndex = 0x41;
            this.lblSender_Header.Text = "送信者";
            this.lblSender_Header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSender
            // 
            this.lblSender.BackColor = System.Drawing.Color.White;
            this.lblSender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSender.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSender.ForeColor = System.Drawing.Color.Black;
            this.lblSender.Location = new System.Drawing.Point(100, 142);
            this.lblSender.Margin = new System.Windows.Forms.Padding(0);
            this.lblSender.Name = "lblSender";
            this.lblSender.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSender.Size = new System.Drawing.Size(479, 35);
            this.lblSender.TabIndex = 0x42;
            this.lblSender.Text = "送信者";
            this.lblSender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMsg
            // 
            this.txtMsg.BackColor = System.Drawing.Color.White;
            this.txtMsg.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsg.Location = new System.Drawing.Point(0x69, 0xd7);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg.Size = new System.Drawing.Size(0x1d5, 0x14c);
            this.txtMsg.TabIndex = 0x1869f;
            this.txtMsg.TabStop = false;
            // 
            // lblMsg_Header
            // 
            this.lblMsg_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lblMsg_Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMsg_Header.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg_Header.ForeColor = System.Drawing.Color.Black;
            this.lblMsg_Header.Location = new System.Drawing.Point(20, 210);
            this.lblMsg_Header.Margin = new System.Windows.Forms.Padding(0);
            this.lblMsg_Header.Name = "lblMsg_Header";
            this.lblMsg_Header.Size = new System.Drawing.Size(81, 0x156);
            this.lblMsg_Header.TabIndex = 0x3e;
            this.lblMsg_Header.Text = "内容";
            this.lblMsg_Header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.White;
            this.lblMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMsg.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(100, 210);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMsg.Size = new System.Drawing.Size(479, 0x156);
            this.lblMsg.TabIndex = 0x3f;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.ForestGreen;
            this.label24.Dock = System.Windows.Forms.DockStyle.Top;
            this.label24.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.label24.Size = new System.Drawing.Size(598, 20);
            this.label24.TabIndex = 0x3d;
            this.label24.Text = "受信メッセージ";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle_Header
            // 
            this.lblTitle_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lblTitle_Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle_Header.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle_Header.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_Header.Location = new System.Drawing.Point(20, 74);
            this.lblTitle_Header.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle_Header.Name = "lblTitle_Header";
            this.lblTitle_Header.Size = new System.Drawing.Size(81, 35);
            this.lblTitle_Header.TabIndex = 0;
            this.lblTitle_Header.Text = "タイトル";
            this.lblTitle_Header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(0x1f3, 0x235);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 36);
            this.btnClose.TabIndex = 0x14;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(100, 74);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(479, 35);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "タイトル";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblImportant_Header
            // 
            this.lblImportant_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lblImportant_Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblImportant_Header.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblImportant_Header.ForeColor = System.Drawing.Color.Black;
            this.lblImportant_Header.Location = new System.Drawing.Point(20, 108);
            this.lblImportant_Header.Margin = new System.Windows.Forms.Padding(0);
            this.lblImportant_Header.Name = "lblImportant_Header";
            this.lblImportant_Header.Size = new System.Drawing.Size(81, 35);
            this.lblImportant_Header.TabIndex = 1;
            this.lblImportant_Header.Text = "重要度";
            this.lblImportant_Header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblImportant
            // 
            this.lblImportant.BackColor = System.Drawing.Color.White;
            this.lblImportant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblImportant.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImportant.ForeColor = System.Drawing.Color.Black;
            this.lblImportant.Location = new System.Drawing.Point(100, 108);
            this.lblImportant.Margin = new System.Windows.Forms.Padding(0);
            this.lblImportant.Name = "lblImportant";
            this.lblImportant.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblImportant.Size = new System.Drawing.Size(479, 35);
            this.lblImportant.TabIndex = 6;
            this.lblImportant.Text = "★★★";
            this.lblImportant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fm_受信メッセージ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.BackgroundImage = global::GarvaRo.Properties.Resources.半透明;
            this.ClientSize = new System.Drawing.Size(649, 667);
            this.ControlBox = false;
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_受信メッセージ";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.Green;
            this.Load += new System.EventHandler(this.fm_受信メッセージ_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.pnl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region フィールド

        private Label lblTitle_Header;
        private Label lblImportant_Header;
        private Label lblTitle;
        private Label lblImportant;
        private Button btnClose;
        private Button btnConfirm;

        private Panel pnl;
        private Label label24;
        private Label lblMsg_Header;
        private Label lblMsg;
        private TextBox txtMsg;
        private Label lblSender_Header;
        private Label lblSender;
        private Label lblReceiver_Header;
        private Label lblReceiver;
        private Label lblNoBrowsingMsg;
        private Button btnReceiver;
        private Panel pnl2;

        /// <summary>
        /// MsgCode and MsgNo are the message's registration code and row number. They are set once
        /// in the constructor and used as keys by every query.
        /// </summary>
        private string MsgCode = "";
        private string MsgNo = "";
        /// <summary>
        /// Stays empty until a staff member is chosen. btnConfirm_Click and btnClose_Click read it,
        /// and RegistMsg passes it through SelectStaffCode.
        /// </summary>
        private string ReceiverCode = "";
        private Label lblGetDatetime_Header;
        private Label lblGetDatetime;

        #endregion
    }
}
#endregion
