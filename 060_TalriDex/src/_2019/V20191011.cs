/*
 * Replaces whatever default constraint is on PrintType in T_CK_ReportPrint with a fixed-name
 * default of '报告'. The drop script must come before the add, because a column accepts only one
 * default constraint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

//钢管瓷检验检测系统数据库管理端  

namespace TalriDex._2019
{
    class V20191011 : UpBase, IUp
    {
        //报告打印
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The current name is read from sys.columns and sys.default_constraints and dropped
            // through EXEC, since DROP CONSTRAINT takes no variable. With no default, the LEFT
            // JOIN leaves @check_name NULL, NULL<>'' is not true, and only the ELSE message
            // prints.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                @"DECLARE @check_name VARCHAR(100)
                    SELECT @check_name=b.name FROM sys.columns a 
                    LEFT JOIN sys.DEFAULT_constraints b on a.default_object_id=b.object_id
                    where a.object_id = OBJECT_ID(N'T_CK_ReportPrint') AND a.name='PrintType'
                    if(@check_name<>'')
                    BEGIN
                      PRINT '删除约束'+@check_name
	                    EXEC('alter table T_CK_ReportPrint drop constraint '+ @check_name)
                    END
                    ELSE
                     PRINT '没有约束'"
                , "ALTER TABLE T_CK_ReportPrint ADD CONSTRAINT bratalin_default_rep20191012 DEFAULT '报告' FOR PrintType"
            });
        }
    }
}
