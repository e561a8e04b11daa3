using System.Drawing;

namespace App.FileTypeViews
{
    static class DefaultLayouts
    {
        /// <summary>
        /// 540x540 at (100,100), not maximized; copied by AppSettings so this shared instance is
        /// not changed.
        /// </summary>
        internal static readonly WindowPlacement DefaultPlacement = new WindowPlacement(new Size(540, 540), new Point(100, 100), false);
    }
}
