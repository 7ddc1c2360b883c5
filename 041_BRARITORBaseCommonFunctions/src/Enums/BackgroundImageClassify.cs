namespace BRARITOR.Base.CommonFunctions.Enums
{
    /// <summary>
    /// 主题的背景图：名称即主题图片的 ImageText，也是程序目录 Images 下的文件名
    /// </summary>
    public enum BackgroundImageClassify
    {
        /// <summary>
        /// 登录窗体背景
        /// </summary>
        BGLogin,
        /// <summary>
        /// 闪屏背景
        /// </summary>
        BGSplash,
        /// <summary>
        /// 主窗体背景
        /// </summary>
        BGMain,
        /// <summary>
        /// 工具条背景
        /// </summary>
        BGTool,
        /// <summary>
        /// 底部状态栏背景
        /// </summary>
        BGStatusStrip
    }
}
