using System;

namespace BRARITOR.Model.Attributes
{
    /// <summary>
    /// 属性特征
    /// </summary>
    public class CustomSqlAttribute : Attribute
    {
        /// <summary>
        /// remark
        /// </summary>
        public string Remark { get; set; }
    }
}
