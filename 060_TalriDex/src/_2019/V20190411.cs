/*
 * Supplies one guarded SQL statement, tagged Classify.Code, that creates
 * T_CK_ZrCodePermissionConfigByOtherInfor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrTools;
namespace TalriDex._2019
{
    class V20190411 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The CREATE runs only when sysobjects lists no user table with this name, so running
            // the script again does not fail. It also means an existing table keeps its old
            // columns if this list is edited. RowID is an identity starting at 1 but carries no
            // key constraint.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_ZrCodePermissionConfigByOtherInfor]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [T_CK_ZrCodePermissionConfigByOtherInfor] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [IsDel] [bit]  NOT NULL DEFAULT (0),
                    [CreateDateTime] [datetime]  NOT NULL DEFAULT (getdate()),
                    [UserCode] [varchar]  (50) NOT NULL,
                    [PermissionName] [nvarchar]  (10) NOT NULL,
                    [PermissionList] [varchar]  (3000) NULL,
                    [FC] [varchar]  (100) NULL,
                    [UserCodeRowID] [varchar]  (50) NULL,
                    [OtherInfoType] [varchar]  (50) NULL)"
            });
        }
    }
}
