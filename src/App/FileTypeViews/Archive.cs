using System;
using System.IO;
using System.IO.Compression;

namespace App.FileTypeViews
{
    /// <summary>
    /// A zip archive, such as the server package beside the program. Extraction reports each file
    /// it writes through ProgressChanged.
    /// </summary>
    internal class Archive
    {
        internal enum ArchiveMode
        {
            Extract
        }

        internal class ArchiveEventArgs : EventArgs
        {
            internal string updateMessage;

            internal ArchiveEventArgs(string updateMessage)
            {
                this.updateMessage = updateMessage;
            }
        }

        internal static event EventHandler<ArchiveEventArgs> ProgressChanged;

        private readonly string path;

        internal Archive(string path, ArchiveMode mode)
        {
            this.path = path;
        }

        internal void extractToDirectory(string directory)
        {
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string target = Path.Combine(directory, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // An entry with no name is a folder, made by the line above.
                    if (entry.Name.Length == 0)
                        continue;
                    entry.ExtractToFile(target, true);
                    ProgressChanged?.Invoke(this, new ArchiveEventArgs(target));
                }
            }
        }
    }
}
