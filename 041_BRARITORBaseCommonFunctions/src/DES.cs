using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// DES 加密、解密（CBC，PKCS7 填充）。密文为 Base64 文本；密钥与向量各取 8 个 ASCII 字符。
    /// Settings.ini keeps the SQL connection strings encrypted with the default key.
    /// </summary>
    public class DES
    {
        /// <summary>
        /// 默认密钥
        /// </summary>
        private const string DefaultKey = "ObbeVik5";

        /// <summary>
        /// 默认向量
        /// </summary>
        private const string DefaultIV = "ZrTBMv5A";

        /// <summary>
        /// 用默认密钥加密
        /// </summary>
        public static string Encrypt(string text)
        {
            return Encrypt(text, DefaultKey, DefaultIV);
        }

        /// <summary>
        /// 用默认密钥解密
        /// </summary>
        public static string Decrypt(string text)
        {
            return Decrypt(text, DefaultKey, DefaultIV);
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥，8 个字符</param>
        /// <param name="iv">向量，8 个字符</param>
        /// <returns>Base64 密文</returns>
        public static string Encrypt(string text, string key, string iv)
        {
            using (var des = create(key, iv))
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    cs.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 解密；密文不是 Base64 或密钥不对时抛出异常
        /// </summary>
        /// <param name="text">Base64 密文</param>
        /// <param name="key">密钥，8 个字符</param>
        /// <param name="iv">向量，8 个字符</param>
        /// <returns>明文</returns>
        public static string Decrypt(string text, string key, string iv)
        {
            byte[] bytes = Convert.FromBase64String(text);
            using (var des = create(key, iv))
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(bytes, 0, bytes.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static System.Security.Cryptography.DES create(string key, string iv)
        {
            var des = System.Security.Cryptography.DES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            des.Key = Encoding.ASCII.GetBytes(key.Substring(0, 8));
            des.IV = Encoding.ASCII.GetBytes(iv.Substring(0, 8));
            return des;
        }
    }
}
