namespace ZrSuperAdminTool.Uc
{
    /// <summary>
    /// Web 界面中一个控件的配置：是否排除、是否显示在列表中。
    /// </summary>
    public class WebControlConfig
    {
        public WebControlConfig(string controlName)
        {
            ControlName = controlName;
        }

        /// <summary>
        /// 控件名称
        /// </summary>
        public string ControlName { get; set; }

        /// <summary>
        /// 排除：不出现在 Web 界面中
        /// </summary>
        public bool IsExclude { get; set; }

        /// <summary>
        /// 显示在 Web 列表中
        /// </summary>
        public bool IsShowList { get; set; }
    }
}
