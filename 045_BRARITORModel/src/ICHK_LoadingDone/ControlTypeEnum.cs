/*
 * Control kinds (single-line text, multi-line text, dropdown, date, label), implicitly numbered
 * 0–4.
 */
namespace BRARITOR.Model.ICHK_LoadingDone
{
    public enum ControlTypeEnum
    {
        单行文本框,
        多行文本框,
        下拉框,
        日期,
        Label文本
    }
}
