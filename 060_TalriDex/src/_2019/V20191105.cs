using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    /// <summary>
    /// Recreates p_getSampleIDs by dropping it first, since CREATE PROCEDURE fails when the
    /// procedure already exists.
    /// </summary>
    internal class V20191105 : UpBase, IUp
    {
        /// <summary>
        /// The procedure joins the SampleIDs of one trust and business code into a comma list with
        /// FOR XML PATH, and STUFF removes the leading comma, so A1, A2 gives "A1,A2".
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_getSampleIDs'))
                        DROP PROCEDURE p_getSampleIDs",
                @"CREATE PROCEDURE [dbo].[p_getSampleIDs]
                        @trustID varchar(50),
                        @fc varchar(50),
                        @zrCode varchar(20)
                        AS
                        BEGIN
                         SELECT TOP 1 STUFF((SELECT ',' + SampleID FROM T_CK_CheckCommonInfo WHERE TrustID = a.TrustID AND ZRCode=a.ZRCode AND FC=a.FC AND IsDel=a.IsDel FOR XML PATH('')), 1, 1, '') AS ids FROM T_CK_CheckCommonInfo a
							                                                    WHERE TrustID=@trustID AND FC=@fc AND ZRCode=@zrCode AND IsDel=0
                        END"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
