namespace FenmeFenUserConfig
{
    /// <summary>
    /// 台账查询列设置（菜单参数如 "1,试验台账,"；收费台帐的“自定义列”按钮传 "0","收费台帐","T_CK_CheckCommonInfo"）。
    /// 按台账类别取配置的表和必选列，与通用查询设置相同。
    /// </summary>
    public class FormConfig : FormConfigPublic
    {
        /// <param name="model">"1"：项目列，"0"：公共列</param>
        /// <param name="classify">台账类别</param>
        /// <param name="tableName">主表（可为空）</param>
        public FormConfig(string model, string classify, string tableName) : base(classify)
        {
            this.Text = classify + "查询列设置";
        }

        /// <summary>主窗体菜单按逗号拆参数时去掉空项："1,委托台帐," 只传两项</summary>
        public FormConfig(string model, string classify) : this(model, classify, null) { }
    }
}
