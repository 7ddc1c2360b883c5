/*
 * Gives one upgrade step whose script adds the five numbered columns 检测层高或标高1 to 检测层高或标高5 to
 * T_CHK_SoilTestGS, each typed varchar(60).
 */
namespace TalriDex._2018
{
    /// <summary>
    /// 检测层高或标高
    /// </summary>
    class V20180807 : UpBase, IUp
    {
        /// <summary>
        /// 逻辑
        /// </summary>
        /// <returns></returns>
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            // The tuple pairs Classify.Code with five strings built by the inherited
            // getSql_AddColumn, one per column, kept in numeric order.
            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, new System.Collections.Generic.List<string>() {
                getSql_AddColumn("T_CHK_SoilTestGS", "检测层高或标高1", "varchar(60)"),
                getSql_AddColumn("T_CHK_SoilTestGS", "检测层高或标高2", "varchar(60)"),
                getSql_AddColumn("T_CHK_SoilTestGS", "检测层高或标高3", "varchar(60)"),
                getSql_AddColumn("T_CHK_SoilTestGS", "检测层高或标高4", "varchar(60)"),
                getSql_AddColumn("T_CHK_SoilTestGS", "检测层高或标高5", "varchar(60)")
            });
        }
    }
}
