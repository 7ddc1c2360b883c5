/*
 * Adds CheckItemHours and CheckItemHoursSub as decimal(8,2) columns to both T_CK_CheckItem and
 * T_CK_CheckCommonInfo, one statement per column. Each statement first checks syscolumns for its
 * own column name, so a column that is already present, such as CheckItemHoursSub on
 * T_CK_CheckItem after V2018060503, is not added twice.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 样品表添加用时字段
    /// </summary>
    class V20180607 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            // decimal(8,2) keeps two decimal places and up to six integer digits, so 1.5 hours is
            // stored exactly and 999999.99 is the largest value. No default is given, so existing
            // rows get NULL in each new column.
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckItem') and name='CheckItemHours')\r\n                    ALTER TABLE T_CK_CheckItem ADD CheckItemHours decimal(8, 2);",
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckItem') and name='CheckItemHoursSub')\r\n                    ALTER TABLE T_CK_CheckItem ADD CheckItemHoursSub decimal(8, 2);",
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckCommonInfo') and name='CheckItemHours')\r\n                    ALTER TABLE T_CK_CheckCommonInfo ADD CheckItemHours decimal(8, 2);",
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckCommonInfo') and name='CheckItemHoursSub')\r\n                    ALTER TABLE T_CK_CheckCommonInfo ADD CheckItemHoursSub decimal(8, 2);"
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    }
}
