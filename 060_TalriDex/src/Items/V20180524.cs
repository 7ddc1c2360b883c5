/*
 * Adds four billing columns to T_CK_CheckCommonInfo: AdditionAmount, CheckPay and ChargeType as
 * varchar(20), and PayDate as datetime. Each ADD sits behind a syscolumns check, so a column that
 * is already present is skipped.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    /**收费新增字段**/
    class V20180524 : UpBase, IUp
    {
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            #region 添加收费新增字段               
            // Each guarded statement is built from two string pieces joined with \r\n, so the
            // guard and the ALTER sit on separate lines of one batch. The final UPDATE has no
            // WHERE clause, so it sets ChargeType to '检测收费' on every row each time it runs,
            // overwriting any value already stored.
            List<string> script = new List<string>()
            { 
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckCommonInfo') and name='AdditionAmount')\r\n" +
                "                     ALTER TABLE T_CK_CheckCommonInfo ADD AdditionAmount varchar(20);",
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckCommonInfo') and name='CheckPay')\r\n" +
                "                     ALTER TABLE T_CK_CheckCommonInfo ADD CheckPay varchar(20);",
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckCommonInfo') and name='ChargeType')\r\n" +
                "                     ALTER TABLE T_CK_CheckCommonInfo ADD ChargeType varchar(20);",
                "if not exists (select * from syscolumns where id=object_id('T_CK_CheckCommonInfo') and name='PayDate')\r\n" +
                "                     ALTER TABLE T_CK_CheckCommonInfo ADD PayDate datetime;",
                "update T_CK_CheckCommonInfo set ChargeType='检测收费'"
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    }
}
