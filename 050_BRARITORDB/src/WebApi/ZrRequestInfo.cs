/*
 * Request objects for the web API helper. The base class carries the token, URL, signing switch
 * and user agent, and each subclass supplies one body shape. HelperOld.setHttpClientContent and
 * Extend.ToSql both choose their behaviour by testing the runtime type, so a new subclass needs a
 * branch in each.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZrApplicationMap;

namespace BRARITOR.DB.WebApi
{
    /// <summary>
    /// BRARITOR 请求数据实体
    /// </summary>
    [Serializable]
    public class ZrRequestInfo
    {
        /// <summary>
        /// Token。
        /// </summary>
        public ZrToken Token { get; set; }
        /// <summary>
        /// 请求地址。
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 单独签名用的字符串
        /// </summary>
        public string SingString { get; set; }
        /// <summary>
        /// 没有 first?、?、&
        /// </summary>
        public string UrlParametersString { get; set; }
        /// <summary>
        /// 请求是否签名。
        /// </summary>
        public bool IsSign { get; set; }

        /// <summary>
        /// User-Agent
        /// </summary>
        public string UserAgent { get; set; }

        public ZrRequestInfo()
        {
            // Requests are signed unless a caller clears IsSign. The user agent is built at
            // construction from OS bitness, OS version and machine name.
            IsSign = true;
            UserAgent = string.Format("ObbeVik/3.0 (WinForm) (Win{0} Win NT{1}) ({2})",ApplicationData.OSBit, ApplicationData.OSVersion, Environment.MachineName);
        }
    }

    /// <summary>
    /// 普通发送/下载指定 url 的请求。
    /// </summary>
    [Serializable]
    public class ZrRequestInfoForNormal : ZrRequestInfo
    {
        /// <summary>
        /// Sent verbatim as the request body, so it must already be serialized JSON text.
        /// </summary>
        public string PostSerializeData { get; set; }
    }

    /// <summary>
    /// 普通运行 SQL 的请求。
    /// </summary>
    [Serializable]
    public class ZrRequestInfoForDBSql : ZrRequestInfo
    {
        /// <summary>
        /// 执行的 SQL 语句
        /// </summary>
        public string Sql { get; set; }
    }

    /// <summary>
    /// Its statements are sent as one JSON array with no parameters; the parameterised subclass
    /// reuses ListSql.
    /// </summary>
    [Serializable]
    public class ZrRequestInfoForDBTransaction : ZrRequestInfo
    {
        /// <summary>
        /// 要执行的 SQL LIST。
        /// </summary>
        public List<string> ListSql { get; set; }

        public ZrRequestInfoForDBTransaction()
            : base()
        {
        }
    }

    /// <summary>
    /// 带参数的事务 SQL 请求。
    /// </summary>
    [Serializable]
    public class ZrRequestInfoForDBTransactionWithSqlParameter : ZrRequestInfoForDBTransaction
    {
        /// <summary>
        /// 要执行的 SQL 参数。
        /// </summary>
        public List<List<SqlParameter>> ListParam { get; set; }

        /// <summary>
        /// 要执行的 SQL 参数。用于序列化。
        /// </summary>
        public List<List<ZrWebApiSqlParameter>> ListApiParam { get; set; }

        /// <summary>
        /// This type derives from ZrRequestInfoForDBTransaction, so every type test elsewhere must
        /// check it before its base. ListParam is read in order, one inner list per statement in
        /// ListSql.
        /// </summary>
        public ZrRequestInfoForDBTransactionWithSqlParameter()
            : base()
        {
        }
    }

    /// <summary>
    /// The whole object is serialized as the JSON body, so Name and ListInput travel together with
    /// the base properties.
    /// </summary>
    [Serializable]
    public class ZrRequestInfoProcedure : ZrRequestInfo
    {
        /// <summary>
        /// 存储过程名称
        /// </summary>
        public string Name { get; set; }

        public List<string> ListInput { get; set; }
    }
}
