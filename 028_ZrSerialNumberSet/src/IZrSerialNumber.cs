/*
 * Declares the generator contract that hands out trust, sample, report and record IDs as IdInfo
 * values, reports the highest serial numbers already used under one trust, and exposes the SQL for
 * restarting serials along with a settings check.
 */
using System;
using System.Collections.Generic;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;

namespace ZrSerialNumberSet
{
    public interface IZrSerialNumber
    {
        IdInfo[] GetNextSampleID(int count);
        IdInfo GetNextReportID(string sampleID, bratalinEnum.WhenReportIDCreateAction whenReportIDCreateAction);
        IdInfo GetNextRecordID(string sampleID, string reportID, bratalinEnum.WhenRecordIDCreateAction whenRecordIDCreateAction);
        /// <summary>
        /// 获取下一个委托编号
        /// </summary>
        IdInfo GetNextTrustID();
        /// <summary>
        /// 查询该委托编号下的 样品编号、报告编号中、记录编号最大的 序列号
        /// </summary>
        /// <returns>请判断返回值中item1 item2 item3 是否大于0, 如果值小于等于0 说明还没有生成相关信息</returns>
        Tuple<int, int, int> GetMaxTRRIDSerialNumWhenSameTrust(string trustID);

        /// <summary>
        /// The false argument makes calls compile with only a warning, so existing callers keep
        /// building while they move to GetResetRestartSerial.
        /// </summary>
        [Obsolete("请调用 GetResetRestartSerial",false)]
        bool ResetRestartSerial(bool trustID, bool sampleID, bool reportID, bool recordID);

        List<string> GetResetRestartSerial(bool trustID, bool sampleID, bool reportID, bool recordID);

        /// <summary>
        /// 获取已经完成的用于重启序列的Sql
        /// </summary>
        List<string> GetDoneSqls();

        int GetOperateID();

        bool IsRestartSerial { get; }

        /// <summary>
        /// 判断是否可用
        /// </summary>
        Tuple<bool, string> IsSettingOK();
    }
}
