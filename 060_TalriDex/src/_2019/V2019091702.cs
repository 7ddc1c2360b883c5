/*
 * Replaces the stored procedure p_getTrustCount, alters one column's type, adds an IsDel flag to
 * T_Log_SampleInfo and fills that flag in, all in one list. The procedure counts
 * T_CK_CheckCommonInfo rows that match a trust ID, FC and ZRCode and have IsDel=0.
 */
using BRARITOR;
using ZR.Common;
using System.Collections.Generic;
using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;
using System.Dynamic;
using System;

namespace TalriDex._2019
{
    class V2019091702 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The closing UPDATE turns any NULL IsDel into 0. Without it, a filter such as IsDel=0
            // would leave those rows out, because NULL=0 is not true in SQL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                 @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_getTrustCount'))
                        DROP PROCEDURE p_getTrustCount",
              @"CREATE PROCEDURE [dbo].[p_getTrustCount]
                        @trustID varchar(50),
                        @fc varchar(50),
                        @zrCode varchar(20)
                        AS
                        BEGIN
                         SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE TrustID=@trustID AND FC=@fc AND ZRCode=@zrCode AND IsDel=0
                        END",
              getSql_AlterColumn("T_RP_ReportDataModel", "FormatDes", "varchar(50)"),
              getSql_AddColumn("T_Log_SampleInfo", "IsDel","bit", false,"0"),
              $"UPDATE T_Log_SampleInfo SET IsDel=0 WHERE IsDel Is NULL"
            });
        }
    }
}
