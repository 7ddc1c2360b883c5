/*
 * Custom attribute that only holds four settable strings, Tag, Remark, Default and Enterprise, for
 * code that reads them through reflection.
 */
using System;
using System.Data.SqlClient;
using ZR.Runtime;
using ZrApplicationMap.Extend;
using BRARITOR.SystemExtendFunction;

namespace ZrSystemSet
{
    public class ConfigKeyAttribute:System.Attribute
    {
        public string Tag { get; set; }
        public string Remark { get; set; }
        public string Default { get; set; }

        public string Enterprise { get; set; }
    }
}
