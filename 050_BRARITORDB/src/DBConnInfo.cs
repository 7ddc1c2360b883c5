/*
 * Defines the kinds of data connection and a plain pair of kind and address that says where data
 * comes from, plus an interface through which an implementer reports its kind.
 */
namespace BRARITOR.DB
{
    public enum DBConnClassify
    {
        /// <summary>
        /// 本地 SQL Server 数据库
        /// </summary>
        LocalSql = 0,
        /// <summary>
        /// Web API 调用的 SQL Server 数据库
        /// </summary>
        WebApi = 1,
        /// <summary>
        /// Access 文件中的数据表
        /// </summary>
        Access = 2,
        /// <summary>
        /// MySQL 数据库（Init 不选用）
        /// </summary>
        Mysql = 3,
        /// <summary>
        /// 云服务端（Init 不选用）
        /// </summary>
        CloudServer = 4,
        /// <summary>
        /// 不使用数据库
        /// </summary>
        不使用数据库 = 5
    }

    public struct DBConnInfo
    {
        /// <summary>
        /// 连接类型
        /// </summary>
        public DBConnClassify DBConnClassify;

        /// <summary>
        /// 连接详情 —— 地址
        /// </summary>
        public string DBAddress;
    }

    interface IDBConnClassify
    {
        /// <summary>
        /// Implementers return the DBConnClassify member that matches their connection, so callers
        /// can branch on the kind alone.
        /// </summary>
        DBConnClassify GetClassify();
    }
}
