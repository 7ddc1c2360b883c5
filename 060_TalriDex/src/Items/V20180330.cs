/*
 * Adds a nullable FC varchar(100) column to every user table (sys.objects type 'u') that lacks
 * one, going through the tables with a cursor in name order.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 增加FC 字段
    /// </summary>
    class V20180330 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The syscolumns check skips any table that already has FC, so a rerun changes
            // nothing. The table name is joined into dynamic SQL because ALTER TABLE cannot take a
            // variable. The loop stops when @@FETCH_STATUS is no longer 0.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {

                @"DECLARE @tableName VARCHAR(50)
                    DECLARE @number int
                    SET @number=1
                    DECLARE cur_test CURSOR FOR
                    SELECT name FROM sys.objects WHERE type='u' ORDER BY name
                    OPEN cur_test
                    FETCH NEXT FROM cur_test INTO @tableName
                    WHILE  @@FETCH_STATUS =0
                    BEGIN
	                    IF NOT EXISTS (SELECT * FROM syscolumns WHERE name='FC' AND id=object_id(@tableName))
	                    BEGIN
		                    EXEC('ALTER TABLE '+@tableName+' ADD FC varchar(100)')
	                    END
	                    FETCH NEXT FROM cur_test INTO @tableName
                    END
                    CLOSE cur_test
                    DEALLOCATE cur_test" });


            return tl;
        }
    }
}
