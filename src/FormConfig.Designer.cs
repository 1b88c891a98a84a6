namespace Harotaro {
    partial class FormConfig {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.SavingFilePattern = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SavingAllowExpandEnvironment = new System.Windows.Forms.CheckBox();
            this.XlsxAutoOpen = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "保存ファイル名（拡張子なし）";
            // 
            // SavingFilePattern
            // 
            this.SavingFilePattern.Location = new System.Drawing.Point(16, 33);
            this.SavingFilePattern.Name = "SavingFilePattern";
            this.SavingFilePattern.Size = new System.Drawing.Size(400, 19);
            this.SavingFilePattern.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(380, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "%yyyy% 年, %MM% 月, %dd% 日, %HH% 時, %mm% 分, %ss% 秒 が使えます。\r\n（「ファイル名の日時を展開する」をチェックした場合）";
            // 
            // SavingAllowExpandEnvironment
            // 
            this.SavingAllowExpandEnvironment.AutoSize = true;
            this.SavingAllowExpandEnvironment.Location = new System.Drawing.Point(16, 95);
            this.SavingAllowExpandEnvironment.Name = "SavingAllowExpandEnvironment";
            this.SavingAllowExpandEnvironment.Size = new System.Drawing.Size(180, 16);
            this.SavingAllowExpandEnvironment.TabIndex = 3;
            this.SavingAllowExpandEnvironment.Text = "ファイル名の日時を展開する";
            this.SavingAllowExpandEnvironment.UseVisualStyleBackColor = true;
            // 
            // XlsxAutoOpen
            // 
            this.XlsxAutoOpen.AutoSize = true;
            this.XlsxAutoOpen.Location = new System.Drawing.Point(16, 120);
            this.XlsxAutoOpen.Name = "XlsxAutoOpen";
            this.XlsxAutoOpen.Size = new System.Drawing.Size(180, 16);
            this.XlsxAutoOpen.TabIndex = 4;
            this.XlsxAutoOpen.Text = "Excel保存後にファイルを開く";
            this.XlsxAutoOpen.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(228, 152);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(91, 30);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(325, 152);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(91, 30);
            this.CloseButton.TabIndex = 6;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // FormConfig
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(430, 194);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.XlsxAutoOpen);
            this.Controls.Add(this.SavingAllowExpandEnvironment);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SavingFilePattern);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox SavingFilePattern;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox SavingAllowExpandEnvironment;
        private System.Windows.Forms.CheckBox XlsxAutoOpen;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CloseButton;
    }
}
