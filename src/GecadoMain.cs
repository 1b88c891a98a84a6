/*
 * Main search screen. It collects job-search conditions: a job category, up to three work areas,
 * an industry, employment-type check boxes, free words and up to three licences. It turns them
 * into a Gecado.SearchParam and runs a FormSearcher dialog that streams jobs into a
 * FormSearchResult window. Dependent combo boxes are chained through their Tag properties, so a
 * change on one level clears and refills the next. The Shown event checks the licence, fills the
 * lists from Gecado.DB and then restores the last inputs. FormClosing saves those inputs before
 * disposing Gecado.DB. The licence state decides whether the second and third slots are enabled
 * and how many records a search may fetch.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace Harotaro
{
    /// <summary>
    /// ハロ太郎のメイン画面
    /// </summary>
    public partial class GecadoMain : Form
    {
        /// <summary>追加条件画面</summary>
        private readonly FormExtraCondition ExtraCondition = new FormExtraCondition();

        /// <summary>有効色</summary>
        private readonly Color ENABLED_FORE_COLOR = Color.FromArgb(255, 113, 140, 190);

        /// <summary>無効色</summary>
        private readonly Color DISABLED_FORE_COLOR = Color.FromArgb(255, 220, 220, 220);

        /** <summary>コンストラクタ</summary> */
        public GecadoMain()
        {
            // Must run first, because every Tag link and colour set below works on controls
            // created here.
            InitializeComponent();

            // The extra-condition form is kept hidden, but its Kibosyokusyu combo boxes are still
            // filled, restored and saved together with this screen's controls.
            ExtraCondition.Visible = false;

            #region リセットボタンと、Todofuken/Sikuchoson の紐づけ
            Todofuken1Reset.Tag = Todofuken1;
            Todofuken2Reset.Tag = Todofuken2;
            Todofuken3Reset.Tag = Todofuken3;
            Todofuken1.Tag = Sikuchoson1;
            Todofuken2.Tag = Sikuchoson2;
            Todofuken3.Tag = Sikuchoson3;
            #endregion

            #region 免許種類リセットボタンと免許１、２、区分 の紐づけ
            // Each licence reset button's Tag points to the first level of its row. Clearing that
            // level cascades down through the links below.
            License1Reset.Tag = License11;
            License2Reset.Tag = License21;
            License3Reset.Tag = License31;
            // First level to second level. License1_SelectedIndexChanged reads this Tag, and then
            // the second level's Tag, to reach both lower levels.
            License11.Tag = License12;
            License21.Tag = License22;
            License31.Tag = License32;
            // Second level to third level, read by License2_SelectedIndexChanged and by
            // License1_SelectedIndexChanged.
            License12.Tag = License13;
            License22.Tag = License23;
            License32.Tag = License33;
            #endregion

            // The bitmap is sized from the form's Width and Height as they stand after
            // InitializeComponent. It is owned by the form and disposed in GecadoMain_FormClosed.
            BackgroundImage = MakeGradient();

            // Controls lists only the form's direct children. Every ComboBoxEx is added there, so
            // each one starts in the enabled colour.
            foreach (var obj in Controls.OfType<ComboBoxEx>())
            {
                obj.ForeColor = ENABLED_FORE_COLOR;
            }
        }

        /// <summary>
        /// グラデーションを描いた背景画像作成
        /// </summary>
        private Bitmap MakeGradient()
        {
            // 135 degrees is both the brush angle and the slope used for the solid triangle below.
            const int theta = 135;
            double radian = theta * Math.PI / 180.0;
            var bmp = new Bitmap(Width, Height);
            // The gradient is defined over the top-right quarter of the bitmap only. The brush
            // repeats it across the rest of the fill area.
            var rect = new RectangleF(Width / 2, 0, Width / 2, Height / 2);
            Color colorSt = Color.FromArgb(0xff, 0x00, 0x4d, 0xff);
            Color colorEd = Color.FromArgb(0xff, 0x00, 0x2b, 0x8a);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The brush runs from the lighter start colour to colorEd. colorEd is also used
                // for the solid polygon, so the polygon blends into the gradient's dark end.
                using (var br1 = new System.Drawing.Drawing2D.LinearGradientBrush(rect, colorSt, colorEd, theta))
                {
                    g.FillRectangle(br1, g.VisibleClipBounds);
                    var fgBrush2 = new SolidBrush(colorEd);
                    // A worked example for a 1200 x 640 bitmap: x1 = 600 and y1 = 320. l1 = 600 /
                    // |cos 135°| ≈ 848.5, so o1 = sin 135° × 848.5 ≈ 600.
                    int x1 = Width / 2;
                    int y1 = Height / 2;
                    double l1 = Math.Abs(x1 / Math.Cos(radian));
                    int o1 = (int)(Math.Sin(radian) * l1);
                    // With those numbers the points are about (0, -280), (1200, 920) and (0, 920).
                    // This is a triangle under a 45-degree line through the bitmap's centre, which
                    // covers the lower-left part.
                    var p2 = new Point[] {
                        new Point(     0, y1 - o1),
                        new Point(x1 + x1, y1 + o1),
                        new Point(     0, y1 + o1)
                    };
                    // The triangle is filled in solid colorEd over the gradient. The result is a
                    // diagonal split between the gradient and plain dark blue.
                    g.FillPolygon(fgBrush2, p2);
                    fgBrush2.Dispose();
                }
            }
            return bmp;
        }

        #region イベントハンドラ
        //-----------------------------------------------------
        /// <summary>
        /// フォームのロード直後の処理
        /// </summary>
        private void GecadoMain_Load(object sender, EventArgs e)
        {
            // 求人区分
            KyujinKbn.Items.Add(new ComboBoxItem("1", "一般求人（フルタイム）", _sender => { SetCheckBoxState(true); }));
            // Each item carries a callback that KyujinKbn_SelectedIndexChanged runs through
            // PerformSelectedAction. Codes "1" and "3" switch the check boxes to the full-time
            // group, and "2" switches them to the part-time group.
            KyujinKbn.Items.Add(new ComboBoxItem("2", "一般求人（パート）", _sender => { SetCheckBoxState(false); }));
            KyujinKbn.Items.Add(new ComboBoxItem("3", "新卒・既存求人", _sender => { SetCheckBoxState(true); }));
            // Setting the index here fires SelectedIndexChanged, which applies the full-time check
            // box state before any saved values are restored.
            KyujinKbn.SelectedIndex = 0; //>>デフォルトは「一般求人（フルタイム）」
        }

        /// <summary>
        /// コントロールの有効／無効切り替え
        /// </summary>
        /// <param name="isFulltime">フルタイムのときはtrue、パートのときはfalse。</param>
        private void SetCheckBoxState(bool isFulltime)
        {
            // forceOn colours the four full-time boxes and forceOff colours the three part-time
            // boxes. CheckBox_Click only toggles a box whose colour equals ENABLED_FORE_COLOR, so
            // these colours decide which group the user can tick.
            Color forceOn, forceOff;
            // Boxes of the group being disabled are unchecked first, so a hidden tick can never
            // reach the search parameters.
            if (isFulltime)
            {
                ParttimeCheckBox.Checked = false;
                YukiPartCheckBox.Checked = false;
                MukiPartCheckBox.Checked = false;
                forceOn = ENABLED_FORE_COLOR;
                forceOff = DISABLED_FORE_COLOR;
            }
            else
            {
                SeisyainCheckBox.Checked = false;
                NotSeisyainCheckBox.Checked = false;
                YukiHakenCheckBox.Checked = false;
                MukiHakenCheckBox.Checked = false;
                forceOn = DISABLED_FORE_COLOR;
                forceOff = ENABLED_FORE_COLOR;
            }
            //-----------------------------------
            SeisyainCheckBox.ForeColor = forceOn;
            NotSeisyainCheckBox.ForeColor = forceOn;
            YukiHakenCheckBox.ForeColor = forceOn;
            MukiHakenCheckBox.ForeColor = forceOn;
            ParttimeCheckBox.ForeColor = forceOff;
            YukiPartCheckBox.ForeColor = forceOff;
            MukiPartCheckBox.ForeColor = forceOff;
        }

        /// <summary>
        /// ファイルメニューから、ライセンスファイルの取り込みを押下したときに呼び出される。
        /// </summary>
        private void MenuItem_ImportLicenseFile_Click(object sender, EventArgs e)
        {
            // The import dialog is modal and is disposed when the using block ends.
            using (var form = new FormImportLicense())
            {
                // The licence is re-checked only when the import dialog returns OK. On success
                // this updates the label and enables the extra slots without a restart.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    CheckLicense();
                }
            }
        }

        /// <summary>
        /// ライセンスを確認します。
        /// </summary>
        private void CheckLicense()
        {
            // The label shows the licensee name only if CheckLicense returns without an exception.
            try
            {
                LicenseAdmin.CheckLicense();
                LicenseInfo.Text = $"このソフトウェアは {LicenseAdmin.CustomerName} にライセンスされています";
            }
            catch (FileNotFoundException)
            {
                // A FileNotFoundException is treated quietly as evaluation mode with no message
                // box. Any other exception is reported and also falls back to "評価中".
                LicenseInfo.Text = "評価中";
            }
            catch (Exception ex)
            {
                MessageBox.Show($"次のエラーのためライセンスを確認できません。\r\n正しいライセンスファイルを取り込む必要があります。\r\n\r\n> {Helpers.GetAllExceptionMessage(ex)}", "ライセンス認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LicenseInfo.Text = "評価中";
            }

            // Whatever the catch blocks did, IsLicensed decides the enabled state. The second and
            // third area and licence rows are enabled only when licensed, and the first row is
            // never touched here.
            bool enable = LicenseAdmin.IsLicensed();
            Todofuken2.Enabled = enable;
            Sikuchoson2.Enabled = enable;
            Todofuken3.Enabled = enable;
            Sikuchoson3.Enabled = enable;
            License21.Enabled = enable;
            License22.Enabled = enable;
            License23.Enabled = enable;
            License31.Enabled = enable;
            License32.Enabled = enable;
            License33.Enabled = enable;
        }

        /// <summary>
        /// フォーム提示直後の処理
        /// </summary>
        private void GecadoMain_Shown(object sender, EventArgs e)
        {
            // The licence check runs before the lists are filled, so the enabled state is already
            // set when LoadLastGui restores values.
            CheckLicense();

            try
            {
                #region 都道府県項目の初期化
                // Each tuple gives a code (Item1) and display text (Item2). The same prefecture
                // list goes into all three area rows.
                foreach (var obj in Gecado.DB.EnumTodofuken())
                {
                    Todofuken1.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                    Todofuken2.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                    Todofuken3.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                }
                #endregion //都道府県項目の初期化

                #region 希望職業産業項目の初期化
                foreach (var obj in Gecado.DB.EnumSangyo1())
                {
                    Kibosangyo11.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                }
                #endregion

                #region 免許資格項目の初期化
                foreach (var obj in Gecado.DB.EnumMenkyoSikaku1())
                {
                    License11.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                    License21.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                    License31.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                }
                #endregion

                #region 希望小職種項目の初期化
                // These lists belong to the hidden extra-condition form. They are filled here so
                // that their saved indexes can be restored by LoadLastGui.
                foreach (var obj in Gecado.DB.EnumSyokusyu1())
                {
                    ExtraCondition.Kibosyokusyu11.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                    ExtraCondition.Kibosyokusyu21.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                    ExtraCondition.Kibosyokusyu31.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
                }
                #endregion

                // This must come after every list is filled, because it restores plain
                // SelectedIndex values. An index that does not fit a list throws, and this catch
                // reports it, which skips the rest of the restore.
                LoadLastGui(); //前回入力の値を読み込む
            }
            catch (Exception ex)
            {
                MessageBox.Show(Helpers.GetAllExceptionMessage(ex), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// フォーム閉鎖直前の処理
        /// </summary>
        private void GecadoMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The inputs are saved while the database is still open. The next line disposes it, so
            // nothing after this point may use Gecado.DB.
            SaveLastGui(); //前回入力値の保存
            Gecado.DB.Dispose();
        }

        /// <summary>
        /// フォーム閉鎖直後の処理
        /// </summary>
        private void GecadoMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the gradient bitmap from MakeGradient once the form has closed. The null
            // check covers a form without a background image.
            BackgroundImage?.Dispose();
        }

        /// <summary>
        /// 二重枠線のボタンを再描画
        /// </summary>
        private void DoubleBorderButtons_Paint(object sender, PaintEventArgs e)
        {
            var btn = (Button)sender;
            // Draws a second border inside the flat border. For a 131 x 45 button the rectangle is
            // (4, 3, 122, 38), about four pixels inside the outer edge.
            using (var pen = new Pen(btn.FlatAppearance.BorderColor))
            e.Graphics.DrawRectangle(pen, new Rectangle(4, 3, btn.Width - 9, btn.Height - 7));
        }

        /// <summary>
        /// ComboBoxを右クリックしたときにポップアップを出します。
        /// </summary>
        private void ComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click opens the popup. A left click keeps the normal drop-down
            // behaviour.
            if (e.Button != MouseButtons.Right) return;

            // The shared context menu is emptied on every right click, so the items and click
            // handlers from the previous combo box are dropped.
            LicenseMenuStrip.Items.Clear();
            var self = (ComboBoxEx)sender;
            // An empty combo, such as a municipality list with no prefecture chosen, shows no
            // popup.
            if (self.Items.Count == 0) return;

            // The current item is matched by its text. If two items share the same text, both get
            // a check mark.
            string selectedText = self.SelectedItem == null ? "" : ((ComboBoxItem)self.SelectedItem).Text;
            foreach (var item in self.Items.Cast<ComboBoxItem>())
            {
                // One menu entry per combo item. The entry's Tag keeps the ComboBoxItem so that
                // the click can select exactly that object.
                var menu = (ToolStripMenuItem)LicenseMenuStrip.Items.Add(item.Text);
                menu.Checked = selectedText == item.Text;
                menu.Tag = item;
                // Assigning SelectedItem fires the combo's SelectedIndexChanged handler, so the
                // dependent lists cascade just as with a normal selection.
                menu.Click += (_sender, _e) =>
                {
                    var _item = (ComboBoxItem)(((ToolStripItem)_sender).Tag);
                    self.SelectedItem = _item;
                };
            }
            // Opens the menu at the combo's top-left corner rather than at the mouse position.
            LicenseMenuStrip.Show(self, 0, 0);
        }

        /// <summary>
        /// チェックボックスをクリックしたときにチェックを反転させます。
        /// </summary>
        private void CheckBox_Click(object sender, EventArgs e)
        {
            var chk = (CheckBox)sender;
            // The check boxes have AutoCheck off, so this is the only way a click toggles them. A
            // box greyed out by SetCheckBoxState ignores clicks.
            if (chk.ForeColor == ENABLED_FORE_COLOR)
            {
                chk.Checked = !chk.Checked;
            }
        }

        /// <summary>
        /// ハロ太郎についてを表示する
        /// </summary>
        private void ShowAbout_Click(object sender, EventArgs e)
        {
            using (var form = new FormAbout())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// ローカル設定フォルダを開く
        /// </summary>
        private void OpenLocaluserFolder_Click(object sender, EventArgs e)
        {
            Gecado.Database.OpenFolder();
        }

        //-----------------------------------------------------
        #region イベント補助処理

        /// <summary>
        /// 前回入力値を読み込む
        /// </summary>
        private void LoadLastGui()
        {
            // Restores the category first. Its change handler unchecks one group of boxes, and the
            // box values restored further down must not be wiped by it. The saved value -1 means
            // no selection.
            KyujinKbn.SelectedIndex = Gecado.DB.GetLastGuiInt("KyujinKbn", 0); //求人区分
            Todofuken1.SelectedIndex = Gecado.DB.GetLastGuiInt("Todofuken1", -1);
            Todofuken2.SelectedIndex = Gecado.DB.GetLastGuiInt("Todofuken2", -1);
            Todofuken3.SelectedIndex = Gecado.DB.GetLastGuiInt("Todofuken3", -1);
            // These indexes are only valid because the lists above were refilled for the restored
            // prefectures.
            Sikuchoson1.SelectedIndex = Gecado.DB.GetLastGuiInt("Sikuchoson1", -1);
            Sikuchoson2.SelectedIndex = Gecado.DB.GetLastGuiInt("Sikuchoson2", -1);
            Sikuchoson3.SelectedIndex = Gecado.DB.GetLastGuiInt("Sikuchoson3", -1);
            // Same order rule: the industry's first level fills the second level before
            // Kibosangyo12 gets its index.
            Kibosangyo11.SelectedIndex = Gecado.DB.GetLastGuiInt("Kibosangyo1", -1);
            Kibosangyo12.SelectedIndex = Gecado.DB.GetLastGuiInt("Kibosangyo1sub", -1);
            // Within each licence row the first, second and third levels are restored in order,
            // because each level fills the next.
            License11.SelectedIndex = Gecado.DB.GetLastGuiInt("License11", -1);
            License12.SelectedIndex = Gecado.DB.GetLastGuiInt("License12", -1);
            License13.SelectedIndex = Gecado.DB.GetLastGuiInt("License13", -1);
            License21.SelectedIndex = Gecado.DB.GetLastGuiInt("License21", -1);
            License22.SelectedIndex = Gecado.DB.GetLastGuiInt("License22", -1);
            License23.SelectedIndex = Gecado.DB.GetLastGuiInt("License23", -1);
            License31.SelectedIndex = Gecado.DB.GetLastGuiInt("License31", -1);
            License32.SelectedIndex = Gecado.DB.GetLastGuiInt("License32", -1);
            License33.SelectedIndex = Gecado.DB.GetLastGuiInt("License33", -1);
            // The fallback is null when no saved text exists for a key.
            Freeword1.Text = Gecado.DB.GetLastGui("Freeword1", null);
            Freeword2.Text = Gecado.DB.GetLastGui("Freeword2", null);
            FreewordNot.Text = Gecado.DB.GetLastGui("FreewordNot", null);
            // Both buttons sit in one panel. Checking one unchecks the other, and if both were
            // saved as false neither is changed from the designer default of AND.
            Freeword_AND.Checked = Gecado.DB.GetLastGuiBool("Freeword_AND", false);
            Freeword_OR.Checked = Gecado.DB.GetLastGuiBool("Freeword_OR", false);
            ForAnalysis.Checked = Gecado.DB.GetLastGuiBool("ForAnalysisDataOnly", false);
            // These are set directly, bypassing CheckBox_Click, so a saved tick is restored even
            // on a box that the current category has greyed out.
            SeisyainCheckBox.Checked = Gecado.DB.GetLastGuiBool("SeisyainCheckBox", false);
            NotSeisyainCheckBox.Checked = Gecado.DB.GetLastGuiBool("NotSeisyainCheckBox", false);
            YukiHakenCheckBox.Checked = Gecado.DB.GetLastGuiBool("YukiHakenCheckBox", false);
            MukiHakenCheckBox.Checked = Gecado.DB.GetLastGuiBool("MukiHakenCheckBox", false);
            ParttimeCheckBox.Checked = Gecado.DB.GetLastGuiBool("ParttimeCheckBox", false);
            YukiPartCheckBox.Checked = Gecado.DB.GetLastGuiBool("YukiPartCheckBox", false);
            MukiPartCheckBox.Checked = Gecado.DB.GetLastGuiBool("MukiPartCheckBox", false);
            // Only the first level of the job-type lists is filled in GecadoMain_Shown. The
            // second-level indexes depend on those lists being filled by the extra-condition form
            // when the first level changes.
            ExtraCondition.Kibosyokusyu11.SelectedIndex = Gecado.DB.GetLastGuiInt("Kibosyokusyu11", -1);
            ExtraCondition.Kibosyokusyu12.SelectedIndex = Gecado.DB.GetLastGuiInt("Kibosyokusyu12", -1);
            ExtraCondition.Kibosyokusyu21.SelectedIndex = Gecado.DB.GetLastGuiInt("Kibosyokusyu21", -1);
            ExtraCondition.Kibosyokusyu22.SelectedIndex = Gecado.DB.GetLastGuiInt("Kibosyokusyu22", -1);
            ExtraCondition.Kibosyokusyu31.SelectedIndex = Gecado.DB.GetLastGuiInt("Kibosyokusyu31", -1);
            ExtraCondition.Kibosyokusyu32.SelectedIndex = Gecado.DB.GetLastGuiInt("Kibosyokusyu32", -1);
        }

        /// <summary>
        /// 前回入力値を保存する
        /// </summary>
        private void SaveLastGui()
        {
            // All values are written inside one transaction and committed together at the end.
            SQLiteTransaction tran = Gecado.DB.BeginTransaction();
            // Selections are stored as indexes, with -1 for none, matching the defaults that
            // LoadLastGui uses. They stay correct only while the lists are loaded in the same
            // order.
            Gecado.DB.SaveLastGui("KyujinKbn", KyujinKbn.SelectedIndex);
            Gecado.DB.SaveLastGui("Todofuken1", Todofuken1.SelectedIndex);
            Gecado.DB.SaveLastGui("Todofuken2", Todofuken2.SelectedIndex);
            Gecado.DB.SaveLastGui("Todofuken3", Todofuken3.SelectedIndex);
            Gecado.DB.SaveLastGui("Sikuchoson1", Sikuchoson1.SelectedIndex);
            Gecado.DB.SaveLastGui("Sikuchoson2", Sikuchoson2.SelectedIndex);
            Gecado.DB.SaveLastGui("Sikuchoson3", Sikuchoson3.SelectedIndex);
            Gecado.DB.SaveLastGui("Kibosangyo1", Kibosangyo11.SelectedIndex);
            Gecado.DB.SaveLastGui("Kibosangyo1sub", Kibosangyo12.SelectedIndex);
            Gecado.DB.SaveLastGui("License11", License11.SelectedIndex);
            Gecado.DB.SaveLastGui("License12", License12.SelectedIndex);
            Gecado.DB.SaveLastGui("License13", License13.SelectedIndex);
            Gecado.DB.SaveLastGui("License21", License21.SelectedIndex);
            Gecado.DB.SaveLastGui("License22", License22.SelectedIndex);
            Gecado.DB.SaveLastGui("License23", License23.SelectedIndex);
            Gecado.DB.SaveLastGui("License31", License31.SelectedIndex);
            Gecado.DB.SaveLastGui("License32", License32.SelectedIndex);
            Gecado.DB.SaveLastGui("License33", License33.SelectedIndex);
            Gecado.DB.SaveLastGui("Freeword1", Freeword1.Text);
            Gecado.DB.SaveLastGui("Freeword2", Freeword2.Text);
            Gecado.DB.SaveLastGui("FreewordNot", FreewordNot.Text);
            Gecado.DB.SaveLastGui("Freeword_AND", Freeword_AND.Checked);
            Gecado.DB.SaveLastGui("Freeword_OR", Freeword_OR.Checked);
            Gecado.DB.SaveLastGui("ForAnalysisDataOnly", ForAnalysis.Checked);
            Gecado.DB.SaveLastGui("SeisyainCheckBox", SeisyainCheckBox.Checked);
            Gecado.DB.SaveLastGui("NotSeisyainCheckBox", NotSeisyainCheckBox.Checked);
            Gecado.DB.SaveLastGui("YukiHakenCheckBox", YukiHakenCheckBox.Checked);
            Gecado.DB.SaveLastGui("MukiHakenCheckBox", MukiHakenCheckBox.Checked);
            Gecado.DB.SaveLastGui("ParttimeCheckBox", ParttimeCheckBox.Checked);
            Gecado.DB.SaveLastGui("YukiPartCheckBox", YukiPartCheckBox.Checked);
            Gecado.DB.SaveLastGui("MukiPartCheckBox", MukiPartCheckBox.Checked);
            Gecado.DB.SaveLastGui("Kibosyokusyu11", ExtraCondition.Kibosyokusyu11.SelectedIndex);
            Gecado.DB.SaveLastGui("Kibosyokusyu12", ExtraCondition.Kibosyokusyu12.SelectedIndex);
            Gecado.DB.SaveLastGui("Kibosyokusyu21", ExtraCondition.Kibosyokusyu21.SelectedIndex);
            Gecado.DB.SaveLastGui("Kibosyokusyu22", ExtraCondition.Kibosyokusyu22.SelectedIndex);
            Gecado.DB.SaveLastGui("Kibosyokusyu31", ExtraCondition.Kibosyokusyu31.SelectedIndex);
            Gecado.DB.SaveLastGui("Kibosyokusyu32", ExtraCondition.Kibosyokusyu32.SelectedIndex);
            // The commit is reached only when every SaveLastGui call before it has succeeded.
            Gecado.DB.Commit(tran);
        }

        //------------------------------------------------------
        //「CLOSE」ボタン押下時
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the inputs and disposes the database.
            this.Close();
        }

        //------------------------------------------------------
        //「求人区分」選択
        private void KyujinKbn_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ComboBoxItem)KyujinKbn.SelectedItem).PerformSelectedAction();
        }

        //------------------------------------------------------
        //「都道府県１」～「都道府県３」選択
        private void Todofuken_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is one of the three prefecture combos. Its Tag, set in the constructor,
            // gives the municipality combo in the same row.
            var tdfk = (ComboBox)sender;
            var skcs = (ComboBox)tdfk.Tag;
            // The municipality is deselected before its items are removed, so no stale selection
            // stays behind for the search. This happens even when the prefecture has just been
            // cleared.
            skcs.SelectedItem = null;
            skcs.Items.Clear();
            var comboItem = (ComboBoxItem)tdfk.SelectedItem;
            if (comboItem == null) return;

            // The municipality list is reloaded for the chosen prefecture's code. A cleared
            // prefecture returns above and leaves the list empty.
            foreach (var obj in Gecado.DB.EnumSikuchoson(comboItem.Code))
            {
                skcs.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
            }
        }

        private void TodofukenReset_Click(object sender, EventArgs e)
        {
            ((ComboBox)((Control)sender).Tag).SelectedItem = null;
        }

        //------------------------------------------------------
        //「希望する産業」選択
        private void Kibosangyo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the second-level industry the same way the municipality is cleared, then
            // refills it from the first-level code.
            Kibosangyo12.SelectedItem = null;
            Kibosangyo12.Items.Clear();
            var comboItem = (ComboBoxItem)Kibosangyo11.SelectedItem;
            if (comboItem == null) return;

            foreach (var obj in Gecado.DB.EnumSangyo2(comboItem.Code))
            {
                Kibosangyo12.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
            }
        }

        /// <summary>
        /// Setting the first level to null triggers Kibosangyo_SelectedIndexChanged, which empties
        /// the second level too.
        /// </summary>
        private void KibosangyoReset_Click(object sender, EventArgs e)
        {
            Kibosangyo11.SelectedItem = null;
        }

        //------------------------------------------------------
        //「免許・資格１」「免許・資格２」「免許・資格３」毎
        private void License1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follows the Tag chain from the first level to the second and then the third level of
            // the same licence row.
            var mksk1 = (ComboBox)sender;
            var mksk2 = (ComboBox)mksk1.Tag;
            var mksk3 = (ComboBox)mksk2.Tag;
            // Both lower levels are emptied, because the third level's items belong to the old
            // second-level choice. Deselecting the second level may also fire
            // License2_SelectedIndexChanged, which clears the third level harmlessly.
            mksk2.SelectedItem = null;
            mksk2.Items.Clear();
            mksk3.SelectedItem = null;
            mksk3.Items.Clear();
            var comboItem = (ComboBoxItem)mksk1.SelectedItem;
            if (comboItem == null) return;

            // Only the second level is refilled here. The third level stays empty until a
            // second-level item is chosen.
            foreach (var obj in Gecado.DB.EnumMenkyoSikaku2(comboItem.Code))
            {
                mksk2.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
            }
        }

        /// <summary>
        /// Handles the second level of any licence row. It empties the third level and reloads it
        /// from the second level's code.
        /// </summary>
        private void License2_SelectedIndexChanged(object sender, EventArgs e)
        {
            var mksk2 = (ComboBox)sender;
            var mksk3 = (ComboBox)mksk2.Tag;
            mksk3.SelectedItem = null;
            mksk3.Items.Clear();
            var comboItem = (ComboBoxItem)mksk2.SelectedItem;
            if (comboItem == null) return;

            foreach (var obj in Gecado.DB.EnumMenkyoSikaku3(comboItem.Code))
            {
                mksk3.Items.Add(new ComboBoxItem(obj.Item1, obj.Item2));
            }
        }

        /// <summary>
        /// Clearing the first level fires License1_SelectedIndexChanged, which empties both lower
        /// levels of that row.
        /// </summary>
        private void LicenseReset_Click(object sender, EventArgs e)
        {
            ((ComboBox)((Control)sender).Tag).SelectedItem = null;
        }

        //------------------------------------------------------
        //都道府県の「詳細を取得する」チェックボックスでの変化
        private void AllowGetDetail_CheckedChanged(object sender, EventArgs e)
        {
            //なんもしない
        }

        //------------------------------------------------------
        //「クリア」ボタン押下時
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Resets the category to full-time. When the index is already 0 no change event fires,
            // but the boxes are unchecked explicitly below either way.
            KyujinKbn.SelectedIndex = 0;
            // PerformClick reuses the reset handlers, so the dependent lists are cleared through
            // the same cascades as a user click.
            Kibosangyo1Reset.PerformClick();
            SeisyainCheckBox.Checked = false;
            NotSeisyainCheckBox.Checked = false;
            YukiHakenCheckBox.Checked = false;
            MukiHakenCheckBox.Checked = false;
            ParttimeCheckBox.Checked = false;
            YukiPartCheckBox.Checked = false;
            MukiPartCheckBox.Checked = false;
            Freeword1.Text = "";
            Freeword2.Text = "";
            FreewordNot.Text = "";
            // Restores the AND default for the free-word mode.
            Freeword_AND.Checked = true;
            Freeword_OR.Checked = false;
            Todofuken1Reset.PerformClick();
            Todofuken2Reset.PerformClick();
            Todofuken3Reset.PerformClick();
            License1Reset.PerformClick();
            License2Reset.PerformClick();
            License3Reset.PerformClick();
        }

        //------------------------------------------------------
        //「検索実行」ボタン押下時
        private void SearchButton_Click(object sender, EventArgs e)
        {
            // The parameter object is filled field by field. Any early return in this method
            // cancels the search before a window is opened.
            var param = new Gecado.SearchParam();

            //求人区分
            string kjKbn = ((ComboBoxItem)KyujinKbn.SelectedItem).Code;
            // Code "3" sets only the category and leaves ippanCKBox untouched. Only the general
            // categories "1" and "2" choose full-time or part-time.
            switch (kjKbn)
            {
                case "1": //一般求人（フルタイム）
                    param.kjKbnRadioBtn = Gecado.SearchParam.Kjkbn.Ippan;
                    param.ippanCKBox = Gecado.SearchParam.TimeCKBox.Fulltime;
                    break;
                case "2": //一般求人（パート）
                    param.kjKbnRadioBtn = Gecado.SearchParam.Kjkbn.Ippan;
                    param.ippanCKBox = Gecado.SearchParam.TimeCKBox.Parttime;
                    break;
                case "3": //新卒・既存求人
                    param.kjKbnRadioBtn = Gecado.SearchParam.Kjkbn.SinKisotu;
                    break;
            }

            //就業場所1
            SetWorkPlace(param, (ComboBoxItem)Todofuken1.SelectedItem, (ComboBoxItem)Sikuchoson1.SelectedItem, 0);
            //就業場所2
            SetWorkPlace(param, (ComboBoxItem)Todofuken2.SelectedItem, (ComboBoxItem)Sikuchoson2.SelectedItem, 1);
            //就業場所3
            SetWorkPlace(param, (ComboBoxItem)Todofuken3.SelectedItem, (ComboBoxItem)Sikuchoson3.SelectedItem, 2);

            //希望する産業
            if (Kibosangyo11.SelectedItem != null)
            {
                // When the first level is chosen the second level is required. Only the
                // second-level code is passed to the search.
                var s2 = (ComboBoxItem)Kibosangyo12.SelectedItem;
                if (s2 == null)
                {
                    MessageBox.Show("「希望産業」は中分類も必須です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                param.kiboSuruSngBrui[0] = s2.Code;
            }

            //雇用形態
            if (SeisyainCheckBox.Checked)
            {
                // Each ticked box ORs its flag into koyo, so several employment types can be
                // combined in one search.
                param.koyo |= Gecado.SearchParam.Koyo.Seisyain;
            }
            if (NotSeisyainCheckBox.Checked)
            {
                param.koyo |= Gecado.SearchParam.Koyo.NotSeisyain;
            }
            if (YukiHakenCheckBox.Checked)
            {
                param.koyo |= Gecado.SearchParam.Koyo.YukiHaken;
            }
            if (MukiHakenCheckBox.Checked)
            {
                param.koyo |= Gecado.SearchParam.Koyo.MukiHaken;
            }
            if (ParttimeCheckBox.Checked)
            {
                param.koyo |= Gecado.SearchParam.Koyo.Parttime;
            }
            if (YukiPartCheckBox.Checked)
            {
                param.koyo |= Gecado.SearchParam.Koyo.YukiPart;
            }
            if (MukiPartCheckBox.Checked)
            {
                param.koyo |= Gecado.SearchParam.Koyo.MukiPart;
            }

            //フリーワード
            string wordCombined = (Freeword1.Text + " " + Freeword2.Text).Trim(' ', '\u3000');
            if (!string.IsNullOrEmpty(wordCombined))
            {
                param.freeWordInput = Gecado.SearchParam.NormalizeFreeword(wordCombined);
                if (Freeword_AND.Checked) { param.freeWordRadioBtn = Gecado.SearchParam.FreeWordRadioBtn.AND; }
                if (Freeword_OR.Checked) { param.freeWordRadioBtn = Gecado.SearchParam.FreeWordRadioBtn.OR; }
            }

            //フリーワード（以下を含めない）
            param.nOTKNSKFreeWordInput = Gecado.SearchParam.NormalizeFreeword(FreewordNot.Text);

            //免許・資格
            if (!SetLicense(param, (ComboBoxItem)License11.SelectedItem, (ComboBoxItem)License12.SelectedItem, (ComboBoxItem)License13.SelectedItem, 0)) return;
            if (!SetLicense(param, (ComboBoxItem)License21.SelectedItem, (ComboBoxItem)License22.SelectedItem, (ComboBoxItem)License23.SelectedItem, 1)) return;
            if (!SetLicense(param, (ComboBoxItem)License31.SelectedItem, (ComboBoxItem)License32.SelectedItem, (ComboBoxItem)License33.SelectedItem, 2)) return;

            //エラー表示
            if (!param.IsValid())
            {
                MessageBox.Show(param.BuildError, "入力誤り", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] columns;
            string pattern;
            // The analysis column set has 41 columns and the standard set has 36. The extra five
            // are the underscore-prefixed wage and category columns, and pattern names the set for
            // the result form.
            if (ForAnalysis.Checked)
            {
                columns = new string[]{
                    "職種", "求人区分", "事業所名", "所在地", "就業場所", "仕事の内容",
                    "雇用形態", "賃金", "就業時間", "休日", "年齢",
                    "必要な免許・資格(1)", "必要な免許・資格(2)", "必要な免許・資格(3)", "必要な免許・資格(補足)", "普通自動車運転免許",
                    "求人番号", "公開範囲", "_賃金(最小)", "_賃金(最大)", "月平均労働日数",
                    "通勤手当(説明)", "通勤手当(周期)", "通勤手当(金額)", "昇給制度", "昇給(前年度実績)",
                    "昇給金額／昇給率", "賞与制度の有無", "賞与(前年度実績)の有無", "時間外労働時間", "月平均時間外労働時間",
                    "36協定における特別条項", "休憩時間", "年間休日数", "休日詳細", "週休二日制",
                    "休日その他", "6ヶ月経過後の年次有給休暇日数", "_職種分類", "_賃金区分_最小", "_賃金区分_最大"
                };
                pattern = "付加";
            }
            else
            {
                columns = new string[]{
                    "職種", "求人区分", "事業所名", "所在地", "就業場所", "仕事の内容",
                    "雇用形態", "賃金", "就業時間", "休日", "年齢",
                    "必要な免許・資格(1)", "必要な免許・資格(2)", "必要な免許・資格(3)", "必要な免許・資格(補足)", "普通自動車運転免許",
                    "求人番号", "公開範囲", "月平均労働日数",
                    "通勤手当(説明)", "通勤手当(周期)", "通勤手当(金額)", "昇給制度", "昇給(前年度実績)",
                    "昇給金額／昇給率", "賞与制度の有無", "賞与(前年度実績)の有無", "時間外労働時間", "月平均時間外労働時間",
                    "36協定における特別条項", "休憩時間", "年間休日数", "休日詳細", "週休二日制",
                    "休日その他", "6ヶ月経過後の年次有給休暇日数"
                };
                pattern = "標準";
            }
            // The result window is shown without blocking and owned by this form, so it can
            // receive jobs while the searcher dialog below is modal.
            var resultForm = new FormSearchResult(columns, pattern){
                Owner = this
            };
            resultForm.Show();

            //読込中画面
            int maxCount, breakCount;
            // A licensed copy has no practical record limit. Evaluation mode stops at 20 records
            // and tells the user before searching.
            if (LicenseAdmin.IsLicensed())
            {
                maxCount = int.MaxValue;
                breakCount = 10;
            }
            else
            {
                maxCount = 20;
                breakCount = 30;
                MessageBox.Show($"評価中は取得件数は{maxCount}件に限定されます", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The searcher delivers each received job to resultForm.OnJobReceived. The bool
            // arguments are a fixed true and the analysis flag.
            using (var searcher = new FormSearcher(param, true, ForAnalysis.Checked, breakCount, maxCount,
                new FormSearcher.JobReceivedDelegate(resultForm.OnJobReceived)))
            {
                // Abort and Ignore close the result window. Cancel keeps it open and only writes a
                // trace line. Any other result leaves the window as it is.
                switch (searcher.ShowDialog())
                {
                    case DialogResult.Abort:
                        resultForm.Close();
                        break;
                    case DialogResult.Cancel:
                        Trace.WriteLine("ユーザーによる中断");
                        break;
                    case DialogResult.Ignore:
                        resultForm.Close();
                        break;
                }
            }
        }

        /// <summary>
        /// SearchParam に就業場所を設定する
        /// </summary>
        /// <param name="tdfk">都道府県のComboBoxItem</param>
        /// <param name="skcs">市区町村のComboBoxItem</param>
        /// <param name="index">0～2</param>
        private static void SetWorkPlace(Gecado.SearchParam param, ComboBoxItem tdfk, ComboBoxItem skcs, int index)
        {
            // A municipality is written only together with its prefecture, and index picks slot 0,
            // 1 or 2 of workPlaces.
            if (tdfk != null)
            {
                param.workPlaces[index].Prefectures = tdfk.Code;
                if (skcs != null)
                {
                    param.workPlaces[index].Municipality = skcs.Code;
                }
            }
        }

        /// <summary>
        /// Writes a category and subcategory into slot index of kiboSuruSKSU, but only when a
        /// first-level item is given.
        /// </summary>
        private static void SetKibosyokusyu(Gecado.SearchParam param, ComboBoxItem syok1, ComboBoxItem syok2, int index)
        {
            if (syok1 != null)
            {
                param.kiboSuruSKSU[index].Category = syok1.Code;
                param.kiboSuruSKSU[index].Subcategory = syok2.Code;
            }
        }

        /// <summary>
        /// SearchParam に免許資格を設定する
        /// </summary>
        /// <param name="mksk1">免許資格のComboBoxItem</param>
        /// <param name="mksk2">中分類のComboBoxItem</param>
        /// <param name="mksk3">小分類のComboBoxItem</param>
        /// <param name="index">0～2</param>
        private static bool SetLicense(Gecado.SearchParam param, ComboBoxItem mksk1, ComboBoxItem mksk2, ComboBoxItem mksk3, int index)
        {
            // An empty first level means the row is unused, which is not an error, so the search
            // goes on.
            if (mksk1 == null)
            {
                return true;
            }
            else if (mksk2 != null && mksk3 != null)
            {
                // The code is the second-level code followed by the third-level code. For example,
                // "A" and "B" give "AB". The first-level code is not stored.
                param.menkyoSkku[index].Code = mksk2.Code + mksk3.Code;
                return true;
            }
            else
            {
                // A row with a first level but a missing lower level blocks the search. The false
                // return makes SearchButton_Click stop.
                MessageBox.Show("免許資格の入力が確定していません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion //イベント補助処理

        /// <summary>
        /// Opens the settings dialog modally and disposes it when it closes.
        /// </summary>
        private void OpenConfig_Click(object sender, EventArgs e)
        {
            using (var form = new FormConfig())
            {
                form.ShowDialog();
            }
        }
        #endregion //イベントハンドラ
    }
}
