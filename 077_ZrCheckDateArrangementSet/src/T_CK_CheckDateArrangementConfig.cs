/*
 * Plain data holder for one row of T_CK_CheckDateArrangementConfig.
 * BllCheckDateArrangement.GetConfig fills it, and its Add and Update read it; the class has no
 * logic of its own.
 */
using System;

namespace ZrCheckDateArrangementSet
{
    /// <summary>
    /// T_CK_CheckDateArrangementConfig 检测日期安排设置（触发控件/字段改变时按公式计算被计算控件/字段的日期）
    /// </summary>
    [Serializable]
    public class T_CK_CheckDateArrangementConfig
    {
        /// <summary>
        /// Ignored by Update, which takes the row ID as a separate argument.
        /// </summary>
        public int RowID { get; set; }
        public string ZrCode { get; set; }
        public string FC { get; set; }
        public bool Disabled { get; set; }
        /// <summary>
        /// Day count used by the formulas. A NULL value reads as 0.
        /// </summary>
        public int TimeValue { get; set; }
        public string TriggerDescription { get; set; }
        public string TriggerType { get; set; }
        public string TriggerControlOrField { get; set; }
        public string TriggerScriptTableNames { get; set; }
        public string TriggerCondition { get; set; }
        public string CalculatedControlOrField { get; set; }
        public string UsedToComputeControlOrField { get; set; }
        public string CalculationFormula { get; set; }
        /// <summary>
        /// Ages separated by "," or "、". An empty value applies the setting to every age.
        /// </summary>
        public string AgeDay { get; set; }
        public string CurrentStep { get; set; }
    }
}
