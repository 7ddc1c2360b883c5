using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// Static helpers that return digests as lowercase hex text. Failures are written to the
    /// Windows event log under the source "ObbeVik".
    /// </summary>
    public class Hash
    {
        /// <summary>
        /// If writing to the event log throws, the error goes to ReflectZrLog4Net instead, so the
        /// caller's own error handling goes on.
        /// </summary>
        private static void writeEventLog(string error)
        {
            try
            {
                EventLog eventLog = new EventLog();
                eventLog.Source = "ObbeVik";
                eventLog.WriteEntry(error, EventLogEntryType.Error);
            }
            catch (Exception ex)
            {
                ReflectZrLog4Net.WriteException(ex);
            }
        }

        /// <summary>
        /// SHA256加密。
        /// </summary>
        /// <param name="text">要加密的原字符。</param>
        /// <returns>string 加密后的字符。</returns>
        public static string GetSHA256HashFromString(string text)
        {
            // This sits outside the try, so a null text throws ArgumentNullException straight to
            // the caller and is not wrapped.
            byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(text);

            try
            {
                // 加密处理字符。
                HashAlgorithm hashAlgorithm;
                try
                {
                    ReflectZrLog4Net.WriteLine("GetSHA256HashFromString");
                    // If the CSP type throws PlatformNotSupportedException, SHA256.Create() is
                    // used as a fallback after the failure is logged.
                    hashAlgorithm = new SHA256CryptoServiceProvider();
                }
                catch (System.PlatformNotSupportedException ex)
                {
                    ReflectZrLog4Net.WriteException(ex);
                    writeEventLog(ex.ToString());
                    hashAlgorithm = SHA256.Create();
                }
                // Shows a dialog and returns an empty string instead of throwing, so callers must
                // treat "" as "no hash".
                if (hashAlgorithm == null)
                {
                    MsgShow.MsgError("加密算法不被支持，请联系管理员。", "系统消息");
                    return "";
                }
                byte[] hash = hashAlgorithm.ComputeHash(textBytes);

                StringBuilder sb = new StringBuilder();
                foreach (byte c in hash)
                {
                    // Each byte becomes two lowercase hex digits. SHA-256's 32 bytes give 64
                    // characters, and byte 0x0A gives "0a".
                    sb.Append(c.ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                ReflectZrLog4Net.WriteException(ex);
                writeEventLog(ex.ToString());

                // Callers get a plain Exception whose message embeds the original message.
                throw new Exception("GetSHA256HashFromString() fail,error:" + ex.Message);
            }
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetMD5FromString(string text)
        {
            // On any failure the exception message is returned in place of the digest. A real
            // digest is always 32 lowercase hex characters.
            try
            {
                //创建md5实例
                byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(text);
                MD5 md5 = new MD5CryptoServiceProvider();
                //对值进行散列计算
                byte[] hash = md5.ComputeHash(textBytes);
                StringBuilder sb = new StringBuilder();
                foreach (byte c in hash)
                {
                    sb.Append(c.ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                writeEventLog(ex.ToString());

                return ex.Message;
            }
        }

        /// <summary>
        /// 对任意对象加密MD5
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetMD5FromObject(object obj)
        {
            // obj must be serializable by BinaryFormatter. Otherwise the SerializationException
            // message is returned instead of a digest.
            try
            {//创建内存流实例
                using (MemoryStream ms = new MemoryStream())
                {
                    //创建二进制数据格式化实例
                    BinaryFormatter bf = new BinaryFormatter();
                    //进行序列化
                    bf.Serialize(ms, obj);
                    //将序列化的结果转换为二进制数组形式
                    byte[] buffer = ms.GetBuffer();
                    //创建md5实例
                    MD5 md5 = new MD5CryptoServiceProvider();
                    //对值进行散列计算
                    byte[] hash = md5.ComputeHash(buffer);
                    StringBuilder sb = new StringBuilder();
                    foreach (byte c in hash)
                    {
                        sb.Append(c.ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                writeEventLog(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 转MD5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5FromFile(string fileName)
        {
            try
            {
                // FileMode.Open requires the file to exist. A missing or locked file yields the
                // exception message instead of a digest.
                FileStream file = new FileStream(fileName, System.IO.FileMode.Open);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] hash = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                writeEventLog(ex.ToString());

                return ex.Message;
            }
        }
    }
}
