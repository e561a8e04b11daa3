using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App.FileTypeViews
{
    /// <summary>
    /// Stops a control's drawing while it is refilled (WM_SETREDRAW), then draws it once.
    /// </summary>
    static class RedrawLock
    {
        const int WM_SETREDRAW = 11;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        internal static void Suspend(Control control)
        {
            SendMessage(control.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
        }

        internal static void Resume(Control control)
        {
            SendMessage(control.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            control.Invalidate();
        }
    }
}
