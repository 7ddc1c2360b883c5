/*
 * Returns nine getSql_AlterColumn statements, tagged Classify.Code, that set the T_CHK_Brick
 * columns 体积密度_体积1 through 体积密度_体积9 to varchar(20).
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190605 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The calls differ only in their trailing digit, and the statements appear in the
            // script in order from 1 to 9.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积1","varchar(20)"),
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积2","varchar(20)"),
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积3","varchar(20)"),
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积4","varchar(20)"),
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积5","varchar(20)"),
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积6","varchar(20)"),
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积7","varchar(20)"),
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积8","varchar(20)"),
                 getSql_AlterColumn("T_CHK_Brick","体积密度_体积9","varchar(20)")
            });
        }
    }
}
