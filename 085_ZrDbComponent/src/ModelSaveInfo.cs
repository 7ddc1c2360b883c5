using System.Collections.Generic;

namespace ZrDbComponent
{
    /// <summary>
    /// 实体保存信息：保存到哪张表、新增还是修改、保存哪些字段、按什么条件修改。
    /// </summary>
    public class ModelSaveInfo<T>
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string Table { get; set; }
        /// <summary>
        /// true 新增，false 修改
        /// </summary>
        public bool IsAdd { get; set; }
        /// <summary>
        /// 保存一行
        /// </summary>
        public T Model { get; set; }
        /// <summary>
        /// 保存多行（Model 为空时使用）
        /// </summary>
        public List<T> listModel { get; set; }
        /// <summary>
        /// 字段列表，含义由 listFieldNoContain 决定
        /// </summary>
        public List<string> listField { get; set; }
        /// <summary>
        /// false：只保存 listField 中的字段；true：保存 listField 以外的字段
        /// </summary>
        public bool listFieldNoContain { get; set; }
        /// <summary>
        /// 主键字段（修改时的条件；新增一行时回写新 ID 的属性）
        /// </summary>
        public string KeyField { get; set; }
        /// <summary>
        /// 主键值（修改一行时的条件值；为空时取实体的 KeyField 属性）
        /// </summary>
        public string KeyValue { get; set; }
        /// <summary>
        /// 修改条件：字段名-值，设置后代替 KeyField/KeyValue
        /// </summary>
        public Dictionary<string, string> DictTableKeyValue { get; set; }
        /// <summary>
        /// 新增一行时不取回新 ID（false 时把新 ID 写回实体的 KeyField 属性，默认 RowID）
        /// </summary>
        public bool NoReturnIDForAddOneRow { get; set; }
    }
}
