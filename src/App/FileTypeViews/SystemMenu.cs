using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App.FileTypeViews
{
    /// <summary>
    /// Commands added to a form's system menu. AddCommand keeps a command until AddPendingCommands
    /// puts it in the menu; the form hands its messages to HandleMessage, where a WM_SYSCOMMAND with
    /// a command's id runs its action. Where the system has no GetSystemMenu (Mono), the menu stays
    /// as it is but the commands still run from their messages.
    /// </summary>
    class SystemMenu
    {
        const int WM_SYSCOMMAND = 0x0112;
        const int MF_STRING = 0x0000;
        const int MF_SEPARATOR = 0x0800;
        // The system uses the four low bits of a WM_SYSCOMMAND's wParam, so ids step by 16.
        internal const int FirstCommandId = 0x1000;
        const int CommandIdStep = 0x10;

        readonly Form form;
        readonly Dictionary<int, Action> actions = new Dictionary<int, Action>();
        readonly List<Tuple<int, string, bool>> pendingCommands = new List<Tuple<int, string, bool>>();

        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern bool AppendMenu(IntPtr hMenu, int uFlags, int uIDNewItem, string lpNewItem);

        internal SystemMenu(Form form)
        {
            this.form = form;
        }

        internal void AddCommand(string text, Action action, bool separatorBefore)
        {
            int id = FirstCommandId + actions.Count * CommandIdStep;
            actions.Add(id, action);
            pendingCommands.Add(Tuple.Create(id, text, separatorBefore));
        }

        internal void AddPendingCommands()
        {
            try
            {
                IntPtr menu = GetSystemMenu(form.Handle, false);
                foreach (Tuple<int, string, bool> command in pendingCommands)
                {
                    if (command.Item3)
                        AppendMenu(menu, MF_SEPARATOR, 0, null);
                    AppendMenu(menu, MF_STRING, command.Item1, command.Item2);
                }
            }
            catch (TypeLoadException)
            {
                // No system menu here (DllNotFoundException or EntryPointNotFoundException).
            }
            pendingCommands.Clear();
        }

        internal void HandleMessage(ref Message m)
        {
            Action action;
            if (m.Msg == WM_SYSCOMMAND && actions.TryGetValue(m.WParam.ToInt32() & ~(CommandIdStep - 1), out action))
                action();
        }
    }
}
