using BRARITOR.Model.Enums;

namespace ZrApplicationMap
{
    /// <summary>
    /// 福建监管平台(JalleLor)上传的设置：主程序启动时从系统参数读入(InitSystemConfig)。
    /// </summary>
    public static class JalleLorUploadConfig
    {
        /// <summary>
        /// 上传请求的超时(秒)
        /// </summary>
        public static int Timeout = 100;

        /// <summary>
        /// 是否自动上传
        /// </summary>
        public static bool IsAuto;

        /// <summary>
        /// 自动上传的时机
        /// </summary>
        public static JalleLorAutoUploadWhen When;

        /// <summary>
        /// 延后多少分钟上传
        /// </summary>
        public static int MinutesLater;
    }
}
