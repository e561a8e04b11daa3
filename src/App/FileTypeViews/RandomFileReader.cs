using System;
using System.IO;

namespace App.FileTypeViews
{
    /// <summary>
    /// Reads whole files that another process may hold open for writing. LoadMethods sets up the
    /// reader before the first ReadRandom.
    /// </summary>
    static class RandomFileReader
    {
        static Func<string, byte[]> read;

        internal static void LoadMethods()
        {
            read = path =>
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (MemoryStream bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    return bytes.ToArray();
                }
            };
        }

        internal static byte[] ReadRandom(string path)
        {
            return read(path);
        }
    }
}
