/*
 * Builds the SQL for inbound orders and their lines. GetPage only fills a PageInfo with table,
 * columns, headers, sort and WHERE text and returns it without querying, while the other methods
 * run their own statements through SQLObbeVik. An order is a T_CK_SampleInOrder row, its lines are
 * T_CK_SampleInOrderDetail rows linked by InOrdeFKID, and the stored flag is set on
 * T_CK_CheckFlowInfo rows per sample and ZrCode. Deletes are logical, setting IsDel to 1, and
 * every statement is narrowed to IsDel=0 and the given FC value. String values pass through
 * SqlValue before being placed inside quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObraTo.SmpStorage.InStorage.Entity;
using ZrDbComponent;
using System.Data;
using ZR.Runtime;

namespace ObraTo.SmpStorage.InStorage.BLL
{
    /// <summary>
    /// 操作入库信息类
    /// </summary>
   class BLLInStorage
   {
        public PageInfo GetPage(List<string> listZrCode, string where,string fc)
        {
            //入库单页面ZrCode过滤
            //每个入库单中，都是针对单一检测项目的样品（将样品按检测项目分发，然后提交入库单进行入库）

            string zrCodeValues = string.Empty;
            // Filters only when exactly one code is given; with none or several, every live order
            // under this FC is listed. Example: ["X"] adds " and ZrCodeItems like '%X%'", a
            // substring match on the stored code text. Count is read, so the list must not be
            // null.
            if (listZrCode.Count == 1)
                zrCodeValues = string.Format(" and ZrCodeItems like '%{0}%'", SqlValue(listZrCode[0]));

            PageInfo pageInfo = new PageInfo();
            pageInfo.OnePageCount = 50;//入库单显示50条记录
            pageInfo.OrderByFields = " ORDER BY InOrderID";
            pageInfo.SelectFields = "RowID,InOrderID,InStorageName,InType,InOrderTime,SampleidItems,CheckItems,ZrCodeItems,CreateUserName,CreateUserCode,StorageUserName,Remark,CreateOrderTime,FC";
            // Each entry pairs a column of SelectFields with its header text in the same order;
            // RowID and FC carry no header text.
            pageInfo.SelectFieldsForHeadText = "RowID,InOrderID 入库单号,InStorageName 仓库名称,InType 入库类别,InOrderTime 入库日期,SampleidItems 样品编号,CheckItems 检测项目,ZrCodeItems 检测项目Code,CreateUserName 制单人,CreateUserCode 制单人ID,StorageUserName 仓管员,Remark 备注,CreateOrderTime 制单日期,FC ";
            pageInfo.TableName = "T_CK_SampleInOrder";

            // zrCodeValues is empty unless one code was given, so the clause then ends after the
            // FC test.
            pageInfo.Where = string.Format(@"WHERE  IsDel=0 and FC='{0}' {1}",SqlValue(fc), zrCodeValues);

            //预备查询条件
            if (!string.IsNullOrEmpty(where))
            {
                // The caller's condition is joined with " and ", so it must be a bare condition
                // without its own WHERE or AND.
                pageInfo.Where += " and " + where;
            }

            return pageInfo;
        }

        /// <summary>
        /// 获取样品流程中存在的ZrCode
        /// </summary>
        /// <returns></returns>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            // A code is returned only when it has a live sample row, a flow row for the same
            // sample and code, and a T_BASE_JCTreeForUser row, all with IsDel 0 and the same FC.
            string joint = string.Format(@"select DISTINCT t1.ZRCODE from T_CK_CheckCommonInfo t1, T_CK_CheckFlowInfo t2,T_BASE_JCTreeForUser t3
                where t1.ZRCODE=t2.ZRCODE and t1.ZRCODE=t3.ZRCODE and   t1.Sampleid=t2.Sampleid  
                and   t1.IsDel=0 and t1.IsDel=t2.Isdel and T1.IsDel=t3.IsDel AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC='{0}'",SqlValue(fc));

            DataTable dt = SQLObbeVik.QueryTable(joint);
            // Returns null rather than an empty list when nothing matches, so callers must test
            // for null.
            if (dt == null||dt.Rows.Count==0)
            {
                return null;
            }
            else
            {
                List<string> listZrCode = new List<string>();
                for(int i=0;i<dt.Rows.Count;i++)
                {
                    // The query selects ZRCODE but the row is read as ZrCode; DataTable column
                    // lookup falls back to a case-insensitive match, so the name resolves.
                    listZrCode.Add(dt.Rows[i]["ZrCode"].ToString());
                }

                return listZrCode;
            }
        }


        /// <summary>
        /// 增加入库单信息
        /// </summary>
        /// <param name="model">入库单</param>
        /// <returns></returns>
        public bool AddSampleInOrder(T_CK_SampleInOrder model)
        {
            ModelSave<T_CK_SampleInOrder> ms = new ModelSave<T_CK_SampleInOrder>();
            ms.modelSaveInfo = new ModelSaveInfo<T_CK_SampleInOrder>()
            {
                Table = "T_CK_SampleInOrder",
                IsAdd = true,
                Model = model,
                listField = new List<string> { "RowID", "IsDel", "CreateDateTime" },
                listFieldNoContain = true
            };
            // Save returns a pair; only the success flag in Item1 is passed back and the text in
            // Item2 is dropped.
            Tuple<bool, string> result = ms.Save();

            return result.Item1;
        }

        /// <summary>
        /// 根据入库单编号，删除对应的入库单（删除主表）
        /// </summary>
        /// <param name="inOrdeFKID"></param>
        /// <returns></returns>
        public bool DelSampleInOrder(string inOrdeFKID,string fc)
        {
            //采用逻辑删除
            string joint = string.Format(@"UPDATE T_CK_SampleInOrder SET IsDel=1  WHERE IsDel=0 AND InOrderID='{0}' AND FC='{1}'", SqlValue(inOrdeFKID),SqlValue(fc));
            // Because of the IsDel=0 test, deleting the same order twice matches no row the second
            // time and returns false; the order's lines are marked separately by
            // DelSampleInOrderDetail.
            return SQLObbeVik.ExecuteSql(joint) > 0;
        }

        /// <summary>
        /// 更新入库状态
        /// </summary>
        /// <param name="IsInStorage"></param>
        /// <returns></returns>
        public bool UpdateIsInStorageFlag(bool IsInStorage,List<T_CK_SampleInOrderDetail> modelList)
        {
            //1为入库，0为未入库
            int affect = 0;
            string isInStorge = IsInStorage ? " IsInStorage=1 " : " IsInStorage=0 ";
            foreach (T_CK_SampleInOrderDetail model in modelList)
            {
                // Every row is matched with the FC of the first item, so all items must share one
                // FC.
                string joint = string.Format(@"UPDATE T_CK_CheckFlowInfo SET {0}  WHERE  SampleID ='{1}' AND ZrCode='{2}' AND IsDel=0  AND FC='{3}'",isInStorge,
                                                                                                                                              SqlValue(model.SampleID), 
                                                                                                                                              SqlValue(model.ZrCode),
                                                                                                                                              SqlValue(modelList[0].FC));
                
                affect += SQLObbeVik.ExecuteSql(joint);
            }
            // Succeeds only when the summed row counts equal the item count. Example: three items
            // where one sample has no live flow row give 2, so false is returned while the other
            // two rows stay updated. An empty list never reads modelList[0] and returns true.
            return affect == modelList.Count;
        }

        /// <summary>
        /// 修改入库标记
        /// </summary>
        /// <param name="IsInStorage">0未入库，1入库</param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public bool UpdateIsInStorageFlag(bool IsInStorage, T_CK_SampleInOrderDetail mode)
        {
            string isInStorge = IsInStorage ? " IsInStorage=1 " : " IsInStorage=0 ";
            string joint = string.Format(@"UPDATE T_CK_CheckFlowInfo SET {0}  WHERE  SampleID ='{1}' AND ZrCode='{2}' AND IsDel=0  AND FC='{3}'", isInStorge,SqlValue(mode.SampleID),SqlValue(mode.ZrCode),SqlValue(mode.FC));
            // True when at least one flow row for this sample, code and FC was changed.
            return SQLObbeVik.ExecuteSql(joint) > 0;
        }


        /// <summary>
        /// 更新入库单数据
        /// </summary>
        /// <param name="model">入库单</param>
        /// <returns></returns>
        public bool UpdateSampleInOrder(T_CK_SampleInOrder model)
        {
            ModelSave<T_CK_SampleInOrder> ms = new ModelSave<T_CK_SampleInOrder>();
            ms.modelSaveInfo = new ModelSaveInfo<T_CK_SampleInOrder>()
            {
                Table = "T_CK_SampleInOrder",
                IsAdd = false,
                Model = model,
                KeyField = "RowID",
                KeyValue = model.RowID.ToString(),
                listField = new List<string> { "InStorageName", 
                                                "InType", 
                                                "InOrderTime", 
                                                "SampleidItems", 
                                                "CheckItems", 
                                                "ZrCodeItems",
                                                "StorageUserName",
                                                "Remark"
                                                },
                listFieldNoContain = false
            };
            Tuple<bool, string> result = ms.Save();
            return result.Item1;
        }
        #region 入库单明细

        /// <summary>
        /// 增加入库单明细信息
        /// </summary>
        /// <param name="model">入库单明细</param>
        /// <returns></returns>
        public bool AddSampleInOrderDetail(T_CK_SampleInOrderDetail model)
        {
            ModelSave<T_CK_SampleInOrderDetail> ms = new ModelSave<T_CK_SampleInOrderDetail>();
            ms.modelSaveInfo = new ModelSaveInfo<T_CK_SampleInOrderDetail>()
            {
                Table = "T_CK_SampleInOrderDetail",
                IsAdd = true,
                Model = model,
                listField = new List<string> { "RowID", "IsDel", "CreateDateTime" },
                listFieldNoContain = true
            };
            // As with the order, only the success flag is returned.
            Tuple<bool, string> result = ms.Save();

            return result.Item1;
        }

        /// <summary>
        /// 删除入库单明细信息（入库删除详细）
        /// </summary>
        /// <param name="inOrdeFKID">入库单号</param>
        /// <returns></returns>
        public bool DelSampleInOrderDetail(string inOrdeFKID,string fc)
        {
            // Marks every live line of the order as deleted, matched on InOrdeFKID, which holds
            // the order's InOrderID; an order with no live lines returns false.
            string joint = string.Format(@"UPDATE T_CK_SampleInOrderDetail SET IsDel=1  WHERE IsDel=0 AND InOrdeFKID='{0}' AND FC='{1}'", SqlValue(inOrdeFKID),SqlValue(fc));
            return SQLObbeVik.ExecuteSql(joint) > 0;
        }

        /// <summary>
        /// 获取入库单明细
        /// </summary>
        /// <param name="inOrdeFKID"></param>
        /// <returns></returns>
        public DataTable GetSampleInOrderDetail(string inOrdeFKID, string fc)
        {
            // Lines come back sorted by RowID; Price and DiscountPrice are not selected, so they
            // are absent from the table.
            string joint = string.Format(@"select InOrdeFKID,ZrCodeName,SampleID,SampleSpecies,SpecificationModel,StrengthGrade,OrderSum,OrderCompany,Remark,FC,ZrCode From " +
                                         " T_CK_SampleInOrderDetail WHERE IsDel=0 AND InOrdeFKID='{0}' AND FC='{1}' order by RowID", SqlValue(inOrdeFKID) ,SqlValue(fc));
            return SQLObbeVik.QueryTable(joint);
        }

        #endregion

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string SqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside '...' in the SQL text, e.g.
            // O'Neil becomes O''Neil; null stays null, and string.Format writes it as an empty
            // string.
            return value == null ? null : value.Replace("'", "''");
        }
   }
}
