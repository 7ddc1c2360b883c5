/*
 * Creates the T_CK_SampleDisposal table only when no user table of that name exists, checked
 * through sysobjects and the OBJECTPROPERTY IsUserTable test, so repeated runs do nothing. The
 * table carries an identity RowID starting at 1, the sample keys ZrCode, SampleID and SampleGuid
 * (char(36) for a GUID string), the item name, the current flow, and the disposal time and mode.
 * IsDel and CreateDateTime default to 0 and getdate(). RowID is not declared a primary key, and
 * every other column accepts NULL.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V2018052302:UpBase,IUp
    {
        public System.Tuple<Classify, List<string>> GetScript()
        {
            #region 添加SampleDisposal表   
            List<string> scripts = new List<string>()
            { 
                #region 添加SampleDisposal表               
@"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_SampleDisposal]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [T_CK_SampleDisposal] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [ZrCode] [nvarchar]  (50) NULL,
                    [SampleID] [varchar]  (60) NULL,
                    [CheckItemName] [nvarchar]  (100) NULL,
                    [CurrentFlow] [varchar]  (10) NULL,
                    [IsDel] [bit]  NULL DEFAULT (0),
                    [OperateStatus] [bit]  NULL,
                    [DisposalTime] [datetime]  NULL,
                    [DisposalMode] [varchar]  (100) NULL,
                    [CreateDateTime] [datetime]  NULL DEFAULT (getdate()),
                    [FC] [varchar]  (100) NULL,
                    [SampleGuid] [char]  (36) NULL);" 
                #endregion
            };

            return new System.Tuple<Classify, List<string>>(Classify.Code, scripts);
            #endregion
        }
    }
}
