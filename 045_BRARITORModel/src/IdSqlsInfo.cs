/*
 * Holds an ID, its serial number and a list of SQL strings, which is null until assigned.
 */
using System.Collections.Generic;

namespace BRARITOR.Model
{
    /// <summary>
    /// Id编号生成结构
    /// </summary>
    public class IdSqlsInfo
    {
        public string Id { get; set; }

        public int SerialNum { get; set; }

        public List<string> Sqls { get; set; }
    }
}
