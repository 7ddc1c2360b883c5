using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace BRARITOR.Base.CommonFunctions
{
    class ListTool
    {
        /// <summary>
        /// Returns null, not an empty list, when either list is null or empty. Otherwise it returns
        /// distinct common items in list1's order.
        /// </summary>
        public List<string> GetIntersection(List<string> list1, List<string> list2)
        {
            if (list1 != null && list2 != null && list1.Count > 0 && list2.Count > 0)
                return list1.Intersect(list2).ToList();
            return null;
        }


    }
}
