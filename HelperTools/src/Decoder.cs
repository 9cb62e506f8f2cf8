using System;
using System.Security.Cryptography;
using System.Text;

namespace HelperTools
{
    public static class Decoder
    {
        private static readonly byte[] salt = Encoding.ASCII.GetBytes("FtpFriend.Decoder");

        private static SymmetricAlgorithm getAlgorithm()
        {
            Rfc2898DeriveBytes oKey = new Rfc2898DeriveBytes("FtpFriend connection key", salt, 1000);
            Aes oAes = Aes.Create();
            oAes.Key = oKey.GetBytes(32);
            oAes.IV = oKey.GetBytes(16);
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
                byte[] arrText = Convert.FromBase64String(sText);
                return Encoding.UTF8.GetString(oDecryptor.TransformFinalBlock(arrText, 0, arrText.Length));
            }
        }
    }
}
