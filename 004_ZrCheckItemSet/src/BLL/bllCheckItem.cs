/*
 * Reads and maintains check items (T_CK_CheckItem) and check-item formulas (T_CK_CheckItemFormula)
 * for one ZrCode and FC. SQL strings are built with values escaped by SqlText and run through
 * BRARITOR.Runtime.SQLObbeVik. Single-item add, modify and delete first configure a ModelSave,
 * then go to UpdateMachine, which appends an operation-log statement and runs both with
 * ExecuteSqlTran. The order-saving methods number rows from 1 in list order. SaveCheckClassMachine
 * rebuilds T_SYS_CheckClassMachine from the machine IDs that getT_CK_CheckItemMachines collects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARITOR.Model;
using ZrDbComponent;

namespace ZrCheckItemSet.BLL
{
    public class bllCheckItem
    {
        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null stays null and is formatted as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable GetCheckItemByZrCode(string ZrCode, string fc)
        {
            // Returns every column of undeleted items in OrderNumber order; this and the two other
            // T_CK_CheckItem reads use QueryTableWithArrayByte, while the formula reads use
            // QueryTable.
            string sql = string.Format("select * from T_CK_CheckItem where ZrCode='{0}' and IsDel=0  AND FC='"+SqlText(fc)+"' order by OrderNumber", SqlText(ZrCode));
            return BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        public DataTable GetCheckItemByZrCodeForName(string ZrCode, string fc)
        {
            // Same rows and order as GetCheckItemByZrCode, but a fixed set of columns with Chinese
            // captions; CheckItemGuid keeps its raw name.
            string sql = string.Format(@"select CheckItemName as 检测参数名称,CheckItemAlias as 自定义名称,
            CheckItemCode as 检测参数代码,CheckItemFlow as 涉及的流程,OrderNumber as 序号,
            Status as 状态,IsDefault as 是否默认,IsAuto as 判定方式, IsSend as 试验机下发参数, CheckItemGuid
            from T_CK_CheckItem where ZrCode='{0}' and IsDel=0  
            AND FC='{1}' order by OrderNumber", SqlText(ZrCode), SqlText(fc));
            return BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        public DataTable GetCheckItemFormula(string ZrCode, string fc)
        {
           string sql = string.Format(@"SELECT * from T_CK_CheckItemFormula Where FC='{0}' and isDel=0
                and  ZrCode='{1}' order by OrderNumber ", SqlText(fc), SqlText(ZrCode));
            return BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);

        }
        public string GetCheckItemByFormula(string ZrCode, string FormulaName, string fc)
        {
            // CheckItemRowIDs holds comma-separated RowIDs; wrapping both it and each RowID in
            // commas makes charindex match whole IDs only, e.g. with 3,12 the text ,3,12, contains
            // ,3, and ,12, but not ,1,. FOR XML PATH('') concatenates the matching names as ,A,B
            // and STUFF removes the first character, giving A,B.
            string sql = string.Format(@"SELECT top 1 (select stuff((select ','+CheckItemName from T_CK_CheckItem where charindex(','+ltrim(RowID)+',' ,','+ (CheckItemRowIDs)+',')>0 for xml path('')),1,1,''))
                as 'CheckItemNames' from T_CK_CheckItemFormula ");
            // Like the other formula queries, this one filters IsDel, so a deleted formula with
            // the same name is not returned.
            sql += string.Format(" where ZrCode='{0}' and CheckItemFormulaName='{1}' AND FC='{2}' and isDel=0", SqlText(ZrCode), SqlText(FormulaName), SqlText(fc));
            object obj =BRARITOR.Runtime.SQLObbeVik.GetSingle(sql);
            // A null scalar is returned as an empty string.
            return obj==null?"":obj.ToString();
        }
        public DataTable GetCheckItemFormulaInUse(string ZrCode, string fc)
        {
            // Each formula row gets a CheckItemNames column built the same way as in
            // GetCheckItemByFormula.
            string sql = string.Format(@"SELECT *,(select stuff((select ','+CheckItemName from T_CK_CheckItem where charindex(','+ltrim(RowID)+',' ,','+ (CheckItemRowIDs)+',')>0 for xml path('')),1,1,''))
                as 'CheckItemNames' from T_CK_CheckItemFormula");
            // Only undeleted formulas with Status=1 are listed.
            sql += string.Format(" where Status=1 and isDel=0 and ZrCode='{0}' AND FC='{1}'", SqlText(ZrCode), SqlText(fc));
            return BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
        }
        public bool ExistCheckItem(string zrCode, string checkItemName, string fc)
        {
            string sql = string.Format(@"select top 1 1 from T_CK_CheckItem where ZrCode='{0}' and FC='{1}' and isdel=0 
             and CheckItemName='{2}'", SqlText(zrCode), SqlText(fc), SqlText(checkItemName));

            // select top 1 1 yields 1 when a matching undeleted item exists; a non-blank scalar
            // after ObjectToString means true.
            return  BRARITOR.SystemExtendFunction.Extend.IsNotBlank(BRARITOR.SystemExtendFunction.Extend.ObjectToString(BRARITOR.Runtime.SQLObbeVik.GetSingle(sql)));
        }

        public bool ExistCheckItemFormula(string ZrCode, string CheckItemFormulaName, string fc)
        {
            string sql = string.Format(@"select top 1 1 from T_CK_CheckItemFormula where ZrCode='{0}' and FC='{1}' and isdel=0 
             and CheckItemFormulaName='{2}'", SqlText(ZrCode), SqlText(fc), SqlText(CheckItemFormulaName));
            object obj = BRARITOR.Runtime.SQLObbeVik.GetSingle(sql);
            // Same test as ExistCheckItem written out: a non-null, non-empty scalar means the name
            // is already used by an undeleted formula.
            if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool AddCheckItemFormula(string ZrCode, string CheckItemFormulaName, string CheckItem, string CheckItemRowIDs,
            string CheckFlow, int Status, int OrderNumber, string fc)
        {
            // Each new formula gets a fresh FormulaGuid and IsDel 0; OrderNumber is written
            // unquoted as a number, and true means ExecuteSql returned a count above zero.
            string sql = string.Format(@"insert into T_CK_CheckItemFormula(ZrCode,CheckItemFormulaName,
        CheckItemRowIDs,Status,FC,FormulaGuid,IsDel, CheckFlow,CheckItem,OrderNumber)
                values('{0}','{1}','{2}','{3}','{4}','{5}',0,'{6}','{7}',{8})", SqlText(ZrCode), SqlText(CheckItemFormulaName),
                SqlText(CheckItemRowIDs), Status, SqlText(fc), Guid.NewGuid().ToString(),SqlText(CheckFlow),SqlText(CheckItem), OrderNumber);
            int result = BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql);
            return result > 0;
        }
        public bool UpdateCheckItemFormula(string FormulaGuid, string CheckItemFormulaName, string CheckItem, string CheckItemRowIDs,
            string CheckFlow, int Status,string fc)
        {
            // Changes the name, row IDs, status, item and flow of the formula matched by
            // FormulaGuid and FC; ZrCode and OrderNumber are left as they are.
            string sql = string.Format(@"update T_CK_CheckItemFormula set CheckItemFormulaName='{0}',
        CheckItemRowIDs='{1}',Status='{2}', CheckItem='{3}', CheckFlow='{4}' where FormulaGuid='{5}'  AND FC='{6}' ",
                SqlText(CheckItemFormulaName), SqlText(CheckItemRowIDs), Status, SqlText(CheckItem), SqlText(CheckFlow),SqlText(FormulaGuid),SqlText(fc));
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql) > 0;
        }
        public bool DeleteCheckItemFormula(string FormulaGuid, string fc)
        {
            // Soft delete: isdel=1 removes the formula from every formula read above, since each
            // of them filters on isDel=0.
            string sql = string.Format(@"Update T_CK_CheckItemFormula set isdel=1 where FormulaGuid='{0}' and FC='{1}'",SqlText(FormulaGuid), SqlText(fc));
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql) > 0;
        }
        /// <summary>
        /// 修改检测参数(修改下发仪器)
        /// </summary>
        /// <param name="model"></param>
        /// <returns>true/false</returns>
        public bool UpdateCheckItem(T_CK_CheckItem model)
        {

            var save = new ModelSave<T_CK_CheckItem>();
            save.modelSaveInfo = new ModelSaveInfo<T_CK_CheckItem>()
            {
                //model和Table对应RowID
                Table = "T_CK_CheckItem",
                IsAdd = false,
                Model = model,
                KeyField = "RowID",
                KeyValue = model.RowID.ToString(),
                listField = new List<string> { "CheckItemCode", "CheckItemAlias", "Status", "CheckItemFlow",
                        "CheckItemName","IsAuto","UpdateTime","MachineIDs","IsSend","MachineIdsAlways"},
                listFieldNoContain = false,//指针对listField添加的字段是不是插入或修改数据库，默认false全部，true是指定字段
            };
            // DictTableKeyValue is filled here, mapping RowID to this model's RowID, because
            // UpdateMachine's modify branch passes it to getUpdateSQL.
            save.modelSaveInfo.DictTableKeyValue = new Dictionary<string, string>();
            save.modelSaveInfo.DictTableKeyValue.Add(save.modelSaveInfo.KeyField, save.modelSaveInfo.KeyValue);

            return UpdateMachine(model, save, "modify") > 0;
        }

        /// <summary>
        /// 更新整个项目的设置
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <param name="ListModel"></param>
        /// <returns></returns>
        public bool UpdateCheckItem(string ZrCode, List<T_CK_CheckItem> ListModel)
        {
            // Replaces a project's whole item set in one ExecuteSqlTran call: first a soft delete
            // of every undeleted row for ZrCode, with FC taken from ListModel[0], so ListModel
            // must hold at least one item, then the inserts from SaveForSQL. The delete must come
            // first, otherwise it would also mark the freshly inserted rows as deleted.
            List<string> listSql = new List<string>();
            //更新前先清空
            string sql = string.Format(@"Update T_CK_CheckItem set isdel=1 where zrCode='{0}' and isdel=0 and FC='{1}'", SqlText(ZrCode), SqlText(ListModel[0].FC));
            listSql.Add(sql);
            var save = new ModelSave<T_CK_CheckItem>();
            save.modelSaveInfo = new ModelSaveInfo<T_CK_CheckItem>()
            {
                //model和Table对应RowID
                Table = "T_CK_CheckItem",
                IsAdd = true,
                listModel = ListModel,
                listField = new List<string> { "RowID", "CreateDateTime" },
                listFieldNoContain = true,//指针对listField添加的字段是不是插入或修改数据库，默认false全部，true是指定字段
            };
            Tuple<bool, string, List<string>> addRes = save.SaveForSQL();
            // If SaveForSQL reports failure, the method returns false before anything is executed,
            // so the old rows stay undeleted.
            if (!addRes.Item1) return false;//检查添加是否有异常
            listSql.AddRange(addRes.Item3);
            int iRes = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);
            return iRes > 0;
        }

        /// <summary>
        /// 添加检测参数(添加下发仪器)
        /// </summary>
        /// <param name="model"></param>
        /// <returns>执行结果</returns>
        public int AddCheckItem(T_CK_CheckItem model)
        {
            var save = new ModelSave<T_CK_CheckItem>();
            save.modelSaveInfo = new ModelSaveInfo<T_CK_CheckItem>()
            {
                //model和Table对应RowID
                Table = "T_CK_CheckItem",
                NoReturnIDForAddOneRow = false,
                IsAdd = true,
                Model = model,
                KeyField = "RowID",
                KeyValue = model.RowID.ToString(),
                listField = new List<string> { "RowID", "CreateDateTime" },
                listFieldNoContain = true,//指针对listField添加的字段是不是插入或修改数据库，默认false全部，true是指定字段
            };
            // Returns the raw result of ExecuteSqlTran through UpdateMachine, unlike the
            // bool-returning update and delete.
            return UpdateMachine(model, save, "add");
        }
        private int UpdateMachine(T_CK_CheckItem model, ModelSave<T_CK_CheckItem> save,string operate)
        {
            List<string> listSql = new List<string>();
            string LogMessage = "";
            // operate chooses the statement: add inserts via getInsertSQL, modify updates via
            // getUpdateSQL, and any other value deletes the row by RowID.
            if (operate == "add")
            {
                string insertSQL = save.getInsertSQL(model);
                listSql.Add(insertSQL);
                // The log text names the project via CKName(ZrCode, FC), the item name and
                // MachineIDs, and is stored under ZrApplicationMap.ApplicationData.FC1 rather than
                // model.FC.
                LogMessage = ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.XiaFaCanShu, string.Format("项目：{0}，参数：{1}，新增仪器IDs为:{2}",
                   BRARITOR.Sample.Extend.Extend.CKName(model.ZrCode,model.FC), model.CheckItemName, model.MachineIDs), ZrApplicationMap.ApplicationData.FC1);
            }
            else if (operate == "modify")
            {
                string updateSQL = save.getUpdateSQL(model, save.modelSaveInfo.DictTableKeyValue);
                listSql.Add(updateSQL);
                LogMessage = ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.XiaFaCanShu, string.Format("项目：{0}，参数：{1}，修改仪器IDs为:{2}",
                    BRARITOR.Sample.Extend.Extend.CKName(model.ZrCode,model.FC), model.CheckItemName, model.MachineIDs),ZrApplicationMap.ApplicationData.FC1);
            }
            else 
            {
                listSql.Add(string.Format("delete T_CK_CheckItem where rowid='{0}'", model.RowID));
                LogMessage = ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.XiaFaCanShu, string.Format("项目：{0}，参数：{1}，删除仪器IDs为:{2}",
                    BRARITOR.Sample.Extend.Extend.CKName(model.ZrCode,model.FC), model.CheckItemName, model.MachineIDs), ZrApplicationMap.ApplicationData.FC1);
            }
            // The log statement follows the data statement, so both go to ExecuteSqlTran in one
            // list.
            listSql.Add(LogMessage);

            int iRes = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);
            return iRes;
        }
        /// <summary>
        /// 删除检测参数
        /// </summary>
        /// <param name="model"></param>
        /// <returns>true/false</returns>
        public bool DeleteCheckItem(T_CK_CheckItem model)
        {
            var save = new ModelSave<T_CK_CheckItem>();
            save.modelSaveInfo = new ModelSaveInfo<T_CK_CheckItem>()
            {
                //model和Table对应RowID
                Table = "T_CK_CheckItem",
                NoReturnIDForAddOneRow = false,
                IsAdd = false,
                Model = model,
                KeyField = "RowID",
                KeyValue = model.RowID.ToString(),
                listField = new List<string> { "IsDel" },
                listFieldNoContain = false,//指针对listField添加的字段是不是插入或修改数据库，默认false全部，true是指定字段
            };
            // Passing delete sends UpdateMachine to its last branch, which removes the row with a
            // DELETE statement instead of setting IsDel.
            return UpdateMachine(model, save, "delete") > 0;
        }
        /// <summary>
        /// 保存检测项目的排序的保存
        /// </summary>
        /// <param name="ListRowID"></param>
        /// <returns></returns>
        public bool SaveCheckItemOrder(List<int>ListRowID, string fc)
        {
            List<string> listSql = new List<string>();
            for (int i=0;i<ListRowID.Count;i++)
            {
                // List position becomes OrderNumber starting at 1, e.g. RowIDs [7, 3] give row 7
                // OrderNumber 1 and row 3 OrderNumber 2.
                string sql = string.Format("update T_CK_CheckItem set OrderNumber={0} where RowID={1} AND FC='{2}'",i+1, ListRowID[i],SqlText(fc));
                listSql.Add(sql);
            }
            int result = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);
            // True only when ExecuteSqlTran's result equals the number of statements, one per
            // RowID.
            if (result == ListRowID.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool SaveCheckFormulaOrder(List<int> ListFromulaID,string fc)
        {
            List<string> listSql = new List<string>();
            for (int i = 0; i < ListFromulaID.Count; i++)
            {
                // Same numbering as SaveCheckItemOrder, keyed on FormulaID.
                string sql = string.Format("update T_CK_CheckItemFormula set OrderNumber={0} where FormulaID={1} AND FC='{2}'",i+1, ListFromulaID[i],SqlText(fc));
                listSql.Add(sql);
            }
            int result = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);
            if (result == ListFromulaID.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        
        private string[] getT_CK_CheckItemMachines(string ZrCode, string fc)
        {
            // Only undeleted items with isSend=1 contribute machine IDs; both MachineIds and
            // MachineIdsAlways are read.
            string sql = string.Format(@"SELECT MachineIds,MachineIdsAlways FROM T_CK_CheckItem  where Zrcode='{0}' and FC='{1}' AND isSend=1 and Isdel=0", SqlText(ZrCode), SqlText(fc));
            DataTable dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            // No rows, or only blank values further down, make the method return null.
            if (BRARITOR.SystemExtendFunction.Extend.NotHasRows(dt)) return null;
            List<string>allcode = new List<string>();
            for (int i=0;i<dt.Rows.Count;i++)
            {
                if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i][0])))
                    allcode.Add(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i][0]));
                if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i][1])))
                    allcode.Add(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i][1]));
            }
            // Non-blank values are joined with commas, e.g. A,B and C give A,B,C; SplitComma then
            // splits that text and Distinct drops repeated IDs.
            string all = string.Join(",", allcode);
            if (BRARITOR.SystemExtendFunction.Extend.IsBlank(all)) return null;
            string[] re = BRARITOR.SystemExtendFunction.Extend.SplitComma(all).Distinct().ToArray<string>();

            return re;
        }

        /// <summary>
        /// 对项目下面的仪器代码进行排序并保存
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <returns></returns>
        public bool SaveCheckClassMachine(string ZrCode, string fc)
        {
            string[] cMachines = getT_CK_CheckItemMachines(ZrCode, fc);
            // With no machines the method returns true without touching T_SYS_CheckClassMachine,
            // so its existing rows remain.
            if (BRARITOR.SystemExtendFunction.Extend.NotHasItem(cMachines)) return true;
            List<string> listSql = new List<string>();
            // The rows for this ZrCode and FC are deleted and rewritten in the same list, each
            // machine getting OrderNumber i+1 in the order returned by getT_CK_CheckItemMachines.
            string DelSql = string.Format("Delete From T_SYS_CheckClassMachine where Zrcode='{0}' and FC='{1}' ", SqlText(ZrCode), SqlText(fc));
            listSql.Add(DelSql);
            for (int i=0;i<cMachines.Length;i++)
            {
                string InsertSql = string.Format("Insert into T_SYS_CheckClassMachine (MachineID,ZrCode,OrderNumber,FC) values ('{0}','{1}','{2}','{3}')", SqlText(cMachines[i]), SqlText(ZrCode), i + 1,SqlText(fc));
                listSql.Add(InsertSql);
            }
            int iRes =BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);
            // False when ExecuteSqlTran's result is below the number of machines inserted.
            if (iRes < cMachines.Length) return false;
            return true;
        }
    }
}
