using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 终端交互
    /// </summary>
    [Serializable]
    public class ZrSocketMessage
    {
        /// <summary>
        /// 是否广播
        /// </summary>
        public bool IsBoradcast { set; get; }

        /// <summary>
        /// 消息源用户代码
        /// </summary>
        public string FromUserCode { set; get; }

        /// <summary>
        /// 消息目标用户代码
        /// </summary>
        public string ToUserCode { set; get; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Data { set; get; }

        /// <summary>
        /// 数据类型 0-url请求
        /// </summary>
        public byte DataClassify { set; get; }
    }
}
