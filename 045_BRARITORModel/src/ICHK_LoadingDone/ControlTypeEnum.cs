namespace BRARITOR.Model.ICHK_LoadingDone
{
    /// <summary>
    /// No explicit values, so each value is its position and reordering changes any stored number.
    /// </summary>
    public enum ControlTypeEnum
    {
        单行文本框,
        多行文本框,
        下拉框,
        日期,
        Label文本,
        // 其他模块使用的同值名称
        Lable = 单行文本框,
        TextBox = 多行文本框,
        ComboBox = 下拉框,
        DateTime = 日期,
        Label = Label文本
    }
}
