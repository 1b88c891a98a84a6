namespace Harotaro
{
  partial class FormSearchResult
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    private void InitializeComponent()
    {
      this.SaveCSVButton = new System.Windows.Forms.Button();
      this.SaveTSVButton = new System.Windows.Forms.Button();
      this.CSVCopyButton = new System.Windows.Forms.Button();
      this.TSVCopyButton = new System.Windows.Forms.Button();
      this.CloseButton = new System.Windows.Forms.Button();
      this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.label1 = new System.Windows.Forms.Label();
      this.NLConverters = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.TextEncodings = new System.Windows.Forms.ComboBox();
      this.CsvHeader = new System.Windows.Forms.CheckBox();
      this.SaveXlsxButton = new System.Windows.Forms.Button();
      this.CopiedMessage = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ResultView = new DataGridViewEx();
      ((System.ComponentModel.ISupportInitialize)(this.ResultView)).BeginInit();
      this.SuspendLayout();
      //
      // SaveCSVButton
      //
      this.SaveCSVButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.SaveCSVButton.Location = new System.Drawing.Point(12, 701);
      this.SaveCSVButton.Name = "SaveCSVButton";
      this.SaveCSVButton.Size = new System.Drawing.Size(90, 35);
      this.SaveCSVButton.TabIndex = 1;
      this.SaveCSVButton.Text = "CSV保存";
      this.SaveCSVButton.UseVisualStyleBackColor = true;
      this.SaveCSVButton.Click += new System.EventHandler(this.SaveCSVButton_Click);
      //
      // SaveTSVButton
      //
      this.SaveTSVButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.SaveTSVButton.Location = new System.Drawing.Point(108, 701);
      this.SaveTSVButton.Name = "SaveTSVButton";
      this.SaveTSVButton.Size = new System.Drawing.Size(90, 35);
      this.SaveTSVButton.TabIndex = 2;
      this.SaveTSVButton.Text = "TSV保存";
      this.SaveTSVButton.UseVisualStyleBackColor = true;
      this.SaveTSVButton.Click += new System.EventHandler(this.SaveTSVButton_Click);
      //
      // CSVCopyButton
      //
      this.CSVCopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.CSVCopyButton.Location = new System.Drawing.Point(204, 701);
      this.CSVCopyButton.Name = "CSVCopyButton";
      this.CSVCopyButton.Size = new System.Drawing.Size(90, 35);
      this.CSVCopyButton.TabIndex = 3;
      this.CSVCopyButton.Text = "CSVでコピー";
      this.CSVCopyButton.UseVisualStyleBackColor = true;
      this.CSVCopyButton.Click += new System.EventHandler(this.CSVCopyButton_Click);
      //
      // TSVCopyButton
      //
      this.TSVCopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.TSVCopyButton.Location = new System.Drawing.Point(300, 701);
      this.TSVCopyButton.Name = "TSVCopyButton";
      this.TSVCopyButton.Size = new System.Drawing.Size(90, 35);
      this.TSVCopyButton.TabIndex = 4;
      this.TSVCopyButton.Text = "TSVでコピー";
      this.TSVCopyButton.UseVisualStyleBackColor = true;
      this.TSVCopyButton.Click += new System.EventHandler(this.TSVCopyButton_Click);
      //
      // CloseButton
      //
      this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.CloseButton.Location = new System.Drawing.Point(1083, 700);
      this.CloseButton.Name = "CloseButton";
      this.CloseButton.Size = new System.Drawing.Size(115, 35);
      this.CloseButton.TabIndex = 11;
      this.CloseButton.Text = "閉じる";
      this.CloseButton.UseVisualStyleBackColor = true;
      this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
      //
      // SaveFileDialog
      //
      this.SaveFileDialog.Filter = "カンマ区切りファイル|*.csv|タブ区切りファイル|*.tsv|Excelファイル|*.xlsx|全てのファイル|*.*";
      //
      // label1
      //
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(396, 712);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(56, 12);
      this.label1.TabIndex = 5;
      this.label1.Text = "改行コード";
      //
      // NLConverters
      //
      this.NLConverters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.NLConverters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.NLConverters.FormattingEnabled = true;
      this.NLConverters.Location = new System.Drawing.Point(458, 708);
      this.NLConverters.Name = "NLConverters";
      this.NLConverters.Size = new System.Drawing.Size(94, 20);
      this.NLConverters.TabIndex = 6;
      //
      // label2
      //
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(567, 712);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(102, 12);
      this.label2.TabIndex = 7;
      this.label2.Text = "保存時の文字コード";
      //
      // TextEncodings
      //
      this.TextEncodings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.TextEncodings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.TextEncodings.FormattingEnabled = true;
      this.TextEncodings.Location = new System.Drawing.Point(675, 708);
      this.TextEncodings.Name = "TextEncodings";
      this.TextEncodings.Size = new System.Drawing.Size(118, 20);
      this.TextEncodings.TabIndex = 8;
      //
      // CsvHeader
      //
      this.CsvHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.CsvHeader.AutoSize = true;
      this.CsvHeader.Location = new System.Drawing.Point(804, 710);
      this.CsvHeader.Name = "CsvHeader";
      this.CsvHeader.Size = new System.Drawing.Size(104, 16);
      this.CsvHeader.TabIndex = 9;
      this.CsvHeader.Text = "先頭行にタイトル";
      this.CsvHeader.UseVisualStyleBackColor = true;
      //
      // SaveXlsxButton
      //
      this.SaveXlsxButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.SaveXlsxButton.Location = new System.Drawing.Point(949, 700);
      this.SaveXlsxButton.Name = "SaveXlsxButton";
      this.SaveXlsxButton.Size = new System.Drawing.Size(102, 35);
      this.SaveXlsxButton.TabIndex = 10;
      this.SaveXlsxButton.Text = "Excel保存";
      this.SaveXlsxButton.UseVisualStyleBackColor = true;
      this.SaveXlsxButton.Click += new System.EventHandler(this.SaveXlsxButton_Click);
      //
      // CopiedMessage
      //
      this.CopiedMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.CopiedMessage.BackColor = System.Drawing.Color.Blue;
      this.CopiedMessage.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.CopiedMessage.ForeColor = System.Drawing.Color.White;
      this.CopiedMessage.Location = new System.Drawing.Point(3, 668);
      this.CopiedMessage.Name = "CopiedMessage";
      this.CopiedMessage.Size = new System.Drawing.Size(129, 23);
      this.CopiedMessage.TabIndex = 12;
      this.CopiedMessage.Text = "コピーしました";
      this.CopiedMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.CopiedMessage.Visible = false;
      //
      // panel1
      //
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.panel1.BackColor = System.Drawing.Color.Transparent;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Location = new System.Drawing.Point(3, 695);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(917, 46);
      this.panel1.TabIndex = 13;
      //
      // ResultView
      //
      this.ResultView.AllowUserToAddRows = false;
      this.ResultView.AllowUserToDeleteRows = false;
      this.ResultView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ResultView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.ResultView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.ResultView.Location = new System.Drawing.Point(2, 2);
      this.ResultView.Name = "ResultView";
      this.ResultView.ReadOnly = true;
      this.ResultView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.ResultView.RowTemplate.Height = 21;
      this.ResultView.Size = new System.Drawing.Size(1206, 690);
      this.ResultView.TabIndex = 0;
      this.ResultView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.ResultView_SortCompare);
      //
      // FormSearchResult
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1210, 745);
      this.Controls.Add(this.CopiedMessage);
      this.Controls.Add(this.SaveXlsxButton);
      this.Controls.Add(this.CsvHeader);
      this.Controls.Add(this.TextEncodings);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.NLConverters);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.CloseButton);
      this.Controls.Add(this.TSVCopyButton);
      this.Controls.Add(this.CSVCopyButton);
      this.Controls.Add(this.SaveTSVButton);
      this.Controls.Add(this.SaveCSVButton);
      this.Controls.Add(this.ResultView);
      this.Controls.Add(this.panel1);
      this.MinimumSize = new System.Drawing.Size(1226, 480);
      this.Name = "FormSearchResult";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "検索結果";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSearchResult_FormClosed);
      this.Load += new System.EventHandler(this.FormSearchResult_Load);
      ((System.ComponentModel.ISupportInitialize)(this.ResultView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button SaveCSVButton;
    private System.Windows.Forms.Button SaveTSVButton;
    private System.Windows.Forms.Button CSVCopyButton;
    private System.Windows.Forms.Button TSVCopyButton;
    private System.Windows.Forms.Button CloseButton;
    private System.Windows.Forms.SaveFileDialog SaveFileDialog;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox NLConverters;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox TextEncodings;
    private System.Windows.Forms.CheckBox CsvHeader;
    private DataGridViewEx ResultView;
    private System.Windows.Forms.Button SaveXlsxButton;
    private System.Windows.Forms.Label CopiedMessage;
    private System.Windows.Forms.Panel panel1;
  }
}
