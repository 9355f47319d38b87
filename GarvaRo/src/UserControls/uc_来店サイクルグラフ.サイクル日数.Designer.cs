namespace GarvaRo.UserControls
{
	partial class uc_来店サイクルグラフ
	{
        private void InitializeComponentPart4()
        {
            this.panel5.Controls.Add(this.lbl_全体_全体1);
            this.panel5.Controls.Add(this.lbl_全体_終了0);
            this.panel5.Controls.Add(this.lbl_全体_開始0);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.label26);
            this.panel5.Controls.Add(this.label28);
            this.panel5.Controls.Add(this.lbl_非会員_全体0);
            this.panel5.Controls.Add(this.lbl_会員_全体0);
            this.panel5.Controls.Add(this.lbl_全体_全体0);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Location = new System.Drawing.Point(3, 153);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(965, 81);
            this.panel5.TabIndex = 145;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(896, 55);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 20);
            this.label14.TabIndex = 208;
            this.label14.Text = "平均";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体平均
            // 
            this.lbl_非会員_全体平均.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体平均.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体平均.Location = new System.Drawing.Point(894, 33);
            this.lbl_非会員_全体平均.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体平均.Name = "lbl_非会員_全体平均";
            this.lbl_非会員_全体平均.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体平均.TabIndex = 207;
            this.lbl_非会員_全体平均.Text = "189";
            this.lbl_非会員_全体平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体平均
            // 
            this.lbl_会員_全体平均.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体平均.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体平均.Location = new System.Drawing.Point(894, 16);
            this.lbl_会員_全体平均.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体平均.Name = "lbl_会員_全体平均";
            this.lbl_会員_全体平均.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体平均.TabIndex = 206;
            this.lbl_会員_全体平均.Text = "189";
            this.lbl_会員_全体平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体平均
            // 
            this.lbl_全体_全体平均.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体平均.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体平均.Location = new System.Drawing.Point(894, -1);
            this.lbl_全体_全体平均.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体平均.Name = "lbl_全体_全体平均";
            this.lbl_全体_全体平均.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体平均.TabIndex = 205;
            this.lbl_全体_全体平均.Text = "189";
            this.lbl_全体_全体平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了11
            // 
            this.lbl_全体_終了11.AutoSize = true;
            this.lbl_全体_終了11.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了11.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了11.Location = new System.Drawing.Point(837, 67);
            this.lbl_全体_終了11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了11.Name = "lbl_全体_終了11";
            this.lbl_全体_終了11.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了11.TabIndex = 204;
            this.lbl_全体_終了11.Text = "2015/01";
            this.lbl_全体_終了11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始11
            // 
            this.lbl_全体_開始11.AutoSize = true;
            this.lbl_全体_開始11.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始11.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始11.Location = new System.Drawing.Point(829, 53);
            this.lbl_全体_開始11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始11.Name = "lbl_全体_開始11";
            this.lbl_全体_開始11.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始11.TabIndex = 203;
            this.lbl_全体_開始11.Text = "2015/01";
            this.lbl_全体_開始11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label68
            // 
            this.label68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label68.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label68.ForeColor = System.Drawing.Color.Black;
            this.label68.Location = new System.Drawing.Point(825, 50);
            this.label68.Margin = new System.Windows.Forms.Padding(0);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(70, 30);
            this.label68.TabIndex = 202;
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体11
            // 
            this.lbl_非会員_全体11.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体11.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体11.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体11.Location = new System.Drawing.Point(825, 33);
            this.lbl_非会員_全体11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体11.Name = "lbl_非会員_全体11";
            this.lbl_非会員_全体11.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体11.TabIndex = 200;
            this.lbl_非会員_全体11.Text = "189";
            this.lbl_非会員_全体11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体11
            // 
            this.lbl_会員_全体11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体11.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体11.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体11.Location = new System.Drawing.Point(825, 16);
            this.lbl_会員_全体11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体11.Name = "lbl_会員_全体11";
            this.lbl_会員_全体11.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体11.TabIndex = 199;
            this.lbl_会員_全体11.Text = "189";
            this.lbl_会員_全体11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体11
            // 
            this.lbl_全体_全体11.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体11.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体11.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体11.Location = new System.Drawing.Point(825, -1);
            this.lbl_全体_全体11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体11.Name = "lbl_全体_全体11";
            this.lbl_全体_全体11.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体11.TabIndex = 198;
            this.lbl_全体_全体11.Text = "189";
            this.lbl_全体_全体11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了10
            // 
            this.lbl_全体_終了10.AutoSize = true;
            this.lbl_全体_終了10.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了10.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了10.Location = new System.Drawing.Point(768, 67);
            this.lbl_全体_終了10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了10.Name = "lbl_全体_終了10";
            this.lbl_全体_終了10.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了10.TabIndex = 197;
            this.lbl_全体_終了10.Text = "2015/01";
            this.lbl_全体_終了10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始10
            // 
            this.lbl_全体_開始10.AutoSize = true;
            this.lbl_全体_開始10.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始10.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始10.Location = new System.Drawing.Point(760, 53);
            this.lbl_全体_開始10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始10.Name = "lbl_全体_開始10";
            this.lbl_全体_開始10.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始10.TabIndex = 196;
            this.lbl_全体_開始10.Text = "2015/01";
            this.lbl_全体_開始10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label75.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label75.ForeColor = System.Drawing.Color.Black;
            this.label75.Location = new System.Drawing.Point(756, 50);
            this.label75.Margin = new System.Windows.Forms.Padding(0);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(70, 30);
            this.label75.TabIndex = 195;
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体10
            // 
            this.lbl_非会員_全体10.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体10.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体10.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体10.Location = new System.Drawing.Point(756, 33);
            this.lbl_非会員_全体10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体10.Name = "lbl_非会員_全体10";
            this.lbl_非会員_全体10.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体10.TabIndex = 193;
            this.lbl_非会員_全体10.Text = "189";
            this.lbl_非会員_全体10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体10
            // 
            this.lbl_会員_全体10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体10.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体10.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体10.Location = new System.Drawing.Point(756, 16);
            this.lbl_会員_全体10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体10.Name = "lbl_会員_全体10";
            this.lbl_会員_全体10.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体10.TabIndex = 192;
            this.lbl_会員_全体10.Text = "189";
            this.lbl_会員_全体10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体10
            // 
            this.lbl_全体_全体10.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体10.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体10.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体10.Location = new System.Drawing.Point(756, -1);
            this.lbl_全体_全体10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体10.Name = "lbl_全体_全体10";
            this.lbl_全体_全体10.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体10.TabIndex = 191;
            this.lbl_全体_全体10.Text = "189";
            this.lbl_全体_全体10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了9
            // 
            this.lbl_全体_終了9.AutoSize = true;
            this.lbl_全体_終了9.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了9.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了9.Location = new System.Drawing.Point(699, 67);
            this.lbl_全体_終了9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了9.Name = "lbl_全体_終了9";
            this.lbl_全体_終了9.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了9.TabIndex = 190;
            this.lbl_全体_終了9.Text = "2015/01";
            this.lbl_全体_終了9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始9
            // 
            this.lbl_全体_開始9.AutoSize = true;
            this.lbl_全体_開始9.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始9.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始9.Location = new System.Drawing.Point(691, 53);
            this.lbl_全体_開始9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始9.Name = "lbl_全体_開始9";
            this.lbl_全体_開始9.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始9.TabIndex = 189;
            this.lbl_全体_開始9.Text = "2015/01";
            this.lbl_全体_開始9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label82
            // 
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label82.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label82.ForeColor = System.Drawing.Color.Black;
            this.label82.Location = new System.Drawing.Point(687, 50);
            this.label82.Margin = new System.Windows.Forms.Padding(0);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(70, 30);
            this.label82.TabIndex = 188;
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体9
            // 
            this.lbl_非会員_全体9.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体9.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体9.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体9.Location = new System.Drawing.Point(687, 33);
            this.lbl_非会員_全体9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体9.Name = "lbl_非会員_全体9";
            this.lbl_非会員_全体9.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体9.TabIndex = 186;
            this.lbl_非会員_全体9.Text = "189";
            this.lbl_非会員_全体9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体9
            // 
            this.lbl_会員_全体9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体9.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体9.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体9.Location = new System.Drawing.Point(687, 16);
            this.lbl_会員_全体9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体9.Name = "lbl_会員_全体9";
            this.lbl_会員_全体9.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体9.TabIndex = 185;
            this.lbl_会員_全体9.Text = "189";
            this.lbl_会員_全体9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体9
            // 
            this.lbl_全体_全体9.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体9.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体9.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体9.Location = new System.Drawing.Point(687, -1);
            this.lbl_全体_全体9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体9.Name = "lbl_全体_全体9";
            this.lbl_全体_全体9.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体9.TabIndex = 184;
            this.lbl_全体_全体9.Text = "189";
            this.lbl_全体_全体9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了8
            // 
            this.lbl_全体_終了8.AutoSize = true;
            this.lbl_全体_終了8.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了8.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了8.Location = new System.Drawing.Point(630, 67);
            this.lbl_全体_終了8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了8.Name = "lbl_全体_終了8";
            this.lbl_全体_終了8.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了8.TabIndex = 183;
            this.lbl_全体_終了8.Text = "2015/01";
            this.lbl_全体_終了8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始8
            // 
            this.lbl_全体_開始8.AutoSize = true;
            this.lbl_全体_開始8.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始8.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始8.Location = new System.Drawing.Point(622, 53);
            this.lbl_全体_開始8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始8.Name = "lbl_全体_開始8";
            this.lbl_全体_開始8.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始8.TabIndex = 182;
            this.lbl_全体_開始8.Text = "2015/01";
            this.lbl_全体_開始8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label89
            // 
            this.label89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label89.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label89.ForeColor = System.Drawing.Color.Black;
            this.label89.Location = new System.Drawing.Point(618, 50);
            this.label89.Margin = new System.Windows.Forms.Padding(0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(70, 30);
            this.label89.TabIndex = 181;
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体8
            // 
            this.lbl_非会員_全体8.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体8.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体8.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体8.Location = new System.Drawing.Point(618, 33);
            this.lbl_非会員_全体8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体8.Name = "lbl_非会員_全体8";
            this.lbl_非会員_全体8.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体8.TabIndex = 179;
            this.lbl_非会員_全体8.Text = "189";
            this.lbl_非会員_全体8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体8
            // 
            this.lbl_会員_全体8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体8.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体8.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体8.Location = new System.Drawing.Point(618, 16);
            this.lbl_会員_全体8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体8.Name = "lbl_会員_全体8";
            this.lbl_会員_全体8.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体8.TabIndex = 178;
            this.lbl_会員_全体8.Text = "189";
            this.lbl_会員_全体8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体8
            // 
            this.lbl_全体_全体8.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体8.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体8.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体8.Location = new System.Drawing.Point(618, -1);
            this.lbl_全体_全体8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体8.Name = "lbl_全体_全体8";
            this.lbl_全体_全体8.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体8.TabIndex = 177;
            this.lbl_全体_全体8.Text = "189";
            this.lbl_全体_全体8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了7
            // 
            this.lbl_全体_終了7.AutoSize = true;
            this.lbl_全体_終了7.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了7.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了7.Location = new System.Drawing.Point(561, 67);
            this.lbl_全体_終了7.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了7.Name = "lbl_全体_終了7";
            this.lbl_全体_終了7.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了7.TabIndex = 176;
            this.lbl_全体_終了7.Text = "2015/01";
            this.lbl_全体_終了7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始7
            // 
            this.lbl_全体_開始7.AutoSize = true;
            this.lbl_全体_開始7.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始7.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始7.Location = new System.Drawing.Point(553, 53);
            this.lbl_全体_開始7.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始7.Name = "lbl_全体_開始7";
            this.lbl_全体_開始7.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始7.TabIndex = 175;
            this.lbl_全体_開始7.Text = "2015/01";
            this.lbl_全体_開始7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label96
            // 
            this.label96.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label96.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label96.ForeColor = System.Drawing.Color.Black;
            this.label96.Location = new System.Drawing.Point(549, 50);
            this.label96.Margin = new System.Windows.Forms.Padding(0);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(70, 30);
            this.label96.TabIndex = 174;
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体7
            // 
            this.lbl_非会員_全体7.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体7.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体7.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体7.Location = new System.Drawing.Point(549, 33);
            this.lbl_非会員_全体7.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体7.Name = "lbl_非会員_全体7";
            this.lbl_非会員_全体7.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体7.TabIndex = 172;
            this.lbl_非会員_全体7.Text = "189";
            this.lbl_非会員_全体7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体7
            // 
            this.lbl_会員_全体7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体7.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体7.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体7.Location = new System.Drawing.Point(549, 16);
            this.lbl_会員_全体7.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体7.Name = "lbl_会員_全体7";
            this.lbl_会員_全体7.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体7.TabIndex = 171;
            this.lbl_会員_全体7.Text = "189";
            this.lbl_会員_全体7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体7
            // 
            this.lbl_全体_全体7.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体7.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体7.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体7.Location = new System.Drawing.Point(549, -1);
            this.lbl_全体_全体7.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体7.Name = "lbl_全体_全体7";
            this.lbl_全体_全体7.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体7.TabIndex = 170;
            this.lbl_全体_全体7.Text = "189";
            this.lbl_全体_全体7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了6
            // 
            this.lbl_全体_終了6.AutoSize = true;
            this.lbl_全体_終了6.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了6.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了6.Location = new System.Drawing.Point(492, 67);
            this.lbl_全体_終了6.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了6.Name = "lbl_全体_終了6";
            this.lbl_全体_終了6.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了6.TabIndex = 169;
            this.lbl_全体_終了6.Text = "2015/01";
            this.lbl_全体_終了6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始6
            // 
            this.lbl_全体_開始6.AutoSize = true;
            this.lbl_全体_開始6.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始6.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始6.Location = new System.Drawing.Point(484, 53);
            this.lbl_全体_開始6.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始6.Name = "lbl_全体_開始6";
            this.lbl_全体_開始6.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始6.TabIndex = 168;
            this.lbl_全体_開始6.Text = "2015/01";
            this.lbl_全体_開始6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label103
            // 
            this.label103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label103.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label103.ForeColor = System.Drawing.Color.Black;
            this.label103.Location = new System.Drawing.Point(480, 50);
            this.label103.Margin = new System.Windows.Forms.Padding(0);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(70, 30);
            this.label103.TabIndex = 167;
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体6
            // 
            this.lbl_非会員_全体6.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体6.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体6.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体6.Location = new System.Drawing.Point(480, 33);
            this.lbl_非会員_全体6.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体6.Name = "lbl_非会員_全体6";
            this.lbl_非会員_全体6.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体6.TabIndex = 165;
            this.lbl_非会員_全体6.Text = "189";
            this.lbl_非会員_全体6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体6
            // 
            this.lbl_会員_全体6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体6.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体6.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体6.Location = new System.Drawing.Point(480, 16);
            this.lbl_会員_全体6.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体6.Name = "lbl_会員_全体6";
            this.lbl_会員_全体6.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体6.TabIndex = 164;
            this.lbl_会員_全体6.Text = "189";
            this.lbl_会員_全体6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体6
            // 
            this.lbl_全体_全体6.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体6.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体6.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体6.Location = new System.Drawing.Point(480, -1);
            this.lbl_全体_全体6.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体6.Name = "lbl_全体_全体6";
            this.lbl_全体_全体6.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体6.TabIndex = 163;
            this.lbl_全体_全体6.Text = "189";
            this.lbl_全体_全体6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了5
            // 
            this.lbl_全体_終了5.AutoSize = true;
            this.lbl_全体_終了5.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了5.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了5.Location = new System.Drawing.Point(423, 67);
            this.lbl_全体_終了5.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了5.Name = "lbl_全体_終了5";
            this.lbl_全体_終了5.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了5.TabIndex = 162;
            this.lbl_全体_終了5.Text = "2015/01";
            this.lbl_全体_終了5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始5
            // 
            this.lbl_全体_開始5.AutoSize = true;
            this.lbl_全体_開始5.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始5.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始5.Location = new System.Drawing.Point(415, 53);
            this.lbl_全体_開始5.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始5.Name = "lbl_全体_開始5";
            this.lbl_全体_開始5.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始5.TabIndex = 161;
            this.lbl_全体_開始5.Text = "2015/01";
            this.lbl_全体_開始5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label54
            // 
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label54.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label54.ForeColor = System.Drawing.Color.Black;
            this.label54.Location = new System.Drawing.Point(411, 50);
            this.label54.Margin = new System.Windows.Forms.Padding(0);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(70, 30);
            this.label54.TabIndex = 160;
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体5
            // 
            this.lbl_非会員_全体5.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体5.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体5.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体5.Location = new System.Drawing.Point(411, 33);
            this.lbl_非会員_全体5.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体5.Name = "lbl_非会員_全体5";
            this.lbl_非会員_全体5.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体5.TabIndex = 158;
            this.lbl_非会員_全体5.Text = "189";
            this.lbl_非会員_全体5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体5
            // 
            this.lbl_会員_全体5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体5.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体5.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体5.Location = new System.Drawing.Point(411, 16);
            this.lbl_会員_全体5.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体5.Name = "lbl_会員_全体5";
            this.lbl_会員_全体5.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体5.TabIndex = 157;
            this.lbl_会員_全体5.Text = "189";
            this.lbl_会員_全体5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体5
            // 
            this.lbl_全体_全体5.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体5.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体5.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体5.Location = new System.Drawing.Point(411, -1);
            this.lbl_全体_全体5.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体5.Name = "lbl_全体_全体5";
            this.lbl_全体_全体5.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体5.TabIndex = 156;
            this.lbl_全体_全体5.Text = "189";
            this.lbl_全体_全体5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了4
            // 
            this.lbl_全体_終了4.AutoSize = true;
            this.lbl_全体_終了4.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了4.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了4.Location = new System.Drawing.Point(354, 67);
            this.lbl_全体_終了4.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了4.Name = "lbl_全体_終了4";
            this.lbl_全体_終了4.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了4.TabIndex = 155;
            this.lbl_全体_終了4.Text = "2015/01";
            this.lbl_全体_終了4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始4
            // 
            this.lbl_全体_開始4.AutoSize = true;
            this.lbl_全体_開始4.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始4.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始4.Location = new System.Drawing.Point(346, 53);
            this.lbl_全体_開始4.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始4.Name = "lbl_全体_開始4";
            this.lbl_全体_開始4.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始4.TabIndex = 154;
            this.lbl_全体_開始4.Text = "2015/01";
            this.lbl_全体_開始4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label61
            // 
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label61.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label61.ForeColor = System.Drawing.Color.Black;
            this.label61.Location = new System.Drawing.Point(342, 50);
            this.label61.Margin = new System.Windows.Forms.Padding(0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(70, 30);
            this.label61.TabIndex = 153;
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体4
            // 
            this.lbl_非会員_全体4.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体4.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体4.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体4.Location = new System.Drawing.Point(342, 33);
            this.lbl_非会員_全体4.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体4.Name = "lbl_非会員_全体4";
            this.lbl_非会員_全体4.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体4.TabIndex = 151;
            this.lbl_非会員_全体4.Text = "189";
            this.lbl_非会員_全体4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体4
            // 
            this.lbl_会員_全体4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体4.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体4.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体4.Location = new System.Drawing.Point(342, 16);
            this.lbl_会員_全体4.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体4.Name = "lbl_会員_全体4";
            this.lbl_会員_全体4.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体4.TabIndex = 150;
            this.lbl_会員_全体4.Text = "189";
            this.lbl_会員_全体4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体4
            // 
            this.lbl_全体_全体4.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体4.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体4.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体4.Location = new System.Drawing.Point(342, -1);
            this.lbl_全体_全体4.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体4.Name = "lbl_全体_全体4";
            this.lbl_全体_全体4.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体4.TabIndex = 149;
            this.lbl_全体_全体4.Text = "189";
            this.lbl_全体_全体4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了3
            // 
            this.lbl_全体_終了3.AutoSize = true;
            this.lbl_全体_終了3.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了3.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了3.Location = new System.Drawing.Point(285, 67);
            this.lbl_全体_終了3.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了3.Name = "lbl_全体_終了3";
            this.lbl_全体_終了3.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了3.TabIndex = 148;
            this.lbl_全体_終了3.Text = "2015/01";
            this.lbl_全体_終了3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始3
            // 
            this.lbl_全体_開始3.AutoSize = true;
            this.lbl_全体_開始3.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始3.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始3.Location = new System.Drawing.Point(277, 53);
            this.lbl_全体_開始3.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始3.Name = "lbl_全体_開始3";
            this.lbl_全体_開始3.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始3.TabIndex = 147;
            this.lbl_全体_開始3.Text = "2015/01";
            this.lbl_全体_開始3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label40.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(273, 50);
            this.label40.Margin = new System.Windows.Forms.Padding(0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(70, 30);
            this.label40.TabIndex = 146;
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体3
            // 
            this.lbl_非会員_全体3.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体3.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体3.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体3.Location = new System.Drawing.Point(273, 33);
            this.lbl_非会員_全体3.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体3.Name = "lbl_非会員_全体3";
            this.lbl_非会員_全体3.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体3.TabIndex = 144;
            this.lbl_非会員_全体3.Text = "189";
            this.lbl_非会員_全体3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体3
            // 
            this.lbl_会員_全体3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体3.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体3.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体3.Location = new System.Drawing.Point(273, 16);
            this.lbl_会員_全体3.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体3.Name = "lbl_会員_全体3";
            this.lbl_会員_全体3.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体3.TabIndex = 143;
            this.lbl_会員_全体3.Text = "189";
            this.lbl_会員_全体3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体3
            // 
            this.lbl_全体_全体3.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体3.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体3.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体3.Location = new System.Drawing.Point(273, -1);
            this.lbl_全体_全体3.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体3.Name = "lbl_全体_全体3";
            this.lbl_全体_全体3.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体3.TabIndex = 142;
            this.lbl_全体_全体3.Text = "189";
            this.lbl_全体_全体3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了2
            // 
            this.lbl_全体_終了2.AutoSize = true;
            this.lbl_全体_終了2.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了2.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了2.Location = new System.Drawing.Point(216, 67);
            this.lbl_全体_終了2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了2.Name = "lbl_全体_終了2";
            this.lbl_全体_終了2.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了2.TabIndex = 141;
            this.lbl_全体_終了2.Text = "2015/01";
            this.lbl_全体_終了2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始2
            // 
            this.lbl_全体_開始2.AutoSize = true;
            this.lbl_全体_開始2.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始2.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始2.Location = new System.Drawing.Point(208, 53);
            this.lbl_全体_開始2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始2.Name = "lbl_全体_開始2";
            this.lbl_全体_開始2.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始2.TabIndex = 140;
            this.lbl_全体_開始2.Text = "2015/01";
            this.lbl_全体_開始2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label47
            // 
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label47.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(204, 50);
            this.label47.Margin = new System.Windows.Forms.Padding(0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(70, 30);
            this.label47.TabIndex = 139;
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体2
            // 
            this.lbl_非会員_全体2.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体2.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体2.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体2.Location = new System.Drawing.Point(204, 33);
            this.lbl_非会員_全体2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体2.Name = "lbl_非会員_全体2";
            this.lbl_非会員_全体2.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体2.TabIndex = 137;
            this.lbl_非会員_全体2.Text = "189";
            this.lbl_非会員_全体2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体2
            // 
            this.lbl_会員_全体2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体2.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体2.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体2.Location = new System.Drawing.Point(204, 16);
            this.lbl_会員_全体2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体2.Name = "lbl_会員_全体2";
            this.lbl_会員_全体2.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体2.TabIndex = 136;
            this.lbl_会員_全体2.Text = "189";
            this.lbl_会員_全体2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体2
            // 
            this.lbl_全体_全体2.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体2.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体2.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体2.Location = new System.Drawing.Point(204, -1);
            this.lbl_全体_全体2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体2.Name = "lbl_全体_全体2";
            this.lbl_全体_全体2.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体2.TabIndex = 135;
            this.lbl_全体_全体2.Text = "189";
            this.lbl_全体_全体2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了1
            // 
            this.lbl_全体_終了1.AutoSize = true;
            this.lbl_全体_終了1.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了1.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了1.Location = new System.Drawing.Point(147, 67);
            this.lbl_全体_終了1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了1.Name = "lbl_全体_終了1";
            this.lbl_全体_終了1.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了1.TabIndex = 134;
            this.lbl_全体_終了1.Text = "2015/01";
            this.lbl_全体_終了1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始1
            // 
            this.lbl_全体_開始1.AutoSize = true;
            this.lbl_全体_開始1.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始1.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始1.Location = new System.Drawing.Point(139, 53);
            this.lbl_全体_開始1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始1.Name = "lbl_全体_開始1";
            this.lbl_全体_開始1.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_開始1.TabIndex = 133;
            this.lbl_全体_開始1.Text = "2015/01";
            this.lbl_全体_開始1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(135, 50);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 30);
            this.label21.TabIndex = 132;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体1
            // 
            this.lbl_非会員_全体1.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体1.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体1.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体1.Location = new System.Drawing.Point(135, 33);
            this.lbl_非会員_全体1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体1.Name = "lbl_非会員_全体1";
            this.lbl_非会員_全体1.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体1.TabIndex = 130;
            this.lbl_非会員_全体1.Text = "189";
            this.lbl_非会員_全体1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体1
            // 
            this.lbl_会員_全体1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体1.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体1.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体1.Location = new System.Drawing.Point(135, 16);
            this.lbl_会員_全体1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体1.Name = "lbl_会員_全体1";
            this.lbl_会員_全体1.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体1.TabIndex = 129;
            this.lbl_会員_全体1.Text = "189";
            this.lbl_会員_全体1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体1
            // 
            this.lbl_全体_全体1.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_全体1.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体1.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体1.Location = new System.Drawing.Point(135, -1);
            this.lbl_全体_全体1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体1.Name = "lbl_全体_全体1";
            this.lbl_全体_全体1.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体1.TabIndex = 128;
            this.lbl_全体_全体1.Text = "189";
            this.lbl_全体_全体1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_終了0
            // 
            this.lbl_全体_終了0.AutoSize = true;
            this.lbl_全体_終了0.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_終了0.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_終了0.Location = new System.Drawing.Point(78, 67);
            this.lbl_全体_終了0.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_終了0.Name = "lbl_全体_終了0";
            this.lbl_全体_終了0.Size = new System.Drawing.Size(45, 12);
            this.lbl_全体_終了0.TabIndex = 127;
            this.lbl_全体_終了0.Text = "2015/01";
            this.lbl_全体_終了0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_開始0
            // 
            this.lbl_全体_開始0.AutoSize = true;
            this.lbl_全体_開始0.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_開始0.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_開始0.Location = new System.Drawing.Point(70, 53);
            this.lbl_全体_開始0.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_開始0.Name = "lbl_全体_開始0";
            this.lbl_全体_開始0.Size = new System.Drawing.Size(49, 12);
            this.lbl_全体_開始0.TabIndex = 126;
            this.lbl_全体_開始0.Text = "2015/01-";
            this.lbl_全体_開始0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Silver;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(-1, -1);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 18);
            this.label24.TabIndex = 116;
            this.label24.Text = "全体";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Orange;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(-1, 16);
            this.label23.Margin = new System.Windows.Forms.Padding(0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 18);
            this.label23.TabIndex = 117;
            this.label23.Text = "会員";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Orchid;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(-1, 33);
            this.label26.Margin = new System.Windows.Forms.Padding(0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 18);
            this.label26.TabIndex = 118;
            this.label26.Text = "非会員";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(66, 50);
            this.label28.Margin = new System.Windows.Forms.Padding(0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(70, 30);
            this.label28.TabIndex = 125;
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_全体0
            // 
            this.lbl_非会員_全体0.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_全体0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_全体0.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_全体0.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_全体0.Location = new System.Drawing.Point(66, 33);
            this.lbl_非会員_全体0.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_全体0.Name = "lbl_非会員_全体0";
            this.lbl_非会員_全体0.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_全体0.TabIndex = 123;
            this.lbl_非会員_全体0.Text = "189";
            this.lbl_非会員_全体0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_全体0
            // 
            this.lbl_会員_全体0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_全体0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_全体0.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_全体0.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_全体0.Location = new System.Drawing.Point(66, 16);
            this.lbl_会員_全体0.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_全体0.Name = "lbl_会員_全体0";
            this.lbl_会員_全体0.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_全体0.TabIndex = 122;
            this.lbl_会員_全体0.Text = "189";
            this.lbl_会員_全体0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_全体0
            // 
            this.lbl_全体_全体0.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_全体0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
