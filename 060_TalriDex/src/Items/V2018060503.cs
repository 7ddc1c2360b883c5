/*
 * Returns one guarded ALTER statement for T_CK_CheckItem that adds a decimal(8,2) column. That
 * type holds up to six integer digits and two decimals, so 999999.99 is the largest value. The
 * guard and the ALTER are joined by \r\n into a single batch.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 项目表添加项目用时字段
    /// </summary>
    class V2018060503 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckItem') and name='CheckItemHours')\r\n                    ALTER TABLE T_CK_CheckItem ADD CheckItemHoursSub decimal(8,2);"
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    }
}
