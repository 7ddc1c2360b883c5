using System;
using System.Drawing;

namespace BRARITOR.Model
{
    /// <summary>
    /// PDF签章基类信息
    /// </summary>
    [Serializable]
    public class BasePdfImageLocationInfo
    {
        /// <summary>
        /// 标识关键字
        /// </summary>
        public string N { get; set; }

        /// <summary>
        /// 页数 key 为0 时 此属性才有效
        /// </summary>
        public int PN { get; set; }

        /// <summary>
        /// 章的名称 如果需要检索相同章类型中的多个位置可用将  N 设置成 这个属性
        /// </summary>
        public string CPN { get; set; }

        /// <summary>
        /// 点
        /// </summary>
        public Point L { get; set; }

        /// <summary>
        /// 大小
        /// </summary>
        public Size S { get; set; }

        /// <summary>
        /// 签章数据
        /// </summary>
        public string V { get; set; }

        /// <summary>
        /// This is a bool that defaults to false. L and S are System.Drawing value types, so an
        /// unset entry sits at (0,0) with size 0×0.
        /// </summary>
        public bool II { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string D { get; set; }
    }
}
