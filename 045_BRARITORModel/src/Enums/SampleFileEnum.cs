/*
 * Sample file type codes. ToSampleFileEnum maps the display names of members 1–12 through explicit
 * cases, so renaming one of those members does not change the text it accepts. Every other member,
 * including 记录表附件 and codes 14–41, is matched by its exact, case-sensitive name, so renaming it
 * does.
 */
namespace BRARITOR.Model.Enums
{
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
        记录表附件 = 13,
        // 其他模块按名称使用的文件类型（名称即文件类型文本，故各自成值）
        Report = 14,
        TrustReport = 15,
        /// <summary>
        /// No member takes code 16; TrustReport is 15 and Record is 17.
        /// </summary>
        Record = 17,
        记录表文件 = 18,
        Cover = 19,
        FlowCard = 20,
        SampleReport = 21,
        Sample = 22,
        PrintedReport = 23,
        View = 24,
        Industrymap = 25,
        meetingrecord = 26,
        Recordtemplate = 27,
        Voiceprint = 28,
        Dataprint = 29,
        Xls = 30,
        ReportPDF = 31,
        ReportTortenia = 32,
        ReportLorlalia = 33,
        JYJSJL = 34,
        原材料 = 35,
        砖瓦现场 = 36,
        砖瓦实验 = 37,
        砖瓦抗折 = 38,
        砂石 = 39,
        现场检测 = 40,
        砂浆 = 41
    }
}
