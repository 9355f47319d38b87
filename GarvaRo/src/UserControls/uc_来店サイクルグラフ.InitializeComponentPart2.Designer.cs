namespace GarvaRo.UserControls
{
    public partial class uc_来店サイクルグラフ : GarvaRo.UserControls.uc_ベース用
    {
        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( uc_来店サイクルグラフ ) );
            // 
            // lbl_非会員_男性8
            // 
            this.lbl_非会員_男性8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性8.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性8.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性8.Location = new System.Drawing.Point( 618, 33 );
            this.lbl_非会員_男性8.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性8.Name = "lbl_非会員_男性8";
            this.lbl_非会員_男性8.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性8.TabIndex = 179;
            this.lbl_非会員_男性8.Text = "189";
            this.lbl_非会員_男性8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性8
            // 
            this.lbl_会員_男性8.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性8.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性8.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性8.Location = new System.Drawing.Point( 618, 16 );
            this.lbl_会員_男性8.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性8.Name = "lbl_会員_男性8";
            this.lbl_会員_男性8.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性8.TabIndex = 178;
            this.lbl_会員_男性8.Text = "189";
            this.lbl_会員_男性8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性8
            // 
            this.lbl_全体_男性8.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性8.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性8.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性8.Location = new System.Drawing.Point( 618, -1 );
            this.lbl_全体_男性8.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性8.Name = "lbl_全体_男性8";
            this.lbl_全体_男性8.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性8.TabIndex = 177;
            this.lbl_全体_男性8.Text = "189";
            this.lbl_全体_男性8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了7
            // 
            this.lbl_非会員_終了7.AutoSize = true;
            this.lbl_非会員_終了7.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_終了7.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了7.Location = new System.Drawing.Point( 561, 67 );
            this.lbl_非会員_終了7.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_終了7.Name = "lbl_非会員_終了7";
            this.lbl_非会員_終了7.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_終了7.TabIndex = 176;
            this.lbl_非会員_終了7.Text = "2015/01";
            this.lbl_非会員_終了7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始7
            // 
            this.lbl_非会員_開始7.AutoSize = true;
            this.lbl_非会員_開始7.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_開始7.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始7.Location = new System.Drawing.Point( 553, 53 );
            this.lbl_非会員_開始7.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_開始7.Name = "lbl_非会員_開始7";
            this.lbl_非会員_開始7.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_開始7.TabIndex = 175;
            this.lbl_非会員_開始7.Text = "2015/01";
            this.lbl_非会員_開始7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label189
            // 
            this.label189.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label189.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label189.ForeColor = System.Drawing.Color.Black;
            this.label189.Location = new System.Drawing.Point( 549, 50 );
            this.label189.Margin = new System.Windows.Forms.Padding( 0 );
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size( 70, 30 );
            this.label189.TabIndex = 174;
            this.label189.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性7
            // 
            this.lbl_非会員_男性7.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性7.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性7.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性7.Location = new System.Drawing.Point( 549, 33 );
            this.lbl_非会員_男性7.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性7.Name = "lbl_非会員_男性7";
            this.lbl_非会員_男性7.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性7.TabIndex = 172;
            this.lbl_非会員_男性7.Text = "189";
            this.lbl_非会員_男性7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性7
            // 
            this.lbl_会員_男性7.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性7.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性7.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性7.Location = new System.Drawing.Point( 549, 16 );
            this.lbl_会員_男性7.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性7.Name = "lbl_会員_男性7";
            this.lbl_会員_男性7.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性7.TabIndex = 171;
            this.lbl_会員_男性7.Text = "189";
            this.lbl_会員_男性7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性7
            // 
            this.lbl_全体_男性7.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性7.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性7.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性7.Location = new System.Drawing.Point( 549, -1 );
            this.lbl_全体_男性7.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性7.Name = "lbl_全体_男性7";
            this.lbl_全体_男性7.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性7.TabIndex = 170;
            this.lbl_全体_男性7.Text = "189";
            this.lbl_全体_男性7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了6
            // 
            this.lbl_非会員_終了6.AutoSize = true;
            this.lbl_非会員_終了6.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_終了6.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了6.Location = new System.Drawing.Point( 492, 67 );
            this.lbl_非会員_終了6.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_終了6.Name = "lbl_非会員_終了6";
            this.lbl_非会員_終了6.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_終了6.TabIndex = 169;
            this.lbl_非会員_終了6.Text = "2015/01";
            this.lbl_非会員_終了6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始6
            // 
            this.lbl_非会員_開始6.AutoSize = true;
            this.lbl_非会員_開始6.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_開始6.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始6.Location = new System.Drawing.Point( 484, 53 );
            this.lbl_非会員_開始6.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_開始6.Name = "lbl_非会員_開始6";
            this.lbl_非会員_開始6.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_開始6.TabIndex = 168;
            this.lbl_非会員_開始6.Text = "2015/01";
            this.lbl_非会員_開始6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label195
            // 
            this.label195.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label195.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label195.ForeColor = System.Drawing.Color.Black;
            this.label195.Location = new System.Drawing.Point( 480, 50 );
            this.label195.Margin = new System.Windows.Forms.Padding( 0 );
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size( 70, 30 );
            this.label195.TabIndex = 167;
            this.label195.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性6
            // 
            this.lbl_非会員_男性6.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性6.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性6.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性6.Location = new System.Drawing.Point( 480, 33 );
            this.lbl_非会員_男性6.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性6.Name = "lbl_非会員_男性6";
            this.lbl_非会員_男性6.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性6.TabIndex = 165;
            this.lbl_非会員_男性6.Text = "189";
            this.lbl_非会員_男性6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性6
            // 
            this.lbl_会員_男性6.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性6.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性6.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性6.Location = new System.Drawing.Point( 480, 16 );
            this.lbl_会員_男性6.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性6.Name = "lbl_会員_男性6";
            this.lbl_会員_男性6.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性6.TabIndex = 164;
            this.lbl_会員_男性6.Text = "189";
            this.lbl_会員_男性6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性6
            // 
            this.lbl_全体_男性6.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性6.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性6.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性6.Location = new System.Drawing.Point( 480, -1 );
            this.lbl_全体_男性6.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性6.Name = "lbl_全体_男性6";
            this.lbl_全体_男性6.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性6.TabIndex = 163;
            this.lbl_全体_男性6.Text = "189";
            this.lbl_全体_男性6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了5
            // 
            this.lbl_非会員_終了5.AutoSize = true;
            this.lbl_非会員_終了5.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_終了5.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了5.Location = new System.Drawing.Point( 423, 67 );
            this.lbl_非会員_終了5.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_終了5.Name = "lbl_非会員_終了5";
            this.lbl_非会員_終了5.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_終了5.TabIndex = 162;
            this.lbl_非会員_終了5.Text = "2015/01";
            this.lbl_非会員_終了5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始5
            // 
            this.lbl_非会員_開始5.AutoSize = true;
            this.lbl_非会員_開始5.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_開始5.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始5.Location = new System.Drawing.Point( 415, 53 );
            this.lbl_非会員_開始5.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_開始5.Name = "lbl_非会員_開始5";
            this.lbl_非会員_開始5.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_開始5.TabIndex = 161;
            this.lbl_非会員_開始5.Text = "2015/01";
            this.lbl_非会員_開始5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label201
            // 
            this.label201.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label201.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label201.ForeColor = System.Drawing.Color.Black;
            this.label201.Location = new System.Drawing.Point( 411, 50 );
            this.label201.Margin = new System.Windows.Forms.Padding( 0 );
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size( 70, 30 );
            this.label201.TabIndex = 160;
            this.label201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性5
            // 
            this.lbl_非会員_男性5.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性5.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性5.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性5.Location = new System.Drawing.Point( 411, 33 );
            this.lbl_非会員_男性5.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性5.Name = "lbl_非会員_男性5";
            this.lbl_非会員_男性5.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性5.TabIndex = 158;
            this.lbl_非会員_男性5.Text = "189";
            this.lbl_非会員_男性5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性5
            // 
            this.lbl_会員_男性5.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性5.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性5.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性5.Location = new System.Drawing.Point( 411, 16 );
            this.lbl_会員_男性5.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性5.Name = "lbl_会員_男性5";
            this.lbl_会員_男性5.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性5.TabIndex = 157;
            this.lbl_会員_男性5.Text = "189";
            this.lbl_会員_男性5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性5
            // 
            this.lbl_全体_男性5.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性5.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性5.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性5.Location = new System.Drawing.Point( 411, -1 );
            this.lbl_全体_男性5.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性5.Name = "lbl_全体_男性5";
            this.lbl_全体_男性5.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性5.TabIndex = 156;
            this.lbl_全体_男性5.Text = "189";
            this.lbl_全体_男性5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了4
            // 
            this.lbl_非会員_終了4.AutoSize = true;
            this.lbl_非会員_終了4.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_終了4.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了4.Location = new System.Drawing.Point( 354, 67 );
            this.lbl_非会員_終了4.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_終了4.Name = "lbl_非会員_終了4";
            this.lbl_非会員_終了4.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_終了4.TabIndex = 155;
            this.lbl_非会員_終了4.Text = "2015/01";
            this.lbl_非会員_終了4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始4
            // 
            this.lbl_非会員_開始4.AutoSize = true;
            this.lbl_非会員_開始4.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_開始4.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始4.Location = new System.Drawing.Point( 346, 53 );
            this.lbl_非会員_開始4.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_開始4.Name = "lbl_非会員_開始4";
            this.lbl_非会員_開始4.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_開始4.TabIndex = 154;
            this.lbl_非会員_開始4.Text = "2015/01";
            this.lbl_非会員_開始4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label207
            // 
            this.label207.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label207.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label207.ForeColor = System.Drawing.Color.Black;
            this.label207.Location = new System.Drawing.Point( 342, 50 );
            this.label207.Margin = new System.Windows.Forms.Padding( 0 );
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size( 70, 30 );
            this.label207.TabIndex = 153;
            this.label207.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性4
            // 
            this.lbl_非会員_男性4.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性4.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性4.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性4.Location = new System.Drawing.Point( 342, 33 );
            this.lbl_非会員_男性4.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性4.Name = "lbl_非会員_男性4";
            this.lbl_非会員_男性4.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性4.TabIndex = 151;
            this.lbl_非会員_男性4.Text = "189";
            this.lbl_非会員_男性4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性4
            // 
            this.lbl_会員_男性4.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性4.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性4.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性4.Location = new System.Drawing.Point( 342, 16 );
            this.lbl_会員_男性4.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性4.Name = "lbl_会員_男性4";
            this.lbl_会員_男性4.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性4.TabIndex = 150;
            this.lbl_会員_男性4.Text = "189";
            this.lbl_会員_男性4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性4
            // 
            this.lbl_全体_男性4.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性4.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性4.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性4.Location = new System.Drawing.Point( 342, -1 );
            this.lbl_全体_男性4.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性4.Name = "lbl_全体_男性4";
            this.lbl_全体_男性4.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性4.TabIndex = 149;
            this.lbl_全体_男性4.Text = "189";
            this.lbl_全体_男性4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了3
            // 
            this.lbl_非会員_終了3.AutoSize = true;
            this.lbl_非会員_終了3.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_終了3.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了3.Location = new System.Drawing.Point( 285, 67 );
            this.lbl_非会員_終了3.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_終了3.Name = "lbl_非会員_終了3";
            this.lbl_非会員_終了3.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_終了3.TabIndex = 148;
            this.lbl_非会員_終了3.Text = "2015/01";
            this.lbl_非会員_終了3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始3
            // 
            this.lbl_非会員_開始3.AutoSize = true;
            this.lbl_非会員_開始3.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_開始3.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始3.Location = new System.Drawing.Point( 277, 53 );
            this.lbl_非会員_開始3.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_開始3.Name = "lbl_非会員_開始3";
            this.lbl_非会員_開始3.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_開始3.TabIndex = 147;
            this.lbl_非会員_開始3.Text = "2015/01";
            this.lbl_非会員_開始3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label213
            // 
            this.label213.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label213.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label213.ForeColor = System.Drawing.Color.Black;
            this.label213.Location = new System.Drawing.Point( 273, 50 );
            this.label213.Margin = new System.Windows.Forms.Padding( 0 );
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size( 70, 30 );
            this.label213.TabIndex = 146;
            this.label213.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性3
            // 
            this.lbl_非会員_男性3.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性3.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性3.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性3.Location = new System.Drawing.Point( 273, 33 );
            this.lbl_非会員_男性3.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性3.Name = "lbl_非会員_男性3";
            this.lbl_非会員_男性3.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性3.TabIndex = 144;
            this.lbl_非会員_男性3.Text = "189";
            this.lbl_非会員_男性3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性3
            // 
            this.lbl_会員_男性3.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性3.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性3.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性3.Location = new System.Drawing.Point( 273, 16 );
            this.lbl_会員_男性3.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性3.Name = "lbl_会員_男性3";
            this.lbl_会員_男性3.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性3.TabIndex = 143;
            this.lbl_会員_男性3.Text = "189";
            this.lbl_会員_男性3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性3
            // 
            this.lbl_全体_男性3.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性3.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性3.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性3.Location = new System.Drawing.Point( 273, -1 );
            this.lbl_全体_男性3.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性3.Name = "lbl_全体_男性3";
            this.lbl_全体_男性3.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性3.TabIndex = 142;
            this.lbl_全体_男性3.Text = "189";
            this.lbl_全体_男性3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了2
            // 
            this.lbl_非会員_終了2.AutoSize = true;
            this.lbl_非会員_終了2.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_終了2.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了2.Location = new System.Drawing.Point( 216, 67 );
            this.lbl_非会員_終了2.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_終了2.Name = "lbl_非会員_終了2";
            this.lbl_非会員_終了2.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_終了2.TabIndex = 141;
            this.lbl_非会員_終了2.Text = "2015/01";
            this.lbl_非会員_終了2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始2
            // 
            this.lbl_非会員_開始2.AutoSize = true;
            this.lbl_非会員_開始2.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_開始2.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始2.Location = new System.Drawing.Point( 208, 53 );
            this.lbl_非会員_開始2.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_開始2.Name = "lbl_非会員_開始2";
            this.lbl_非会員_開始2.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_開始2.TabIndex = 140;
            this.lbl_非会員_開始2.Text = "2015/01";
            this.lbl_非会員_開始2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label219
            // 
            this.label219.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label219.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label219.ForeColor = System.Drawing.Color.Black;
            this.label219.Location = new System.Drawing.Point( 204, 50 );
            this.label219.Margin = new System.Windows.Forms.Padding( 0 );
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size( 70, 30 );
            this.label219.TabIndex = 139;
            this.label219.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性2
            // 
            this.lbl_非会員_男性2.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性2.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性2.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性2.Location = new System.Drawing.Point( 204, 33 );
            this.lbl_非会員_男性2.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性2.Name = "lbl_非会員_男性2";
            this.lbl_非会員_男性2.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性2.TabIndex = 137;
            this.lbl_非会員_男性2.Text = "189";
            this.lbl_非会員_男性2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性2
            // 
            this.lbl_会員_男性2.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性2.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性2.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性2.Location = new System.Drawing.Point( 204, 16 );
            this.lbl_会員_男性2.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性2.Name = "lbl_会員_男性2";
            this.lbl_会員_男性2.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性2.TabIndex = 136;
            this.lbl_会員_男性2.Text = "189";
            this.lbl_会員_男性2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性2
            // 
            this.lbl_全体_男性2.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性2.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性2.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性2.Location = new System.Drawing.Point( 204, -1 );
            this.lbl_全体_男性2.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性2.Name = "lbl_全体_男性2";
            this.lbl_全体_男性2.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性2.TabIndex = 135;
            this.lbl_全体_男性2.Text = "189";
            this.lbl_全体_男性2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了1
            // 
            this.lbl_非会員_終了1.AutoSize = true;
            this.lbl_非会員_終了1.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_終了1.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了1.Location = new System.Drawing.Point( 147, 67 );
            this.lbl_非会員_終了1.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_終了1.Name = "lbl_非会員_終了1";
            this.lbl_非会員_終了1.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_終了1.TabIndex = 134;
            this.lbl_非会員_終了1.Text = "2015/01";
            this.lbl_非会員_終了1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始1
            // 
            this.lbl_非会員_開始1.AutoSize = true;
            this.lbl_非会員_開始1.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_開始1.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始1.Location = new System.Drawing.Point( 139, 53 );
            this.lbl_非会員_開始1.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_開始1.Name = "lbl_非会員_開始1";
            this.lbl_非会員_開始1.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_開始1.TabIndex = 133;
            this.lbl_非会員_開始1.Text = "2015/01";
            this.lbl_非会員_開始1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label225
            // 
            this.label225.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label225.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label225.ForeColor = System.Drawing.Color.Black;
            this.label225.Location = new System.Drawing.Point( 135, 50 );
            this.label225.Margin = new System.Windows.Forms.Padding( 0 );
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size( 70, 30 );
            this.label225.TabIndex = 132;
            this.label225.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性1
            // 
            this.lbl_非会員_男性1.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性1.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性1.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性1.Location = new System.Drawing.Point( 135, 33 );
            this.lbl_非会員_男性1.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性1.Name = "lbl_非会員_男性1";
            this.lbl_非会員_男性1.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性1.TabIndex = 130;
            this.lbl_非会員_男性1.Text = "189";
            this.lbl_非会員_男性1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性1
            // 
            this.lbl_会員_男性1.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性1.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性1.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性1.Location = new System.Drawing.Point( 135, 16 );
            this.lbl_会員_男性1.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性1.Name = "lbl_会員_男性1";
            this.lbl_会員_男性1.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性1.TabIndex = 129;
            this.lbl_会員_男性1.Text = "189";
            this.lbl_会員_男性1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性1
            // 
            this.lbl_全体_男性1.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性1.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性1.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性1.Location = new System.Drawing.Point( 135, -1 );
            this.lbl_全体_男性1.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性1.Name = "lbl_全体_男性1";
            this.lbl_全体_男性1.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性1.TabIndex = 128;
            this.lbl_全体_男性1.Text = "189";
            this.lbl_全体_男性1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了0
            // 
            this.lbl_非会員_終了0.AutoSize = true;
            this.lbl_非会員_終了0.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_終了0.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了0.Location = new System.Drawing.Point( 78, 67 );
            this.lbl_非会員_終了0.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_終了0.Name = "lbl_非会員_終了0";
            this.lbl_非会員_終了0.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_終了0.TabIndex = 127;
            this.lbl_非会員_終了0.Text = "2015/01";
            this.lbl_非会員_終了0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始0
            // 
            this.lbl_非会員_開始0.AutoSize = true;
            this.lbl_非会員_開始0.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_開始0.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始0.Location = new System.Drawing.Point( 70, 53 );
            this.lbl_非会員_開始0.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_開始0.Name = "lbl_非会員_開始0";
            this.lbl_非会員_開始0.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_非会員_開始0.TabIndex = 126;
            this.lbl_非会員_開始0.Text = "2015/01";
            this.lbl_非会員_開始0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label231
            // 
            this.label231.BackColor = System.Drawing.Color.Silver;
            this.label231.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label231.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label231.ForeColor = System.Drawing.Color.Black;
            this.label231.Location = new System.Drawing.Point( -1, -1 );
            this.label231.Margin = new System.Windows.Forms.Padding( 0 );
            this.label231.Name = "label231";
            this.label231.Size = new System.Drawing.Size( 68, 18 );
            this.label231.TabIndex = 116;
            this.label231.Text = "全体";
            this.label231.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label232
            // 
            this.label232.BackColor = System.Drawing.Color.Orange;
            this.label232.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label232.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label232.ForeColor = System.Drawing.Color.Black;
            this.label232.Location = new System.Drawing.Point( -1, 16 );
            this.label232.Margin = new System.Windows.Forms.Padding( 0 );
            this.label232.Name = "label232";
            this.label232.Size = new System.Drawing.Size( 68, 18 );
            this.label232.TabIndex = 117;
            this.label232.Text = "会員";
            this.label232.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label233
            // 
            this.label233.BackColor = System.Drawing.Color.Orchid;
            this.label233.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label233.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label233.ForeColor = System.Drawing.Color.Black;
            this.label233.Location = new System.Drawing.Point( -1, 33 );
            this.label233.Margin = new System.Windows.Forms.Padding( 0 );
            this.label233.Name = "label233";
            this.label233.Size = new System.Drawing.Size( 68, 18 );
            this.label233.TabIndex = 118;
            this.label233.Text = "非会員";
            this.label233.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label234
            // 
            this.label234.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label234.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label234.ForeColor = System.Drawing.Color.Black;
            this.label234.Location = new System.Drawing.Point( 66, 50 );
            this.label234.Margin = new System.Windows.Forms.Padding( 0 );
            this.label234.Name = "label234";
            this.label234.Size = new System.Drawing.Size( 70, 30 );
            this.label234.TabIndex = 125;
            this.label234.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性0
            // 
            this.lbl_非会員_男性0.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性0.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_男性0.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性0.Location = new System.Drawing.Point( 66, 33 );
            this.lbl_非会員_男性0.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_男性0.Name = "lbl_非会員_男性0";
            this.lbl_非会員_男性0.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_男性0.TabIndex = 123;
            this.lbl_非会員_男性0.Text = "189";
            this.lbl_非会員_男性0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性0
            // 
            this.lbl_会員_男性0.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_男性0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性0.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_男性0.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性0.Location = new System.Drawing.Point( 66, 16 );
            this.lbl_会員_男性0.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_男性0.Name = "lbl_会員_男性0";
            this.lbl_会員_男性0.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_男性0.TabIndex = 122;
            this.lbl_会員_男性0.Text = "189";
            this.lbl_会員_男性0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性0
            // 
            this.lbl_全体_男性0.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性0.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_男性0.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性0.Location = new System.Drawing.Point( 66, -1 );
            this.lbl_全体_男性0.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_男性0.Name = "lbl_全体_男性0";
            this.lbl_全体_男性0.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_男性0.TabIndex = 121;
            this.lbl_全体_男性0.Text = "189";
            this.lbl_全体_男性0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label238
            // 
            this.label238.BackColor = System.Drawing.Color.Transparent;
            this.label238.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label238.Font = new System.Drawing.Font( "Meiryo UI", 8F );
            this.label238.ForeColor = System.Drawing.Color.Black;
            this.label238.Location = new System.Drawing.Point( -1, 50 );
            this.label238.Margin = new System.Windows.Forms.Padding( 0 );
            this.label238.Name = "label238";
            this.label238.Size = new System.Drawing.Size( 68, 30 );
            this.label238.TabIndex = 120;
            this.label238.Text = "期間";
            this.label238.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // c1Chart男性
            // 
            this.c1Chart男性.BackColor = System.Drawing.Color.White;
            this.c1Chart男性.ForeColor = System.Drawing.Color.Black;
            this.c1Chart男性.Location = new System.Drawing.Point( 65, 5 );
            this.c1Chart男性.Margin = new System.Windows.Forms.Padding( 0 );
            this.c1Chart男性.Name = "c1Chart男性";
            this.c1Chart男性.PropBag = resources.GetString( "c1Chart男性.PropBag" );
            this.c1Chart男性.Size = new System.Drawing.Size( 834, 149 );
            this.c1Chart男性.TabIndex = 144;
            // 
            // pnl_会員
            // 
            this.pnl_会員.Controls.Add( this.label20 );
            this.pnl_会員.Controls.Add( this.label5 );
            this.pnl_会員.Controls.Add( this.panel6 );
            this.pnl_会員.Controls.Add( this.c1Chart女性 );
            this.pnl_会員.Location = new System.Drawing.Point( 3, 249 );
            this.pnl_会員.Name = "pnl_会員";
            this.pnl_会員.Size = new System.Drawing.Size( 987, 240 );
            this.pnl_会員.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.White;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Font = new System.Drawing.Font( "Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point( 898, 5 );
            this.label20.Margin = new System.Windows.Forms.Padding( 0 );
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size( 70, 149 );
            this.label20.TabIndex = 155;
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 99 ) ) ) ), ( ( int ) ( ( ( byte ) ( 246 ) ) ) ), ( ( int ) ( ( ( byte ) ( 148 ) ) ) ) );
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font( "Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point( 3, 5 );
            this.label5.Margin = new System.Windows.Forms.Padding( 0 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 68, 149 );
            this.label5.TabIndex = 146;
            this.label5.Text = "女性";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add( this.label13 );
            this.panel6.Controls.Add( this.lbl_非会員_女性平均 );
            this.panel6.Controls.Add( this.lbl_会員_女性平均 );
            this.panel6.Controls.Add( this.lbl_全体_女性平均 );
            this.panel6.Controls.Add( this.lbl_会員_終了11 );
            this.panel6.Controls.Add( this.lbl_会員_開始11 );
            this.panel6.Controls.Add( this.label11 );
            this.panel6.Controls.Add( this.lbl_非会員_女性11 );
            this.panel6.Controls.Add( this.lbl_会員_女性11 );
            this.panel6.Controls.Add( this.lbl_全体_女性11 );
            this.panel6.Controls.Add( this.lbl_会員_終了10 );
            this.panel6.Controls.Add( this.lbl_会員_開始10 );
            this.panel6.Controls.Add( this.label19 );
            this.panel6.Controls.Add( this.lbl_非会員_女性10 );
            this.panel6.Controls.Add( this.lbl_会員_女性10 );
            this.panel6.Controls.Add( this.lbl_全体_女性10 );
            this.panel6.Controls.Add( this.lbl_会員_終了9 );
            this.panel6.Controls.Add( this.lbl_会員_開始9 );
            this.panel6.Controls.Add( this.label48 );
            this.panel6.Controls.Add( this.lbl_非会員_女性9 );
            this.panel6.Controls.Add( this.lbl_会員_女性9 );
            this.panel6.Controls.Add( this.lbl_全体_女性9 );
            this.panel6.Controls.Add( this.lbl_会員_終了8 );
            this.panel6.Controls.Add( this.lbl_会員_開始8 );
            this.panel6.Controls.Add( this.label90 );
            this.panel6.Controls.Add( this.lbl_非会員_女性8 );
            this.panel6.Controls.Add( this.lbl_会員_女性8 );
            this.panel6.Controls.Add( this.lbl_全体_女性8 );
            this.panel6.Controls.Add( this.lbl_会員_終了7 );
            this.panel6.Controls.Add( this.lbl_会員_開始7 );
            this.panel6.Controls.Add( this.label112 );
            this.panel6.Controls.Add( this.lbl_非会員_女性7 );
            this.panel6.Controls.Add( this.lbl_会員_女性7 );
            this.panel6.Controls.Add( this.lbl_全体_女性7 );
            this.panel6.Controls.Add( this.lbl_会員_終了6 );
            this.panel6.Controls.Add( this.lbl_会員_開始6 );
            this.panel6.Controls.Add( this.label118 );
            this.panel6.Controls.Add( this.lbl_非会員_女性6 );
            this.panel6.Controls.Add( this.lbl_会員_女性6 );
            this.panel6.Controls.Add( this.lbl_全体_女性6 );
            this.panel6.Controls.Add( this.lbl_会員_終了5 );
            this.panel6.Controls.Add( this.lbl_会員_開始5 );
            this.panel6.Controls.Add( this.label124 );
            this.panel6.Controls.Add( this.lbl_非会員_女性5 );
            this.panel6.Controls.Add( this.lbl_会員_女性5 );
            this.panel6.Controls.Add( this.lbl_全体_女性5 );
            this.panel6.Controls.Add( this.lbl_会員_終了4 );
            this.panel6.Controls.Add( this.lbl_会員_開始4 );
            this.panel6.Controls.Add( this.label130 );
            this.panel6.Controls.Add( this.lbl_非会員_女性4 );
            this.panel6.Controls.Add( this.lbl_会員_女性4 );
            this.panel6.Controls.Add( this.lbl_全体_女性4 );
            this.panel6.Controls.Add( this.lbl_会員_終了3 );
            this.panel6.Controls.Add( this.lbl_会員_開始3 );
            this.panel6.Controls.Add( this.label136 );
            this.panel6.Controls.Add( this.lbl_非会員_女性3 );
            this.panel6.Controls.Add( this.lbl_会員_女性3 );
            this.panel6.Controls.Add( this.lbl_全体_女性3 );
            this.panel6.Controls.Add( this.lbl_会員_終了2 );
            this.panel6.Controls.Add( this.lbl_会員_開始2 );
            this.panel6.Controls.Add( this.label142 );
            this.panel6.Controls.Add( this.lbl_非会員_女性2 );
            this.panel6.Controls.Add( this.lbl_会員_女性2 );
            this.panel6.Controls.Add( this.lbl_全体_女性2 );
            this.panel6.Controls.Add( this.lbl_会員_終了1 );
            this.panel6.Controls.Add( this.lbl_会員_開始1 );
            this.panel6.Controls.Add( this.label148 );
            this.panel6.Controls.Add( this.lbl_非会員_女性1 );
            this.panel6.Controls.Add( this.lbl_会員_女性1 );
            this.panel6.Controls.Add( this.lbl_全体_女性1 );
            this.panel6.Controls.Add( this.lbl_会員_終了0 );
            this.panel6.Controls.Add( this.lbl_会員_開始0 );
            this.panel6.Controls.Add( this.label154 );
            this.panel6.Controls.Add( this.label155 );
            this.panel6.Controls.Add( this.label156 );
            this.panel6.Controls.Add( this.label157 );
            this.panel6.Controls.Add( this.lbl_非会員_女性0 );
            this.panel6.Controls.Add( this.lbl_会員_女性0 );
            this.panel6.Controls.Add( this.lbl_全体_女性0 );
            this.panel6.Controls.Add( this.label161 );
            this.panel6.Location = new System.Drawing.Point( 3, 153 );
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size( 965, 81 );
            this.panel6.TabIndex = 145;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font( "Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point( 897, 55 );
            this.label13.Margin = new System.Windows.Forms.Padding( 0 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 65, 20 );
            this.label13.TabIndex = 156;
            this.label13.Text = "平均";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_女性平均
            // 
            this.lbl_非会員_女性平均.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_女性平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_女性平均.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_女性平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_女性平均.Location = new System.Drawing.Point( 894, 33 );
            this.lbl_非会員_女性平均.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_女性平均.Name = "lbl_非会員_女性平均";
            this.lbl_非会員_女性平均.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_女性平均.TabIndex = 210;
            this.lbl_非会員_女性平均.Text = "189";
            this.lbl_非会員_女性平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_女性平均
            // 
            this.lbl_会員_女性平均.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_女性平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_女性平均.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_女性平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_女性平均.Location = new System.Drawing.Point( 894, 16 );
            this.lbl_会員_女性平均.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_女性平均.Name = "lbl_会員_女性平均";
            this.lbl_会員_女性平均.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_女性平均.TabIndex = 209;
            this.lbl_会員_女性平均.Text = "189";
            this.lbl_会員_女性平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_女性平均
            // 
            this.lbl_全体_女性平均.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_女性平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_女性平均.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_女性平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_女性平均.Location = new System.Drawing.Point( 894, -1 );
            this.lbl_全体_女性平均.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_女性平均.Name = "lbl_全体_女性平均";
            this.lbl_全体_女性平均.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_女性平均.TabIndex = 208;
            this.lbl_全体_女性平均.Text = "189";
            this.lbl_全体_女性平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_終了11
            // 
            this.lbl_会員_終了11.AutoSize = true;
            this.lbl_会員_終了11.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_終了11.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_終了11.Location = new System.Drawing.Point( 837, 67 );
            this.lbl_会員_終了11.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_終了11.Name = "lbl_会員_終了11";
            this.lbl_会員_終了11.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_会員_終了11.TabIndex = 204;
            this.lbl_会員_終了11.Text = "2015/01";
            this.lbl_会員_終了11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_開始11
            // 
            this.lbl_会員_開始11.AutoSize = true;
            this.lbl_会員_開始11.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_開始11.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_開始11.Location = new System.Drawing.Point( 829, 53 );
            this.lbl_会員_開始11.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_開始11.Name = "lbl_会員_開始11";
            this.lbl_会員_開始11.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_会員_開始11.TabIndex = 203;
            this.lbl_会員_開始11.Text = "2015/01";
            this.lbl_会員_開始11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point( 825, 50 );
            this.label11.Margin = new System.Windows.Forms.Padding( 0 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 70, 30 );
            this.label11.TabIndex = 202;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_女性11
            // 
            this.lbl_非会員_女性11.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_女性11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_女性11.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_非会員_女性11.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_女性11.Location = new System.Drawing.Point( 825, 33 );
            this.lbl_非会員_女性11.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_非会員_女性11.Name = "lbl_非会員_女性11";
            this.lbl_非会員_女性11.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_非会員_女性11.TabIndex = 200;
            this.lbl_非会員_女性11.Text = "189";
            this.lbl_非会員_女性11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_女性11
            // 
            this.lbl_会員_女性11.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 255 ) ) ) ), ( ( int ) ( ( ( byte ) ( 240 ) ) ) ), ( ( int ) ( ( ( byte ) ( 150 ) ) ) ) );
            this.lbl_会員_女性11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_女性11.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_女性11.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_女性11.Location = new System.Drawing.Point( 825, 16 );
            this.lbl_会員_女性11.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_女性11.Name = "lbl_会員_女性11";
            this.lbl_会員_女性11.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_会員_女性11.TabIndex = 199;
            this.lbl_会員_女性11.Text = "189";
            this.lbl_会員_女性11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_女性11
            // 
            this.lbl_全体_女性11.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_女性11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_女性11.Font = new System.Drawing.Font( "Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_全体_女性11.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_女性11.Location = new System.Drawing.Point( 825, -1 );
            this.lbl_全体_女性11.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_全体_女性11.Name = "lbl_全体_女性11";
            this.lbl_全体_女性11.Size = new System.Drawing.Size( 70, 18 );
            this.lbl_全体_女性11.TabIndex = 198;
            this.lbl_全体_女性11.Text = "189";
            this.lbl_全体_女性11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_終了10
            // 
            this.lbl_会員_終了10.AutoSize = true;
            this.lbl_会員_終了10.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_終了10.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_終了10.Location = new System.Drawing.Point( 768, 67 );
            this.lbl_会員_終了10.Margin = new System.Windows.Forms.Padding( 0 );
            this.lbl_会員_終了10.Name = "lbl_会員_終了10";
            this.lbl_会員_終了10.Size = new System.Drawing.Size( 45, 12 );
            this.lbl_会員_終了10.TabIndex = 197;
            this.lbl_会員_終了10.Text = "2015/01";
            this.lbl_会員_終了10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_開始10
            // 
            this.lbl_会員_開始10.AutoSize = true;
            this.lbl_会員_開始10.Font = new System.Drawing.Font( "Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) ) );
            this.lbl_会員_開始10.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_開始10.Location = new System.Drawing.Point( 760, 53 );
        }
        #endregion
    }
}
