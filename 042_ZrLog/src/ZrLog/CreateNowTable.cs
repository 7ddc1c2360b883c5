/*
 * Creates a log table with a fixed set of columns under the name it is given, as soon as it is
 * constructed.
 */
using System;

namespace ZrLog
{
    class CreateNowTable
    {
        internal CreateNowTable(string tableName)
        {
            // The object_id check makes repeated calls harmless; an existing table is left as is.
            const string sqlCreateTable =
@"IF(object_id('{0}','U') IS NULL) CREATE TABLE {0} ([RowID] bigint NOT NULL IDENTITY(1,1) primary key,[CreateDateTime] datetime NOT NULL DEFAULT (getdate()),[UserCode] varchar(20) NOT NULL,[UserName] nvarchar(10) NOT NULL,[Text] nvarchar(500) NOT NULL,[Ip] varchar(20) NULL,[FC] varchar(50) NULL,[SC] char(10) NULL,[Type] nvarchar(20) NULL,[Ver] varchar(20) NULL,[MachineInfo] varchar(30) NOT NULL)";

            string createSql = string.Format(sqlCreateTable, tableName);
            BRARITOR.Runtime.SQLObbeVik.ExecuteSql(createSql);
        }
    }
}
