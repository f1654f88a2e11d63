using System;
using System.Security.Cryptography;
using System.Text;

namespace Veldazo
{
    /// <summary>
    /// Encrypts the passwords and login details the client keeps and sends. The same text always
    /// encrypts to the same result, so two encrypted passwords can be compared; empty stays empty.
    /// </summary>
    public static class HelperSecurity
    {
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Veldazo Trade Desktop"));
        private static readonly byte[] IV = MD5.Create().ComputeHash(Key);

        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            byte[] plain = Encoding.UTF8.GetBytes(text);

            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV))
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText))
            {
                return "";
            }

            byte[] cipher = Convert.FromBase64String(encryptedText);

            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV))
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
