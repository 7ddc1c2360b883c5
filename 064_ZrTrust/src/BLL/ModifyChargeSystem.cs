/*
 * Recomputes one sample's charges after it is switched to a new charge system, such as when it
 * becomes urgent, and returns the new check item and addition fee details. The constructor checks
 * once whether the FC category has common addition fees under ZRCode 'ALL'. ChangeChargeSystem
 * loads the single sample row through getData. A FormTrsut supplies custom control items only when
 * common additions exist or when isHadItemSet finds settings for the pair. FormChargeDetail then
 * computes the charges from CheckItemsReal and any quantities above one. Failures come back in the
 * result's Error field, not as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrCHKFormBase;
using SelviLia;
using SelviLia.Model;

namespace ZrTrust.BLL
{
    /// <summary>
    /// 样品急检加急切换价格体系清理附加费用
    /// </summary>
    public class ModifyChargeSystem
    {
        //填报的样品明细
        private const string SQL_DATA = @"SELECT a.TrustID,a.ReportID,a.CheckKind,a.CheckItemsReal,a.ChargeSystem,a.Qty,a.SampleGuid,a.TrustGuid,b.CurrentFlow,b.CurrentStep FROM (SELECT TOP 1 ZRCode,FC,SampleID,IsDel,TrustID,ReportID,CheckKind,CheckItemsReal,ChargeSystem,Qty,SampleGuid,TrustGuid FROM T_CK_CheckCommonInfo WHERE ZRCode='{0}' AND SampleID='{1}' AND FC='{2}' AND IsDel=0) a 
 INNER JOIN T_CK_CheckFlowInfo b ON a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.SampleID=b.SampleID AND a.IsDel=b.IsDel";

        /// <summary>
        /// Only items with Qty above one are returned; items not returned keep whatever quantity
        /// FormChargeDetail uses by default.
        /// </summary>
        private const string SQL_DATA_ITEMS = @"SELECT CheckItemGuid,Qty FROM T_CHR_CheckItemDetail WHERE ZRCode='{0}' AND SampleID='{1}' AND FC='{2}' AND IsDel='0' AND Qty>1";

        /// <summary>
        /// Either branch of the UNION ALL is enough for a row. The first branch matches this
        /// ZRCode's check items priced under the charge system ({0}). The second matches any
        /// addition settings for the ZRCode ({1}) in FC ({2}).
        /// </summary>
        private const string SQL_IS_EXISTS = @"SELECT 1 FROM T_CK_CheckItem a INNER JOIN T_CHR_CheckItemSet b ON a.CheckItemGuid=b.CheckItemGuid AND a.FC=b.FC AND a.IsDel=b.IsDel AND ChargeSystem='{0}' WHERE ZRCode='{1}' and a.fc='{2}' AND a.IsDel=0 UNION ALL 
 SELECT 1 FROM T_CHR_AdditonSet WHERE FC='{2}' AND ZRCode='{1}' AND IsDel=0";

        private readonly string _fc;
        /// <summary>
        /// Created on first use and kept for the life of this instance, so each zrCode and charge
        /// system pair is queried at most once.
        /// </summary>
        private Dictionary<string, bool> dictIsHadItem;
        private readonly bool isIsHadCommonAdditonItem;//检测大类下的通用附加费用是否VISIBLE

        public ModifyChargeSystem(string fc)
        {
            _fc = fc;
            // Runs once in the constructor, so the flag does not change later even if the settings
            // table does.
            DataTable dtCheckItemSet = SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT TOP 1 1 FROM T_CHR_AdditonSet WHERE FC='{0}' AND ZRCode='ALL' AND IsDel=0", escapeSql(fc)));
            isIsHadCommonAdditonItem = dtCheckItemSet.Rows.Count > 0;
        }

        #region 私有方法

        private static string escapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside the quoted literals of the
            // string.Format SQL; a null passes through.
            return value == null ? null : value.Replace("'", "''");
        }

        private bool isHadItemSet(string zrCode, string chargeSystem)
        {
            string key = zrCode + chargeSystem;
            if (dictIsHadItem == null) dictIsHadItem = new Dictionary<string, bool>();
            if (dictIsHadItem.ContainsKey(key)) return dictIsHadItem[key];
            DataTable dtCheckItemSet = SQLObbeVik.QueryTableWithArrayByte(string.Format(SQL_IS_EXISTS, escapeSql(chargeSystem), escapeSql(zrCode), escapeSql(_fc)));
            // A single matching row from either UNION branch makes this true.
            bool isHad = dtCheckItemSet.HasRows();//检测大类下的常规检测项目是否VISIBLE
            dictIsHadItem.Add(key, isHad);
            return isHad;
        }
        #endregion

        /// <summary>
        /// /获取样品数据
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="newChargeSystem"></param>
        /// <returns>Item1错误信息，Item2：样品数据</returns>
        private Tuple<string, DataTable> getData(string zrCode, string sampleID, string newChargeSystem)
        {
            // Checked before any query, so a blank charge system costs no database round trip.
            if (newChargeSystem.IsBlank())
            {
                return new Tuple<string, DataTable>("新的价格体系不能为空", null);
            }
            string sql = string.Format(SQL_DATA, escapeSql(zrCode), escapeSql(sampleID), escapeSql(_fc));
            DataTable dtDatas = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dtDatas.NotHasRows())
            {
                return new Tuple<string, DataTable>("样品数据不存在", null);
            }
            // TOP 1 limits only the common info row, but the join to T_CK_CheckFlowInfo can still
            // match several flow rows; two rows lead to this error.
            if (dtDatas.Rows.Count > 1)
            {
                return new Tuple<string, DataTable>("样品数据异常", null);
            }
            return new Tuple<string, DataTable>(null, dtDatas);
        }


        /// <summary>
        /// 切换价格体系，清除附件项目费用
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="newChargeSystem"></param>
        /// <param name="newDiscount">清除附件项目后，加急的金额</param>
        /// <returns></returns>
        public NewChargeSystemAmountDetails ChangeChargeSystem(string zrCode, string sampleID, string newChargeSystem, decimal newDiscount)
        {
            NewChargeSystemAmountDetails newCharge = new NewChargeSystemAmountDetails();
            //1.获取样品信息
            Tuple<string, DataTable> tuple = getData(zrCode, sampleID, newChargeSystem);
            if (tuple == null)
            {
                newCharge.Error = "未知错误";
                return newCharge;
            }
            if (tuple.Item1.IsNotBlank())
            {
                newCharge.Error = tuple.Item1;
                return newCharge;
            }

            DataTable dt = tuple.Item2;
            Dictionary<string, CtrlItem> dicCtrls = null;
            FormTrsut frm = null;
            // The || short-circuits: when common additions exist, isHadItemSet is not called and
            // nothing is cached.
            if (isIsHadCommonAdditonItem || isHadItemSet(zrCode, newChargeSystem))//如果存在附件项目比判断价格体系的附加项目
            {
                frm = new FormTrsut(
                            sampleID,
                            dt.Rows[0]["ReportID"].ToString(),
                            zrCode,
                            dt.Rows[0]["CurrentFlow"].ToString(),
                            dt.Rows[0]["CurrentStep"].ToString(),
                            dt.Rows[0]["SampleGuid"].ToString(),
                            dt.Rows[0]["TrustGuid"].ToString());
                dicCtrls = frm.dictAllCustomCtrlItem;
            }
            else
            {
                // An empty dictionary means FormChargeDetail receives no custom control items,
                // which fits when no addition settings apply.
                dicCtrls = new Dictionary<string, CtrlItem>();
            }

            string checkItemsReal = dt.Rows[0]["CheckItemsReal"].ToString();//此处一定要用real(这是经过加项漏项后的最后填报项目）
            FormChargeDetail frmChargeDetail = new FormChargeDetail(zrCode, dt.Rows[0]["CheckKind"].ToString(),
                                                        checkItemsReal, dicCtrls, newChargeSystem);
            #region 检测项目设置数量
            //检测项目数量(如果数量为1的检测项目,那么数量也加入到这个项目里，因为带遗留的样品数量行与普通加急相比可以加多个项目，但是默认填报的时候都只显示了一个项目，所以这里也需要提取作为参数给费用计算用)
            DataTable dtItemInfo = SQLObbeVik.QueryTableWithArrayByte(string.Format(SQL_DATA_ITEMS, escapeSql(zrCode), escapeSql(sampleID), escapeSql(_fc)));
            if (dtItemInfo.HasRows())
            {
                //key:CheckItemGuid,value:Qty，大于1的说明样品数量不是1（说明此样品与其他的样品作为一个伪样品一起填报）
                var dicCheckItemGuidQty = dtItemInfo.AsEnumerable().ToDictionary(x => x[0].ToString(), x => x[1].ObjectToInt());
                frmChargeDetail.SetQty(dicCheckItemGuidQty);
            }
            #endregion

            // Item1 carries the totals, Item2 the per check item details and Item3 the addition
            // details; all three are copied below.
            var trustCharges = frmChargeDetail.GetChargeDetail();
            newCharge.TrustAmountDTO = new TrustAmountDTO()
            {
                CheckItemCharge = trustCharges.Item1.CheckItemCharge,
                AddtionCharge = trustCharges.Item1.AddtionCharge,
                CheckItemUnitPriceSum = trustCharges.Item1.CheckItemUnitPriceSum,
                Qty = dt.Rows[0]["Qty"].ObjectToDecimal(),
                DisCount = newDiscount,
                IsAdditionPayNeedsDiscount = ZrApplicationMap.ApplicationData.IsAdditionPayNeedsDiscount
            };
            newCharge.CheckItemDetails = trustCharges.Item2;
            newCharge.AdditionDetails = trustCharges.Item3;
            // frm exists only when the addition branch above built it, hence the null-conditional
            // close.
            frm?.Close();
            frmChargeDetail.Close();
            return newCharge;
        }
    }
}
