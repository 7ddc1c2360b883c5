/*
 * Holds the details of one report handover: identifiers that tie a sample, commission order and
 * report together, the people and mailing details involved, the signature as raw bytes, and
 * received or temporarily stored states with their timestamps. It has no logic: every member is an
 * auto-property, so strings, the byte array and the nullable dates start as null and the flags
 * start as false until a caller sets them.
 */
using System;
using System.Data.SqlClient;

namespace FenmeFen.ReportReceive
{
    /// <summary>
    /// Nothing ties the flags to their companion fields: IsReceived can be true while 领取时间 is null,
    /// and setting IsTempSave neither requires nor clears TempSavePerson, TempSavePersonID or
    /// TempSaveDate, so readers must check both. AgeDay is a string, so any day arithmetic needs
    /// parsing first.
    /// </summary>
    public class ItemReportReceive
    {
        /// <summary>
        /// 样品编号
        /// </summary>
        public string ZrCode { get; set; }
        /// <summary>
        /// 委托单编号
        /// </summary>
        public string TrustID { get; set; }
        /// <summary>
        /// 样品唯一标识
        /// </summary>
        public string SampleID { get; set; }
        /// <summary>
        /// 报告编号
        /// </summary>
        public string ReportID { get; set; }
        /// <summary>
        /// 领取人
        /// </summary>
        public string 领取人 { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        public string 经办人 { get; set; }
        /// <summary>
        /// 委托人
        /// </summary>
        public string 委托人 { get; set; }
        /// <summary>
        /// 委托单位
        /// </summary>
        public string 委托单位 { get; set; }
        /// <summary>
        /// 收件单位
        /// </summary>
        public string 收件单位 { get; set; }
        /// <summary>
        /// 收件人
        /// </summary>
        public string 收件人 { get; set; }
        /// <summary>
        /// 收件电话
        /// </summary>
        public string 收件电话 { get; set; }
        /// <summary>
        /// 邮寄地址
        /// </summary>
        public string 邮寄地址 { get; set; }
        /// <summary>
        /// 邮编
        /// </summary>
        public string 邮编 { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string 备注 { get; set; }
        /// <summary>
        /// 报告交接方式
        /// </summary>
        public string 报告交接方式 { get; set; }
        /// <summary>
        /// 领取人签字
        /// </summary>
        public byte[] 领取人签字 { get; set; }
        /// <summary>
        /// 领取时间
        /// </summary>
        public DateTime? 领取时间 { get; set; }
        /// <summary>
        /// 取样天
        /// </summary>
        public string AgeDay { get; set; }

        /// <summary>
        /// 是否已完成领取
        /// </summary>
        public bool IsReceived { get; set; }

        /// <summary>
        /// 是否暂存
        /// </summary>
        public bool IsTempSave { get; set; }
        /// <summary>
        /// 暂存人
        /// </summary>
        public string TempSavePerson { get; set; }
        /// <summary>
        /// 暂存人证件号码
        /// </summary>
        public string TempSavePersonID { get; set; }
        /// <summary>
        /// 暂存时间
        /// </summary>
        public DateTime? TempSaveDate { get; set; }
        /// <summary>
        /// 项目GUID
        /// </summary>
        public string ProjectGuid { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }
    }
}
