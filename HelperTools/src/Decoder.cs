/*
 * Encrypts and decrypts text with AES under one fixed key and IV, so text from EncryptText
 * decrypts with DecryptText in any run of the program. Plain text goes through UTF-8 bytes and
 * cipher text through Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace HelperTools
{
    public static class Decoder
    {
        // The program's own key and IV, derived once from its passphrase.
        private static readonly Rfc2898DeriveBytes keySource = new Rfc2898DeriveBytes("FtpFriend connection key", Encoding.ASCII.GetBytes("FtpFriend.Decoder"), 1000);
        /// <summary>
        /// Static fields initialize in text order, so the key takes the first 32 bytes of the
        /// derived stream and the IV the next 16; swapping these two lines swaps what each one
        /// gets.
        /// </summary>
        private static readonly byte[] key = keySource.GetBytes(32);
        private static readonly byte[] iv = keySource.GetBytes(16);

        private static SymmetricAlgorithm getAlgorithm()
        {
            Aes oAes = Aes.Create();
            oAes.Key = key;
            oAes.IV = iv;
            return oAes;
        }

        public static string EncryptText(string sText)
        {
            using (SymmetricAlgorithm oAes = getAlgorithm())
            using (ICryptoTransform oEncryptor = oAes.CreateEncryptor())
            {
                byte[] arrText = Encoding.UTF8.GetBytes(sText);
                return Convert.ToBase64String(oEncryptor.TransformFinalBlock(arrText, 0, arrText.Length));
            }
        }

        public static string DecryptText(string sText)
        {
            using (SymmetricAlgorithm oAes = getAlgorithm())
            using (ICryptoTransform oDecryptor = oAes.CreateDecryptor())
            {
                // Malformed Base64 throws FormatException here, and bytes not made with this key
                // usually fail in TransformFinalBlock with CryptographicException.
                byte[] arrText = Convert.FromBase64String(sText);
                return Encoding.UTF8.GetString(oDecryptor.TransformFinalBlock(arrText, 0, arrText.Length));
            }
        }
    }
}
