using System;
using System.Linq;
using System.Security.Cryptography;

namespace App.FileTypeViews
{
    /// <summary>
    /// AES with a key derived (SHA-256) from any bytes. The random IV of each encryption is stored
    /// in front of the encrypted bytes.
    /// </summary>
    static class RijndaelCipher
    {
        internal static byte[] Encrypt(byte[] data, byte[] keyBytes)
        {
            using (Aes aes = CreateAes(keyBytes))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return aes.IV.Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();
            }
        }

        internal static byte[] Decrypt(byte[] data, byte[] keyBytes)
        {
            using (Aes aes = CreateAes(keyBytes))
            {
                int ivLength = aes.IV.Length;
                aes.IV = data.Take(ivLength).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength);
                }
            }
        }

        static Aes CreateAes(byte[] keyBytes)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha256 = SHA256.Create())
            {
                aes.Key = sha256.ComputeHash(keyBytes);
            }
            return aes;
        }
    }
}
