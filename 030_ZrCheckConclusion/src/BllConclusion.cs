/*
 * Reads and writes how check items get their conclusions. Each item has a mode flag in
 * T_CK_CheckConclusionModeSet and an ordered list of format rows in T_CK_CheckConclusionFormatSet,
 * and both are scoped by an FC value. Queries are built by string formatting, and every
 * interpolated value first goes through SqlValue. Writes go through ModelSave, or through
 * SQLObbeVik.ExecuteSqlTran when several statements must run together. Rows are soft-deleted by
 * setting IsDel, and reads filter on IsDel=0. When an item has no format rows of its own, the
 * export read uses the shared rows of T_CK_CheckConclusionCommonFormatSet instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
using ZrDbComponent;
using BRARITOR.SystemExtendFunction;

namespace ZrCheckConclusion
{
    public class BllConclusion
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside a single-quoted SQL literal: O'Neil
        /// becomes O''Neil. Null passes through as null, and string.Format or concatenation then
        /// renders it as an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        //保存结论生成模式设置
        public bool SaveConclusionMode(Dictionary<string, bool> DicConclusionSet, string fc)
        {
            // Each key adds a delete followed by an insert, so a code that already has a mode row
            // is replaced rather than duplicated. All statements go to ExecuteSqlTran in one call.
            // The method returns true only when that call reports a count above zero.
            List<string> ListSql = new List<string>();
            foreach (string ZrCode in DicConclusionSet.Keys)
            {
                string strDelCsql = "delete from T_CK_CheckConclusionModeSet where ZrCode='" + SqlValue(ZrCode) + "' AND FC='" + SqlValue(fc) + "'";
                // The bool is concatenated as its string form, True or False, into the quoted
                // IsAuto value.
                string strInsert = "insert into T_CK_CheckConclusionModeSet(ZrCode,IsAuto,FC) values ('" + SqlValue(ZrCode) + "','" + DicConclusionSet[ZrCode] + "','" + SqlValue(fc) + "')";
                ListSql.Add(strDelCsql);
                ListSql.Add(strInsert);
            }
            return SQLObbeVik.ExecuteSqlTran(ListSql) > 0;
        }
        //取得结论生成模式设置
        public DataTable GetConclusionMode(List<string> ListZrCode, string fc)
        {
            // The left join keeps every undeleted tree node of this FC even when it has no mode
            // row; IsAuto then comes back null. CustomName falls back to Name when CustomName is
            // empty or null, because the comparison with '' is not true for null.
            string strSql = string.Format(@"select t1.ZRCode, CASE WHEN  t1.CustomName <>'' THEN t1.CustomName ELSE t1.Name end as 'CustomName',t2.IsAuto
            from T_BASE_JCTreeForUser t1 left join T_CK_CheckConclusionModeSet t2 on t1.ZRCode=t2.ZRCode AND t1.FC=t2.FC AND t1.IsDel=t2.IsDel
            where t1.IsDel=0 AND t1.FC='{0}'", SqlValue(fc));

            // A single code is matched with equality. Otherwise the codes become an IN list: A and
            // B give ('A','B') once the trailing comma is trimmed.
            if (ListZrCode.Count == 1)
            {
                strSql += string.Format(" and t1.ZRCode ='{0}' ", SqlValue(ListZrCode[0])); // 允许显示判断项
            }
            else
            {
                string strcodes = "(";
                foreach (string strcode in ListZrCode)
                {
                    strcodes += "'" + SqlValue(strcode) + "',";
                }
                strcodes = strcodes.TrimEnd(',') + ")";

                strSql += string.Format(" and t1.ZRCode in {0} ", strcodes); // 允许显示判断项
            }
            return SQLObbeVik.QueryTableWithArrayByte(strSql);
        }
        //取得生成格式
        public DataTable GetConclusionFormat(string ZrCode, string fc)
        {
            // The inner join returns format rows only while the matching tree node of the same FC
            // is itself undeleted. Rows come back in OrderNumber order, and RowID is included so a
            // caller can pass a row back for update or delete.
            string strsql = string.Format(@"select t2.RowID, t2.ResultName,t2.FlowWhere,t2.ResultWhere,t2.CustomWhere,t2.ResultFormat,t2.OrderNumber
                    from T_CK_CheckConclusionFormatSet t2,T_BASE_JCTreeForUser t1  where t1.ZrCode=t2.ZrCode and t1.ZrCode='{0}' and t2.IsDel=0 and t1.IsDel=0 
                    AND t1.FC=t2.FC AND t1.FC='{1}' order by t2.OrderNumber", SqlValue(ZrCode), SqlValue(fc));
            return SQLObbeVik.QueryTableWithArrayByte(strsql);
        }
        //bv添加生成格式
        public bool AddConclusionFormat(T_CK_CheckConclusionFormatSet ConclusionModel)
        {
            // IsDel is reset and quotes are doubled in the model's own fields, so the caller's
            // object is changed in place. CustomWhere, ResultFormat and FlowWhere must be
            // non-null, or Replace throws.
            ConclusionModel.IsDel = false;
            ConclusionModel.CustomWhere = ConclusionModel.CustomWhere.Replace("'", "''");
            ConclusionModel.ResultFormat = ConclusionModel.ResultFormat.Replace("'", "''");
            ConclusionModel.FlowWhere = ConclusionModel.FlowWhere.Replace("'", "''");
            ModelSaveInfo<T_CK_CheckConclusionFormatSet> modelSaveInfo = new ModelSaveInfo<T_CK_CheckConclusionFormatSet>()
            {
                Table = "T_CK_CheckConclusionFormatSet",
                IsAdd = true,
                Model = ConclusionModel,
                listField = new List<string> { "ZrCode", "ResultName", "FlowWhere", "ResultWhere", "CustomWhere", "ResultFormat", "OrderNumber", "IsDel", "FC" },
                listFieldNoContain = false,
            };

            ModelSave<T_CK_CheckConclusionFormatSet> modelSave = new ModelSave<T_CK_CheckConclusionFormatSet> { modelSaveInfo = modelSaveInfo };
            var vResult = modelSave.Save();

            return vResult.Item1;

        }
        //批量导入
        public bool BatchImportConclusion(string ZrCode, List<T_CK_CheckConclusionFormatSet> ListConclusionModel)
        {
            List<string> ListSql = new List<string>();
            // Every live row of this code is soft-deleted first, using the FC of the first
            // imported model. The list must hold at least one element; an empty list throws
            // ArgumentOutOfRangeException before any SQL is built.
            string strsql = string.Format(@"update T_CK_CheckConclusionFormatSet set isdel=1 where isdel=0 and ZrCode='{0}'
                and FC='{1}'", SqlValue(ZrCode), SqlValue(ListConclusionModel[0].FC));
            ListSql.Add(strsql);
            // Applies the same in-place IsDel reset and quote doubling as a single add, to each
            // imported model.
            foreach (T_CK_CheckConclusionFormatSet ConclusionModel in ListConclusionModel)
            {
                ConclusionModel.IsDel = false;
                ConclusionModel.CustomWhere = ConclusionModel.CustomWhere.Replace("'", "''");
                ConclusionModel.ResultFormat = ConclusionModel.ResultFormat.Replace("'", "''");
                ConclusionModel.FlowWhere = ConclusionModel.FlowWhere.Replace("'", "''");
            }
            ModelSaveInfo<T_CK_CheckConclusionFormatSet> modelSaveInfo = new ModelSaveInfo<T_CK_CheckConclusionFormatSet>()
            {
                Table = "T_CK_CheckConclusionFormatSet",
                IsAdd = true,
                listModel = ListConclusionModel,
                listField = new List<string> { "ZrCode", "ResultName", "FlowWhere", "ResultWhere", "CustomWhere", "ResultFormat", "OrderNumber", "IsDel", "FC" },
                listFieldNoContain = false,
            };
            ModelSave<T_CK_CheckConclusionFormatSet> modelSave = new ModelSave<T_CK_CheckConclusionFormatSet> { modelSaveInfo = modelSaveInfo };
            // The insert statements come back in Item3 and are appended after the soft-delete
            // update. The update therefore runs first and cannot mark the newly inserted rows as
            // deleted.
            var vResult = modelSave.SaveForSQL();

            // If building the statements fails, false is returned before ExecuteSqlTran is called,
            // so the existing rows stay live.
            if (!vResult.Item1)
            {
                return false;
            }
            ListSql.AddRange(vResult.Item3);
            return SQLObbeVik.ExecuteSqlTran(ListSql) > 0;
        }
        //更新生成格式
        public bool UpdateConclusionFormat(T_CK_CheckConclusionFormatSet ConclusionModel)
        {
            // The row is matched by RowID. FC is not among the listed fields, and the three text
            // fields must be non-null for the quote doubling.
            ConclusionModel.CustomWhere = ConclusionModel.CustomWhere.Replace("'", "''");
            ConclusionModel.ResultFormat = ConclusionModel.ResultFormat.Replace("'", "''");
            ConclusionModel.FlowWhere = ConclusionModel.FlowWhere.Replace("'", "''");
            ModelSaveInfo<T_CK_CheckConclusionFormatSet> modelSaveInfo = new ModelSaveInfo<T_CK_CheckConclusionFormatSet>()
            {
                Table = "T_CK_CheckConclusionFormatSet",
                IsAdd = false,
                Model = ConclusionModel,
                listField = new List<string> { "ZrCode", "ResultName", "FlowWhere", "ResultWhere", "CustomWhere", "ResultFormat", "OrderNumber", "IsDel" },
                listFieldNoContain = false,
                KeyField = "RowID",
                KeyValue = ConclusionModel.RowID.ToString()
            };
            ModelSave<T_CK_CheckConclusionFormatSet> modelSave = new ModelSave<T_CK_CheckConclusionFormatSet> { modelSaveInfo = modelSaveInfo };
            var vResult = modelSave.Save();

            return vResult.Item1;
        }
        //删除生成格式
        public bool DeleteConclusionFormat(T_CK_CheckConclusionFormatSet ConclusionModel)
        {
            // Deletion is a soft delete. Only IsDel, now true, is listed for the update keyed by
            // RowID, and every read here skips rows with IsDel=1.
            ConclusionModel.IsDel = true;
            ModelSaveInfo<T_CK_CheckConclusionFormatSet> modelSaveInfo = new ModelSaveInfo<T_CK_CheckConclusionFormatSet>()
            {
                Table = "T_CK_CheckConclusionFormatSet",
                IsAdd = false,
                Model = ConclusionModel,
                listField = new List<string> { "IsDel" },
                listFieldNoContain = false,
                KeyField = "RowID",
                KeyValue = ConclusionModel.RowID.ToString()
            };
            ModelSave<T_CK_CheckConclusionFormatSet> modelSave = new ModelSave<T_CK_CheckConclusionFormatSet> { modelSaveInfo = modelSaveInfo };
            var vResult = modelSave.Save();

            return vResult.Item1;
        }
        //取得结论用语字典
        public DataTable GetConclusionDictionary(string fc)
        {
            string strSql = string.Format("select * from T_CK_CheckConclusionDictionary WHERE FC='{0}' order by OrderNumber", SqlValue(fc));
            return SQLObbeVik.QueryTable(strSql);
        }
        //根据Zrcode返回生成模式
        public bool GetCheckConclusionMode(string ZrCode, string fc)
        {
            string strSql = string.Format("select IsAuto from T_CK_CheckConclusionModeSet where ZrCode='{0}' AND FC='{1}'", SqlValue(ZrCode), SqlValue(fc));
            // Takes the IsAuto value returned by GetSingle and converts it with ObjectToBool.
            return SQLObbeVik.GetSingle(strSql).ObjectToBool();
        }
        //导出
        public List<T_CK_CheckConclusionFormatSet> GetCheckConclusionFormat(string ZrCode, string fc)
        {
            string strSql = string.Format(@" select * from T_CK_CheckConclusionFormatSet where IsDel=0 and ZrCode='{0}' AND FC='{1}' order by OrderNumber", SqlValue(ZrCode), SqlValue(fc));
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            // The item's own rows are mapped to models whenever any exist. The common rows are
            // read only when the item has none.
            if (dt.Rows.Count > 0)
            {
                return new DTOAutoMapper<T_CK_CheckConclusionFormatSet>().FillModel(dt);
            }
            else
            {
                //返回通用查询语句
                string strsql = string.Format(@"select * from T_CK_CheckConclusionCommonFormatSet where IsDel=0 AND FC='{0}' order by OrderNumber", SqlValue(fc));
                DataTable dtW = SQLObbeVik.QueryTable(strsql);
                // Common rows are copied field by field into the item model. RowID and ZrCode stay
                // at their defaults, 0 and null, and IsDel stays false, so the result describes
                // new rows rather than existing ones.
                List<T_CK_CheckConclusionCommonFormatSet> ListTW = new DTOAutoMapper<T_CK_CheckConclusionCommonFormatSet>().FillModel(dtW);

                List<T_CK_CheckConclusionFormatSet> List = new List<T_CK_CheckConclusionFormatSet>();
                if (ListTW != null && ListTW.Count > 0)
                {
                    foreach (T_CK_CheckConclusionCommonFormatSet set in ListTW)
                    {
                   
                        T_CK_CheckConclusionFormatSet setnew = new T_CK_CheckConclusionFormatSet();
                        setnew.CustomWhere = set.CustomWhere;
                        setnew.FlowWhere = set.FlowWhere;
                        setnew.OrderNumber = set.OrderNumber;
                        setnew.ResultFormat = set.ResultFormat;
                        setnew.ResultName = set.ResultName;
                        setnew.ResultWhere = set.ResultWhere;
                        setnew.FC = set.FC;
                        List.Add(setnew);
                    }
                }
                // An FC with neither item rows nor common rows yields an empty list, never null.
                return List;
            }
        }
    }
    /// <summary>
    /// Row model of T_CK_CheckConclusionFormatSet, filled by DTOAutoMapper and written by
    /// ModelSave. RowID is the key used for update and delete, and OrderNumber is nullable.
    /// </summary>
    [Serializable]
    public class T_CK_CheckConclusionFormatSet
    {
        public T_CK_CheckConclusionFormatSet() { }
        private int _rowid;
        public int RowID
        {
            get { return _rowid; }
            set { _rowid = value; }
        }
        private string _zrcode;
        public string ZrCode
        {
            get { return _zrcode; }
            set { _zrcode = value; }
        }
        public string FC { get; set; }

        private string _resultname;
        public string ResultName
        {
            get { return _resultname; }
            set { _resultname = value; }
        }

        private string _flowwhere;
        public string FlowWhere
        {
            get { return _flowwhere; }
            set { _flowwhere = value; }
        }

        private string _resultwhere;
        public string ResultWhere
        {
            get { return _resultwhere; }
            set { _resultwhere = value; }
        }

        private string _customwhere;
        public string CustomWhere
        {
            get { return _customwhere; }
            set { _customwhere = value; }
        }

        private string _resultformat;
        public string ResultFormat
        {
            get { return _resultformat; }
            set { _resultformat = value; }
        }

        private int? _ordernumber;
        public int? OrderNumber
        {
            get { return _ordernumber; }
            set { _ordernumber = value; }
        }

        private bool _isdel;
        public bool IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }
    }

    /// <summary>
    /// Row model of T_CK_CheckConclusionCommonFormatSet. It has the same fields as
    /// T_CK_CheckConclusionFormatSet except ZrCode, because its rows belong only to an FC.
    /// </summary>
    [Serializable]
    public class T_CK_CheckConclusionCommonFormatSet
    {
        public T_CK_CheckConclusionCommonFormatSet() { }
        private int _rowid;
        public int RowID
        {
            get { return _rowid; }
            set { _rowid = value; }
        }
        public string FC { get; set; }

        private string _resultname;
        public string ResultName
        {
            get { return _resultname; }
            set { _resultname = value; }
        }

        private string _flowwhere;
        public string FlowWhere
        {
            get { return _flowwhere; }
            set { _flowwhere = value; }
        }

        private string _resultwhere;
        public string ResultWhere
        {
            get { return _resultwhere; }
            set { _resultwhere = value; }
        }

        private string _customwhere;
        public string CustomWhere
        {
            get { return _customwhere; }
            set { _customwhere = value; }
        }

        private string _resultformat;
        public string ResultFormat
        {
            get { return _resultformat; }
            set { _resultformat = value; }
        }

        private int? _ordernumber;
        public int? OrderNumber
        {
            get { return _ordernumber; }
            set { _ordernumber = value; }
        }

        private bool _isdel;
        public bool IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }
    }
}
