namespace Harotaro
{
    partial class GecadoMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GecadoMain));
            this.Todofuken3Reset = new System.Windows.Forms.Button();
            this.Todofuken2Reset = new System.Windows.Forms.Button();
            this.Todofuken1Reset = new System.Windows.Forms.Button();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.QuitButton = new System.Windows.Forms.ToolStripMenuItem();
            this.メンテナンスMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenLocaluserFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ForAnalysis = new System.Windows.Forms.CheckBox();
            this.MukiPartCheckBox = new System.Windows.Forms.CheckBox();
            this.YukiPartCheckBox = new System.Windows.Forms.CheckBox();
            this.ParttimeCheckBox = new System.Windows.Forms.CheckBox();
            this.MukiHakenCheckBox = new System.Windows.Forms.CheckBox();
            this.YukiHakenCheckBox = new System.Windows.Forms.CheckBox();
            this.NotSeisyainCheckBox = new System.Windows.Forms.CheckBox();
            this.SeisyainCheckBox = new System.Windows.Forms.CheckBox();
            this.NotincludeLabel = new System.Windows.Forms.Label();
            this.AndorcloserLabel = new System.Windows.Forms.Label();
            this.FreewordNot = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Freeword2 = new System.Windows.Forms.TextBox();
            this.Freeword1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LicenseInfo = new System.Windows.Forms.Label();
            this.SubtitleLabel = new System.Windows.Forms.Label();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ImportLicenseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_OpenConfigDir = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_OpenConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.Kibosangyo1Reset = new System.Windows.Forms.Button();
            this.License1Reset = new System.Windows.Forms.Button();
            this.License2Reset = new System.Windows.Forms.Button();
            this.License3Reset = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Freeword_OR = new System.Windows.Forms.RadioButton();
            this.Freeword_AND = new System.Windows.Forms.RadioButton();
            this.ClearButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SearchButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.LogoPicture = new System.Windows.Forms.PictureBox();
            this.LicenseMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.KyujinKbn = new Harotaro.ComboBoxEx();
            this.Kibosangyo12 = new Harotaro.ComboBoxEx();
            this.Kibosangyo11 = new Harotaro.ComboBoxEx();
            this.Todofuken1 = new Harotaro.ComboBoxEx();
            this.Sikuchoson1 = new Harotaro.ComboBoxEx();
            this.Todofuken2 = new Harotaro.ComboBoxEx();
            this.Sikuchoson2 = new Harotaro.ComboBoxEx();
            this.Todofuken3 = new Harotaro.ComboBoxEx();
            this.License33 = new Harotaro.ComboBoxEx();
            this.Sikuchoson3 = new Harotaro.ComboBoxEx();
            this.License32 = new Harotaro.ComboBoxEx();
            this.License31 = new Harotaro.ComboBoxEx();
            this.License23 = new Harotaro.ComboBoxEx();
            this.License22 = new Harotaro.ComboBoxEx();
            this.License21 = new Harotaro.ComboBoxEx();
            this.License13 = new Harotaro.ComboBoxEx();
            this.License12 = new Harotaro.ComboBoxEx();
            this.License11 = new Harotaro.ComboBoxEx();
            this.MainMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // Todofuken3Reset
            // 
            this.Todofuken3Reset.AutoSize = true;
            this.Todofuken3Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.Todofuken3Reset.FlatAppearance.BorderSize = 0;
            this.Todofuken3Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Todofuken3Reset.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Todofuken3Reset.ForeColor = System.Drawing.Color.White;
            this.Todofuken3Reset.Location = new System.Drawing.Point(363, 410);
            this.Todofuken3Reset.Name = "Todofuken3Reset";
            this.Todofuken3Reset.Size = new System.Drawing.Size(34, 21);
            this.Todofuken3Reset.TabIndex = 13;
            this.Todofuken3Reset.Text = "ｸﾘｱ";
            this.Todofuken3Reset.UseVisualStyleBackColor = false;
            this.Todofuken3Reset.Click += new System.EventHandler(this.TodofukenReset_Click);
            // 
            // Todofuken2Reset
            // 
            this.Todofuken2Reset.AutoSize = true;
            this.Todofuken2Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.Todofuken2Reset.FlatAppearance.BorderSize = 0;
            this.Todofuken2Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Todofuken2Reset.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Todofuken2Reset.ForeColor = System.Drawing.Color.White;
            this.Todofuken2Reset.Location = new System.Drawing.Point(363, 379);
            this.Todofuken2Reset.Name = "Todofuken2Reset";
            this.Todofuken2Reset.Size = new System.Drawing.Size(34, 21);
            this.Todofuken2Reset.TabIndex = 10;
            this.Todofuken2Reset.Text = "ｸﾘｱ";
            this.Todofuken2Reset.UseVisualStyleBackColor = false;
            this.Todofuken2Reset.Click += new System.EventHandler(this.TodofukenReset_Click);
            // 
            // Todofuken1Reset
            // 
            this.Todofuken1Reset.AutoSize = true;
            this.Todofuken1Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.Todofuken1Reset.FlatAppearance.BorderSize = 0;
            this.Todofuken1Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Todofuken1Reset.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Todofuken1Reset.ForeColor = System.Drawing.Color.White;
            this.Todofuken1Reset.Location = new System.Drawing.Point(363, 350);
            this.Todofuken1Reset.Name = "Todofuken1Reset";
            this.Todofuken1Reset.Size = new System.Drawing.Size(34, 21);
            this.Todofuken1Reset.TabIndex = 7;
            this.Todofuken1Reset.Text = "ｸﾘｱ";
            this.Todofuken1Reset.UseVisualStyleBackColor = false;
            this.Todofuken1Reset.Click += new System.EventHandler(this.TodofukenReset_Click);
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QuitButton});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // QuitButton
            // 
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(115, 22);
            this.QuitButton.Text = "終了(&Q)";
            this.QuitButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // メンテナンスMToolStripMenuItem
            // 
            this.メンテナンスMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenLocaluserFolder,
            this.OpenConfig});
            this.メンテナンスMToolStripMenuItem.Name = "メンテナンスMToolStripMenuItem";
            this.メンテナンスMToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.メンテナンスMToolStripMenuItem.Text = "メンテナンス(&M)";
            // 
            // OpenLocaluserFolder
            // 
            this.OpenLocaluserFolder.Name = "OpenLocaluserFolder";
            this.OpenLocaluserFolder.Size = new System.Drawing.Size(197, 22);
            this.OpenLocaluserFolder.Text = "ローカル設定フォルダを開く";
            this.OpenLocaluserFolder.Click += new System.EventHandler(this.OpenLocaluserFolder_Click);
            // 
            // OpenConfig
            // 
            this.OpenConfig.Name = "OpenConfig";
            this.OpenConfig.Size = new System.Drawing.Size(197, 22);
            this.OpenConfig.Text = "設定(&C)";
            this.OpenConfig.Click += new System.EventHandler(this.OpenConfig_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowAbout});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // ShowAbout
            // 
            this.ShowAbout.Name = "ShowAbout";
            this.ShowAbout.Size = new System.Drawing.Size(169, 22);
            this.ShowAbout.Text = "ハロ太郎について(&A)";
            this.ShowAbout.Click += new System.EventHandler(this.ShowAbout_Click);
            // 
            // ForAnalysis
            // 
            this.ForAnalysis.AutoSize = true;
            this.ForAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.ForAnalysis.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForAnalysis.ForeColor = System.Drawing.Color.White;
            this.ForAnalysis.Location = new System.Drawing.Point(201, 564);
            this.ForAnalysis.Name = "ForAnalysis";
            this.ForAnalysis.Size = new System.Drawing.Size(294, 26);
            this.ForAnalysis.TabIndex = 40;
            this.ForAnalysis.Text = "加工用データのみを取得する";
            this.ForAnalysis.UseVisualStyleBackColor = false;
            // 
            // MukiPartCheckBox
            // 
            this.MukiPartCheckBox.AutoCheck = false;
            this.MukiPartCheckBox.AutoSize = true;
            this.MukiPartCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MukiPartCheckBox.ForeColor = System.Drawing.Color.Black;
            this.MukiPartCheckBox.Location = new System.Drawing.Point(14, 131);
            this.MukiPartCheckBox.Name = "MukiPartCheckBox";
            this.MukiPartCheckBox.Size = new System.Drawing.Size(169, 20);
            this.MukiPartCheckBox.TabIndex = 6;
            this.MukiPartCheckBox.Text = "無期雇用派遣パート";
            this.MukiPartCheckBox.UseVisualStyleBackColor = true;
            this.MukiPartCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // YukiPartCheckBox
            // 
            this.YukiPartCheckBox.AutoCheck = false;
            this.YukiPartCheckBox.AutoSize = true;
            this.YukiPartCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.YukiPartCheckBox.ForeColor = System.Drawing.Color.Black;
            this.YukiPartCheckBox.Location = new System.Drawing.Point(14, 110);
            this.YukiPartCheckBox.Name = "YukiPartCheckBox";
            this.YukiPartCheckBox.Size = new System.Drawing.Size(169, 20);
            this.YukiPartCheckBox.TabIndex = 5;
            this.YukiPartCheckBox.Text = "有期雇用派遣パート";
            this.YukiPartCheckBox.UseVisualStyleBackColor = true;
            this.YukiPartCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // ParttimeCheckBox
            // 
            this.ParttimeCheckBox.AutoCheck = false;
            this.ParttimeCheckBox.AutoSize = true;
            this.ParttimeCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ParttimeCheckBox.ForeColor = System.Drawing.Color.Black;
            this.ParttimeCheckBox.Location = new System.Drawing.Point(14, 88);
            this.ParttimeCheckBox.Name = "ParttimeCheckBox";
            this.ParttimeCheckBox.Size = new System.Drawing.Size(118, 20);
            this.ParttimeCheckBox.TabIndex = 4;
            this.ParttimeCheckBox.Text = "パート労働者";
            this.ParttimeCheckBox.UseVisualStyleBackColor = true;
            this.ParttimeCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // MukiHakenCheckBox
            // 
            this.MukiHakenCheckBox.AutoCheck = false;
            this.MukiHakenCheckBox.AutoSize = true;
            this.MukiHakenCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MukiHakenCheckBox.ForeColor = System.Drawing.Color.Black;
            this.MukiHakenCheckBox.Location = new System.Drawing.Point(14, 56);
            this.MukiHakenCheckBox.Name = "MukiHakenCheckBox";
            this.MukiHakenCheckBox.Size = new System.Drawing.Size(129, 20);
            this.MukiHakenCheckBox.TabIndex = 3;
            this.MukiHakenCheckBox.Text = "無期雇用派遣";
            this.MukiHakenCheckBox.UseVisualStyleBackColor = true;
            this.MukiHakenCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // YukiHakenCheckBox
            // 
            this.YukiHakenCheckBox.AutoCheck = false;
            this.YukiHakenCheckBox.AutoSize = true;
            this.YukiHakenCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.YukiHakenCheckBox.ForeColor = System.Drawing.Color.Black;
            this.YukiHakenCheckBox.Location = new System.Drawing.Point(14, 34);
            this.YukiHakenCheckBox.Name = "YukiHakenCheckBox";
            this.YukiHakenCheckBox.Size = new System.Drawing.Size(129, 20);
            this.YukiHakenCheckBox.TabIndex = 2;
            this.YukiHakenCheckBox.Text = "有期雇用派遣";
            this.YukiHakenCheckBox.UseVisualStyleBackColor = true;
            this.YukiHakenCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // NotSeisyainCheckBox
            // 
            this.NotSeisyainCheckBox.AutoCheck = false;
            this.NotSeisyainCheckBox.AutoSize = true;
            this.NotSeisyainCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NotSeisyainCheckBox.ForeColor = System.Drawing.Color.Black;
            this.NotSeisyainCheckBox.Location = new System.Drawing.Point(110, 11);
            this.NotSeisyainCheckBox.Name = "NotSeisyainCheckBox";
            this.NotSeisyainCheckBox.Size = new System.Drawing.Size(112, 20);
            this.NotSeisyainCheckBox.TabIndex = 1;
            this.NotSeisyainCheckBox.Text = "正社員以外";
            this.NotSeisyainCheckBox.UseVisualStyleBackColor = true;
            this.NotSeisyainCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // SeisyainCheckBox
            // 
            this.SeisyainCheckBox.AutoCheck = false;
            this.SeisyainCheckBox.AutoSize = true;
            this.SeisyainCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SeisyainCheckBox.ForeColor = System.Drawing.Color.Black;
            this.SeisyainCheckBox.Location = new System.Drawing.Point(14, 12);
            this.SeisyainCheckBox.Name = "SeisyainCheckBox";
            this.SeisyainCheckBox.Size = new System.Drawing.Size(78, 20);
            this.SeisyainCheckBox.TabIndex = 0;
            this.SeisyainCheckBox.Text = "正社員";
            this.SeisyainCheckBox.UseVisualStyleBackColor = true;
            this.SeisyainCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // NotincludeLabel
            // 
            this.NotincludeLabel.AutoSize = true;
            this.NotincludeLabel.BackColor = System.Drawing.Color.Transparent;
            this.NotincludeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NotincludeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(173)))), ((int)(((byte)(71)))));
            this.NotincludeLabel.Location = new System.Drawing.Point(1087, 258);
            this.NotincludeLabel.Name = "NotincludeLabel";
            this.NotincludeLabel.Size = new System.Drawing.Size(80, 16);
            this.NotincludeLabel.TabIndex = 24;
            this.NotincludeLabel.Text = "を含まない";
            // 
            // AndorcloserLabel
            // 
            this.AndorcloserLabel.BackColor = System.Drawing.Color.Transparent;
            this.AndorcloserLabel.Font = new System.Drawing.Font("MS UI Gothic", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AndorcloserLabel.ForeColor = System.Drawing.Color.White;
            this.AndorcloserLabel.Location = new System.Drawing.Point(1083, 200);
            this.AndorcloserLabel.Name = "AndorcloserLabel";
            this.AndorcloserLabel.Size = new System.Drawing.Size(22, 44);
            this.AndorcloserLabel.TabIndex = 21;
            this.AndorcloserLabel.Text = "｝";
            // 
            // FreewordNot
            // 
            this.FreewordNot.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FreewordNot.ForeColor = System.Drawing.Color.Black;
            this.FreewordNot.Location = new System.Drawing.Point(522, 252);
            this.FreewordNot.Name = "FreewordNot";
            this.FreewordNot.Size = new System.Drawing.Size(559, 25);
            this.FreewordNot.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(411, 354);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 16);
            this.label4.TabIndex = 25;
            this.label4.Text = "免許・資格 ＞";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Freeword2
            // 
            this.Freeword2.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Freeword2.ForeColor = System.Drawing.Color.Black;
            this.Freeword2.Location = new System.Drawing.Point(522, 218);
            this.Freeword2.Name = "Freeword2";
            this.Freeword2.Size = new System.Drawing.Size(559, 25);
            this.Freeword2.TabIndex = 20;
            // 
            // Freeword1
            // 
            this.Freeword1.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Freeword1.ForeColor = System.Drawing.Color.Black;
            this.Freeword1.Location = new System.Drawing.Point(522, 192);
            this.Freeword1.Name = "Freeword1";
            this.Freeword1.Size = new System.Drawing.Size(559, 25);
            this.Freeword1.TabIndex = 19;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(14, 353);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 16);
            this.label12.TabIndex = 4;
            this.label12.Text = "希望エリア ＞";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(412, 196);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(107, 16);
            this.label11.TabIndex = 18;
            this.label11.Text = "フリーワード ＞";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(20, 185);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = "雇用形態 ＞";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(422, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "希望産業 ＞";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(20, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "求人区分 ＞";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LicenseInfo
            // 
            this.LicenseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LicenseInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            this.LicenseInfo.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LicenseInfo.ForeColor = System.Drawing.Color.Black;
            this.LicenseInfo.Location = new System.Drawing.Point(535, 0);
            this.LicenseInfo.Name = "LicenseInfo";
            this.LicenseInfo.Size = new System.Drawing.Size(669, 22);
            this.LicenseInfo.TabIndex = 43;
            this.LicenseInfo.Text = "ライセンス情報を確認しています";
            this.LicenseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SubtitleLabel
            // 
            this.SubtitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SubtitleLabel.AutoSize = true;
            this.SubtitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.SubtitleLabel.Font = new System.Drawing.Font("メイリオ", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SubtitleLabel.ForeColor = System.Drawing.Color.White;
            this.SubtitleLabel.Location = new System.Drawing.Point(786, 94);
            this.SubtitleLabel.Name = "SubtitleLabel";
            this.SubtitleLabel.Size = new System.Drawing.Size(406, 28);
            this.SubtitleLabel.TabIndex = 45;
            this.SubtitleLabel.Text = "Collects Job Information for Hello Work";
            this.SubtitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainMenu
            // 
            this.MainMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.toolStripMenuItem6});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1204, 24);
            this.MainMenu.TabIndex = 42;
            this.MainMenu.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_ImportLicenseFile,
            this.toolStripSeparator1,
            this.MenuItem_Quit});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItem1.Text = "ファイル(&F)";
            // 
            // MenuItem_ImportLicenseFile
            // 
            this.MenuItem_ImportLicenseFile.Name = "MenuItem_ImportLicenseFile";
            this.MenuItem_ImportLicenseFile.Size = new System.Drawing.Size(206, 22);
            this.MenuItem_ImportLicenseFile.Text = "ライセンスファイルの取り込み";
            this.MenuItem_ImportLicenseFile.Click += new System.EventHandler(this.MenuItem_ImportLicenseFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            // 
            // MenuItem_Quit
            // 
            this.MenuItem_Quit.Name = "MenuItem_Quit";
            this.MenuItem_Quit.Size = new System.Drawing.Size(206, 22);
            this.MenuItem_Quit.Text = "終了(&Q)";
            this.MenuItem_Quit.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_OpenConfigDir,
            this.MenuItem_OpenConfig});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(91, 20);
            this.toolStripMenuItem3.Text = "メンテナンス(&M)";
            // 
            // MenuItem_OpenConfigDir
            // 
            this.MenuItem_OpenConfigDir.Name = "MenuItem_OpenConfigDir";
            this.MenuItem_OpenConfigDir.Size = new System.Drawing.Size(197, 22);
            this.MenuItem_OpenConfigDir.Text = "ローカル設定フォルダを開く";
            this.MenuItem_OpenConfigDir.Click += new System.EventHandler(this.OpenLocaluserFolder_Click);
            // 
            // MenuItem_OpenConfig
            // 
            this.MenuItem_OpenConfig.Name = "MenuItem_OpenConfig";
            this.MenuItem_OpenConfig.Size = new System.Drawing.Size(197, 22);
            this.MenuItem_OpenConfig.Text = "設定(&C)";
            this.MenuItem_OpenConfig.Click += new System.EventHandler(this.OpenConfig_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_About});
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(65, 20);
            this.toolStripMenuItem6.Text = "ヘルプ(&H)";
            // 
            // MenuItem_About
            // 
            this.MenuItem_About.Name = "MenuItem_About";
            this.MenuItem_About.Size = new System.Drawing.Size(169, 22);
            this.MenuItem_About.Text = "ハロ太郎について(&A)";
            this.MenuItem_About.Click += new System.EventHandler(this.ShowAbout_Click);
            // 
            // Kibosangyo1Reset
            // 
            this.Kibosangyo1Reset.AutoSize = true;
            this.Kibosangyo1Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.Kibosangyo1Reset.FlatAppearance.BorderSize = 0;
            this.Kibosangyo1Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Kibosangyo1Reset.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Kibosangyo1Reset.ForeColor = System.Drawing.Color.White;
            this.Kibosangyo1Reset.Location = new System.Drawing.Point(1148, 134);
            this.Kibosangyo1Reset.Name = "Kibosangyo1Reset";
            this.Kibosangyo1Reset.Size = new System.Drawing.Size(34, 21);
            this.Kibosangyo1Reset.TabIndex = 17;
            this.Kibosangyo1Reset.Text = "ｸﾘｱ";
            this.Kibosangyo1Reset.UseVisualStyleBackColor = false;
            this.Kibosangyo1Reset.Click += new System.EventHandler(this.KibosangyoReset_Click);
            // 
            // License1Reset
            // 
            this.License1Reset.AutoSize = true;
            this.License1Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.License1Reset.FlatAppearance.BorderSize = 0;
            this.License1Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License1Reset.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License1Reset.ForeColor = System.Drawing.Color.White;
            this.License1Reset.Location = new System.Drawing.Point(1148, 347);
            this.License1Reset.Name = "License1Reset";
            this.License1Reset.Size = new System.Drawing.Size(34, 21);
            this.License1Reset.TabIndex = 29;
            this.License1Reset.Text = "ｸﾘｱ";
            this.License1Reset.UseVisualStyleBackColor = false;
            this.License1Reset.Click += new System.EventHandler(this.LicenseReset_Click);
            // 
            // License2Reset
            // 
            this.License2Reset.AutoSize = true;
            this.License2Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.License2Reset.FlatAppearance.BorderSize = 0;
            this.License2Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License2Reset.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License2Reset.ForeColor = System.Drawing.Color.White;
            this.License2Reset.Location = new System.Drawing.Point(1148, 377);
            this.License2Reset.Name = "License2Reset";
            this.License2Reset.Size = new System.Drawing.Size(34, 21);
            this.License2Reset.TabIndex = 33;
            this.License2Reset.Text = "ｸﾘｱ";
            this.License2Reset.UseVisualStyleBackColor = false;
            this.License2Reset.Click += new System.EventHandler(this.LicenseReset_Click);
            // 
            // License3Reset
            // 
            this.License3Reset.AutoSize = true;
            this.License3Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.License3Reset.FlatAppearance.BorderSize = 0;
            this.License3Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License3Reset.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License3Reset.ForeColor = System.Drawing.Color.White;
            this.License3Reset.Location = new System.Drawing.Point(1148, 409);
            this.License3Reset.Name = "License3Reset";
            this.License3Reset.Size = new System.Drawing.Size(34, 21);
            this.License3Reset.TabIndex = 37;
            this.License3Reset.Text = "ｸﾘｱ";
            this.License3Reset.UseVisualStyleBackColor = false;
            this.License3Reset.Click += new System.EventHandler(this.LicenseReset_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.Freeword_OR);
            this.panel2.Controls.Add(this.Freeword_AND);
            this.panel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel2.Location = new System.Drawing.Point(1113, 183);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(85, 67);
            this.panel2.TabIndex = 22;
            // 
            // Freeword_OR
            // 
            this.Freeword_OR.AutoSize = true;
            this.Freeword_OR.BackColor = System.Drawing.Color.Transparent;
            this.Freeword_OR.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Freeword_OR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(173)))), ((int)(((byte)(71)))));
            this.Freeword_OR.Location = new System.Drawing.Point(8, 39);
            this.Freeword_OR.Name = "Freeword_OR";
            this.Freeword_OR.Size = new System.Drawing.Size(49, 20);
            this.Freeword_OR.TabIndex = 1;
            this.Freeword_OR.Text = "OR";
            this.Freeword_OR.UseVisualStyleBackColor = false;
            // 
            // Freeword_AND
            // 
            this.Freeword_AND.AutoSize = true;
            this.Freeword_AND.BackColor = System.Drawing.Color.Transparent;
            this.Freeword_AND.Checked = true;
            this.Freeword_AND.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Freeword_AND.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(173)))), ((int)(((byte)(71)))));
            this.Freeword_AND.Location = new System.Drawing.Point(8, 14);
            this.Freeword_AND.Name = "Freeword_AND";
            this.Freeword_AND.Size = new System.Drawing.Size(59, 20);
            this.Freeword_AND.TabIndex = 0;
            this.Freeword_AND.TabStop = true;
            this.Freeword_AND.Text = "AND";
            this.Freeword_AND.UseVisualStyleBackColor = false;
            // 
            // ClearButton
            // 
            this.ClearButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ClearButton.Location = new System.Drawing.Point(1071, 465);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(96, 27);
            this.ClearButton.TabIndex = 38;
            this.ClearButton.Text = "オールクリア";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.SeisyainCheckBox);
            this.panel1.Controls.Add(this.NotSeisyainCheckBox);
            this.panel1.Controls.Add(this.YukiHakenCheckBox);
            this.panel1.Controls.Add(this.MukiHakenCheckBox);
            this.panel1.Controls.Add(this.ParttimeCheckBox);
            this.panel1.Controls.Add(this.YukiPartCheckBox);
            this.panel1.Controls.Add(this.MukiPartCheckBox);
            this.panel1.Location = new System.Drawing.Point(117, 170);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 164);
            this.panel1.TabIndex = 3;
            // 
            // SearchButton
            // 
            this.SearchButton.BackColor = System.Drawing.Color.Transparent;
            this.SearchButton.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.SearchButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.IndianRed;
            this.SearchButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.SearchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SearchButton.Font = new System.Drawing.Font("游ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SearchButton.ForeColor = System.Drawing.Color.White;
            this.SearchButton.Location = new System.Drawing.Point(43, 554);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Padding = new System.Windows.Forms.Padding(5);
            this.SearchButton.Size = new System.Drawing.Size(131, 45);
            this.SearchButton.TabIndex = 39;
            this.SearchButton.Text = "検索実行";
            this.SearchButton.UseVisualStyleBackColor = false;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            this.SearchButton.Paint += new System.Windows.Forms.PaintEventHandler(this.DoubleBorderButtons_Paint);
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseButton.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.CloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.IndianRed;
            this.CloseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("游ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CloseButton.ForeColor = System.Drawing.Color.White;
            this.CloseButton.Location = new System.Drawing.Point(1036, 554);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Padding = new System.Windows.Forms.Padding(5);
            this.CloseButton.Size = new System.Drawing.Size(131, 45);
            this.CloseButton.TabIndex = 41;
            this.CloseButton.Text = "終了";
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.CloseButton.Paint += new System.Windows.Forms.PaintEventHandler(this.DoubleBorderButtons_Paint);
            // 
            // LogoPicture
            // 
            this.LogoPicture.BackColor = System.Drawing.Color.Transparent;
            this.LogoPicture.Image = global::Harotaro.Properties.Resources.logo_small;
            this.LogoPicture.Location = new System.Drawing.Point(990, 35);
            this.LogoPicture.Name = "LogoPicture";
            this.LogoPicture.Size = new System.Drawing.Size(192, 50);
            this.LogoPicture.TabIndex = 45;
            this.LogoPicture.TabStop = false;
            // 
            // LicenseMenuStrip
            // 
            this.LicenseMenuStrip.Name = "LicenseMenuStrip";
            this.LicenseMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // KyujinKbn
            // 
            this.KyujinKbn.BackColor = System.Drawing.Color.White;
            this.KyujinKbn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KyujinKbn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.KyujinKbn.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KyujinKbn.FormattingEnabled = true;
            this.KyujinKbn.Location = new System.Drawing.Point(117, 133);
            this.KyujinKbn.Name = "KyujinKbn";
            this.KyujinKbn.RelatedButton = null;
            this.KyujinKbn.Size = new System.Drawing.Size(169, 23);
            this.KyujinKbn.TabIndex = 1;
            this.KyujinKbn.TabStop = false;
            this.KyujinKbn.SelectedIndexChanged += new System.EventHandler(this.KyujinKbn_SelectedIndexChanged);
            // 
            // Kibosangyo12
            // 
            this.Kibosangyo12.BackColor = System.Drawing.Color.White;
            this.Kibosangyo12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Kibosangyo12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Kibosangyo12.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Kibosangyo12.FormattingEnabled = true;
            this.Kibosangyo12.Location = new System.Drawing.Point(758, 134);
            this.Kibosangyo12.Name = "Kibosangyo12";
            this.Kibosangyo12.RelatedButton = null;
            this.Kibosangyo12.Size = new System.Drawing.Size(384, 23);
            this.Kibosangyo12.TabIndex = 16;
            this.Kibosangyo12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // Kibosangyo11
            // 
            this.Kibosangyo11.BackColor = System.Drawing.Color.White;
            this.Kibosangyo11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Kibosangyo11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Kibosangyo11.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Kibosangyo11.FormattingEnabled = true;
            this.Kibosangyo11.Location = new System.Drawing.Point(522, 134);
            this.Kibosangyo11.Name = "Kibosangyo11";
            this.Kibosangyo11.RelatedButton = null;
            this.Kibosangyo11.Size = new System.Drawing.Size(230, 23);
            this.Kibosangyo11.TabIndex = 15;
            this.Kibosangyo11.SelectedIndexChanged += new System.EventHandler(this.Kibosangyo_SelectedIndexChanged);
            this.Kibosangyo11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // Todofuken1
            // 
            this.Todofuken1.BackColor = System.Drawing.Color.White;
            this.Todofuken1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Todofuken1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Todofuken1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Todofuken1.FormattingEnabled = true;
            this.Todofuken1.Location = new System.Drawing.Point(117, 349);
            this.Todofuken1.Name = "Todofuken1";
            this.Todofuken1.RelatedButton = null;
            this.Todofuken1.Size = new System.Drawing.Size(82, 23);
            this.Todofuken1.TabIndex = 5;
            this.Todofuken1.SelectedIndexChanged += new System.EventHandler(this.Todofuken_SelectedIndexChanged);
            this.Todofuken1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // Sikuchoson1
            // 
            this.Sikuchoson1.BackColor = System.Drawing.Color.White;
            this.Sikuchoson1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sikuchoson1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Sikuchoson1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Sikuchoson1.FormattingEnabled = true;
            this.Sikuchoson1.Location = new System.Drawing.Point(205, 349);
            this.Sikuchoson1.Name = "Sikuchoson1";
            this.Sikuchoson1.RelatedButton = null;
            this.Sikuchoson1.Size = new System.Drawing.Size(152, 23);
            this.Sikuchoson1.TabIndex = 6;
            this.Sikuchoson1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // Todofuken2
            // 
            this.Todofuken2.BackColor = System.Drawing.Color.White;
            this.Todofuken2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Todofuken2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Todofuken2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Todofuken2.FormattingEnabled = true;
            this.Todofuken2.Location = new System.Drawing.Point(117, 379);
            this.Todofuken2.Name = "Todofuken2";
            this.Todofuken2.RelatedButton = null;
            this.Todofuken2.Size = new System.Drawing.Size(82, 23);
            this.Todofuken2.TabIndex = 8;
            this.Todofuken2.SelectedIndexChanged += new System.EventHandler(this.Todofuken_SelectedIndexChanged);
            this.Todofuken2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // Sikuchoson2
            // 
            this.Sikuchoson2.BackColor = System.Drawing.Color.White;
            this.Sikuchoson2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sikuchoson2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Sikuchoson2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Sikuchoson2.FormattingEnabled = true;
            this.Sikuchoson2.Location = new System.Drawing.Point(205, 379);
            this.Sikuchoson2.Name = "Sikuchoson2";
            this.Sikuchoson2.RelatedButton = null;
            this.Sikuchoson2.Size = new System.Drawing.Size(152, 23);
            this.Sikuchoson2.TabIndex = 9;
            this.Sikuchoson2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // Todofuken3
            // 
            this.Todofuken3.BackColor = System.Drawing.Color.White;
            this.Todofuken3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Todofuken3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Todofuken3.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Todofuken3.FormattingEnabled = true;
            this.Todofuken3.Location = new System.Drawing.Point(117, 409);
            this.Todofuken3.Name = "Todofuken3";
            this.Todofuken3.RelatedButton = null;
            this.Todofuken3.Size = new System.Drawing.Size(82, 23);
            this.Todofuken3.TabIndex = 11;
            this.Todofuken3.SelectedIndexChanged += new System.EventHandler(this.Todofuken_SelectedIndexChanged);
            this.Todofuken3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License33
            // 
            this.License33.BackColor = System.Drawing.Color.White;
            this.License33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License33.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License33.FormattingEnabled = true;
            this.License33.Location = new System.Drawing.Point(1003, 408);
            this.License33.Name = "License33";
            this.License33.RelatedButton = null;
            this.License33.Size = new System.Drawing.Size(139, 23);
            this.License33.TabIndex = 36;
            this.License33.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // Sikuchoson3
            // 
            this.Sikuchoson3.BackColor = System.Drawing.Color.White;
            this.Sikuchoson3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sikuchoson3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Sikuchoson3.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Sikuchoson3.FormattingEnabled = true;
            this.Sikuchoson3.Location = new System.Drawing.Point(205, 409);
            this.Sikuchoson3.Name = "Sikuchoson3";
            this.Sikuchoson3.RelatedButton = null;
            this.Sikuchoson3.Size = new System.Drawing.Size(152, 23);
            this.Sikuchoson3.TabIndex = 12;
            this.Sikuchoson3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License32
            // 
            this.License32.BackColor = System.Drawing.Color.White;
            this.License32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License32.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License32.FormattingEnabled = true;
            this.License32.Location = new System.Drawing.Point(740, 408);
            this.License32.Name = "License32";
            this.License32.RelatedButton = null;
            this.License32.Size = new System.Drawing.Size(257, 23);
            this.License32.TabIndex = 35;
            this.License32.SelectedIndexChanged += new System.EventHandler(this.License2_SelectedIndexChanged);
            this.License32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License31
            // 
            this.License31.BackColor = System.Drawing.Color.White;
            this.License31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License31.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License31.FormattingEnabled = true;
            this.License31.Location = new System.Drawing.Point(522, 408);
            this.License31.Name = "License31";
            this.License31.RelatedButton = null;
            this.License31.Size = new System.Drawing.Size(212, 23);
            this.License31.TabIndex = 34;
            this.License31.SelectedIndexChanged += new System.EventHandler(this.License1_SelectedIndexChanged);
            this.License31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License23
            // 
            this.License23.BackColor = System.Drawing.Color.White;
            this.License23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License23.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License23.FormattingEnabled = true;
            this.License23.Location = new System.Drawing.Point(1003, 378);
            this.License23.Name = "License23";
            this.License23.RelatedButton = null;
            this.License23.Size = new System.Drawing.Size(139, 23);
            this.License23.TabIndex = 32;
            this.License23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License22
            // 
            this.License22.BackColor = System.Drawing.Color.White;
            this.License22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License22.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License22.FormattingEnabled = true;
            this.License22.Location = new System.Drawing.Point(740, 379);
            this.License22.Name = "License22";
            this.License22.RelatedButton = null;
            this.License22.Size = new System.Drawing.Size(257, 23);
            this.License22.TabIndex = 31;
            this.License22.SelectedIndexChanged += new System.EventHandler(this.License2_SelectedIndexChanged);
            this.License22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License21
            // 
            this.License21.BackColor = System.Drawing.Color.White;
            this.License21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License21.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License21.FormattingEnabled = true;
            this.License21.Location = new System.Drawing.Point(522, 379);
            this.License21.Name = "License21";
            this.License21.RelatedButton = null;
            this.License21.Size = new System.Drawing.Size(212, 23);
            this.License21.TabIndex = 30;
            this.License21.SelectedIndexChanged += new System.EventHandler(this.License1_SelectedIndexChanged);
            this.License21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License13
            // 
            this.License13.BackColor = System.Drawing.Color.White;
            this.License13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License13.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License13.FormattingEnabled = true;
            this.License13.Location = new System.Drawing.Point(1003, 348);
            this.License13.Name = "License13";
            this.License13.RelatedButton = null;
            this.License13.Size = new System.Drawing.Size(139, 23);
            this.License13.TabIndex = 28;
            this.License13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License12
            // 
            this.License12.BackColor = System.Drawing.Color.White;
            this.License12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License12.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License12.FormattingEnabled = true;
            this.License12.Location = new System.Drawing.Point(740, 349);
            this.License12.Name = "License12";
            this.License12.RelatedButton = null;
            this.License12.Size = new System.Drawing.Size(257, 23);
            this.License12.TabIndex = 27;
            this.License12.SelectedIndexChanged += new System.EventHandler(this.License2_SelectedIndexChanged);
            this.License12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // License11
            // 
            this.License11.BackColor = System.Drawing.Color.White;
            this.License11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.License11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.License11.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.License11.FormattingEnabled = true;
            this.License11.Location = new System.Drawing.Point(522, 349);
            this.License11.Name = "License11";
            this.License11.RelatedButton = null;
            this.License11.Size = new System.Drawing.Size(212, 23);
            this.License11.TabIndex = 26;
            this.License11.SelectedIndexChanged += new System.EventHandler(this.License1_SelectedIndexChanged);
            this.License11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
            // 
            // GecadoMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(138)))));
            this.ClientSize = new System.Drawing.Size(1204, 639);
            this.Controls.Add(this.LogoPicture);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SearchButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.KyujinKbn);
            this.Controls.Add(this.LicenseInfo);
            this.Controls.Add(this.ForAnalysis);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.ClearButton);
            this.Controls.Add(this.SubtitleLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Kibosangyo12);
            this.Controls.Add(this.Kibosangyo11);
            this.Controls.Add(this.Todofuken1);
            this.Controls.Add(this.Sikuchoson1);
            this.Controls.Add(this.NotincludeLabel);
            this.Controls.Add(this.Todofuken2);
            this.Controls.Add(this.AndorcloserLabel);
            this.Controls.Add(this.Sikuchoson2);
            this.Controls.Add(this.FreewordNot);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.Todofuken3);
            this.Controls.Add(this.License3Reset);
            this.Controls.Add(this.Kibosangyo1Reset);
            this.Controls.Add(this.License33);
            this.Controls.Add(this.Sikuchoson3);
            this.Controls.Add(this.License32);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.License31);
            this.Controls.Add(this.Todofuken1Reset);
            this.Controls.Add(this.License2Reset);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.License23);
            this.Controls.Add(this.Todofuken2Reset);
            this.Controls.Add(this.License22);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.License21);
            this.Controls.Add(this.Todofuken3Reset);
            this.Controls.Add(this.License1Reset);
            this.Controls.Add(this.Freeword1);
            this.Controls.Add(this.License13);
            this.Controls.Add(this.Freeword2);
            this.Controls.Add(this.License12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.License11);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "GecadoMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ハロ太郎";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GecadoMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GecadoMain_FormClosed);
            this.Load += new System.EventHandler(this.GecadoMain_Load);
            this.Shown += new System.EventHandler(this.GecadoMain_Shown);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComboBoxEx Todofuken1;
        private ComboBoxEx Sikuchoson1;
        private ComboBoxEx Sikuchoson3;
        private ComboBoxEx Todofuken3;
        private ComboBoxEx Sikuchoson2;
        private ComboBoxEx Todofuken2;
        private ComboBoxEx Kibosangyo11;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem QuitButton;
        private System.Windows.Forms.ToolStripMenuItem メンテナンスMToolStripMenuItem;
        private System.Windows.Forms.Button Todofuken3Reset;
        private System.Windows.Forms.Button Todofuken2Reset;
        private System.Windows.Forms.Button Todofuken1Reset;
        private ComboBoxEx Kibosangyo12;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ShowAbout;
        private System.Windows.Forms.ToolStripMenuItem OpenLocaluserFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox Freeword2;
        private System.Windows.Forms.TextBox Freeword1;
        private System.Windows.Forms.Label label4;
        private ComboBoxEx License13;
        private ComboBoxEx License12;
        private ComboBoxEx License11;
        private ComboBoxEx License33;
        private ComboBoxEx License32;
        private ComboBoxEx License31;
        private ComboBoxEx License23;
        private ComboBoxEx License22;
        private ComboBoxEx License21;
        private System.Windows.Forms.Label AndorcloserLabel;
        private System.Windows.Forms.TextBox FreewordNot;
        private System.Windows.Forms.Label NotincludeLabel;
        private System.Windows.Forms.CheckBox ForAnalysis;
        private System.Windows.Forms.CheckBox SeisyainCheckBox;
        private System.Windows.Forms.CheckBox NotSeisyainCheckBox;
        private System.Windows.Forms.CheckBox YukiHakenCheckBox;
        private System.Windows.Forms.CheckBox MukiPartCheckBox;
        private System.Windows.Forms.CheckBox YukiPartCheckBox;
        private System.Windows.Forms.CheckBox ParttimeCheckBox;
        private System.Windows.Forms.CheckBox MukiHakenCheckBox;
        private System.Windows.Forms.Label LicenseInfo;
        private System.Windows.Forms.ToolStripMenuItem OpenConfig;
        private ComboBoxEx KyujinKbn;
        private System.Windows.Forms.Label SubtitleLabel;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Quit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_OpenConfigDir;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_OpenConfig;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_About;
        private System.Windows.Forms.Button Kibosangyo1Reset;
        private System.Windows.Forms.Button License1Reset;
        private System.Windows.Forms.Button License2Reset;
        private System.Windows.Forms.Button License3Reset;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton Freeword_OR;
        private System.Windows.Forms.RadioButton Freeword_AND;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.PictureBox LogoPicture;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ImportLicenseFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip LicenseMenuStrip;
    }
}
