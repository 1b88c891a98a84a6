/*
 * Pairs a combo box with an optional button that stands in for it. Clicking the button drops the
 * list down, each selection change copies the selected item's text onto the button, and closing
 * the list moves focus back to the button.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Harotaro
{
    class ComboBoxEx : ComboBox
    {
        // ボタン
        [Browsable(false)]
        private Button _RelatedButton;
        public Button RelatedButton
        {
            get { return _RelatedButton; }
            set
            {
                _RelatedButton = value;
                // Assigning null only clears the stored button, and the handlers below then skip
                // any button work.
                if (_RelatedButton != null)
                {
                    // ボタンをクリックしてコンボボックスを開くようにする（無理やり）
                    _RelatedButton.Click += (sender, e) =>
                    {
                        // An empty list is not opened; the combo box takes focus first, then drops
                        // down.
                        if (this.Items.Count > 0)
                        {
                            this.Focus();
                            this.DroppedDown = true;
                        }
                    };
                }
            }
        }

        public ComboBoxEx()
        {
            // ResizeRedraw repaints the whole control on resize, and DoubleBuffer draws it
            // off-screen to reduce flicker.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (RelatedButton == null)
            {
                return;
            }
            else if(this.SelectedItem == null)
            {
                // A cleared selection blanks the button instead of leaving the previous item's
                // text.
                RelatedButton.Text = "";
                return;
            }
            RelatedButton.Text = this.SelectedItem.ToString();
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            RelatedButton?.Focus();
        }
    }
}
