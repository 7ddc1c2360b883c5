using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// Synchronous HTTP and Newtonsoft.Json helpers. None of them catch exceptions, so network and
    /// parse errors reach the caller.
    /// </summary>
    public class JsonCommon
    {
        #region Post和Get函数
        /// <summary>
        /// Sends PostContent as a UTF-8 text/plain body and returns the whole response as text.
        /// </summary>
        public static string PostFunction(string Url, string PostContent)
        {
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(Url);

            webrequest.Method = "POST";

            webrequest.ContentType = "text/plain";

            string paraUrlCoded = PostContent;

            byte[] payload;

            //将字符串转化为字节  
            payload = Encoding.UTF8.GetBytes(paraUrlCoded);
            //设置请求的ContentLength   
            webrequest.ContentLength = payload.Length;

            //获得请求流  
            Stream writer = webrequest.GetRequestStream();

            //将请求参数写入流  
            writer.Write(payload, 0, payload.Length);
            // 关闭请求流   

            writer.Close();

            HttpWebResponse response;//声明一个HttpWebResponse响应  

            //获得响应流  

            response = (HttpWebResponse)webrequest.GetResponse();

            Stream s = response.GetResponseStream();

            string Reader = "";
            string strValue = "";

            using (response)
            using (StreamReader strd = new StreamReader(s, Encoding.UTF8))
            // Reading line by line rewrites every line ending to "\r\n" and adds one after the
            // last line too. An empty body returns "".
            while ((Reader = strd.ReadLine()) != null)
            {
                strValue = strValue + Reader + "\r\n";
            }


            return strValue;

        }

        /// <summary>
        /// Same response handling as PostFunction: lines are rejoined with "\r\n" and errors
        /// propagate.
        /// </summary>
        public static string GetFunction(string Url)
        {
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(Url);

            webrequest.Method = "Get";

            webrequest.ContentType = "text/plain";

            HttpWebResponse response;//声明一个HttpWebResponse响应  


            response = (HttpWebResponse)webrequest.GetResponse();

            Stream s = response.GetResponseStream();

            string Reader = "";
            string strValue = "";

            using (response)
            using (StreamReader strd = new StreamReader(s, Encoding.UTF8))
            while ((Reader = strd.ReadLine()) != null)
            {
                strValue = strValue + Reader + "\r\n";
            }


            return strValue;

        }
        #endregion

        #region JSON格式转自定义的类格式


        /// <summary>
        /// json 转List(使用NewtonJson的DeserializeObject方法)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static List<T> JsonDeserializerToList<T>(string jsonString)
        {
            // Invalid JSON throws a JsonException. The literal "null" gives a null list.
            List<T> pp = JsonConvert.DeserializeObject<List<T>>(jsonString);
            return pp;
        }

        /// <summary>
        /// json 转 实体(使用NewtonJson的DeserializeObject方法)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static T JsonDeserializerToModel<T>(string jsonString)
        {
            T t = JsonConvert.DeserializeObject<T>(jsonString);
            return t;
        }

        /// <summary>
        /// 对象转换为Json格式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SerializeObject(object value)
        {
            // Uses Newtonsoft's default settings, so property names and null members are written
            // as they are.
            return JsonConvert.SerializeObject(value);
        }
        #endregion
    }

}
