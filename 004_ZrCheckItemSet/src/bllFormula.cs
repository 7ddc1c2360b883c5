/*
 * Loads check items, formulas and third-party name rules by building SQL text and running it
 * through SQLObbeVik. Each value quoted into the SQL passes through SqlText first.
 * ProcessThirdPartyName takes items that were already loaded and changes their CheckItemAlias in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrCheckItemSet
{
    public class bllFormula
    {
        public List<T_CK_CheckItem> GetCheckItemByZrCode(string ZrCode, string fc)
        {
          var sql = $"select * from T_CK_CheckItem where ZrCode='{SqlText(ZrCode)}' and Status=1 and IsDel=0 AND FC='{SqlText(fc)}' order by OrderNumber";
         var dt=SQLObbeVik.QueryTableWithArrayByte(sql);
            // No matching rows yields null, not an empty list.
            if(dt != null && dt.Rows.Count > 0) { return new DTOAutoMapper<T_CK_CheckItem>().FillModel(dt); }
            return null;
        }

        public Tuple<string, string> GetCheckItemByFormula(string zrCode, string formulaName, string fc)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            
            // top 1 has no order by, so it takes whichever matching row the server returns first.
            sql.Append("SELECT top 1 CheckItemRowIDs,CheckFlow from T_CK_CheckItemFormula")
                .AppendFormat(" where ZrCode='{0}' and CheckItemFormulaName='{1}' AND FC='{2}' AND IsDel=0",
                SqlText(zrCode), SqlText(formulaName), SqlText(fc));
            System.Data.DataTable dtFormula = SQLObbeVik.QueryTable(sql.ToString());
            if (dtFormula != null && dtFormula.Rows.Count > 0)
                return new Tuple<string, string>(dtFormula.Rows[0]["CheckItemRowIDs"].ObjectToString(), dtFormula.Rows[0]["CheckFlow"].ObjectToString());
            // No match yields two empty strings instead of null.
            return new Tuple<string, string>("", "");
        }
        public System.Data.DataTable GetCheckItemFormulaInUse(string ZrCode, string fc)
        {
            // Commas around RowID and the id list make the match exact: for "3,12", ",3,12,"
            // contains ",12," but not ",1,". for xml path joins the ",name" pieces, and stuff
            // drops the leading comma.
            string sql = "SELECT *,(select stuff((select ','+CheckItemName from T_CK_CheckItem where charindex(','+ltrim(RowID)+',' ,','+ (CheckItemRowIDs)+',')>0 for xml path('')),1,1,'')) " +
                "\r\n                as 'CheckItemNames' from T_CK_CheckItemFormula";
            sql += string.Format(" where Status=1 and ZrCode='{0}' AND FC='{1}' and isdel=0 order by OrderNumber", SqlText(ZrCode), SqlText(fc));
            return SQLObbeVik.QueryTable(sql);
        }

        //获取检查单中前三方品名
        public string ProcessThirdPartyName(List<T_CK_CheckItem> items, ThirdPartyNameTrust thirdPartyNameTrust, string fc)
        {
            // Returns null on every path; the useful result is the aliases set on the passed
            // items.
            if (thirdPartyNameTrust.CheckStandard.IsBlank()) return null;
            // 获取关联项目的前三方配置
            System.Data.DataTable dtThirdPartyName;
            var sql = $"SELECT * FROM T_CK_CheckItem_ThirdPartyName WHERE CheckItemGuid IN('{joinCheckItemGuids(items)}') AND FC='{SqlText(fc)}' AND Status=1 AND IsDel=0";
            dtThirdPartyName = SQLObbeVik.QueryTableAsStream(sql);
            if (dtThirdPartyName == null || dtThirdPartyName.Rows.Count == 0) return null;
            var dto = new DTOAutoMapper<ThirdPartyNameModel>();
            for (int i = 0; i < dtThirdPartyName.Rows.Count; i++)
            {
                // Only the first item with this GUID is updated. Rows are applied in order, so a
                // later matching rule for the same item overrides an earlier one.
                var curr = items.Where(x => x.CheckItemGuid == dtThirdPartyName.Rows[i]["CheckItemGuid"].ToString()).FirstOrDefault();
                if (curr == null) continue;

                var Model = dto.FillModel(dtThirdPartyName.Rows[i]);
                curr.SetThirdPartyName(thirdPartyNameTrust, Model);
            }
            return null;
        }

        /// <summary>
        /// Joined with "','" so that inside IN('...') the GUIDs a and b become 'a','b'.
        /// </summary>
        private string joinCheckItemGuids(List<T_CK_CheckItem> items) => string.Join("','", items.Select(x => SqlText(x.CheckItemGuid)).ToArray());

        /// <summary>
        /// Doubles each apostrophe, so a'b becomes a''b; null stays null and interpolates as empty
        /// text.
        /// </summary>
        private static string SqlText(string value) => value?.Replace("'", "''");
    }
}
