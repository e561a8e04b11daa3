using System.Collections.Generic;
using System.IO;

namespace App.FileTypeViews
{
    /// <summary>
    /// The lines of a file in the data folder: read by Load, written back by Flush.
    /// </summary>
    static class LineStore
    {
        internal static string FilePath;
        static List<string> lines = new List<string>();

        internal static void Load()
        {
            lines = File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath)) : new List<string>();
        }

        internal static void Flush()
        {
            File.WriteAllLines(FilePath, lines);
        }
    }
}
