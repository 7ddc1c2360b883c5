/*
 * Walks the user tables whose names match 'T_CHK_%' and sets SampleID to VARCHAR(100) in each one
 * that has that column, all in one T-SQL batch tagged Classify.Code.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190611 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // ALTER TABLE cannot take a table name from a variable, so each statement is built as
            // text and run with EXEC. The first FETCH primes @@FETCH_STATUS, and the FETCH at the
            // end of the loop moves to the next name. CLOSE and DEALLOCATE free the name cur_test
            // for a later run. In LIKE, each _ matches any single character.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"DECLARE @tn VARCHAR(50)
                        DECLARE cur_test CURSOR FOR
                        SELECT name FROM sys.objects where type='U' and name LIKE 'T_CHK_%' ORDER BY name
                        OPEN cur_test
                        FETCH NEXT FROM cur_test INTO @tn
                        WHILE  @@FETCH_STATUS =0
                        BEGIN	
	                        IF EXISTS (SELECT * FROM syscolumns WHERE id=object_id(@tn) AND name='SampleID') 
	                        BEGIN
		                        EXEC('ALTER TABLE '+@tn+' ALTER COLUMN SampleID VARCHAR(100)')
	                        END
	                        FETCH NEXT FROM cur_test INTO @tn
                        END
                        CLOSE cur_test
                        DEALLOCATE cur_test
                        "
            });
        }
    }
}
