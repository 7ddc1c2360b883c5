/*
 * Turns file-type text into SampleFileEnum values. ToSampleFileEnum matches fixed display names,
 * treating 委托报告 as an alias of 报告, then falls back to exact member-name parsing and throws for
 * anything else. ToSampleFileEnumSpecial first redirects the three report names according to
 * whether files are keyed by sample ID, then hands every other name to ToSampleFileEnum.
 */
using System;

namespace BRARITOR.Model.Enums
{
    public class SampleFileEnumInstance
    {
        /// <summary>
        /// Example: "Xls" misses every case, passes IsDefined and parses to Xls (30), while "xls"
        /// fails the case-sensitive IsDefined check and throws.
        /// </summary>
        public static SampleFileEnum ToSampleFileEnum(string name)
        {
            switch (name)
            {
                case "报告":
                // 委托报告 has no member of its own and resolves to the same value as 报告.
                case "委托报告":
                    return SampleFileEnum.报告;
                case "委托书":
                    return SampleFileEnum.委托书;
                case "委托书附件":
                    return SampleFileEnum.委托书附件;
                case "记录表":
                    return SampleFileEnum.记录表;
                case "报告封面":
                    return SampleFileEnum.报告封面;
                case "试验流转单":
                    return SampleFileEnum.试验流转单;
                case "任务单":
                    return SampleFileEnum.任务单;
                case "流转卡":
                    return SampleFileEnum.流转卡;
                case "样品报告":
                    return SampleFileEnum.样品报告;
                case "样签":
                    return SampleFileEnum.样签;
                case "web送检单":
                    return SampleFileEnum.web送检单;
                case "报告源文件":
                    return SampleFileEnum.报告源文件;
                default:
                    // The enum's other members (Record, Xls ...) are file types by their own
                    // names. Any other name, including null or empty, throws with the offending
                    // name in the message.
                    if (name != null && Enum.IsDefined(typeof(SampleFileEnum), name)) return (SampleFileEnum)Enum.Parse(typeof(SampleFileEnum), name);
                    throw new Exception("BRARITOR.Model.Enums.SampleFileEnumInstance" + " 未知的文件类型：" + name);
            }
        }

        /// <summary>
        /// For 报告, 委托报告 or 样品报告 this returns 样品报告 when isBySampleID is true, the default, and 报告
        /// otherwise; for example ("样品报告", false) yields 报告.
        /// </summary>
        public static SampleFileEnum ToSampleFileEnumSpecial(string name, bool isBySampleID = true)
        {
            switch (name)
            {
                case "报告":
                case "委托报告":
                case "样品报告":
                    return isBySampleID ? SampleFileEnum.样品报告 : SampleFileEnum.报告;
                default:
                    break;
            }

            // Every other name, null included, gets the ordinary mapping and therefore the same
            // exception for unknown text.
            return SampleFileEnumInstance.ToSampleFileEnum(name);
        }
    }
}
