using System;
using System.Collections.Generic;
using System.Linq;
using BRARITOR.Model;
using ZrApplicationMap;

namespace ZrCheckItemSet
{
    /// <summary>
    /// 委托选择检测参数：在 FormCheckItemSearch 的选择上带回公式和所选参数的工时
    /// </summary>
    public class FormCheckItemSelect : FormCheckItemSearch
    {
        string zrCode;//检测类别编号
        string formulaGuid;//当前公式
        string checkItemsReal;//已选检测参数真实名称（、分隔）

        public FormCheckItemSelect(string zrCode, string zrCodeName, string formulaGuid, string checkItemsReal, string checkItems, string flows, ThirdPartyNameTrust thirdPartyNameTrust, bool isAdd)
        {
            this.zrCode = zrCode;
            this.formulaGuid = formulaGuid;
            this.checkItemsReal = checkItemsReal;
            this.Text = zrCodeName;
        }

        /// <summary>
        /// 选择检测参数；工时按确认后的参数（取消时按原参数）合计
        /// </summary>
        public bool MyShowDialog(out string checkItems, out string checkItemsReal, out string formulaGuid, out string flows, out double checkItemHours, out double checkItemHoursSub)
        {
            formulaGuid = this.formulaGuid;
            bool ok = MyShowDialog(zrCode, this.checkItemsReal, out checkItemsReal, out checkItems, out flows);
            var names = ("、" + (ok ? checkItemsReal : this.checkItemsReal) + "、");
            List<T_CK_CheckItem> models = new bllFormula().GetCheckItemByZrCode(zrCode, ApplicationData.FC1) ?? new List<T_CK_CheckItem>();
            var selected = models.Where(m => names.Contains("、" + m.CheckItemName + "、")).ToList();
            checkItemHours = selected.Sum(m => m.CheckItemHours);
            checkItemHoursSub = selected.Sum(m => m.CheckItemHoursSub);
            return ok;
        }
    }
}
