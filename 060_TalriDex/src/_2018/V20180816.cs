/*
 * Gives one upgrade step that adds 厚度_范围 to T_CHK_Geotextile as varchar(20).
 */
namespace TalriDex._2018
{
    class V20180816 : UpBase, IUp
    {
        /// <summary>
        /// 逻辑
        /// </summary>
        /// <returns></returns>
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            // The trailing comma after the single entry is legal in a C# collection initializer.
            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, new System.Collections.Generic.List<string>() { 
                getSql_AddColumn("T_CHK_Geotextile","厚度_范围","varchar(20)"),
            });
        }
    }
}
