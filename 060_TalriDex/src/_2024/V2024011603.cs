/*
 * Returns one Classify.Code step with two guarded CREATE TABLE statements, for T_HM_UploadData and
 * T_HM_UploadDatas, whose names differ only by the final s. Both tables carry a bigint DataId
 * defaulting to 0. Later steps extend only T_HM_UploadData: V20240417 adds IsCanUpload and
 * LastModifyDateTime, and V20240418 adds the HaiMaidetectionTest columns.
 */
using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2024
{
    /// <summary>
    /// Creates the TalmeTor upload header table and its detail table; each create is skipped if the
    /// table already exists, so reruns change nothing.
    /// </summary>
    class V2024011603 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // In T_HM_UploadData only CreateUser is NOT NULL without a default, so every insert
            // must supply it. SampleCount starts at 1, TalmeTorStatus and DataId at 0, and
            // AReportGroupId defaults to 0 but stays nullable. T_HM_UploadDatas holds NameCN,
            // NameEN, ValueText, ValueType (default 0) and CheckResult next to its DataId. The
            // leading spaces inside the strings only indent the SQL text.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                "IF(object_id('T_HM_UploadData','U') IS NULL) CREATE TABLE [dbo].[T_HM_UploadData] (\r\n" +
                $"                        [RowID] bigint NOT NULL PRIMARY KEY IDENTITY(1,1),\r\n" +
                $"                        [IsDel] bit NOT NULL DEFAULT ((0)) ,\r\n" +
                $"                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,\r\n" +
                $"                        [CreateUser] nvarchar(10) COLLATE Chinese_PRC_CI_AS  NOT NULL,\r\n" +
                $"                        [ReportID] nvarchar(50) COLLATE Chinese_PRC_CI_AS  NULL,\r\n" +
                $"                        [AReportGroupId] bigint DEFAULT ((0)) NULL,\r\n" +
                $"                        [AgeDay] nvarchar(10) COLLATE Chinese_PRC_CI_AS  NULL,\r\n" +
                $"                        [ZrCode] varchar(10) COLLATE Chinese_PRC_CI_AS  NULL,\r\n" +
                $"                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS  NULL,\r\n" +
                $"                        [SC] char(10) COLLATE Chinese_PRC_CI_AS  NULL,\r\n" +
                $"                        [SampleCount] int DEFAULT ((1)) NOT NULL,\r\n" +
                $"                        [DataId] bigint DEFAULT ((0)) NOT NULL,\r\n" +
                $"                        [TalmeTorUploadDateTime] datetime  NULL,\r\n" +
                $"                        [TalmeTorStatus] int DEFAULT ((0)) NOT NULL,\r\n" +
                $"                        [TalmeTorLastMessage] nvarchar(1000) COLLATE Chinese_PRC_CI_AS  NULL\r\n" +
                $"                       )",
                $"IF(object_id('T_HM_UploadDatas','U') IS NULL) CREATE TABLE [dbo].[T_HM_UploadDatas] (\r\n" +
                $"                        [RowID] bigint NOT NULL PRIMARY KEY IDENTITY(1,1),\r\n" +
                $"                        [IsDel] bit NOT NULL DEFAULT ((0)) ,\r\n" +
                $"                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,\r\n" +
                $"                        [DataId] bigint DEFAULT ((0)) NOT NULL,\r\n" +
                $"                        [NameCN] nvarchar(50) COLLATE Chinese_PRC_CI_AS  NULL,\r\n" +
                $"                        [NameEN] varchar(50) COLLATE Chinese_PRC_CI_AS  NULL,\r\n" +
                $"                        [ValueText] nvarchar(200) COLLATE Chinese_PRC_CI_AS  NULL,\r\n" +
                $"                        [ValueType] int DEFAULT ((0)) NULL,\r\n" +
                $"                        [CheckResult] nvarchar(10) COLLATE Chinese_PRC_CI_AS  NULL\r\n" +
                $"                        )",
            });
        }
    }
}
