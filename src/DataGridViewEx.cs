/*
 * Lets the grid scroll sideways by one column for each horizontal mouse-wheel message, left or
 * right, and keeps such messages from the base window procedure.
 */
using System;
using System.Windows.Forms;

namespace Harotaro
{
    public class DataGridViewEx : DataGridView
    {
        private const int WM_MOUSEHWHEEL = 0x020E;

        // マウスの横のスクロール
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEHWHEEL)
            {
                // Only these two exact values move the grid; other values leave it unchanged.
                int wParam = (int)m.WParam;
                if (wParam == 7864320)
                {// マウスを右へスクロール
                    // This keeps the first visible column index at or below the last column.
                    if (base.FirstDisplayedScrollingColumnIndex < base.ColumnCount - 1)
                    {
                        base.FirstDisplayedScrollingColumnIndex++;
                    }
                    // The message returns 1 even when the grid is already at its last column.
                    m.Result = (IntPtr)1;
                }
                else if (wParam == -7864320)
                {// マウスを左へスクロール

                    if (base.FirstDisplayedScrollingColumnIndex > 0)
                    {
                        base.FirstDisplayedScrollingColumnIndex--;
                    }
                    m.Result = (IntPtr)1;
                }
            }
            else
                base.WndProc(ref m);
        }
    }
}
