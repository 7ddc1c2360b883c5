/*
 * Counts inspection serials per contract instead of per account: the override replaces the base
 * account filter with a ContractCode filter, throws ArgumentNullException when no contract code is
 * given, and adds nothing for other classifies.
 */
using System;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.SystemExtendFunction;

namespace ZrSerialNumberSet
{
    /// <summary>
    /// 带合同编号的编号生成。
    /// </summary>
    public class IZrTBMIDGenerate_ContractCode_Impl : IZrTBMIDGenerateImpl
    {
        public IZrTBMIDGenerate_ContractCode_Impl(IDParams idParams, IDClassifyEnum idClassifyEnum) : base(idParams, idClassifyEnum)
        {
        }

        

        protected override void SetNextSerialWhereSpecial(System.Text.StringBuilder sb)
        {
            if (_idClassify == IDClassifyEnum.InspectID)
            {
                if (Extend.IsBlank(_idParams.ContractCode)) throw new ArgumentNullException("ContractCode");
                sb.AppendFormat(" AND ContractCode='{0}'", escapeSql(_idParams.ContractCode));
            }
        }
    }
}
