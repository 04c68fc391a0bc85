/*
 * Shows a standard message box with the fixed caption "提示" and the given text, buttons and icon,
 * and returns the button pressed.
 */
using System.Windows.Forms;

namespace MILELOR.Cloud.ControlEx
{
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, "提示", buttons, icon);
        }
    }
}
