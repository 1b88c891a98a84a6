using System.Windows.Forms;

namespace Harotaro {

    /// <summary>
    /// エラー表示 のダイアログクラスです。
    /// </summary>
    public partial class FormErrorView : Form {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="msg">表示するメッセージ（全文）</param>
        public FormErrorView(string msg) {

            InitializeComponent();

            // 改行コードを揃えて、メッセージ全体をそのまま表示する
            MessageView.Text = (msg ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            MessageView.Select(0, 0);
        }
    }
}
