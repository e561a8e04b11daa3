using System;
using System.Globalization;

namespace App.FileTypeViews
{
    /// <summary>
    /// Times in ISO 8601 order, to the second, as the session log shows them.
    /// </summary>
    static class TimeFormatter
    {
        internal static string DateTimeToStringIso(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        internal static string DateToStringIso(DateTime time)
        {
            return time.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
