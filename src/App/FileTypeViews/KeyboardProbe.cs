using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App.FileTypeViews
{
    /// <summary>
    /// Whether a key is held down right now (GetAsyncKeyState). Where the system lacks that call
    /// (Mono), the Shift, Ctrl and Alt keys are read from Control.ModifierKeys, and the others from
    /// the key down and key up messages that have passed through the program's message loop.
    /// </summary>
    class KeyboardProbe
    {
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;

        static bool asyncKeyStateAvailable = true;
        static readonly HashSet<Keys> keysDown = new HashSet<Keys>();
        readonly Keys key;

        [DllImport("user32.dll")]
        static extern short GetAsyncKeyState(Keys vKey);

        // Watching starts at the first probe: a grid probes on the key down of the first character
        // typed into a search, before an arrow key can step through it.
        static KeyboardProbe()
        {
            Application.AddMessageFilter(new KeyMessages());
        }

        KeyboardProbe(Keys key)
        {
            this.key = key;
        }

        internal static KeyboardProbe ForKey(Keys key)
        {
            return new KeyboardProbe(key);
        }

        internal bool IsDown()
        {
            if (asyncKeyStateAvailable)
            {
                try
                {
                    return (GetAsyncKeyState(key) & 0x8000) != 0;
                }
                catch (TypeLoadException)
                {
                    asyncKeyStateAvailable = false;
                }
            }
            Keys modifier = key == Keys.ShiftKey ? Keys.Shift : key == Keys.ControlKey ? Keys.Control : key == Keys.Menu ? Keys.Alt : Keys.None;
            return modifier != Keys.None ? (Control.ModifierKeys & modifier) == modifier : keysDown.Contains(key);
        }

        sealed class KeyMessages : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_KEYDOWN)
                    keysDown.Add((Keys)(int)m.WParam);
                else if (m.Msg == WM_KEYUP)
                    keysDown.Remove((Keys)(int)m.WParam);
                return false;
            }
        }
    }
}
