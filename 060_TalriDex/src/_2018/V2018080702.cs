/*
 * Gives one upgrade step whose script adds the five numbered columns 锥形体砂质量1 to 锥形体砂质量5 to
 * T_CHK_SoilTestGS, each typed varchar(60).
 */
namespace TalriDex._2018
{
    /// <summary>
    /// 锥形体砂
    /// </summary>
    class V2018080702 : UpBase, IUp
    {
        /// <summary>
        /// 逻辑
        /// </summary>
        /// <returns></returns>
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            // Each getSql_AddColumn call from UpBase takes table, column and SQL type, and the
            // list keeps all five results in numeric order.
            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, new System.Collections.Generic.List<string>() {
                 getSql_AddColumn("T_CHK_SoilTestGS", "锥形体砂质量1", "varchar(60)"),
                getSql_AddColumn("T_CHK_SoilTestGS", "锥形体砂质量2", "varchar(60)"),
                getSql_AddColumn("T_CHK_SoilTestGS", "锥形体砂质量3", "varchar(60)"),
                getSql_AddColumn("T_CHK_SoilTestGS", "锥形体砂质量4", "varchar(60)"),
                getSql_AddColumn("T_CHK_SoilTestGS", "锥形体砂质量5", "varchar(60)")
            });
        }
    }
}
