/*
 * Shared helpers that avoid exceptions or smooth over platform differences, plus ComboBoxItem,
 * which lets a combo box display Text while the selection handler reads Code or runs the attached
 * callback through PerformSelectedAction.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Harotaro
{
    internal static class Helpers
    {
        /// <summary>
        /// Clamps instead of throwing: null or a start at or past the end gives "", and a length
        /// running past the end is cut to the rest, so "abcdef" with start 2 and length 10 gives
        /// "cdef".
        /// </summary>
        public static string SafeSubstring(this string text, int start, int length)
        {
            if (text == null) return "";
            if (text.Length > start)
            {
                if (text.Length - start > length)
                {
                    return text.Substring(start, length);
                }
                else
                {
                    return text.Substring(start);
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Every exception from the action, including one from a null action, is caught and only
        /// its message is written to Trace, so nothing reaches the caller.
        /// </summary>
        public static void DoSafe(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Opens a file or folder with the desktop's associated program. Mono's Process.Start does
        /// not hand a document or folder to the desktop's opener, so on Unix xdg-open is started
        /// directly.
        /// </summary>
        public static void OpenWithShell(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
            }
            else
            {
                Process.Start(path);
            }
        }
        /// <summary>
        /// Recurses to the innermost exception first, so messages come out innermost to outermost,
        /// each ending in CRLF: A wrapping B gives "B\r\nA\r\n".
        /// </summary>
        public static void GetAllExceptionMessage(Exception e, ref string msg)
        {
            if (e.InnerException != null)
            {
                GetAllExceptionMessage(e.InnerException,ref msg);
            }
            msg += e.Message + "\r\n";
        }
        public static string GetAllExceptionMessage(Exception e)
        {
            var m = "";
            Helpers.GetAllExceptionMessage(e,ref m);
            return m;
        }
    }
    internal delegate void ItemSelectedDelegate(object sender);
    internal class ComboBoxItem
    {
        internal readonly string Text;
        internal readonly string Code;
        internal readonly ItemSelectedDelegate SelectedAction;

        /// <summary>
        /// The combo box shows this text for the item.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }
        internal ComboBoxItem(string code, string text, ItemSelectedDelegate selected = null)
        {
            this.Code = code;
            this.Text = text;
            this.SelectedAction = selected;
        }
        internal void PerformSelectedAction()
        {
            this.SelectedAction?.Invoke(this);
        }
    }
}
