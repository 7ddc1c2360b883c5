/*
 * Returns one batch of schema scripts, tagged Classify.Code, that adds IsManual to
 * T_CHR_SettleOrder, makes T_CK_CheckCommonInfo.Qty an nvarchar(30) column and adds three
 * nvarchar(50) columns to T_CHR_SettleOrdersDry.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    internal class V20181207 : UpBase, IUp
    {

        public Tuple<Classify, List<string>> GetScript()
        {
            // The inline batch looks up the name of any default constraint on Qty and drops it.
            // With none, the LEFT JOIN leaves @check_name NULL, NULL<>'' is not true, and the
            // batch only prints a message. It sits before the Qty alter because SQL Server refuses
            // to alter a column that a default constraint depends on.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHR_SettleOrder","IsManual","bit",true,"0"),

                @"
                    DECLARE @check_name VARCHAR(100)

                    SELECT @check_name=b.name FROM sys.columns a 
                    LEFT JOIN sys.DEFAULT_constraints b on a.default_object_id=b.object_id
                    where a.object_id = OBJECT_ID(N'T_CK_checkcommoninfo') AND a.name='Qty'

                    if(@check_name<>'')
                    BEGIN
                      PRINT '删除约束'+@check_name
	                    EXEC('alter table T_CK_checkcommoninfo drop constraint '+ @check_name)
                    END
                    ELSE
                     PRINT '没有约束'
                    ",
                 getSql_AlterColumn("T_CK_CheckCommonInfo","Qty","nvarchar(30)"),
                 getSql_AddColumn("T_CHR_SettleOrdersDry","SettleMatters","nvarchar(50)",true,""),
                 getSql_AddColumn("T_CHR_SettleOrdersDry","SettleTime","nvarchar(50)",true,""),
                 getSql_AddColumn("T_CHR_SettleOrdersDry","SettleContent ","nvarchar(50)",true,"")
            });
        }
    }
}
