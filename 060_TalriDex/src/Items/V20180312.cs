/*
 * Returns one CREATE TABLE script for T_CM_TrustInfoFromExcelSetting, tagged Classify.Code,
 * through the explicit IUp.GetScript implementation.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180312 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // RowID is an identity key starting at 1, and CreateDateTime and IsDel get getdate()
            // and 0 when an insert leaves them out.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { @"CREATE TABLE [dbo].[T_CM_TrustInfoFromExcelSetting](
	                [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1),
	                [ControlName] [varchar](100) NULL,
	                [CellName] [varchar](10) NULL,
	                [CreateDateTime] [datetime] DEFAULT getdate(),
	                [IsDel] [bit]  DEFAULT 0)" });


            return tl;
        }
    }
}
