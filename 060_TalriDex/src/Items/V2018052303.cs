/*
 * Creates T_CK_SampleDisposalSet if no user table of that name exists yet, using the same
 * sysobjects and IsUserTable guard, so repeated runs do nothing. The columns are an identity RowID
 * starting at 1, ZrCode, the item name and real name, CheckAllFlow, OperateStatus, CustomFormat,
 * an int RemindTime and FC. IsDel and CreateDateTime default to 0 and getdate(), and every column
 * except RowID allows NULL.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V2018052303:UpBase,IUp
    {
        public System.Tuple<Classify, List<string>> GetScript()
        {
            #region 添加SampleDisposalSet表   
            List<string> scripts = new List<string>()
            { 
                #region 添加SampleDisposalSet表                     
@"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_SampleDisposalSet]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [T_CK_SampleDisposalSet] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [ZrCode] [varchar]  (50) NULL,
                    [CheckItemName] [nvarchar]  (100) NULL,
                    [CheckItemsRealName] [nvarchar]  (100) NULL,
                    [CheckAllFlow] [varchar]  (50) NULL,
                    [IsDel] [bit]  NULL DEFAULT (0),
                    [OperateStatus] [bit]  NULL,
                    [CustomFormat] [nvarchar]  (200) NULL,
                    [RemindTime] [int]  NULL,
                    [CreateDateTime] [datetime]  NULL DEFAULT (getdate()),
                    [FC] [varchar]  (100) NULL);" 
                #endregion
            };

            return new System.Tuple<Classify, List<string>>(Classify.Code, scripts);
            #endregion
        }
    }
}
