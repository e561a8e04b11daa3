using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.FileTypeViews
{
    /// <summary>
    /// The server status pictures: a green dot while the server runs, a red one when it stopped.
    /// </summary>
    static class StatusIcons
    {
        internal static Icon GetRunningIcon()
        {
            return DrawDot(Color.LimeGreen);
        }

        internal static Icon GetStoppedIcon()
        {
            return DrawDot(Color.Red);
        }

        static Icon DrawDot(Color color)
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (Brush brush = new SolidBrush(color))
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    graphics.FillEllipse(brush, 1, 1, 14, 14);
                }
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
