using System;
using System.IO;

namespace FileMancerAdmin
{
    /// <summary>
    /// When this program was built: the link time in the header of the program file, in UTC.
    /// </summary>
    internal static class Timestamp
    {
        private const int HeaderOffsetPosition = 0x3C;
        private const int LinkTimeOffset = 8;

        internal static readonly DateTime BuildAt = ReadLinkTime(typeof(Timestamp).Assembly.Location);

        private static DateTime ReadLinkTime(string path)
        {
            byte[] header = new byte[2048];
            using (FileStream stream = File.OpenRead(path))
            {
                stream.Read(header, 0, header.Length);
            }
            int linkTime = BitConverter.ToInt32(header, BitConverter.ToInt32(header, HeaderOffsetPosition) + LinkTimeOffset);
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(linkTime);
        }
    }
}
