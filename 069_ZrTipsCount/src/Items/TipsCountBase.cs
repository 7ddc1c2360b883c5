/*
 * Shared counting for step-based tips. A subclass sets Classify as the step name and UserCode
 * before calling GetStepCount. GetStepCount runs the BllTipsCount query and sums the counts over
 * the ZrCodes the user may see.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZrApplicationMap;
using ZrCodePermission;
using System.Linq;
namespace ZrTipsCount.Items
{
    public class TipsCountBase
    {
        protected string UserCode;
        protected string Classify;
        protected BllTipsCount BllTipsCount;

        public TipsCountBase()
        {
            this.BllTipsCount = new BllTipsCount();
        }

        public virtual int GetStepCount(string fc)
        {
            // Item1 true means no ZrCode filter. Otherwise Item2 lists the allowed codes, and a
            // null or empty list returns -1 before any query runs.
            var tuple = getListZrCode(fc);
            if (!tuple.Item1)
            {
                if(tuple.Item2==null ||  tuple.Item2.Count==0)
                {
                    return -1;
                }
            }
            var dt = BllTipsCount.GetStepCount(Classify, fc);
            if (tuple.Item1)
            {
                return dt.AsEnumerable().Sum(x => x.Field<int>(1));
            }
            var count = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (tuple.Item2.Contains(dr["ZrCode"].ToString()))
                {
                    count += (int)dr["c"];
                }
            }
            return count;
        }

        private Tuple<bool,List<string>> getListZrCode(string fc)
        {
            // Super admins skip the permission lookup and see every ZrCode.
            if (ApplicationData.IsSuperAdmin)
                return new Tuple<bool, List<string>>(true, null);
            return new Helper().GetUserPermission(UserCode, Classify, fc);
        }
    }
}
