/*
 * Adds two bit columns, IsUploadTrust and IsUploadRecord, to T_CK_CheckClass, each behind its own
 * syscolumns check so a column already present is skipped. Neither column has a default or NOT
 * NULL, so rows that already exist get NULL in both, which is distinct from 0.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 样品表添加上传委检单和上传记录表标记
    /// </summary>
    class V2018060402 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 添加委检单上传标记    
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                #region 添加委检单上传标记            
"if not exists (select * from syscolumns where id=object_id('T_CK_CheckClass') and name='IsUploadTrust')\r\n                    ALTER TABLE T_CK_CheckClass ADD IsUploadTrust bit;",
"if not exists (select * from syscolumns where id=object_id('T_CK_CheckClass') and name='IsUploadRecord')\r\n                ALTER TABLE T_CK_CheckClass ADD IsUploadRecord bit"
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    }
}
