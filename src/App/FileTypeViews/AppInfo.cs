using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace App.FileTypeViews
{
    /// <summary>
    /// Facts about this program, the pipe's message packing, and file checks that give up after a
    /// time-out.
    /// </summary>
    static class AppInfo
    {
        // Ends a packed message, so a reader of a plain byte stream finds where each one ends.
        const char MessageEnd = '\n';

        internal static Version getAssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        internal static string PackMessage(string message)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(message)) + MessageEnd;
        }

        internal static string UnpackMessage(string packed)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(packed.Trim()));
        }

        internal static void DeleteFile(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception)
            {
            }
        }

        internal static bool WaitForFile(string path, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!File.Exists(path))
            {
                if (watch.ElapsedMilliseconds >= milliseconds)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        internal static bool FolderExists(string path, int milliseconds)
        {
            return CheckWithin(() => Directory.Exists(path), milliseconds);
        }

        // Reachable: the folder exists and its entries can be listed.
        internal static bool FolderIsReachable(string path, int milliseconds)
        {
            return CheckWithin(() =>
            {
                Directory.EnumerateFileSystemEntries(path).GetEnumerator().MoveNext();
                return true;
            }, milliseconds);
        }

        // A network folder can hang the check, so it runs aside and counts as failed when it takes
        // longer than the time-out or throws.
        static bool CheckWithin(Func<bool> check, int milliseconds)
        {
            Task<bool> task = Task.Run(() =>
            {
                try
                {
                    return check();
                }
                catch (Exception)
                {
                    return false;
                }
            });
            return task.Wait(milliseconds) && task.Result;
        }
    }
}
