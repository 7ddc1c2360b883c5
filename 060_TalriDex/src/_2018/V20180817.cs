/*
 * Gives one upgrade step that adds a varchar(20) 质控编号 column to T_CHK_Geotextile, T_CHK_Geogrid
 * and T_CHK_Geomembrane, then three more varchar(20) columns to T_CHK_Geomembrane only.
 */
namespace TalriDex._2018
{
    /// <summary>
    /// 添加质控编号
    /// </summary>
    class V20180817 : UpBase, IUp
    {
        /// <summary>
        /// 添加质控编号
        /// </summary>
        /// <returns></returns>
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            // There are six strings in all: the first three add 质控编号 to one table each, and the
            // last three add the second set of 顶破强力 average, standard deviation and coefficient
            // columns to T_CHK_Geomembrane.
            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, new System.Collections.Generic.List<string>() {
                getSql_AddColumn("T_CHK_Geotextile","质控编号","varchar(20)"),
                getSql_AddColumn("T_CHK_Geogrid","质控编号","varchar(20)"),
                getSql_AddColumn("T_CHK_Geomembrane","质控编号","varchar(20)"),
                getSql_AddColumn("T_CHK_Geomembrane","顶破强力平均值2","varchar(20)"),
                getSql_AddColumn("T_CHK_Geomembrane","顶破强力标准差2","varchar(20)"),
                getSql_AddColumn("T_CHK_Geomembrane","顶破强力变异系数2","varchar(20)")
            });
        }
    }
}
