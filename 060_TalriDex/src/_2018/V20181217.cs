/*
 * Returns schema scripts, tagged Classify.Code, for three tables: an IsShare bit on
 * T_CHR_PaymentVoucher, two columns naming a target FC and project on T_CHR_SettleOrder, and a
 * flag plus a source project and FC on T_SYS_Project.
 */
using System;
using System.Collections.Generic;
using BRARITOR.Base;

namespace TalriDex._2018
{
    internal class V20181217 : UpBase, IUp
    {

        public Tuple<Classify, List<string>> GetScript()
        {
            // Only the two bit columns get a default argument ("0"). The varchar, nvarchar and
            // char(36) columns pass just true, so no default value is given for them.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {

                  #region 执行多少上传进度

                  getSql_AddColumn("T_CHR_PaymentVoucher","IsShare","bit",true,"0"),

                  #endregion

                  #region 结转单

                  getSql_AddColumn("T_CHR_SettleOrder","ToFC","varchar(100)",true),
                   getSql_AddColumn("T_CHR_SettleOrder","ToProjetGuid ","char(36)",true),
   
                  #endregion
                  #region 

                  getSql_AddColumn("T_SYS_Project","IsTrunTrust","bit",true,"0"),
                   getSql_AddColumn("T_SYS_Project","FromProjectGuid ","char(36)",true),
                   getSql_AddColumn("T_SYS_Project","FromProjectName","nvarchar(200)",true),
                  getSql_AddColumn("T_SYS_Project","FromFC","varchar(100)",true),
                 

                  #endregion
            });
        }
    }
   
}
