/*
 * Builds one T-SQL batch that changes column PriceReviewStatus of T_CK_CheckCommonInfo to tinyint
 * with a default of 0. GetScript returns it tagged Classify.Code. The batch drops any default
 * constraint bound to the column, alters the type, then adds a new default. That order matters
 * because SQL Server refuses ALTER COLUMN while a default constraint depends on the column.
 */
using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V2019071602 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            var tableName = "T_CK_CheckCommonInfo";
            // Despite its name, this value is a column name; it fills @column_name in the script.
            var tableName1 = "PriceReviewStatus";

            // With no default bound, the LEFT JOIN yields a NULL b.name, so @check_name is NULL
            // and the <> test is not true; the ELSE branch then only reports. The new constraint
            // suffix is floor(rand()*100000), e.g. rand 0.4213 gives 42130.
            var script = $"DECLARE @check_name VARCHAR(100)\r\n" +
                $"                        DECLARE @table_name VARCHAR(100)\r\n" +
                $"                        DECLARE @column_name VARCHAR(100)\r\n" +
                $"                        DECLARE @constraint_name VARCHAR(100)\r\n" +
                $"                        SET @table_name='{tableName}'\r\n" +
                $"                        SET @column_name='{tableName1}'\r\n" +
                $"                        SET @constraint_name='bratalin_default_0_'+ CAST(floor(rand()*100000) AS VARCHAR(6))\r\n" +
                $"                        SELECT @check_name=b.name FROM sys.columns a \r\n" +
                $"                        LEFT JOIN sys.DEFAULT_constraints b on a.default_object_id=b.object_id\r\n" +
                $"                        where a.object_id = OBJECT_ID(@table_name) AND a.name=@column_name\r\n" +
                $"                        if(@check_name<>'')\r\n" +
                $"                        BEGIN\r\n" +
                $"                            SELECT '删除约束:'+ @check_name\r\n" +
                $"\t                        EXEC('ALTER TABLE ' + @table_name + ' DROP CONSTRAINT ' + @check_name)\r\n" +
                $"                        END\r\n" +
                $"                        ELSE\r\n" +
                $"                        BEGIN\r\n" +
                $"                         SELECT '没有约束'\r\n" +
                $"                        END\r\n" +
                $"\t                        EXEC('ALTER TABLE ' + @table_name +' ALTER COLUMN '+ @column_name + ' tinyint')\r\n" +
                $"\t                        EXEC('ALTER TABLE ' + @table_name +' ADD CONSTRAINT '+ @constraint_name + ' DEFAULT (0) FOR '+ @column_name)";
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { script });
        }
    }
}
