/*
 * Back-fills SampleGuid in every user table except T_CK_CheckCommonInfo that has zrcode and
 * sampleid columns, copying the value from the matching master row in T_CK_CheckCommonInfo. It
 * depends on the master rows already carrying GUIDs, as V2018050702 sets them. It also depends on
 * each matched table already having the SampleGuid column, as V20180507 adds it.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 试验子表添加Guid初始值
    /// </summary>
    class V2018050703 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            // For each row with a NULL SampleGuid, the subquery takes the TOP 1 master row with
            // the same SampleID and ZRCode and IsDel=0; if no such row exists, the value stays
            // NULL. Example: a row with ZRCode 'A' and SampleID 'S1' gets the GUID of the live
            // master row ('A', 'S1'). The master table is excluded from the cursor, so it is never
            // updated from itself.
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {
                #region 试验子表添加Guid初始值
@"DECLARE @tableName VARCHAR(50)
                    DECLARE @tempGuid VARCHAR(50)
                    DECLARE @number int
                    SET @number=1
                    DECLARE cur_test CURSOR FOR
                    SELECT name FROM sys.objects WHERE type='u' AND name<>'T_CK_CheckCommonInfo' ORDER BY name
                    OPEN cur_test
                    FETCH NEXT FROM cur_test INTO @tableName
                    WHILE  @@FETCH_STATUS =0
                    BEGIN
	                    IF EXISTS (SELECT * FROM syscolumns WHERE name='zrcode' AND id=object_id(@tableName))
	                    BEGIN
		                    IF EXISTS (SELECT * FROM syscolumns WHERE name='sampleid' AND id=object_id(@tableName))
		                    BEGIN
				                EXEC('UPDATE a SET SampleGuid=(SELECT TOP 1 SampleGuid FROM T_CK_CheckCommonInfo b WHERE a.SampleID=b.SampleID AND a.ZRCode=b.ZRCode AND b.IsDel=0) FROM '+@tableName+'  a WHERE SampleGuid IS NULL')
		                    END
	                    END
	                    FETCH NEXT FROM cur_test INTO @tableName
                    END
                    CLOSE cur_test
                    DEALLOCATE cur_test"
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    } 
}
