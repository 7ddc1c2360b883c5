/*
 * Finds an index on T_RP_ReportModel that joins to the ModelID column and drops it as a constraint
 * with dynamic SQL. The table and column names are held in variables.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 删除ModelID自增列
    /// </summary>
    class V2018041202 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // If the lookup finds no row, @constraintName stays NULL. len(NULL) is NULL, so the IF
            // skips and nothing is dropped. If several rows match, only the one name left in the
            // variable is dropped.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { 
            @"DECLARE @tableName varchar(50)
                    DECLARE @columnName varchar(50)
                    DECLARE @constraintName varchar(50)
                    SET @tableName='T_RP_ReportModel'
                    SET @columnName='ModelID'
                    SELECT @constraintName=a.name FROM sys.indexes a LEFT JOIN sys.columns b ON a.object_id=b.object_id AND a.index_id=b.column_id WHERE a.object_id = object_id(@tableName) 
                    AND b.name=@columnName
                    IF len(@constraintName)>0 BEGIN
                    EXEC ('alter table '+ @tableName +' drop constraint '+@constraintName)
                    END"
            });


            return tl;
        }
    }
}
