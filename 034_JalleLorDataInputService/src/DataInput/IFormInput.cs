using System.Collections.Generic;

namespace JalleLor.DataInputService
{
    /// <summary>
    /// 嵌入到其它窗口的监管数据录入窗口：载入已录入的数据，保存时交出 SQL 由调用方一起执行
    /// </summary>
    public interface IFormInput
    {
        /// <summary>
        /// 载入数据；isReadOnly 为 true 时不能编辑
        /// </summary>
        void Init(bool isReadOnly);

        /// <summary>
        /// 录入数据的保存语句
        /// </summary>
        List<string> GetSaveSqls();
    }
}
