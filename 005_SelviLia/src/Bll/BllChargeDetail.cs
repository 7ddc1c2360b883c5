/*
 * Works out the charges for a sample's check items and its additional charges.
 * GetCheckItemChargeByZrCode merges each item's default price from
 * GetCheckItemChargeByZrCodeDetails with its conditional price rules from
 * GetCheckItemChargeByZrCodeDetailsSub, and GetAdditionalChargeByZrCode does the same for
 * T_CHR_AdditonSet rows. Rule conditions and quantity formulas are stored as SQL fragments with
 * [field] placeholders: replaceSql fills them from the form's CtrlItem controls, excuteWhere runs
 * a condition as a WHERE term, and getQuantity runs a formula as a select expression. Both lookups
 * are cached in ZrCache's OPTION domain with a lifetime argument of 1800, so edits to prices or
 * rules may not show until those entries lapse.
 */
using SelviLia.Model;
using ZR.Runtime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrCHKFormBase;

namespace SelviLia.Bll
{
    public class BllChargeDetail
    {
        public DataTable GetCheckItemCharge(string sampleId, string zrCode, string fc)
        {
            // First tries the stored detail rows under the id exactly as given.
            string strSql = string.Format(
                                @"select * from T_CHR_CheckItemDetail where sampleid='{0}' and isdel=0 and fc='{1}' AND ZRCode='{2}' order by RowID ", SqlText(sampleId), SqlText(fc), SqlText(zrCode));
            var dt = SQLObbeVik.QueryTable(strSql);
            if (dt.HasRows())
            {
                return dt;
            }
            else
            {
                // When no rows exist under the raw id, GetSampleGuid maps it (with zrCode and fc)
                // to the sample guid and the same query is retried. Details saved under either key
                // are therefore found.
                var sampleGuid = sampleId.GetSampleGuid(zrCode, fc);
                strSql = string.Format(
                                @"select * from T_CHR_CheckItemDetail where sampleid='{0}' and isdel=0 and fc='{1}' AND ZRCode='{2}' order by RowID ", SqlText(sampleGuid), SqlText(fc), SqlText(zrCode));
                return SQLObbeVik.QueryTable(strSql);
            }

        }

        public DataTable GetAdditionalCharge(string SampleId, string fc)
        {
            // Columns get an Ad_ prefix, matching the names that GetAdditionalChargeByZrCode
            // builds. Unlike the check-item query, this one is not filtered by ZrCode.
            string strSql = string.Format(
                                  @"select TypeName as Ad_TypeName,UnitPrice as Ad_UnitPrice,
           Quantity as Ad_Quantity,ChargeAmount as Ad_ChargeAmount,ActualAmount as Ad_ActualAmount 
            from T_CHR_AdditionDetail where sampleid='{0}' and isdel=0 and fc='{1}' order by RowID ",
            SqlText(SampleId), SqlText(fc));
            return SQLObbeVik.QueryTable(strSql);
        }

