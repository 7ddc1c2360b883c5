using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// 修改收费主记录表【编号】 为 varchar(20)
    /// </summary>
    class V20200305 : UpBase,IUp
    {
        /// <summary>
        /// Order matters: ZRCode is altered to a nullable varchar(20) (added when missing), filled,
        /// then made NOT NULL; making it NOT NULL before the fill would fail on existing rows.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // Qty and UnitPrice are NOT NULL, so existing rows take the defaults 1 and 0.
            lst.Add(getSql_AddColumn("T_CHR_CheckItemDetail", "Qty", "int", false, "1"));//数量  新增字段,之前仅为1,这里初始配置为1
            lst.Add(getSql_AddColumn("T_CHR_CheckItemDetail", "UnitPrice", "decimal(18,2)", false, "0"));//单价   新增字段,之前仅为0,这里初始配置为0

            lst.Add(getSql_AlterColumn("T_CHR_CheckItemDetail", "ZRCode", "varchar(20) NULL"));
            lst.Add(getSql_AddColumn("T_CHR_CheckItemDetail", "ZRCode", "varchar(20)", true));

            // Rows without a code get the literal text 'NULL', not SQL NULL, so the next ALTER to NOT NULL
            // succeeds.
            lst.Add("UPDATE T_CHR_CheckItemDetail SET ZRCode='NULL' WHERE ZRCode IS NULL");//懒得找到具体所在行修改,直接赋默认值
            lst.Add("ALTER TABLE T_CHR_CheckItemDetail ALTER COLUMN ZRCode VARCHAR(20) NOT NULL");

            // Same alter, fill, tighten sequence as for T_CHR_CheckItemDetail.
            lst.Add(getSql_AlterColumn("T_CHR_AdditionDetail", "ZRCode", "varchar(20) NULL"));
            lst.Add(getSql_AddColumn("T_CHR_AdditionDetail", "ZRCode", "varchar(20)", true));

            lst.Add("UPDATE T_CHR_AdditionDetail SET ZRCode='NULL' WHERE ZRCode IS NULL");//懒得找到具体所在行修改,直接赋默认值
            lst.Add("ALTER TABLE T_CHR_AdditionDetail ALTER COLUMN ZRCode VARCHAR(20) NOT NULL");

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
}
