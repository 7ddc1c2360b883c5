/*
 * Adds a varchar(50) AdditionPay column to T_CK_CheckCommonInfo only when syscolumns shows no
 * column of that name on the table. The amount is stored as text, and existing rows get NULL
 * because no default is given.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 样品表添加附加费字段
    /// </summary>
    class V2018060502 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckCommonInfo') and name='AdditionPay')\r\n                    ALTER TABLE T_CK_CheckCommonInfo ADD AdditionPay varchar(50);"
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    }
}
