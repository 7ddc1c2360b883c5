using System.Collections.Generic;
using System.Drawing;
using ZrCHKFormBase;

namespace ZrProcessInterface
{
    /// <summary>
    /// 点击被修改过的字段时打开该字段的修改日志
    /// </summary>
    public delegate void ShowUpdateLogHandler(string SampleID, string FieldName);

    /// <summary>
    /// 试验处理窗体（ZrProcess.FormProcess）按名称反射创建后，调用方通过此接口使用它
    /// </summary>
    public interface IZrProcessRefelection
    {
        /// <summary>
        /// 按样品、龄期、检测类型和操作类型初始化窗体；返回 false 时窗体不显示
        /// </summary>
        bool Initial(string sampleID, string ageDay, string zrCode, OperationTypeEnum operationType, string currentStep = "试验");

        /// <summary>
        /// 给被修改过的字段的控件标上背景色，点击时用 ShowUpdateLog 显示修改日志
        /// </summary>
        void SetLogFields(List<string> ListFieldName, Color BackColor, ShowUpdateLogHandler ShowUpdateLog);
    }

    /// <summary>
    /// 试验处理的保存方式：暂存或试验通过
    /// </summary>
    public enum ProcessSaveModeEnum
    {
        Temp,
        Trial,
    }
}
