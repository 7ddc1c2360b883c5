/*
 * Adds a datetime CreateDateTime column to T_LineData, passing the SQL expression getdate() as the
 * default argument where other scripts pass literals such as "0".
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20190104 : UpBase, IUp
    {
        #region IUp 成员

        public Tuple<Classify, List<string>> GetScript()
        {
          
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                    #region 补充收费点
                  getSql_AddColumn("T_LineData","CreateDateTime","datetime",true,"getdate()"),
                   #endregion

            });
        }

        #endregion
    }
}
