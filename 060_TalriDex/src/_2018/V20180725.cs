/*
 * Replaces the stored procedure ProcViewPager. The first string drops it if sys.objects lists it
 * as a procedure, and the second string recreates it. The procedure counts the rows of @viewName
 * that match @condition into @recordTotal, then returns one page ordered by @orderString.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20180725 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The create sits in its own string because SQL Server requires CREATE PROCEDURE to be
            // the first statement of a batch. Rows are numbered with ROW_NUMBER over @orderString
            // and kept BETWEEN (@pageNo-1)*@pageSize+1 and @pageNo*@pageSize, so pageNo 3 with
            // pageSize 20 gives rows 41 to 60. The default @condition of '1=1' keeps every row.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                "IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ProcViewPager]') AND type in (N'P', N'PC'))\r\n                        drop procedure [ProcViewPager];",
                @"CREATE PROCEDURE [dbo].[ProcViewPager] (
								@recordTotal INT OUTPUT,           
								@viewName VARCHAR(800),      
								@fieldName VARCHAR(800) = '*',      
								@keyName VARCHAR(200) = 'Id',        
								@pageSize INT = 20,               
								@pageNo INT =1,
								@orderString VARCHAR(200),      
								@condition VARCHAR(800) = '1=1'
							)
							AS
							BEGIN 
								DECLARE @beginRow INT
								 DECLARE @endRow INT
								 DECLARE @tempLimit VARCHAR(200)
								 DECLARE @tempCount NVARCHAR(1000)
								 DECLARE @tempMain VARCHAR(1000)
								 set nocount on
								 DECLARE @whereString  varchar(800) 
								 SET @whereString  = @condition
								 SET @beginRow = (@pageNo - 1) * @pageSize    + 1
								 SET @endRow = @pageNo * @pageSize
								 SET @tempLimit = 'rows BETWEEN ' + CAST(@beginRow AS VARCHAR) +' AND '+CAST(@endRow AS VARCHAR) 
								 SET @tempCount = 'SELECT @recordTotal = COUNT(*) FROM (SELECT '+@keyName+' FROM '+@viewName+' WHERE '+@whereString+') AS my_temp'
								 EXECUTE sp_executesql @tempCount,N'@recordTotal INT OUTPUT',@recordTotal OUTPUT 
								 SET @tempMain = 'SELECT * FROM (SELECT ROW_NUMBER() OVER (order by '+@orderString+') AS rows ,'+@fieldName+' FROM '+@viewName+' WHERE '+@whereString+') AS main_temp WHERE '+@tempLimit
								 EXECUTE (@tempMain)
								 set nocount off
							END"
            });
        }
    }


}
