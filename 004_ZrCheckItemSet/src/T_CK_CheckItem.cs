/*
 * Holds one check-item row as a serializable model, plus an extension that may replace its alias.
 * bllFormula.GetCheckItemByZrCode fills these objects from T_CK_CheckItem rows.
 * ProcessThirdPartyName then calls SetThirdPartyName once for each matching rule row.
 * SetThirdPartyName takes a trigger word from the ThirdPartyNameTrust and tests it against the
 * rule's condition text using the rule's comparison. On a match it writes the rule's
 * ThirdPartyName into CheckItemAlias, and nothing else on the item changes.
 */
using System;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrCheckItemSet
{
    /// <summary>
    /// Each wrapped property stores and returns its backing field with no checks, so nulls and
    /// default values pass through unchanged.
    /// </summary>
    [Serializable]
    public class T_CK_CheckItem
    {
        public T_CK_CheckItem()
        { }
        #region Model
        private int _rowid;
        private string _zrcode;
        private string _checkitemname;
        private string _checkitemalias;
        private string _checkitemcode;
        private string _checkitemflow;
        /// <summary>
        /// Nullable, so an item may have no order position; GetCheckItemByZrCode sorts loaded rows
        /// by this column.
        /// </summary>
        private int? _ordernumber;
        /// <summary>
        /// GetCheckItemByZrCode loads only rows with Status = 1 and IsDel = 0.
        /// </summary>
        private bool _status;
        private DateTime _updatetime;
        private bool _isdel;
        private bool _IsDefault;
        private bool _IsAuto;
        private string _MachineIDs;
        private bool _IsSend;
        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }
        public string ZrCode
        {
            set { _zrcode = value; }
            get { return _zrcode; }
        }
        public string CheckItemName
        {
            set { _checkitemname = value; }
            get { return _checkitemname; }
        }
        /// <summary>
        /// Starts with the stored value and may be overwritten by SetThirdPartyName; when several
        /// rules match, the last one applied wins.
        /// </summary>
        public string CheckItemAlias
        {
            set { _checkitemalias = value; }
            get { return _checkitemalias; }
        }
        public string CheckItemCode
        {
            set { _checkitemcode = value; }
            get { return _checkitemcode; }
        }
        public string CheckItemFlow
        {
            set { _checkitemflow = value; }
            get { return _checkitemflow; }
        }
        public int? OrderNumber
        {
            set { _ordernumber = value; }
            get { return _ordernumber; }
        }
        public bool Status
        {
            set { _status = value; }
            get { return _status; }
        }
        public DateTime UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }
        public bool IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        public bool IsDefault
        {
            set { _IsDefault = value; }
            get { return _IsDefault; }
        }
        public bool IsAuto
        {
            set { _IsAuto = value; }
            get { return _IsAuto; }
        }

        /// <summary>
        /// 股份公司
        /// </summary>
        public string FC { get; set; }
        public string MachineIDs
        {
            set { _MachineIDs = value; }
            get { return _MachineIDs; }
        }
        public bool IsSend
        {
            set { _IsSend = value; }
            get { return _IsSend; }
        }
        /// <summary>
        /// 检查项GUID
        /// </summary>
        public string CheckItemGuid { get; set; }

        /// <summary>
        /// 检查项时长（秒）
        /// </summary>
        public double CheckItemHours { get; set; }

        /// <summary>
        /// 保养项次时长（秒）
        /// </summary>
        public double CheckItemHoursSub { get; set; }
        /// <summary>
        /// 总是推送机台Ids
        /// </summary>
        public string MachineIdsAlways { get; set; }
      
        #endregion Model
    }

    /// <summary>
    /// Its method changes the passed item in place and returns nothing, so callers see the result
    /// only through CheckItemAlias.
    /// </summary>
    public static class T_CK_CheckItemExtend
    {
        // 对附加对象进行包装
        public static void SetThirdPartyName(this T_CK_CheckItem item, ThirdPartyNameTrust thirdPartyNameTrust, ThirdPartyNameModel model)
        {
            string condWord = null; // 触发条件的依据词
            switch (model.TriggerGist)
            {
                // 检查标准
                case bratalinEnum.TriggerGistEnum.检测依据:
                    condWord = thirdPartyNameTrust.CheckStandard;
                    break;
                // Only the 检测依据 gist supplies a word to test; any other TriggerGist leaves the
                // alias untouched.
                default: return;
            }
            // A blank CheckStandard leaves nothing to compare, so the alias keeps its value.
            if (condWord.IsBlank()) return;
            // Each case sets the alias when its test holds. For example, with CheckStandard "GB
            // 1234" and ConditionText "GB", StartsWith and Contains match while NotStartsWith does
            // not. An unlisted ConditionClassify changes nothing.
            switch (model.ConditionClassify)
            {
                //包含
                case bratalinEnum.ExpressionEnum.Contains:
                    if (condWord.Contains(model.ConditionText)) item.CheckItemAlias = model.ThirdPartyName;
                    break;
                //结尾
                case bratalinEnum.ExpressionEnum.EndsWith:
                    if (condWord.EndsWith(model.ConditionText)) item.CheckItemAlias = model.ThirdPartyName;
                    break;
                //等于
                case bratalinEnum.ExpressionEnum.Equals:
                    // Uses == on strings, so the match is exact and case-sensitive.
                    if (condWord == model.ConditionText) item.CheckItemAlias = model.ThirdPartyName;
                    break;
                //不包含
                case bratalinEnum.ExpressionEnum.NotContains:
                    if (!condWord.Contains(model.ConditionText)) item.CheckItemAlias = model.ThirdPartyName;
                    break;
                //不结尾
                case bratalinEnum.ExpressionEnum.NotEndsWith:
                    if (!condWord.EndsWith(model.ConditionText)) item.CheckItemAlias = model.ThirdPartyName;
                    break;
                //不等于
                case bratalinEnum.ExpressionEnum.NotEquals:
                    if (condWord != model.ConditionText) item.CheckItemAlias = model.ThirdPartyName;
                    break;
                //不开头
                case bratalinEnum.ExpressionEnum.NotStartsWith:
                    if (!condWord.StartsWith(model.ConditionText)) item.CheckItemAlias = model.ThirdPartyName;
                    break;
                //开头
                case bratalinEnum.ExpressionEnum.StartsWith:
                    if (condWord.StartsWith(model.ConditionText)) item.CheckItemAlias = model.ThirdPartyName;
                    break;
            }
        }
    }
}
