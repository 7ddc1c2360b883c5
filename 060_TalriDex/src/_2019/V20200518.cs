/*
 * Replaces the stored procedure p_bratalin_getCommonCKBasicDataByTrustIDV2 by dropping it if
 * present and then creating it. The procedure first builds a comma-separated list of
 * T_CK_CheckCurrencyCommonInfo columns from syscolumns, leaving out columns whose xtype is 34. It
 * then joins that table to T_CK_CheckCommonInfo and T_CK_CheckFlowInfo on SampleID and FC, keeps
 * only rows that are not deleted and that match the three parameters, and orders the result by
 * SampleID.
 */
using BRARITOR;
using ZR.Common;
using System;
using System.Collections.Generic;
using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;



namespace TalriDex._2019
{
    class V20200518 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The column list begins as NULL, so isnull(@table_a_columns+',','') yields an empty
            // string for the first column. For columns A and B this builds a.[A],a.[B]. The
            // parameter values are passed to sp_executesql separately instead of being
            // concatenated into the text, and print only echoes the built statement as a message.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_bratalin_getCommonCKBasicDataByTrustIDV2'))
                        DROP PROCEDURE p_bratalin_getCommonCKBasicDataByTrustIDV2",
                @"CREATE PROCEDURE [dbo].[p_bratalin_getCommonCKBasicDataByTrustIDV2]
@trustID varchar(50),
@zrCode varchar(50),
@FC varchar(50)
AS
BEGIN  
DECLARE @table_a_columns VARCHAR(7000)
DECLARE @sql_text NVARCHAR(MAX)

	SELECT @table_a_columns=isnull(@table_a_columns+',','')+'a.'+quotename(Name) FROM syscolumns 
		WHERE ID IN(object_id('T_CK_CheckCurrencyCommonInfo')) AND xtype <> 34
	
	SET @sql_text = 'SELECT ' + @table_a_columns + ',b.*,c.* FROM T_CK_CheckCurrencyCommonInfo a,T_CK_CheckCommonInfo b,T_CK_CheckFlowInfo c';
	SET @sql_text=@sql_text+' WHERE a.SampleID = b.SampleID AND a.FC=b.FC AND a.SampleID=c.SampleID AND a.FC=c.FC';
SET @sql_text=@sql_text+' AND a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0';
SET @sql_text=@sql_text+' AND a.FC=@FC';
SET @sql_text=@sql_text+' AND b.TrustID=@trustID';
SET @sql_text=@sql_text+' AND b.ZRCode=@zrCode';
SET @sql_text=@sql_text+' order by b.SampleID ';

print(@sql_text)
EXEC sp_executesql @sql_text, N'@trustID varchar(50), @zrCode varchar(50), @FC varchar(50)', @trustID, @zrCode, @FC

END"

            });
        }
    }
}