        public DataTable GetCheckItemChargeByZrCode(string zrCode, string projectType, Dictionary<string, CtrlItem> dicAllCustomCtrlItem, string fc, string chargeSystem)
        {
            // The result always has these ten columns, even when nothing is priced, so callers get
            // an empty table rather than null. Qty is the only typed column (int).
            DataTable dt = new DataTable();
            dt.Columns.Add("CheckItemGuid");
            dt.Columns.Add("ProjectType");
            dt.Columns.Add("CheckItemName");
            dt.Columns.Add("TypeName");
            dt.Columns.Add("UnitPrice");
            dt.Columns.Add("ChargeAmount");
            dt.Columns.Add("ActualAmount");
            dt.Columns.Add("ChargeSystem");
            dt.Columns.Add("Qty", typeof(int));
            dt.Columns.Add("CheckItemAlias");


            var dtDefault = GetCheckItemChargeByZrCodeDetails(zrCode, projectType, fc, chargeSystem);
            // When there are no active check items for this ZrCode and FC, the empty shell is
            // returned.
            if (dtDefault.NotHasRows()) return dt;
            var dtSub = GetCheckItemChargeByZrCodeDetailsSub(zrCode, projectType, fc, chargeSystem);
            // For each default item, the first rule in the sub table whose condition holds sets
            // the price. Otherwise the default price is kept.
            for (int k = 0; k < dtDefault.Rows.Count; k++)
            {
                string currCheckItemGuid = dtDefault.Rows[k]["CheckItemGuid"].ObjectToString();
                // The filter compares CheckItemGuid as a string literal. The sub table is ordered
                // by item and then rule OrderNumber, so currDr keeps rule order and the earliest
                // passing rule wins.
                var currDr = dtSub.Select("CheckItemGuid='" + currCheckItemGuid + "'");
                if (currDr == null || currDr.Count() == 0)
                {
                    //使用默认价格
                    DataRow drNew = dt.NewRow();
                    drNew["CheckItemGuid"] = dtDefault.Rows[k]["CheckItemGuid"];
                    drNew["ProjectType"] = dtDefault.Rows[k]["ProjectType"];
                    drNew["CheckItemName"] = dtDefault.Rows[k]["CheckItemName"];
                    drNew["TypeName"] = dtDefault.Rows[k]["TypeName"];
                    // UnitPrice takes the default ChargeAmount and Qty is fixed at 1, so unit
                    // price and charge are equal. ActualAmount is the empty string that the
                    // default query returns.
                    drNew["UnitPrice"] = dtDefault.Rows[k]["ChargeAmount"];
                    drNew["ChargeAmount"] = dtDefault.Rows[k]["ChargeAmount"];
                    drNew["ActualAmount"] = dtDefault.Rows[k]["ActualAmount"];
                    // ChargeSystem comes from the argument, not from the row.
                    drNew["ChargeSystem"] = chargeSystem;
                    drNew["Qty"] = 1;
                    drNew["CheckItemAlias"] = dtDefault.Rows[k]["CheckItemAlias"];
                    dt.Rows.Add(drNew);
                }
                else
                {
                    bool isAdd = false;
                    for (int j = 0; j < currDr.Count(); j++)
                    {
                        string checkItemGuid = currDr[j]["CheckItemGuid"].ObjectToString();
                        string ProjectType = currDr[j]["ProjectType"].ObjectToString();
                        string TypeName = currDr[j]["CheckItemName"].ObjectToString();
                        string ChargeAmount = currDr[j]["CheckItemMoney"].ObjectToString();
                        string CheckItemName = currDr[j]["TypeName"].ObjectToString();
                        string unitPrice = currDr[j]["UnitPrice"].ObjectToString();
                        string QuantityFormula = currDr[j]["QuantityFormula"].ObjectToString();
                        string UseWhere = currDr[j]["UseWhere"].ObjectToString();
                        string CheckItemAlias = currDr[j]["CheckItemAlias"].ObjectToString();
                        // A rule applies when its condition is blank or evaluates to true. Once
                        // one applies, the break stops later rules for the same item from being
                        // tried.
                        if (UseWhere.IsBlank() || excuteWhere(UseWhere, dicAllCustomCtrlItem, fc))
                        {
                            // Example: UnitPrice "15" with a formula that yields 2 gives a
                            // ChargeAmount of 30. A formula that fails yields 0, and therefore a
                            // zero charge.
                            int quantity = getQuantity(QuantityFormula, dicAllCustomCtrlItem);
                            decimal chargeAmount = unitPrice.ToDecimal() * quantity;
                            // The row is filled by position in the column order above. The
                            // TypeName variable holds the sub row's CheckItemName and lands in the
                            // CheckItemName column; CheckItemName holds its TypeName and lands in
                            // TypeName. ProjectType is the projectType argument, and ChargeAmount
                            // and ActualAmount get the same computed value.
                            dt.Rows.Add(new object[] { checkItemGuid, projectType, TypeName, CheckItemName, unitPrice, chargeAmount, chargeAmount, chargeSystem, quantity, CheckItemAlias });
                            isAdd = true;
                            break;
                        }
                    }
                    // Every candidate rule's condition was false, so the default price is used,
                    // exactly as for an item with no rules.
                    if (!isAdd)
                    {
                        //使用默认价格
                        DataRow drNew = dt.NewRow();
                        drNew["CheckItemGuid"] = dtDefault.Rows[k]["CheckItemGuid"];
                        drNew["ProjectType"] = dtDefault.Rows[k]["ProjectType"];
                        drNew["CheckItemName"] = dtDefault.Rows[k]["CheckItemName"];
                        drNew["TypeName"] = dtDefault.Rows[k]["TypeName"];
                        drNew["UnitPrice"] = dtDefault.Rows[k]["ChargeAmount"];
                        drNew["ChargeAmount"] = dtDefault.Rows[k]["ChargeAmount"];
                        drNew["ActualAmount"] = dtDefault.Rows[k]["ActualAmount"];
                        drNew["ChargeSystem"] = chargeSystem;
                        drNew["Qty"] = 1;
                        drNew["CheckItemAlias"] = dtDefault.Rows[k]["CheckItemAlias"];
                        dt.Rows.Add(drNew);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取当前条码下检测项目的默认收费
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="projectType"></param>
        /// <param name="fc"></param>
        /// <param name="chargeSystem"></param>
        /// <returns></returns>
        public DataTable GetCheckItemChargeByZrCodeDetails(string zrCode, string projectType, string fc, string chargeSystem)
        {
            // projectType is part of the key although the query below does not use it, so each
            // project type caches its own copy of the same result. The "Default" suffix keeps this
            // entry apart from the Sub entry.
            var cacheKey = "cachekey：BllChargeDetail" + zrCode + projectType + chargeSystem + fc;
            if (ZrCache.Helper.Exists(ZrCache.Domain.OPTION, cacheKey + "Default"))
            {
                return ZrCache.Helper.Get(ZrCache.Domain.OPTION, cacheKey + "Default") as DataTable;
            }
            // Returns every active item of the ZrCode and FC. The LEFT JOIN plus ISNULL gives
            // items with no price set for chargeSystem a ChargeAmount of 0. ProjectType and
            // TypeName are fixed display literals. Placeholders: {0}=fc, {1}=zrCode,
            // {2}=chargeSystem.
            string strSql = @"select t1.CheckItemGuid, '全部' as ProjectType, t1.CheckItemName, t1.CheckItemAlias,'默认' as TypeName,ISNULL(t2.CheckItemMoney,0) as ChargeAmount,t2.ChargeSystem,'' as ActualAmount FROM T_CK_CheckItem t1 LEFT JOIN T_CHR_CheckItemChargeSet t2 on t1.CheckItemGuid=t2.CheckItemGuid and t1.FC=t2.FC and t1.ZrCode=t2.ZrCode AND t1.IsDel=t2.IsDel AND t2.ChargeSystem='{2}' where t1.IsDel=0 and t1.status=1  and t1.FC='{0}' and t1.ZrCode='{1}'";
            strSql = string.Format(strSql, SqlText(fc), SqlText(zrCode), SqlText(chargeSystem));
            var dt = SQLObbeVik.QueryTable(strSql);
            // The result is stored even when it is empty, so a ZrCode with no items is not queried
            // again until the entry lapses.
            ZrCache.Helper.Set(ZrCache.Domain.OPTION, cacheKey + "Default", dt, 1800);
            return dt;
        }


        /// <summary>
        /// 条码的检测项目取使用条件和 ChargeSystem 唯一（多个价格表，收费项目和价格对应多个计费方式和工程类型） 
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="projectType"></param>
        /// <param name="fc"></param>
        /// <param name="chargeSystem"></param>
        /// <returns></returns>
        public DataTable GetCheckItemChargeByZrCodeDetailsSub(string zrCode, string projectType, string fc, string chargeSystem)
        {
            var cacheKey = "cachekey：BllChargeDetail" + zrCode + projectType + chargeSystem + fc + "Sub";
            if (ZrCache.Helper.Exists(ZrCache.Domain.OPTION, cacheKey))
            {
                return ZrCache.Helper.Get(ZrCache.Domain.OPTION, cacheKey) as DataTable;
            }
            // Returns one row per item and matching rule. A rule must be active, belong to fc and
            // chargeSystem, and have ProjectType '全部' or the given type. The WHERE tests on t2
            // drop items with no matching rule; those items then fall back to the default price in
            // GetCheckItemChargeByZrCode. t3 supplies CheckItemMoney for the same charge system.
            string strSql = string.Format(@"select t1.CheckItemGuid, ProjectType, t1.CheckItemName, t1.CheckItemAlias,t3.CheckItemMoney,t2.TypeName,t2.UnitPrice,t2.QuantityFormula,t2.UseWhere,t2.ChargeSystem
                from t_ck_checkItem t1 left join T_CHR_CheckItemSet t2 on t1.CheckItemGuid=t2.CheckItemGuid AND t2.FC=t1.FC and t2.status=1 and t2.isdel=0 and (t2.ProjectType='全部' or ProjectType='{0}')
                LEFT JOIN T_CHR_CheckItemChargeSet t3 ON t1.CheckItemGuid=t3.CheckItemGuid AND t3.FC=t1.FC AND t3.ZRCode=t1.ZRCode AND t3.IsDel=0 AND t2.ChargeSystem=t3.ChargeSystem
                where t1.status=1 and t1.isdel=0 and t2.fc='{1}' and t1.fc='{1}' and t1.ZrCode='{2}' and t2.ChargeSystem='{3}' order by t1.ordernumber,t2.ordernumber", SqlText(projectType), SqlText(fc), SqlText(zrCode), SqlText(chargeSystem));
            var dt = SQLObbeVik.QueryTableWithArrayByte(strSql);
            ZrCache.Helper.Set(ZrCache.Domain.OPTION, cacheKey, dt, 1800);
            return dt;
        }

        private bool excuteWhere(string where, Dictionary<string, CtrlItem> DicAllCustomCtrlItem, string fc)
        {
            if (string.IsNullOrEmpty(where)) return true;
            string replaceFormatString = replaceSql(where, DicAllCustomCtrlItem);


            // The condition becomes an extra WHERE term over T_CK_CheckClass, so it counts as true
            // when at least one active class row of fc satisfies it. Example: [Grade]='C30', with
            // the control showing C30, becomes "and 'C30'='C30'" and returns 1.
            string strSql = string.Format(@"select top 1 1 from T_CK_CheckClass where IsDel=0 AND FC='{0}' and {1}", SqlText(fc), replaceFormatString);
            try
            {
                object obj = SQLObbeVik.GetSingleIgnoreError(strSql);
                // The condition counts as met only when the query returns a value that prints as
                // non-empty. No matching row means the rule does not apply.
                return obj.ObjectToString() != "";
            }
            catch (Exception ex)
            {
                // Failures are logged together with the generated SQL and treated as a false
                // condition, so the rule is skipped and pricing continues.
                ZrLog4Net.File.WriteLine(ex.ToString() + Environment.NewLine + strSql);
                return false;
            }
        }
        private int getQuantity(string quantityFormula, Dictionary<string, ZrCHKFormBase.CtrlItem> DicAllCustomCtrlItem)
        {
            // A blank formula means a quantity of 1.
            if (string.IsNullOrEmpty(quantityFormula)) return 1;

            quantityFormula = replaceSql(quantityFormula, DicAllCustomCtrlItem);
            // The formula is evaluated as a select-list expression against one T_CK_CheckClass
            // row. Example: [Urgent]*2, with the Urgent checkbox ticked, becomes "select top 1
            // 1*2" and yields 2.
            string strSql = string.Format(@"select top 1 {0} from T_CK_CheckClass", quantityFormula);
            try
            {
                return SQLObbeVik.GetSingle(strSql).ObjectToInt();
            }
            catch (Exception ex)
            {
                // On error the quantity is 0, which makes the computed charge 0. Unlike
                // excuteWhere, the SQL text is not logged here.
                ZrLog4Net.File.WriteLine(ex.ToString());
                return 0;
            }
        }

        private string replaceSql(string formatSting, Dictionary<string, CtrlItem> DicAllCustomCtrlItem)
        {
            //替换[] 为值
            //格式化的语句里，需要用[]表达字段名，自定义的按照自定义的字段名
            if (string.IsNullOrEmpty(formatSting)) return "";
            string result = formatSting;
            // A lazy match of a bracketed run with no whitespace: "[A] and [B]" yields [A] and [B]
            // separately, while "[A B]" is not treated as a placeholder.
            string tagPattern = @"\[\S+?\]";
            MatchCollection mc = Regex.Matches(result, tagPattern);
            if (mc.Count > 0)
            {
                foreach (object item in mc)
                {
                    string fieldName = item.ToString().Replace("[", "").Replace("]", "");
                    // Controls are matched on FieldName first and then on FieldText; the first hit
                    // in dictionary order is used.
                    var ctrlItem = DicAllCustomCtrlItem.Values
                        .Where(v => v.FieldName == fieldName)
                        .FirstOrDefault();
                    if (ctrlItem == null) ctrlItem = DicAllCustomCtrlItem.Values
                        .Where(v => v.FieldText == fieldName)
                        .FirstOrDefault();

                    // A placeholder with no matching control is left as written, so SQL Server
                    // reads it as a bracketed column name of T_CK_CheckClass.
                    if (ctrlItem != null)
                    {
                        // Checkboxes become a literal 1 or 0, with no quotes.
                        if (ctrlItem.Ctrl is CheckBox)
                        {
                            CheckBox chk = ctrlItem.Ctrl as CheckBox;
                            if (chk.Checked)
                            {
                                // Replace changes every occurrence, so a placeholder that appears
                                // twice is filled on its first match and later matches find
                                // nothing left to replace.
                                result = result.Replace(item.ToString(), "1");
                            }
                            else
                            {
                                result = result.Replace(item.ToString(), "0");
                            }
                        }
                        else
                        {
                            //如果是比较运算符，则不拼接单引号
                            if (result.Contains(">") || result.Contains("<"))
                            {
                                // The test looks at the whole expression, not just this
                                // placeholder's own term. Once any > or < appears, numeric control
                                // text is inserted bare: [Age]>18 with text 20 becomes 20>18.
                                string text = ctrlItem.Ctrl.Text;
                                decimal number;
                                if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                                {
                                    result = result.Replace(item.ToString(), text);
                                }
                                else
                                {
                                    // Non-numeric text is quoted. Replacing an already quoted
                                    // '[X]' first keeps the value from ending up wrapped twice.
                                    result = result.Replace("'" + item.ToString() + "'", "'" + SqlText(text) + "'");
                                    result = result.Replace(item.ToString(), "'" + SqlText(text) + "'");
                                }
                            }
                            else
                            {
                                // Without > or <, every value is quoted even when it is numeric,
                                // so [Count]*2 with text 3 becomes '3'*2.
                                result = result.Replace(item.ToString(), "'" + SqlText(ctrlItem.Ctrl.Text) + "'");
                            }
                        }
                    }
                }
            }
            return result;
        }

        public DataTable GetAdditionalChargeByZrCode(string ZrCode, string ProjectType, Dictionary<string, CtrlItem> DicAllCustomCtrlItem, string fc)
        {
            // Candidate rules come from the three-argument overload. Unlike
            // GetCheckItemChargeByZrCode, this method returns null rather than an empty table when
            // there are none.
            DataTable dt = GetAdditionalChargeByZrCode(ZrCode, ProjectType, fc);
            if (dt.NotHasRows()) return null;


            DataTable newdt = new DataTable();
            newdt.Columns.Add("Ad_OrderNumber");
            newdt.Columns.Add("Ad_TypeName");
            newdt.Columns.Add("Ad_UnitPrice");
            newdt.Columns.Add("Ad_Quantity");
            newdt.Columns.Add("Ad_ChargeAmount");

            List<string> TypeNames = new List<string>();

            for (int k = 0; k < dt.Rows.Count; k++)
            {
                string OrderNumber = dt.Rows[k]["OrderNumber"].ObjectToString();
                string TypeName = dt.Rows[k]["TypeName"].ObjectToString();
                string unitPrice = dt.Rows[k]["UnitPrice"].ObjectToString();
                string QuantityFormula = dt.Rows[k]["QuantityFormula"].ObjectToString();
                string UseWhere = dt.Rows[k]["UseWhere"].ObjectToString();
                // Rules without a TypeName are skipped.
                if (string.IsNullOrEmpty(TypeName)) continue;
                if (string.IsNullOrEmpty(UseWhere))
                {
                    int quantity = getQuantity(QuantityFormula, DicAllCustomCtrlItem);
                    double chargeAmount = Convert.ToDouble(unitPrice) * quantity;
                    newdt.Rows.Add(new object[] { OrderNumber, TypeName, unitPrice, quantity, chargeAmount });
                    TypeNames.Add(TypeName);

                }
                else
                {
                    // Each passing rule adds its own row. A ZrCode-specific rule and an ALL rule
                    // with the same TypeName both charge when both pass.
                    if (excuteWhere(UseWhere, DicAllCustomCtrlItem, fc))
                    {
                        int quantity = getQuantity(QuantityFormula, DicAllCustomCtrlItem);
                        double chargeAmount = Convert.ToDouble(unitPrice) * quantity;
                        newdt.Rows.Add(new object[] { OrderNumber, TypeName, unitPrice, quantity, chargeAmount });
                        TypeNames.Add(TypeName);
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            return newdt;

        }
        /// <summary>
        /// 第一级匹配项目、第二级匹配条码;优先级别越低则越高
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <param name="ProjectType"></param>
        /// <returns></returns>
        public DataTable GetAdditionalChargeByZrCode(string ZrCode, string ProjectType, string fc)
        {
            // Selects rules that apply to the given project type or '全部', and to this ZrCode or
            // 'ALL', in OrderNumber order. General and specific rows both come back.
            string sql = string.Format(@"select OrderNumber, TypeName,UnitPrice,QuantityFormula,UseWhere
            from T_CHR_AdditonSet where status=1 and isdel=0 and (ProjectType='全部' or ProjectType='{0}')
            and fc='{1}' and (ZrCode='{2}' or ZrCode='ALL') order by ordernumber", SqlText(ProjectType), SqlText(fc), SqlText(ZrCode));

            return SQLObbeVik.QueryTable(sql);

        }

        private static string SqlText(string value)
        {
            // Doubles single quotes for use inside '...' literals; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
