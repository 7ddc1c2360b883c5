/*
 * Response objects and the extension methods that unpack them. HelperOld fills ZrResponseInfo with
 * the HTTP outcome: Code 200 with raw JSON in Data, the HTTP status, or 499 for an exception.
 * Actual<T> reads Data either directly as T or as a nested ZrResponseInfo envelope whose own Code
 * reports the API result. For zipped replies it also unpacks a gzip-compressed BinaryFormatter
 * payload through unZipObject. Every failure is logged, shown as an error box only inside one of
 * two fixed executables, and ends in default(T).
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using BRARITOR.Base.CommonFunctions;
using ZrLog4Net;

namespace BRARITOR.DB.WebApi
{
    /// <summary>
    /// Code is an HTTP status, 499 for an exception raised while sending, or the API's own code
    /// inside a nested envelope.
    /// </summary>
    public class ZrResponse
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// 返回结果实体。
    /// </summary>
    public class ZrResponseInfo : ZrResponse
    {
        /// <summary>
        /// 压缩传输响应的数据。
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 压缩为 Stream 返回结果。
        /// </summary>
        public Stream DataStream { get; set; }

        public byte[] DataBytes { get; set; }
    }

    /// <summary>
    /// Token 响应信息结果。
    /// </summary>
    public class ZrTokenResultMessage : ZrResponseInfo
    {
        public ZrToken Result
        {
            get
            {
                // Data is parsed again on every read, and any code other than 200 gives null.
                if (Code == 200)
                    return JsonConvert.DeserializeObject<ZrToken>(Data);
                else
                    return null;
            }
        }
    }

    /// <summary>
    /// 扩展类
    /// </summary>
    public static class Extend
    {
        /// <summary>
        /// Evaluated once when the type initialises. It is true only when the AppDomain's friendly
        /// name matches one of two fixed executable names, and it gates the error message box.
        /// </summary>
        private static bool isObbeVik { get; } = (AppDomain.CurrentDomain.FriendlyName == "ObbeVik.exe" ||
                                                AppDomain.CurrentDomain.FriendlyName == "ObbeVik.vshost.exe");

        /// <summary>
        /// 返回反序列化后的结果。如果不同，就将 Data 反序列化为指定类型。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <returns></returns>
        public static T Actual<T>(this ZrResponseInfo result, ZrRequestInfo request, bool isZip = false,
            bool isIgnoreError = false)
        {
            // A null result returns default without logging anything.
            if (result == null)
                return default(T);

            string errcode = null;
            string errorLog = null;

            if (result.Code == 200)
            {
                try
                {
                    if (isZip)
                    {
                        // For object and byte[], Data is an envelope whose own Data is a JSON byte
                        // array. Json.NET reads it from a base64 string, and the bytes are then
                        // gunzipped and deserialized.
                        if (typeof(T) == typeof(object) || typeof(T) == typeof(byte[]))
                        {
                            ZrResponseInfo data = JsonConvert.DeserializeObject<ZrResponseInfo>(result.Data);
                            if (data.Code == 200)
                            {
                                // A successful envelope with an empty payload counts as a valid
                                // empty result, not as an error.
                                if (string.IsNullOrEmpty(data.Data))
                                    return default(T);

                                byte[] bytes = JsonConvert.DeserializeObject<byte[]>(data.Data);
                                return unZipObject<T>(bytes);
                            }
                            else
                            {
                                errorLog = $"{request.ToSql()} 执行结果返回正确，但是 Api 返回了错误代码：{data.Code} {data.Message} {data.Data}";
                                errcode = $"{data.Message} {data.Data},详情请查看日志。";
                            }
                        }
                        else
                        {
                            // For every other T, Data is the JSON byte array itself, with no
                            // envelope around it.
                            var bytes = JsonConvert.DeserializeObject<byte[]>(result.Data);
                            if (bytes == null || bytes.Length == 0)
                            {
                                errorLog = $"{request.ToSql()} 执行结果返回正确代码，但是反序列化后的结果为空/长度为0。返回数据：{result.Data}";
                                errcode = "未知错误,详情请查看日志。";
                            }

                            return unZipObject<T>(bytes);
                        }
                    }
                    else
                    {
                        // For object, string and int, the envelope's Data text goes through
                        // Convert.ChangeType. Data "42" with T int gives 42, while "4x" throws
                        // FormatException and lands in the catch below.
                        if (typeof(T) == typeof(object) || typeof(T) == typeof(string) || typeof(T) == typeof(int))
                        {
                            ZrResponseInfo data = JsonConvert.DeserializeObject<ZrResponseInfo>(result.Data);
                            if (data.Code == 200)
                            {
                                return (T) Convert.ChangeType(data.Data, typeof(T));
                            }
                            else
                            {
                                errorLog = $"{request.ToSql()} 执行结果返回正确，但是 Api 返回了错误代码：{data.Code} {data.Message} {data.Data}";
                                errcode = $"{data.Message} {data.Data},详情请查看日志。";
                            }
                        }
                        else
                        {
                            // Any other T is read straight from Data as JSON with no envelope, so
                            // the reply's shape must match T.
                            return JsonConvert.DeserializeObject<T>(result.Data);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Parsing, unzipping and casting errors are logged twice: once as the bare
                    // exception, once with the request text and the raw reply.
                    ZrLog4Net.File.WriteException(ex);
                    errorLog =
                        $"{request.ToSql()} 执行结果返回正确代码，但是反序列化出现异常，异常消息：{ex.Message}{Environment.NewLine}{ex.StackTrace}{Environment.NewLine}返回数据：{result.Data}";
                    errcode = $"发生异常：{ex.Message},详情请查看日志。";
                }
            }
            else if (result.Code == 404)
            {
                // A 404 carries no SQL context, so the URL is both logged and shown.
                errorLog = $"{request.Url} 请求发生了 404 错误。";
                errcode = errorLog;
            }
            else if (result.Code == 499)
            {
                // 499 is the code HelperOld assigns to exceptions raised while sending, and
                // Message holds that exception's message.
                errorLog = $"{request.ToSql()} 请求发生了异常，异常消息：{result.Message}。";
                errcode = $"请求发生了异常，异常消息：{result.Message}。";
            }
            else
            {
                errorLog = $"{request.ToSql()} 请求发生了未知错误，错误代码：{result.Code}，错误内容：{result.Message}";
                errcode = $"请求发生了未知错误，错误代码：{result.Code}，详情请查看日志。";
            }


            if (!string.IsNullOrEmpty(errorLog)) ZrLog4Net.File.WriteLine(errorLog);
            // The box appears only inside the fixed executables and when isIgnoreError is false;
            // the log line above is written regardless.
            if (!string.IsNullOrEmpty(errcode) && isObbeVik && !isIgnoreError)
                MsgShow.MsgError(errcode, "BRARITOR.DB.WebApi.Extend");

            return default(T);
        }

        /// <summary>
        /// Describes a request for log messages, in one of three forms: the SQL text, a JSON dump
        /// of the statements with converted parameters, or the statements one per line. Other types
        /// give null, which interpolates as empty text.
        /// </summary>
        public static string ToSql(this ZrRequestInfo request)
        {
            if (request is ZrRequestInfoForDBSql)
            {
                return (request as ZrRequestInfoForDBSql).Sql;
            }
            else if (request is ZrRequestInfoForDBTransactionWithSqlParameter)
            {
                // This branch must be tested before ZrRequestInfoForDBTransaction, which this type
                // derives from. It mirrors the conversion in HelperOld.setHttpClientContent, so
                // the log shows what was sent, as JSON rather than BSON.
                var listParmater = new List<List<ZrWebApiSqlParameter>>();
                foreach (var item in (request as ZrRequestInfoForDBTransactionWithSqlParameter).ListParam)
                {
                    var tempZrListParameter = new List<ZrWebApiSqlParameter>();
                    foreach (System.Data.SqlClient.SqlParameter parameter in item)
                    {
                        tempZrListParameter.Add(new ZrWebApiSqlParameter(parameter));
                    }

                    listParmater.Add(tempZrListParameter);
                }

                var s = new ZrWebApiSqlAndSqlParameter();
                s.ListSql = (request as ZrRequestInfoForDBTransactionWithSqlParameter).ListSql;
                s.ListListParameter = listParmater;
                return Newtonsoft.Json.JsonConvert.SerializeObject(s);
            }
            else if (request is ZrRequestInfoForDBTransaction)
            {
                return string.Join(Environment.NewLine, (request as ZrRequestInfoForDBTransaction).ListSql);
            }
            else
                return null;
        }

        /// <summary>
        /// Gunzips the whole array into memory, then deserializes one BinaryFormatter graph. A
        /// graph of another type throws InvalidCastException, and a null array throws from the
        /// MemoryStream constructor.
        /// </summary>
        public static T unZipObject<T>(byte[] bytes)
        {
            using (MemoryStream inputStream = new MemoryStream(bytes))
            using (MemoryStream outputStream = new MemoryStream())
            {
                using (var gZipStream = new GZipStream(inputStream, CompressionMode.Decompress))
                {
                    gZipStream.CopyTo(outputStream);
                    bytes = outputStream.ToArray();

                    using (MemoryStream s = new MemoryStream(bytes, 0, bytes.Length))
                    {
                        var formatter = new BinaryFormatter();
                        T result = (T) formatter.Deserialize(s);
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the source to memory in 16 KB chunks until Read returns 0, so the source need not
        /// be seekable. The caller still owns and disposes the source stream.
        /// </summary>
        public static T unZipObject<T>(Stream stream)
        {
            MemoryStream memory = new MemoryStream();
            byte[] buffer = new byte[16384];
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                memory.Write(buffer, 0, read);
            }


            using (MemoryStream outputStream = new MemoryStream())
            {
                // 指针置0一定要。特别是流的操作，streamReader，streamWriter都要指针置0不然正常情况有可能抛出异常，或者是取出错乱的数据。
                memory.Seek(0, SeekOrigin.Begin);

                // Disposing the GZipStream also disposes memory, because it is not opened with
                // leaveOpen.
                using (var gZipStream = new GZipStream(memory, CompressionMode.Decompress))
                {
                    gZipStream.CopyTo(outputStream);
                    byte[] bytes = outputStream.ToArray();
                    using (MemoryStream s = new MemoryStream(bytes, 0, bytes.Length))
                    {
                        var formatter = new BinaryFormatter();
                        T result = (T) formatter.Deserialize(s);
                        return result;
                    }
                }
            }
        }
    }

    /// <summary>
    /// AppID and SignToken feed the signature built in HelperOld, and ExpireTime travels along with
    /// the token.
    /// </summary>
    [Serializable]
    public class ZrToken
    {
        /// <summary>
        /// 客户端 AppId
        /// </summary>
        public string AppID { get; set; }

        /// <summary>
        /// Token
        /// </summary>
        public Guid SignToken { get; set; }

        /// <summary>
        /// Token 过期时间
        /// </summary>
        public DateTime ExpireTime { get; set; }
    }

    /// <summary>
    /// SQL 及其参数的请求数据。
    /// </summary>
    public class ZrWebApiSqlAndSqlParameter
    {
        /// <summary>
        /// sql
        /// </summary>
        public List<string> ListSql { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public List<List<ZrWebApiSqlParameter>> ListListParameter { get; set; }
    }
}
