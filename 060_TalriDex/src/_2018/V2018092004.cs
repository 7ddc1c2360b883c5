/*
 * Sets 是否显示出厂日期 and 是否显示生产日期 to 0 on every row of T_CHK_Brick and T_CHK_Coal, because neither
 * UPDATE has a WHERE clause. Both statements fail if those columns have not been added first.
 */
using System;
using System.Collections.Generic;
using TalriDex;

namespace TalriDex._2018
{
    class V2018092004 : UpBase, IUp
    {

        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "update T_CHK_Brick set 是否显示出厂日期=0,是否显示生产日期=0  ",
                "update T_CHK_Coal set 是否显示出厂日期=0,是否显示生产日期=0  ",

            });

        }
    }
}
