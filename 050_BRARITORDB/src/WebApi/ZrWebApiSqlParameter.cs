using System;
using System.Data;
using System.Data.SqlClient;

namespace BRARITOR.DB.WebApi
{
    /// <summary>
    /// SqlParameter 的可序列化形式，用于把带参数的 SQL 发给 Web 服务（JSON / BSON）。
    /// </summary>
    [Serializable]
    public class ZrWebApiSqlParameter
    {
        public ZrWebApiSqlParameter()
        {
        }

        /// <summary>
        /// Copies the name, type, size, direction and value of the given parameter; a DBNull
        /// value becomes null.
        /// </summary>
        public ZrWebApiSqlParameter(SqlParameter parameter)
        {
            ParameterName = parameter.ParameterName;
            SqlDbType = parameter.SqlDbType;
            Size = parameter.Size;
            Direction = parameter.Direction;
            Value = parameter.Value == DBNull.Value ? null : parameter.Value;
        }

        /// <summary>
        /// 参数名，如 "@FC"
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// 参数类型
        /// </summary>
        public SqlDbType SqlDbType { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public ParameterDirection Direction { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }
    }
}
