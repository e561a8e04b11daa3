using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.FileTypeViews
{
    /// <summary>
    /// Layout shared by the program's windows: the font size of the settings, which the forms'
    /// AutoScaleMode.Font carries to their controls, drawing on and off, and the Shift key.
    /// </summary>
    static class ControlLayout
    {
        internal static readonly float[] FontSizes = { AppSettings.FontSizeSmall, AppSettings.FontSizeNormal, AppSettings.FontSizeLarge, AppSettings.FontSizeXLarge };

        internal static void Apply(Form form)
        {
            if (form.Font.Size != Logger.settings.fontSize)
                form.Font = new Font(form.Font.FontFamily, Logger.settings.fontSize);
        }

        // Placed windows keep the location they are given instead of one the system picks.
        internal static void Prepare(Form form)
        {
            form.StartPosition = FormStartPosition.Manual;
        }

        // Ctrl with plus or minus steps the font size through the sizes of the settings.
        internal static void HandleKeyDown(Form form, KeyEventArgs e)
        {
            int step = !e.Control ? 0
                : e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add ? 1
                : e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract ? -1 : 0;
            int index = Array.IndexOf(FontSizes, Logger.settings.fontSize) + step;
            if (step != 0 && index >= 0 && index < FontSizes.Length)
            {
                Logger.settings.fontSize = FontSizes[index];
                Apply(form);
                e.Handled = true;
            }
        }

        internal static void SetDrawingState(Control control, bool active)
        {
            if (active)
                RedrawLock.Resume(control);
            else
                RedrawLock.Suspend(control);
        }

        internal static bool IsShiftDown()
        {
            return KeyboardProbe.ForKey(Keys.ShiftKey).IsDown();
        }
    }
}
