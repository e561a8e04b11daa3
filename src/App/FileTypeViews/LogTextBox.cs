using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Resources;

namespace App.FileTypeViews
{
    // A rich text box that appends log lines without losing the user's scroll position.
    class LogTextBox : RichTextBox
    {
        const int WM_USER = 1024;
        const int WM_SETREDRAW = 11;
        const int EM_GETEVENTMASK = 1083;
        const int EM_SETEVENTMASK = 1093;
        const int EM_GETSCROLLPOS = 1245;
        const int EM_SETSCROLLPOS = 1246;

        Point mScrollPosition;
        IntPtr mEventMask;
        int mSelectionStart;
        int mSelectionLength;
        bool mRedrawEnabled = true;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref Point lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        public LogTextBox()
        {
        }

        public void AppendLogLine(string line)
        {
            // The caret is at the end, so the view simply follows new text.
            if (SelectionStart == Text.Length)
            {
                AppendText(line + StringTable.GetString606());
                ScrollToCaret();
                return;
            }

            // When minimized, the view is not frozen, so no scroll position is restored.
            bool minimized = MainForm.IsWindowMinimized;
            if (!minimized)
                FreezeView();

            AppendText(line + StringTable.GetString606());
            ScrollToCaret();

            if (!minimized)
                ThawView();
        }

        /// <summary>
        /// Saves selection, scroll position and event mask, then turns off redraw; a second call
        /// before ThawView does nothing.
        /// </summary>
        public void FreezeView()
        {
            if (!mRedrawEnabled)
                return;

            mSelectionStart = SelectionStart;
            mSelectionLength = SelectionLength;
            // Position is read into a Point passed by reference.
            SendMessage(Handle, EM_GETSCROLLPOS, 0, ref mScrollPosition);
            SendMessage(Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            mEventMask = SendMessage(Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);
            mRedrawEnabled = false;
        }

        public void ThawView()
        {
            if (mRedrawEnabled)
                return;

            // Restores in reverse: selection, scroll position and event mask, then redraw.
            Select(mSelectionStart, mSelectionLength);
            SendMessage(Handle, EM_SETSCROLLPOS, 0, ref mScrollPosition);
            SendMessage(Handle, EM_SETEVENTMASK, 0, mEventMask);
            SendMessage(Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            mRedrawEnabled = true;
            // Repaints, because turning redraw back on does not repaint by itself.
            Invalidate();
        }
    }
}
