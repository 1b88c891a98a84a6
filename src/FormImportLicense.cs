/*
 * Shows the license text in a read-only box and imports a license file the user picks. A
 * successful import sets DialogResult to OK. Any exception from the import is reported in a
 * message box and leaves the dialog open for another try.
 */
using System;
using System.Windows.Forms;

namespace Harotaro {

    /// <summary>
    /// ライセンスファイルインポートダイアログ のダイアログクラスです。
    /// </summary>
    public partial class FormImportLicense : Form {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormImportLicense() {

            InitializeComponent();

            // InitializeComponent must run first so that LicenseView exists when the text is
            // assigned.
            LicenseView.Text = Properties.Resources.LICENSE;

        }

        /// <summary>
        /// ファイル選択ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileSelectButton_Click(object sender, EventArgs e) {

            if (OpenFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }

            try {

                LicenseAdmin.ImportLicenseFile(OpenFileDialog.FileName);

                // Reached only when the import threw nothing; on a dialog opened with ShowDialog,
                // setting this closes it.
                DialogResult = DialogResult.OK;

            } catch (Exception) {
                MessageBox.Show("指定したファイルは無効です。",
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
    }
}
