/*
 * Adds a nullable MachineInfo varchar(50) and a UserName varchar(20) to T_SYS_SerialLockStatus.
 * The procedure in V2019112005 writes both columns and cuts the user name to 20 characters so it
 * fits.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019112003 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_SYS_SerialLockStatus", "MachineInfo", "varchar(50)", true),
                getSql_AddColumn("T_SYS_SerialLockStatus", "UserName", "varchar(20)", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
