using System;

namespace App.FileTypeViews
{
    /// <summary>
    /// Times as the windows show them, in the user's own culture.
    /// </summary>
    static class StatusFormatter
    {
        internal static string Format(DateTime time)
        {
            return time.ToString("g");
        }

        // A UTC time, such as the build time, shown as local time.
        internal static string FormatTimestamp(DateTime utcTime)
        {
            return utcTime.ToLocalTime().ToString("f");
        }
    }
}
