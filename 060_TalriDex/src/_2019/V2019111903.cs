/*
 * Adds ConfirmStatus, ConfirmTime and ConfirmingPerson to T_SYS_Project as nullable columns. The
 * ConfirmStatus default is passed with its own single quotes because it is a text literal, while
 * numeric defaults in these steps are bare.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019111903 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_SYS_Project", "ConfirmStatus", "varchar(20)", true,"'未确认'"),
                getSql_AddColumn("T_SYS_Project", "ConfirmTime", "datetime", true),
                getSql_AddColumn("T_SYS_Project", "ConfirmingPerson", "varchar(20)", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
