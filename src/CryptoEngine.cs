/*
 * Encrypts and decrypts strings with AES and carries the cipher text as Base64. IsBase64 lets a
 * caller check that a value is well-formed Base64 before passing it to Decrypt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CMS
{
    /// <summary>
    /// Encrypts short texts (dates kept in the database) with AES under a key derived from the
    /// given pass phrase; the cipher text travels as Base64.
    /// </summary>
    public static class CryptoEngine
    {
        public static string Encrypt(string input, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform enc = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(input);
                return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string input, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform dec = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(input);
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        public static bool IsBase64(string input)
        {
            // Base64 text always has a length that is a multiple of four, so a 3-character string,
            // for example, is refused without trying to parse it.
            if (string.IsNullOrEmpty(input) || input.Length % 4 != 0)
                return false;
            try
            {
                Convert.FromBase64String(input);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                // The key is the SHA-256 hash of the UTF-8 pass phrase, which gives 32 bytes for
                // AES-256. The IV is the first 16 bytes of that same hash, so the same text and
                // phrase always give the same cipher text. A null phrase is hashed as an empty
                // one.
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
                byte[] iv = new byte[16];
                Array.Copy(hash, iv, 16);
                aes.Key = hash;
                aes.IV = iv;
            }
            return aes;
        }
    }
}
