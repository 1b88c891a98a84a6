namespace Harotaro {
    partial class FormXlsxTemplate {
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
            this.TemplateFile = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.StartColumnInput = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.StartRowInput = new System.Windows.Forms.NumericUpDown();
            this.OkButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.StartColumnInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartRowInput)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "テンプレートファイル";
            // 
            // TemplateFile
            // 
            this.TemplateFile.Location = new System.Drawing.Point(16, 33);
            this.TemplateFile.Name = "TemplateFile";
            this.TemplateFile.Size = new System.Drawing.Size(340, 19);
            this.TemplateFile.TabIndex = 1;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(362, 31);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(54, 23);
            this.BrowseButton.TabIndex = 2;
            this.BrowseButton.Text = "参照";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "開始列";
            // 
            // StartColumnInput
            // 
            this.StartColumnInput.Location = new System.Drawing.Point(90, 68);
            this.StartColumnInput.Maximum = new decimal(new int[] { 16384, 0, 0, 0 });
            this.StartColumnInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.StartColumnInput.Name = "StartColumnInput";
            this.StartColumnInput.Size = new System.Drawing.Size(80, 19);
            this.StartColumnInput.TabIndex = 4;
            this.StartColumnInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(194, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "開始行";
            // 
            // StartRowInput
            // 
            this.StartRowInput.Location = new System.Drawing.Point(270, 68);
            this.StartRowInput.Maximum = new decimal(new int[] { 1048576, 0, 0, 0 });
            this.StartRowInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.StartRowInput.Name = "StartRowInput";
            this.StartRowInput.Size = new System.Drawing.Size(80, 19);
            this.StartRowInput.TabIndex = 6;
            this.StartRowInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(228, 108);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(91, 30);
            this.OkButton.TabIndex = 7;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(325, 108);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(91, 30);
            this.CloseButton.TabIndex = 8;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.Filter = "Excelファイル|*.xlsx|全てのファイル|*.*";
            // 
            // FormXlsxTemplate
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(430, 150);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.StartRowInput);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.StartColumnInput);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.TemplateFile);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormXlsxTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Excelテンプレートの指定";
            ((System.ComponentModel.ISupportInitialize)(this.StartColumnInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartRowInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TemplateFile;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown StartColumnInput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown StartRowInput;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
    }
}
