namespace ZrCHKFormBase
{
    /// <summary>
    /// 检测类型插件（CHK.CheckClassControl）交给主程序的各个界面
    /// </summary>
    public interface ICheckClassForm
    {
        /// <summary>
        /// 使用者当前的检测类型编号
        /// </summary>
        string UserZrCode { get; set; }

        /// <summary>
        /// 样品（委托）信息界面
        /// </summary>
        CHKFormBase GetSampleInfoControl();

        /// <summary>
        /// 试验处理界面
        /// </summary>
        CHKProessFormBase GetProcessInfoControl();

        /// <summary>
        /// 试验内容界面
        /// </summary>
        CHKFormBase GetProcessContentControl();

        /// <summary>
        /// 本插件是否处理该检测类型
        /// </summary>
        bool CheckCheckClass(string zrCode);
    }

    /// <summary>
    /// 检测窗体的操作（用户自定义按钮的查询等）
    /// </summary>
    public interface ICheckClassOperate
    {
    }

    /// <summary>
    /// 委托界面加载完成后调用
    /// </summary>
    public interface ITrustLoadingDone
    {
        void LoadingDone();
    }

    /// <summary>
    /// 委托保存前调用；返回 null 可保存，否则为不能保存的原因
    /// </summary>
    public interface ITrustBeforeSave
    {
        string IsCanSave();
    }

    /// <summary>
    /// 试验界面加载完成后调用
    /// </summary>
    public interface ITrialLoadingDone
    {
        void LoadingDone();
    }
}
