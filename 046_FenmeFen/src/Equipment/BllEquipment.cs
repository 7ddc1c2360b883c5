/*
 * Queries sample rows together with the instruments used on them, for the equipment usage history
 * view.
 */
using System.Data;
using System.Linq;
using System.Text;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Model;
using ZR.Runtime;

namespace FenmeFen.Equipment
{
    public class BllEquipment
    {
        public DataTable GetHistory(string where, string fc)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("WITH TEMP AS(");
            sbSql.Append("SELECT CASE WHEN ISNULL(c.CustomName,'')='' THEN c.Name ELSE c.CustomName END 样品名称");
            sbSql.Append(",a.SampleID 样品编号,a.CheckItems 检测项目,b.CheckDateStart 检测日期");
            sbSql.Append(",ISNULL(EquipmentInfo, '')+char(10)");
            // 使用仪器 concatenates EquipmentInfo and one EquipmentInfo column per entry of
            // SystemUsingAgeDay, each followed by char(10), so the form can split the value into
            // lines.
            foreach (var item in ZrApplicationMap.ApplicationData.SystemUsingAgeDay)
            {
                sbSql.AppendFormat("+ISNULL(EquipmentInfo{0}, '')+char(10)", item);
            }
            sbSql.Append(" AS 使用仪器");

            sbSql.Append(" FROM T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckFlowInfo b ON a.FC=b.FC AND a.SampleID=b.SampleID");
            sbSql.Append(" LEFT JOIN T_BASE_JCTreeForUser c ON a.ZRCode=c.ZrCode AND a.FC=c.FC");
            sbSql.AppendFormat(" WHERE a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0 AND a.FC='{0}'", fc == null ? null : fc.Replace("'", "''"));
            // The caller's fragment is appended as it is after the fixed conditions, so it must
            // begin with AND.
            if (!string.IsNullOrEmpty(where)) sbSql.Append(where);
            // Only rows whose combined instrument text contains 试验仪器 are returned.
            sbSql.Append(") SELECT * FROM TEMP WHERE 使用仪器 LIKE '%试验仪器%'");

            return SQLObbeVik.QueryTableWithArrayByte(sbSql.ToString());
        }
    }
}
