/*
 * Sets the about dialog's labels after InitializeComponent creates them: product name, three-part
 * version, and either the licensed customer's name or an evaluation notice.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Harotaro {

    /// <summary>
    /// バージョン情報 のダイアログクラスです。
    /// </summary>
    public partial class FormAbout : Form {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormAbout() {

            InitializeComponent();

            // メイン画面と同じタイトル、アセンブリのバージョン、ライセンス先を表示する
            TitleLabel.Text = Application.ProductName;
            VersionLabel.Text = "バージョン " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            LicenseLabel.Text = LicenseAdmin.IsLicensed()
                ? $"このソフトウェアは {LicenseAdmin.CustomerName} にライセンスされています"
                : "評価中";
        }
    }
}
