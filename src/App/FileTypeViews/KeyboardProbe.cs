using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App.FileTypeViews
{
    /// <summary>
    /// Whether a key is held down right now (GetAsyncKeyState). Where the system lacks that call
    /// (Mono), the Shift, Ctrl and Alt keys are read from Control.ModifierKeys and others read as up.
    /// </summary>
    class KeyboardProbe
    {
        static bool asyncKeyStateAvailable = true;
        readonly Keys key;

        [DllImport("user32.dll")]
        static extern short GetAsyncKeyState(Keys vKey);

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
            return modifier != Keys.None && (Control.ModifierKeys & modifier) == modifier;
        }
    }
}
