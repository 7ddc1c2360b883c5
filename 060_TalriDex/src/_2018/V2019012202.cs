/*
 * Adds a UserType Nvarchar(20) column to T_SYS_Witness through getSql_AddColumn; V2019012203 fills
 * that column, so this script must run first.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    //2019.01.22-第一步
    class V2019012202 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_SYS_Witness","UserType","Nvarchar(20)"),

            });
        }

    }
}
