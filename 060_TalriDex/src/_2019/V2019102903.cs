/*
 * Adds ContractCode to T_SYS_Project and three inspection columns to T_CK_CheckCommonInfo, then
 * backfills NULLs, all as one Classify.Code script.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    class V2019102903 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The UPDATEs come last because they reference the new columns. Any NULL left in
            // either column becomes 0, so InspectIDSerialNumStatus can end up 0 even though "1" is
            // passed to the helper.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 getSql_AddColumn("T_SYS_Project", "ContractCode", "varchar(10)",true),
                 getSql_AddColumn("T_CK_CheckCommonInfo", "InspectID", "varchar(50)",true),
                 getSql_AddColumn("T_CK_CheckCommonInfo", "InspectIDSerialNum", "int",false,"0"),
                 getSql_AddColumn("T_CK_CheckCommonInfo", "InspectIDSerialNumStatus", "bit",false,"1"),
                 "UPDATE T_CK_CheckCommonInfo SET InspectIDSerialNum=0 WHERE InspectIDSerialNum IS NULL",
                 "UPDATE T_CK_CheckCommonInfo SET InspectIDSerialNumStatus=0 WHERE InspectIDSerialNumStatus IS NULL"
            });
        }
    }
}
