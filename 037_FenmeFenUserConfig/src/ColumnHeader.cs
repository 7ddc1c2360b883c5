using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenmeFenUserConfig
{
    /// <summary>
    /// 查询用户自定义列
    /// </summary>
    public class ColumnHeader : IComparable<ColumnHeader>
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string CN { get; set; }
        /// <summary>
        /// 列头
        /// </summary>
        public string HT { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 检验龄期是否带日期
        /// </summary>
        public bool IsHaveDay { get; set; }
        /// <summary>
        /// 是否查询列，用于输入查询条件，精确查询等条件
        /// </summary>
        public bool IsWhere { get; set; }
        /// <summary>
        /// 查询条件的顺序
        /// </summary>
        public int WhereIndex { get; set; }
        /// <summary>
        /// 如输入是：“like”，或者枚举值
        /// </summary>
        public string WhereType { get; set; }
        /// <summary>
        /// 枚举类型，如果WhereType是枚举，则WhereEnum必须填写
        /// 格式为“1001,10002,1003…”，数据库自定义SQL中提供
        /// </summary>
        public string WhereEnum { get; set; }
        /// <summary>
        /// 编辑器类型
        /// </summary>
        public string ER { get; set; }
        /// <summary>
        /// 隐藏，菜单默认显示的列里面设置H为1，下次查询的时候会默认隐藏这一列
        /// </summary>
        public int H { get; set; }
        /// <summary>
        /// 字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("{0} {1}", this.CN, this.HT);
        }
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(ColumnHeader other)
        {
            if (other == null)
                return -1;
            return this.Index.CompareTo(other.Index);
        }
    }
    /// <summary>
    /// 查询列的集合
    /// </summary>
    public class ColumnHeaders
    {
        public string TN
        {
            get;
            set;
        }
        public List<ColumnHeader> CHs
        {
            get;
            set;
        }
        /// <summary>
        /// Gives a "CN HT" pair for each column, joined by commas, for example "sampleid
        /// 样品编号,trustid 委托编号". Returns null when there are no columns.
        /// </summary>
        public override string ToString()
        {
            if (CHs == null || CHs.Count == 0)
                return null;
            List<string> lsStrings = new List<string>(CHs.Count);
            foreach (var i in CHs)
            {
                lsStrings.Add(string.Format("{0} {1}", i.CN, i.HT));
            }
            return string.Join(",", lsStrings);
        }
    }
}
