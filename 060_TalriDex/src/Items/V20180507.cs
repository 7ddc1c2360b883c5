/*
 * Returns one T-SQL batch that walks every user table and adds a char(36) SampleGuid column to
 * each table that has both a zrcode and a sampleid column but no SampleGuid yet. Tables missing
 * either key column are skipped, and a table that already has SampleGuid is left alone, so running
 * the batch again only touches tables still without the column.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 样品添加样品Guid主键
    /// </summary>
    class V20180507 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            // The cursor reads table names from sys.objects of type 'u' in name order, and
            // syscolumns is checked three times per table. The ALTER goes through EXEC with the
            // name concatenated in, because a table name cannot be passed as a variable in DDL.
            // Example: a table with ZRCode and SampleID gets SampleGuid, while a table with only
            // ZRCode is passed over.
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {
                #region 试验子表添加SampleGuid
@"DECLARE @tableName VARCHAR(50)
                    DECLARE @number int
                    SET @number=1
                    DECLARE cur_test CURSOR FOR
                    SELECT name FROM sys.objects WHERE type='u' ORDER BY name
                    OPEN cur_test
                    FETCH NEXT FROM cur_test INTO @tableName
                    WHILE  @@FETCH_STATUS =0
                    BEGIN
	                    IF EXISTS (SELECT * FROM syscolumns WHERE name='zrcode' AND id=object_id(@tableName))
	                    BEGIN
		                    IF EXISTS (SELECT * FROM syscolumns WHERE name='sampleid' AND id=object_id(@tableName))
		                    BEGIN
				                IF NOT EXISTS (SELECT * FROM syscolumns WHERE name='SampleGuid' AND id=object_id(@tableName))
			                    BEGIN
					                EXEC('ALTER TABLE '+@tableName+' ADD SampleGuid char(36)')
			                    END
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
