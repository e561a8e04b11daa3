using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace App.FileTypeViews
{
    /// <summary>
    /// A hex SHA-1 of facts about this machine. The alternate form uses other facts, so a licence
    /// still matches when one set changes.
    /// </summary>
    static class HostFingerprint
    {
        internal static string GetFingerprint(bool alternate)
        {
            string facts = alternate
                ? string.Join("|", Environment.MachineName, Environment.ProcessorCount, Environment.SystemDirectory)
                : string.Join("|", Environment.MachineName, Environment.UserDomainName, Environment.OSVersion.Platform);
            using (SHA1 sha1 = SHA1.Create())
            {
                return string.Concat(sha1.ComputeHash(Encoding.UTF8.GetBytes(facts)).Select(b => b.ToString("X2")));
            }
        }
    }
}
