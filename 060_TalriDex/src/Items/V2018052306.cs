/*
 * Creates T_CK_StorageConfig only when no user table of that name exists, checked through
 * sysobjects with the IsUserTable property. Each row ties a ZrCode to a FieldName and an
 * AscriptionValue, with an int SerialNo, an int DisplayOrderNo and a FormatStr of up to 500
 * characters. RowID is an identity starting at 1, IsDel defaults to 0 and CreateDateTime defaults
 * to getdate().
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V2018052306:UpBase,IUp
    {
        public System.Tuple<Classify, List<string>> GetScript()
        {
            #region 添加StorageConfig表   
            List<string> scripts = new List<string>()
            { 
                #region 添加StorageConfig表                  
@"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_StorageConfig]') and OBJECTPROPERTY(id, 'IsUserTable') = 1)
                    CREATE TABLE [T_CK_StorageConfig] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [IsDel] [bit]  NULL DEFAULT (0),
                    [ZrCode] [nvarchar]  (50) NULL,
                    [FieldName] [varchar]  (60) NULL,
                    [AscriptionValue] [varchar]  (60) NULL,
                    [SerialNo] [int]  NULL,
                    [DisplayOrderNo] [int]  NULL,
                    [FormatStr] [varchar]  (500) NULL,
                    [CreateDateTime] [datetime]  NULL DEFAULT (getdate()),
                    [FC] [varchar]  (100) NULL);" 
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, scripts);
            #endregion
        }
    }
}
