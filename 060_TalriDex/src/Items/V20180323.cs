/*
 * Creates the log table T_Log_ReportBack_InReport as one Classify.Code script, holding user name,
 * IP, trust, sample, report and AgeDay text columns.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 后台上报检测室操作记录
    /// </summary>
    class V20180323 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // CreateDateTime defaults to the insert time and IsDel to 0. SampleID starts as
            // varchar(10), and V20180418 widens it to varchar(50).
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { 
                @"CREATE TABLE [dbo].[T_Log_ReportBack_InReport](
	                [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1),
	                [CreateDateTime] [datetime] DEFAULT getdate(),
	                [IsDel] [bit]  DEFAULT 0,
	                [TrustID] [varchar](100) NULL,
	                [SampleID] [varchar](10) NULL,
	                [ReportID] [varchar](100) NULL,
	                [AgeDay] [varchar](10) NULL,
	                [UserName] [nvarchar](10) NULL,
	                [IP] [nvarchar](20) NULL)" });


            return tl;
        }
    }
}
