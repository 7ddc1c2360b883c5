/*
 * Gives every T_CK_CheckCommonInfo row whose SampleGuid is still NULL a fresh lowercase GUID from
 * NEWID(). NEWID() is evaluated per row, so each sample gets its own value. Rows that already hold
 * a GUID are left unchanged, so a rerun changes nothing.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 样品主表添加Guid初始值
    /// </summary>
    class V2018050702 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {
                #region 样品主表添加Guid初始值
@"UPDATE T_CK_CheckCommonInfo SET SampleGuid=LOWER(NEWID()) WHERE SampleGuid IS NULL"
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    } 
}
