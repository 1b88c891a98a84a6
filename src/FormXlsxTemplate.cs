using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Harotaro {

    /// <summary>
    /// Excelテンプレート指定 のダイアログクラスです。
    /// </summary>
    public partial class FormXlsxTemplate : Form {

        /// <summary>
        /// テンプレートのファイル名
        /// </summary>
        internal string TemplateFileName { get { return TemplateFile.Text; } }

        /// <summary>
        /// 書き込みを始める列 (1～)
        /// </summary>
        internal int StartColumn { get { return (int)StartColumnInput.Value; } }

        /// <summary>
        /// 書き込みを始める行 (1～)
        /// </summary>
        internal int StartRow { get { return (int)StartRowInput.Value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xlsxTemplatePart">列の組 ("標準" または "付加")。同梱のテンプレートを選ぶ。</param>
        public FormXlsxTemplate(string xlsxTemplatePart) {

            InitializeComponent();

            // 同梱テンプレートは 1 行目が見出しなので、2 行目の A 列から書き込む
            TemplateFile.Text = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Templates", xlsxTemplatePart + ".xlsx");
            StartColumnInput.Value = 1;
            StartRowInput.Value = 2;
        }

        /// <summary>
        /// 参照ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseButton_Click(object sender, EventArgs e) {

            OpenFileDialog.FileName = TemplateFile.Text;
            if (OpenFileDialog.ShowDialog() == DialogResult.OK) {
                TemplateFile.Text = OpenFileDialog.FileName;
            }
        }
    }
}
