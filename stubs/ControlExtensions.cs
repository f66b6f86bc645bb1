// Stand-in for the maker's Garretor.Extensions.Windows.Forms library.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Garretor.Extensions.Windows.Forms
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's UI thread and waits for it.
        /// </summary>
        public static void Invoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Queues the action onto the control's UI thread.
        /// </summary>
        public static void BeginInvoke(this Control control, Action action)
        {
            control.BeginInvoke(action);
        }

        public static void SetDoubleBuffered(this Control control, bool value)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(control, value);
        }

        public static void SetCursor(this Control control, Cursor cursor)
        {
            control.Invoke(() => control.Cursor = cursor);
        }
    }
}
