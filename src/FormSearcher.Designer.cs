namespace Harotaro {
    partial class FormSearcher {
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
            this.DiscontinueButton = new System.Windows.Forms.Button();
            this.SearchingProgressBar = new System.Windows.Forms.ProgressBar();
            this.FoundCountView = new System.Windows.Forms.Label();
            this.Separator = new System.Windows.Forms.Label();
            this.CurrentCountView = new System.Windows.Forms.Label();
            this.NotLicensedLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DiscontinueButton
            // 
            this.DiscontinueButton.Location = new System.Drawing.Point(141, 103);
            this.DiscontinueButton.Name = "DiscontinueButton";
            this.DiscontinueButton.Size = new System.Drawing.Size(130, 30);
            this.DiscontinueButton.TabIndex = 2;
            this.DiscontinueButton.Text = "中止";
            this.DiscontinueButton.UseVisualStyleBackColor = true;
            this.DiscontinueButton.Click += new System.EventHandler(this.DiscontinueButton_Click);
            // 
            // SearchingProgressBar
            // 
            this.SearchingProgressBar.Location = new System.Drawing.Point(12, 35);
            this.SearchingProgressBar.Name = "SearchingProgressBar";
            this.SearchingProgressBar.Size = new System.Drawing.Size(386, 23);
            this.SearchingProgressBar.TabIndex = 3;
            // 
            // FoundCountView
            // 
            this.FoundCountView.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FoundCountView.Location = new System.Drawing.Point(321, 66);
            this.FoundCountView.Name = "FoundCountView";
            this.FoundCountView.Size = new System.Drawing.Size(77, 15);
            this.FoundCountView.TabIndex = 4;
            this.FoundCountView.Text = "0";
            this.FoundCountView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Separator
            // 
            this.Separator.AutoSize = true;
            this.Separator.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Separator.Location = new System.Drawing.Point(304, 67);
            this.Separator.Name = "Separator";
            this.Separator.Size = new System.Drawing.Size(15, 15);
            this.Separator.TabIndex = 5;
            this.Separator.Text = "/";
            // 
            // CurrentCountView
            // 
            this.CurrentCountView.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CurrentCountView.Location = new System.Drawing.Point(212, 65);
            this.CurrentCountView.Name = "CurrentCountView";
            this.CurrentCountView.Size = new System.Drawing.Size(86, 17);
            this.CurrentCountView.TabIndex = 6;
            this.CurrentCountView.Text = "0";
            this.CurrentCountView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NotLicensedLabel
            // 
            this.NotLicensedLabel.AutoSize = true;
            this.NotLicensedLabel.Location = new System.Drawing.Point(12, 11);
            this.NotLicensedLabel.Name = "NotLicensedLabel";
            this.NotLicensedLabel.Size = new System.Drawing.Size(204, 12);
            this.NotLicensedLabel.TabIndex = 7;
            this.NotLicensedLabel.Text = "評価中は取得件数は{0}件に限定されます";
            this.NotLicensedLabel.Visible = false;
            // 
            // FormSearcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 145);
            this.ControlBox = false;
            this.Controls.Add(this.NotLicensedLabel);
            this.Controls.Add(this.CurrentCountView);
            this.Controls.Add(this.Separator);
            this.Controls.Add(this.FoundCountView);
            this.Controls.Add(this.SearchingProgressBar);
            this.Controls.Add(this.DiscontinueButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearcher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "検索中";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearcher_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSearcher_FormClosed);
            this.Shown += new System.EventHandler(this.FormSearcher_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button DiscontinueButton;
        private System.Windows.Forms.ProgressBar SearchingProgressBar;
        private System.Windows.Forms.Label FoundCountView;
        private System.Windows.Forms.Label Separator;
        private System.Windows.Forms.Label CurrentCountView;
        private System.Windows.Forms.Label NotLicensedLabel;
    }
}
