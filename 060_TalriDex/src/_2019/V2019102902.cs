/*
 * Replaces three stored procedures by dropping each one if it exists and then creating it again.
 * The work is returned as six Classify.Code statements in drop-then-create pairs.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    class V2019102902 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Each CREATE PROCEDURE sits in its own string after its DROP, because SQL Server
            // requires CREATE PROCEDURE to begin its batch and rejects a name that already exists.
            // p_getSampleIDs uses FOR XML PATH to join the SampleID of every row with the same
            // TrustID, regardless of IsDel, FC or ZRCode, and STUFF removes the leading comma. For
            // example, rows A, B and C give ',A,B,C', which becomes 'A,B,C'. The outer filter only
            // decides whether a row comes back at all. The two client procedures may return zero
            // or several rows.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_getSampleIDs'))
                        DROP PROCEDURE p_getSampleIDs",
                @"CREATE PROCEDURE [dbo].[p_getSampleIDs]
                        @trustID varchar(50),
                        @fc varchar(50),
                        @zrCode varchar(20)
                        AS
                        BEGIN
                         SELECT TOP 1 STUFF((SELECT ',' + SampleID FROM T_CK_CheckCommonInfo WHERE TrustID = a.TrustID FOR XML PATH('')), 1, 1, '') AS ids FROM T_CK_CheckCommonInfo a
											WHERE TrustID=@trustID AND FC=@fc AND ZRCode=@zrCode AND IsDel=0
                        END",

                @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_getTrustClientName'))
                        DROP PROCEDURE p_getTrustClientName",
                @"CREATE PROCEDURE [dbo].[p_getTrustClientName]
                        @projectGuid varchar(50),
                        @fc varchar(50)
                        AS
                        BEGIN
							SELECT TurstClientName FROM T_SYS_Project WHERE ProjectGuid=@projectGuid AND FC=@fc AND IsDel=0
                        END",

                @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_getTrustClientTel'))
                        DROP PROCEDURE p_getTrustClientTel",
                @"CREATE PROCEDURE [dbo].[p_getTrustClientTel]
                        @projectGuid varchar(50),
                        @fc varchar(50)
                        AS
                        BEGIN
							SELECT TurstClientTel FROM T_SYS_Project WHERE ProjectGuid=@projectGuid AND FC=@fc AND IsDel=0
                        END",
            });
        }
    }
}
