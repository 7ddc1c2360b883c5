/*
 * Removes the IsTemp column from T_CK_CheckCommonInfo and T_CK_CheckFlowInfo in four statements.
 * First, each table's constraint on that column is found by name and dropped; then the columns
 * themselves are dropped. SQL Server refuses DROP COLUMN while a constraint such as a default
 * still depends on the column, which is why the constraint statements come first in the list.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 删除IsTemp列
    /// </summary>
    class V2018051202 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            // The constraint is found among the table's child objects in sysobjects by a LIKE
            // pattern in which each underscore matches any single character. If nothing matches,
            // @ccName stays NULL, the <> test is not true and no drop runs. The column drops have
            // no existence guard, so they expect IsTemp to be present.
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {
                #region 删除 T_CK_CheckCommonInfo 表存储IsTemp的约束
@"DECLARE @ccName VARCHAR(100) SELECT @ccName=name FROM sysobjects WHERE parent_obj IN(SELECT id FROM sysobjects WHERE name='T_CK_CheckCommonInfo') AND name LIKE '%__IsTem__%' IF @ccName<>'' BEGIN EXEC('ALTER TABLE T_CK_CheckCommonInfo DROP CONSTRAINT ' +@ccName) END"
                #endregion
                #region 删除 T_CK_CheckFlowInfo 表存储IsTemp的约束
,@"DECLARE @ccName VARCHAR(100) SELECT @ccName=name FROM sysobjects WHERE parent_obj IN(SELECT id FROM sysobjects WHERE name='T_CK_CheckFlowInfo') AND name LIKE '%__IsTem__%' IF @ccName<>'' BEGIN EXEC('ALTER TABLE T_CK_CheckFlowInfo DROP CONSTRAINT ' +@ccName) END"
                #endregion
                #region 删除 T_CK_CheckCommonInfo 表的IsTemp列
,@"ALTER TABLE T_CK_CheckCommonInfo DROP COLUMN IsTemp"
                #endregion
                #region 删除 T_CK_CheckFlowInfo 表的IsTemp列
,@"ALTER TABLE T_CK_CheckFlowInfo DROP COLUMN IsTemp"
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    } 
}
