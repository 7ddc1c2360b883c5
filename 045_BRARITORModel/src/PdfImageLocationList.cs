using System;
using System.Collections.Generic;

namespace BRARITOR.Model
{
    /// <summary>
    /// PDF签章信息结构
    /// </summary>
    [Serializable]
    public class PdfImageLocationList
    {
        /// <summary>
        /// 签章流是否横向{ 如果文件本身是竖直模式请设置为 false/如果文件本身是横向模式请设置为 true}
        /// </summary>
        public bool IsHorizontal { set; get; }

        /// <summary>
        /// 签章集合
        /// </summary>
        public List<BasePdfImageLocationInfo> ListInfo { set; get; }
    }
}
