using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 终端界面 通用列配置 数据对象
    /// </summary>
    public class ZrTBMIDItemConfigModel
    {
        /// <summary>
        /// 排序
        /// </summary>
        public Int32 Sort { set; get; }

        /// <summary>
        /// 被显示的值 例:经度
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 真值 例:(Longitude,C,0,1,100).
        /// </summary>
        public string Value { get; set; }
    }
}
