/*
 * Turns QR code text back into plain text by Base64-decoding it, DES-decrypting it with the key
 * and IV stored in fields, and reading the result as a string. DecryptCode only passes that stored
 * pair to the private routine.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FenmeFen.ReportReceive
{
    internal class ReportReceiveQRCodeDecrypt : IDecryptForQRCode
    {
        private string KEY64 = "KEY_PHDR";
        private string IV_64 = "IV__PHDR";
        /// <summary>
        /// 对二维码进行解密
        /// </summary>
        /// <param name="pToDecrypt"></param>
        /// <returns></returns>
        public string DecryptCode(string pToDecrypt)
        {
            return DecryptEnCode(pToDecrypt, KEY64, IV_64);
        }

        private string DecryptEnCode(string data, string sKey, string sIV)
        {

            // ASCII bytes of each string must match DES sizes, otherwise CreateDecryptor throws.
            byte[] byKey = Encoding.ASCII.GetBytes(sKey);
            byte[] byIV = Encoding.ASCII.GetBytes(sIV);

            byte[] byEnc;
            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                // Malformed Base64 returns null, but decryption errors such as bad padding still
                // throw from ReadToEnd.
                return null;
            }

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            return sr.ReadToEnd();
        }
    }
}
