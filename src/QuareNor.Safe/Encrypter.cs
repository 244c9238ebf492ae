using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuareNor.Safe
{
    public class Encrypter
    {
        private const string DefaultKey = "QnSafe01";

        public static string DESEncrypt(string text)
        {
            // Base64 lets the ciphertext sit in XML text.
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(text), DefaultKey, true));
        }

        public static string DESDecrypt(string text)
        {
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(text), DefaultKey, false));
        }

        /// <summary>
        /// 以8位密钥DES加密或解密
        /// </summary>
        public static byte[] Transform(byte[] data, string key, bool encrypt)
        {
            // The key is padded with spaces or cut to exactly 8 ASCII characters; "abc" becomes
            // "abc" plus five spaces. The same bytes also serve as the IV.
            byte[] keyBytes = Encoding.ASCII.GetBytes(key.PadRight(8).Substring(0, 8));
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                ICryptoTransform transform = encrypt ? des.CreateEncryptor(keyBytes, keyBytes) : des.CreateDecryptor(keyBytes, keyBytes);
                // Disposing the CryptoStream writes the final padded block. Reading ms before that
                // would lose it.
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }
    }
}
