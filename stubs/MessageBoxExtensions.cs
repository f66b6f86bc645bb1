// Stand-in for the maker's Garretor.Windows library: a message box owned by the control.
using System.Windows.Forms;

namespace Garretor.Windows
{
    public static class MessageBoxExtensions
    {
        public static DialogResult ShowMsg(this Control owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
