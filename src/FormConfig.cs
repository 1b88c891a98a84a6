/*
 * Shows three stored settings when the dialog is built and saves them through Gecado.DB when OK is
 * clicked, while the cancel button closes the dialog without saving.
 */
using System;
using System.Windows.Forms;

namespace Harotaro {

    /// <summary>
    /// 設定 のダイアログクラスです。
    /// </summary>
    public partial class FormConfig : Form {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormConfig() {

            InitializeComponent();

            // FormSearchResult が読む設定値を、同じキーと既定値で表示する
            SavingFilePattern.Text = Gecado.DB.GetLastGui("SavingFilePattern", Gecado.SAVING_DEFAULT_LEAFNAME);
            SavingAllowExpandEnvironment.Checked = Gecado.DB.GetLastGuiBool("SavingAllowExpandEnvironment", false);
            XlsxAutoOpen.Checked = Gecado.DB.GetLastGuiBool("XlsxAutoOpen", false);
        }

        /// <summary>
        /// OKボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkButton_Click(object sender, EventArgs e) {

            // These keys match the ones read in the constructor, so the saved values reappear the
            // next time the dialog opens.
            Gecado.DB.SaveLastGui("SavingFilePattern", SavingFilePattern.Text);
            Gecado.DB.SaveLastGui("SavingAllowExpandEnvironment", SavingAllowExpandEnvironment.Checked);
            Gecado.DB.SaveLastGui("XlsxAutoOpen", XlsxAutoOpen.Checked);

            // OkButton has no DialogResult of its own, so this assignment is what closes the
            // dialog after saving when it is shown with ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
