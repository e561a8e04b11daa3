using System;

namespace App.FileTypeViews
{
    static class SystemInfo
    {
        internal static string GetWorkingDirectory()
        {
            return Environment.CurrentDirectory;
        }
    }
}
