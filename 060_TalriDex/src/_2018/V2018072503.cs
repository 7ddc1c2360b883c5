/*
 * Adds DoneReason to T_CK_TaskList. It then adds IsDel to T_RP_UploadFile with true and default
 * "0", and sets that column's NULL values to 0.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2018072503 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_TaskList", "DoneReason", "nvarchar(256)"),
                getSql_AddColumn("T_RP_UploadFile", "IsDel", "bit",true,"0"),
                @"UPDATE T_RP_UploadFile SET IsDel=0 WHERE IsDEL is null"
            });
        }
    }
}
