/*
 * Stores the list of extra charge type names per FC in T_CHR_AdditionalType. Saving soft-deletes
 * the FC's current rows and then inserts the given list. The readers return only undeleted rows:
 * either all of them, or just the names with Status=1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelviLia
{
    public class BllAdditionalType
    {
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool SaveAdditionalType(List<Model.AdditionalType> ListModel,string fc)
        {
            List<string> blist = new List<string>();

            // This must come before the inserts, or the new rows would be flagged deleted too; an
            // empty list therefore just clears the FC's types.
            blist.Add(string.Format("update T_CHR_AdditionalType set isdel=1 where FC='{0}' and isdel=0", SqlQuote(fc)));
            foreach (var item in ListModel)
            {
                blist.Add(string.Format(@"insert into T_CHR_AdditionalType(OrderNumber,TypeName,Status,FC,IsDel) 
                values('{0}','{1}','{2}','{3}','{4}')", item.OrderNumber, SqlQuote(item.TypeName), item.Status, SqlQuote(fc), 0));
            }
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(blist) > 0;
        }

        public System.Data.DataTable GetData(string fc)
        {
            string strSql = string.Format("SELECT * from T_CHR_AdditionalType where isdel=0 and FC='{0}'", SqlQuote(fc));
            return BRARITOR.Runtime.SQLObbeVik.QueryTable(strSql);
        }

        public List<string> GetUseData(string fc)
        {
            string strSql = string.Format("SELECT TypeName from T_CHR_AdditionalType where isdel=0 and Status=1 and FC='{0}'", SqlQuote(fc));
            System.Data.DataTable dt = BRARITOR.Runtime.SQLObbeVik.QueryTable(strSql);
            if(dt!=null && dt.Rows.Count > 0)
            {
                List<string> list = new List<string>();
                for(int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(dt.Rows[i]["TypeName"].ToString());
                }
                return list;
            }
            // Callers get null, not an empty list, when no enabled type exists or no table comes
            // back.
            return null;
        }
    }
}
