namespace BRARITOR.Model.Enums
{
    /// <summary>
    /// Values are fixed numbers, so persisted codes stay valid only if existing numbers are never
    /// reassigned.
    /// </summary>
    public enum SampleFileEnum
    {
        未定义 = 0,
        报告 = 1,
        委托书 = 2,
        委托书附件 = 3,
        记录表 = 4,
        报告封面 = 5,
        试验流转单 = 6,
        任务单 = 7,
        流转卡 = 8,
        样品报告 = 9,
        样签 = 10,
        web送检单 = 11,
        报告源文件 = 12,
        记录表附件 = 13
    }
}
