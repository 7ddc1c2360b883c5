/*
 * Carries the data of one trust save between steps: identifiers, age values, save mode and
 * grouping flags, numbering parameters and SQL statements collected with their parameter lists.
 * SampleIDs and SampleGuids hold one slot per grouped sample. ResetSampleIDs and CreateSampleGuids
 * size these arrays from SameTrustGroupCount, so that count must be set before either is called.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BRARITOR.Model;
using ZrCHKFormBase;
using ZrSerialNumberSet;

namespace ZrTrust.BLL
{
    public class TrustSaveParams
    {
        public string TrustGuid { get; set; }
        /// <summary>
        /// One GUID per sample in the group, sized and filled by the methods below.
        /// </summary>
        public string[] SampleGuids { get; set; }
        public string FC { get; set; }
        public string ZRCode { get; set; }
        /// <summary>
        /// Has the same length as SampleGuids right after ResetSampleIDs.
        /// </summary>
        public string[] SampleIDs { get; set; }
        public string TrustID { get; set; }
        public string OriginalReportID { get; set; }
        public string ReportID { get; set; }
        public string RecordID { get; set; }
        public string InspectID { get; set; }
        public string TaskID { get; set; }

        /// <summary>
        /// 检验年龄（从天为单位）
        /// </summary>
        public string[] AllAgeDay { get; set; }
        /// <summary>
        /// 当前年龄（从天为单位）
        /// </summary>
        public string NowAgeDay { get; set; }

        /// <summary>
        /// 保存方式
        /// </summary>
        public SaveTypeEnum SaveType { get; set; }
        /// <summary>
        /// 是否增加围单
        /// </summary>
        public bool IsAddGroupTrust { get; set; }
        /// <summary>
        /// 是否增加逢检
        /// </summary>
        public bool IsAddGroupInspect { get; set; }
        /// <summary>
        /// 保存操作类型
        /// </summary>
        public TrustSaveAction TrustSaveAction { get; set; }
        /// <summary>
        /// 相同的委托数量
        /// </summary>
        public int SameTrustGroupCount { get; set; }
        /// <summary>
        /// 是否手工设置编号
        /// </summary>
        public bool IsManualCode { get; set; }
        /// <summary>
        /// 食品、饲料的资质分类
        /// </summary>
        public string QualificationClassify { get; set; }
        /// <summary>
        /// 新增任务、检测统计、委托的完成信息等数据的sql的保存集合
        /// </summary>
        public List<string> ListSql { get; set; }
        /// <summary>
        /// 新增任务、检测统计、委托的完成信息等数据的sql的保存集合的参数集合
        /// </summary>
        public List<List<SqlParameter>> ListSqlParams { get; set; }
        public string CUSCheckCommonInfoRowID { get; set; }
        public string SampleCode { get; set; }
        /// <summary>
        /// 调整编号需要的相关参数
        /// </summary>
        public IDParams IDParams { get; set; }
        /// <summary>
        /// 检测处理结果判定类型
        /// </summary>
        public CheckClassifyEnum CheckClassify { get; set; }
        /// <summary>
        /// 修改保存的原因
        /// </summary>
        public string ModifyReason { get; set; }
        public void ResetSampleIDs()
        {
            // Both arrays are replaced with arrays of nulls, discarding earlier IDs and GUIDs. A
            // count of zero gives empty arrays; a negative count throws OverflowException.
            SampleIDs = new string[SameTrustGroupCount];
            SampleGuids = new string[SameTrustGroupCount];
        }
        public void CreateSampleGuids()
        {
            // Only SampleGuids is replaced, so if SameTrustGroupCount changed since
            // ResetSampleIDs, the two arrays can differ in length.
            SampleGuids = new string[SameTrustGroupCount];
            for (int i = 0; i < SampleGuids.Length; i++)
            {
                // Each slot gets a fresh random GUID in the default 36-character hyphenated form,
                // so a second call replaces all earlier values.
                SampleGuids[i] = Guid.NewGuid().ToString();
            }
        }
    }
}
