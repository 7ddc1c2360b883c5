/*
 * Turns a column name and a direction into a SQL ORDER BY clause with bracket-quoted names.
 */
namespace BRARITOR.Model
{
    /// <summary>
    /// 排序列
    /// </summary>
    public class DataGridViewOrderColumn
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { set; get; }

        /// <summary>
        /// 排序
        /// </summary>
        public string OrderBy { set; get; } = "ASC";


        public override string ToString()
        {
            // Anything but DESC, ignoring case and surrounding spaces, falls back to ASC, null
            // included.
            string direction = string.Equals(OrderBy?.Trim(), "DESC", System.StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            return $" ORDER BY {quoteName(ColumnName)} {direction}";
        }

        private static string quoteName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            // Each dot-separated part is quoted separately, e.g. 'dbo.[Name]' unwraps the second
            // part and yields '[dbo].[Name]'.
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
    }
}
