/*
 * Gives one upgrade step that adds the bit column BackState to T_CK_ReportPrint.
 */
namespace TalriDex._2018
{
    class V20180813 : UpBase, IUp
    {
        /// <summary>
        /// 逻辑
        /// </summary>
        /// <returns></returns>
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            // The list holds exactly one statement, made by the inherited getSql_AddColumn.
            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, new System.Collections.Generic.List<string>() { 

                getSql_AddColumn("T_CK_ReportPrint","BackState","bit")
                
            });
        }
    }
}
