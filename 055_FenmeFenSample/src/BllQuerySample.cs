/*
 * Builds SQL text for saved sample queries and runs it through SQLObbeVik, plus the upkeep of two
 * tables of query definitions. T_CM_QuerySampleList holds one row per query, keyed by QueryGuid
 * and FC. T_CM_QuerySampleSet holds that query's column rows under the same QueryGuid. GetSamples
 * goes through getTables, GetData and GetSql to build one UNION ALL statement, with one branch per
 * project code, and wraps it in a PageInfo. The write methods mark rows with IsDel=1 instead of
 * deleting them, and send their statements as a single list to ExecuteSqlTran. Every literal is
 * spliced into the SQL after SqlText doubles its single quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ZrDbComponent;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample.Extend;
using ZR.Runtime;

namespace FenmeFenSample
{
    /// <summary>
    /// 方法实现类。
    /// </summary>
    public class BllQuerySample
    {
        /// <summary>
        /// 获取样品查询
        /// </summary>
        /// <param name="QueryWhere"></param>
        /// <param name="ZrCodes"></param>
        /// <param name="ListWhere"></param>
        /// <param name="ListSelectColumn"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public PageInfo GetSamples(string QueryWhere, List<string> ZrCodes, List<string> ListWhere, List<string> ListSelectColumn, string fc)
        {
            // ZrCodes, ListSelectColumn and ListWhere are read by the same index in getTables, so
            // the two column and condition lists need at least as many items as ZrCodes.
            // QueryWhere and fc apply to every branch.
            PageInfo page = new PageInfo();
            // RowID exists in the derived table only because GetData puts
            // T_CK_CheckCommonInfo.RowID at the front of every branch's column list.
            page.OrderByFields = " order by RowID desc";
            page.SelectFields = "*";
            // The whole UNION ALL statement becomes a derived table aliased TEMP, so Where stays
            // empty and all filtering lives inside the branches.
            page.TableName = "(" + getTables(QueryWhere, ZrCodes, ListSelectColumn, ListWhere, fc) + ") AS TEMP";
            page.Where = "";
            return page;
        }
        //获取所有的样品表
        private string getTables(string QueryWhere, List<string> ListZrCode, List<string> ListSelectColumn, List<string> ListWhere, string fc)
        {
            List<string> listS = new List<string>();
            for (int i = 0; i < ListZrCode.Count; i++)
            {
                // Each project code gets its own SELECT. UNION ALL needs every branch to produce
                // the same number of columns, so the select lists must line up.
                listS.Add(GetData(QueryWhere, ListZrCode[i], ListSelectColumn[i], ListWhere[i], fc));
            }

            // With two codes the text becomes "A union all B union all ", and the trailing
            // separator is stripped below.
            string unionsql = "";
            foreach (var item in listS)
            {
                unionsql += item + " union all ";
            }
            //去掉最后的union all
            return unionsql.TrimEnd("union all ".ToArray());
        }
        /// <summary>
        /// 获取项目的样品查询定义列表
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetQuerySampleList(string ZrCode, string fc)
        {
            // Only definitions not marked deleted are returned, so soft-deleted rows never show up
            // here or in CopyFromZrCode.
            string s = string.Format("select * from T_CM_QuerySampleList where IsDel=0 and ZrCode='{0}' AND FC='{1}'", SqlText(ZrCode), SqlText(fc));
            return SQLObbeVik.QueryTableWithArrayByte(s);
        }
        /// <summary>
        /// 添加新的
        /// </summary>
        /// <param name="MyModel"></param>
        /// <returns></returns>
        public bool AddQuerySampleList(T_CM_QuerySampleList MyModel)
        {
            //单引号转换
            MyModel.QueryWhere = MyModel.QueryWhere.Replace("'","''");

            // Inserts a single row with only the listed fields. Save returns a success flag and a
            // message, and only the flag is passed back.
            ModelSaveInfo<T_CM_QuerySampleList> mi = new ModelSaveInfo<T_CM_QuerySampleList>
            {
                Table = "T_CM_QuerySampleList",
                IsAdd = true,
                Model = MyModel,
                listField = new List<string>() { "ZrCode", "QueryNO", "QueryName", "SelectZrCodes", "QueryWhere", "Status", "IsDel", "FC", "QueryGuid" },
                listFieldNoContain = false,
            };
            ModelSave<T_CM_QuerySampleList> save = new ModelSave<T_CM_QuerySampleList>();
            save.modelSaveInfo = mi;
            Tuple<bool, string> msg = save.Save();
            return msg.Item1;
        }
        public bool UpdateQuerySampleList(T_CM_QuerySampleList MyModel)
        {
            //单引号转换
            MyModel.QueryWhere = MyModel.QueryWhere.Replace("'", "''");

            // Updates the row matched by RowID. Only the five listed fields are written, so
            // ZrCode, FC and QueryGuid never change through this method.
            ModelSaveInfo<T_CM_QuerySampleList> mi = new ModelSaveInfo<T_CM_QuerySampleList>
            {
                Table = "T_CM_QuerySampleList",
                IsAdd = false,
                Model = MyModel,
                listField = new List<string>() { "QueryNO", "QueryName", "SelectZrCodes", "QueryWhere", "Status" },
                listFieldNoContain = false,
                KeyField = "RowID",
                KeyValue = MyModel.RowID.ToString(),
            };
            ModelSave<T_CM_QuerySampleList> save = new ModelSave<T_CM_QuerySampleList>();
            save.modelSaveInfo = mi;
            Tuple<bool, string> msg = save.Save();
            return msg.Item1;
        }
        /// <summary>
        /// 根据项目编号和GUID删除查询样品
        /// </summary>
        /// <param name="queryGuid"></param>
        /// <returns></returns>
        public bool DeleteQuerySampleListe(string queryGuid, string fc)
        {
            // Soft-deletes a definition and its column rows together in one transaction. Success
            // means ExecuteSqlTran returned a positive number.
            List<string> listS = new List<string>();
            //删除样品列表表
            string sqlDeleteList = string.Format("Update T_CM_QuerySampleList set IsDel=1 where IsDel=0"
                + " AND QueryGuid='{0}' AND FC='{1}'", SqlText(queryGuid), SqlText(fc));
            string sqlDeleteSet = string.Format("update T_CM_QuerySampleSet set IsDel=1 where IsDel=0"
                + " AND  QueryGuid='{0}' AND FC='{1}'", SqlText(queryGuid), SqlText(fc));
            listS.Add(sqlDeleteList);
            listS.Add(sqlDeleteSet);
            return SQLObbeVik.ExecuteSqlTran(listS) > 0;
        }
        /// <summary>
        /// 批量保存列数据
        /// </summary>
        /// <param name="ListQuerySampleSet"></param>
        /// <returns></returns>
        public bool SaveQuerySampleSet(List<T_CM_QuerySampleSet> ListQuerySampleSet)
        {
            // Replaces a query's whole column set. The first item's QueryGuid and FC choose which
            // rows to retire, so every item is expected to share them. An empty list fails when
            // index 0 is read.
            List<string> listS = new List<string>();
            //先删除此页面的列数据
            listS.Add(string.Format("UPDATE T_CM_QuerySampleSet SET IsDel=1 where IsDel=0"
                + " AND QueryGuid='{0}' AND FC='{1}'", SqlText(ListQuerySampleSet[0].QueryGuid), SqlText(ListQuerySampleSet[0].FC)));
            //重新添加数据
            foreach (var item in ListQuerySampleSet)
            {
                // Each save inserts fresh rows with IsDel=0, and the retired rows stay in the
                // table with IsDel=1. SetType, OrderNO and IsVisible are formatted as they are,
                // without SqlText.
                string sql = string.Format(@"insert into T_CM_QuerySampleSet(QueryGuid,ColumnName,GetField,
                    ControlName,SetType,OrderNO,IsVisible,IsDel,FC) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}')",
                    SqlText(item.QueryGuid), SqlText(item.ColumnName), SqlText(item.GetField),
                    SqlText(item.ControlName), item.SetType, item.OrderNO, item.IsVisible, 0, SqlText(item.FC));
                // The retire statement comes first in the list, so it runs before the inserts in
                // the same transaction.
                listS.Add(sql);
            }
            return SQLObbeVik.ExecuteSqlTran(listS) > 0;
        }
        /// <summary>
        /// 根据查询条件获取样品列表查询的列数据
        /// </summary>
        /// <param name="QueryGuid"></param>
        /// <returns></returns>
        public List<T_CM_QuerySampleSet> GetQuerySampleSet(string QueryGuid, string fc)
        {
            // Returns the active column rows of one query in display order. DTOAutoMapper maps
            // each DataTable row to a model.
            string sql = string.Format("select * from T_CM_QuerySampleSet where QueryGuid='{0}' and IsDel=0 AND FC='{1}'", SqlText(QueryGuid), SqlText(fc));
            sql += " order by OrderNO";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            List<T_CM_QuerySampleSet> list = new DTOAutoMapper<T_CM_QuerySampleSet>().FillModel(dt);
            return list;
        }
        /// <summary>
        /// 批量获取列信息
        /// </summary>
        /// <param name="ListQueryGuid"></param>
        /// <returns></returns>
        public List<T_CM_QuerySampleSet> GetQuerySampleSet(List<string> ListQueryGuid, string fc)
        {
            // Builds a quoted IN list. For example, ["a","b"] becomes 'a','b', after TrimEnd drops
            // the last comma.
            string listguid = "";
            foreach (var item in ListQueryGuid)
            {
                listguid += "'"+SqlText(item)+"',";
            }
            listguid = listguid.TrimEnd(',');
            string sql = string.Format("select * from T_CM_QuerySampleSet where QueryGuid in ({0}) and IsDel=0 AND FC='{1}'", listguid, SqlText(fc));
            // Sorting by QueryGuid first keeps each query's columns together and in OrderNO order.
            sql += " order by QueryGuid,OrderNO";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            List<T_CM_QuerySampleSet> list = new DTOAutoMapper<T_CM_QuerySampleSet>().FillModel(dt);
            return list;
        }
        /// <summary>
        /// 为以指定的实验编号，查询出来需要的列
        /// </summary>
        /// <param name="QueryWhere"></param>
        /// <param name="ZrCode"></param>
        /// <param name="SelectColumn"></param>
        /// <returns></returns>
        private string GetData(String QueryWhere, String ZrCode, String SelectColumn, string Where, string fc)
        {
            // Looks up the data tables set up for this project code. If there are none, it shows
            // an error message and returns null instead of SQL.
            List<string> listTableName = BRARITOR.Sample.Extend.Extend.TableNames(ZrCode, fc);
            if (listTableName == null || listTableName.Count == 0)
            {
                MsgShow.MsgError("没有设置对应的数据表", "系统消息");
                return null;
            }

            // The two check tables are always joined, so GetSql always receives at least three
            // tables.
            listTableName.Add("T_CK_CheckCommonInfo");
            listTableName.Add("T_CK_CheckFlowInfo");

            if (SelectColumn.ToLower().Contains("sampleid"))
            {
                // Every sampleid, matched in any case, is qualified with T_CK_CheckCommonInfo so
                // the column name isn't ambiguous across the joined tables.
                SelectColumn = SelectColumn.ToLower().Replace("sampleid", "T_CK_CheckCommonInfo.SampleID");
            }
            // RowID comes first so GetSamples can order the union by it.
            SelectColumn = " T_CK_CheckCommonInfo.RowID RowID," + SelectColumn;
            // Where is appended straight after the last join condition without a connector, so it
            // has to begin with its own AND.
            var result = GetSql(string.Join(",", listTableName), listTableName, SelectColumn);
            if (!string.IsNullOrEmpty(Where))
            {
                if (Where.ToLower().Contains("sampleid"))//把sampleid 替换成T_CK_CheckCommonInfo.SampleID
                {
                    result += Where.ToLower().Replace("sampleid", "T_CK_CheckCommonInfo.SampleID");
                }
                else
                    result += Where;
            }

            if (!string.IsNullOrEmpty(QueryWhere))
            {
                // The shared condition is put in parentheses so an OR inside it can't break away
                // from the join conditions before it.
                result += " and (" + QueryWhere + ") ";
            }

            // Ties the common info rows to the flow rows of this project and factory code. The
            // trailing space matters for the trimming in getTables.
            result += String.Format(@" and T_CK_CheckCommonInfo.ZrCode=T_CK_CheckFlowInfo.ZrCode 
    and T_CK_CheckFlowInfo.ZrCode='{0}' and T_CK_CheckFlowInfo.FC='{1}' ", SqlText(ZrCode), SqlText(fc));

            return result;
        }
        /// <summary>
        /// 通过传过来的表名如果含有多个表，则取出对应的列出来
        /// </summary>
        /// <param name="SelectColumn"></param>
        /// <param name="tables"></param>
        /// <returns></returns>
        private string GetSql(String TableName, List<string> tables, String SelectColumn)
        {
            // Joins the first table to every other table on SampleId and FC, and requires IsDel=0
            // on each of those other tables. With tables [X, C, F], the clause is " where
            // X.SampleId=C.SampleId AND X.FC=C.FC AND C.IsDel=0 AND ..." for C and then for F.
            string sql = "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(" where ");
            for (var i = 1; i < tables.Count; ++i)
            {
                sb.Append(String.Format(" {0}.SampleId={1}.SampleId AND {0}.FC={1}.FC AND {1}.IsDel=0 AND", tables[0], tables[i]));
            }
            // TrimEnd with 'A', 'N' and 'D' removes the last dangling AND and stops at the space
            // before it. With one table, only " where " is left.
            sql = "select " + SelectColumn + " from " + TableName + sb.ToString().TrimEnd("AND".ToCharArray());
            return sql;
        }
        /// <summary>
        /// 根据实验编号和查询序号获取样品查询定义
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <param name="QueryNO"></param>
        /// <returns></returns>
        public T_CM_QuerySampleList GetQuerySampleByZrCode(string ZrCode, int QueryNO, string fc)
        {
            // Only active definitions (Status=1) that aren't deleted match. When several rows
            // match, the first returned row is used.
            string sql = string.Format("select * from T_CM_QuerySampleList"
            + " where ZrCode='{0}' and QueryNO='{1}' and IsDel=0 and Status=1 AND FC='{2}'", SqlText(ZrCode), QueryNO, SqlText(fc));

            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt == null || dt.Rows.Count == 0)
                return null;
            else
                return new DTOAutoMapper<T_CM_QuerySampleList>().FillModel(dt.Rows[0]);
        }
        /// <summary>
        /// 复制1行配置
        /// </summary>
        /// <param name="queryGuid"></param>
        /// <returns></returns>
        public Tuple<bool, string> CopyAdd(string queryGuid, string fc)
        {
            //查询是否有设置列
            string sqlCount = string.Format("SELECT COUNT(*) FROM T_CM_QuerySampleSet WHERE QueryGuid='{0}' AND FC='{1}'", SqlText(queryGuid), SqlText(fc));
            // Without any column rows there is nothing to copy, so the copy is refused and a
            // message is returned.
            int num = SQLObbeVik.GetSingle(sqlCount).ObjectToInt();
            if (num == 0)
                return new Tuple<bool, string>(false, "没有设置参数无法完成复制。");

            // One new GUID links the copied definition row to its copied column rows, and both
            // inserts run in one transaction.
            string tableGuid = Guid.NewGuid().ToString();
            List<string> listS = new List<string>();
            listS.Add(string.Format("INSERT INTO T_CM_QuerySampleList (ZrCode,QueryNO,QueryName,SelectZrCodes,QueryWhere,Status,FC,QueryGuid) "
 + " SELECT ZrCode,QueryNO,QueryName,SelectZrCodes,QueryWhere,Status,FC,'{0}' FROM T_CM_QuerySampleList WHERE QueryGuid='{1}' AND FC='{2}'", tableGuid, SqlText(queryGuid), SqlText(fc)));
            listS.Add(string.Format("INSERT INTO T_CM_QuerySampleSet (QueryGuid,ColumnName,GetField,ControlName,SetType,OrderNo,IsVisible,FC) "
 + " SELECT '{0}',ColumnName,GetField,ControlName,SetType,OrderNo,IsVisible,FC FROM T_CM_QuerySampleSet WHERE IsDel=0 AND QueryGuid='{1}' AND FC='{2}';", tableGuid, SqlText(queryGuid), SqlText(fc)));
            bool b = SQLObbeVik.ExecuteSqlTran(listS) > 0;
            return new Tuple<bool, string>(b, b ? "" : "配置复制失败。");
        }
        /// <summary>
        /// 从一个项目中复制配置到另外一个项目标识
        /// </summary>
        /// <param name="from_zrcode"></param>
        /// <param name="to_zrcode"></param>
        /// <returns></returns>
        public string CopyFromZrCode(string from_zrcode, string to_zrcode, string fc)
        {
            // Each active definition of the source project is copied under to_zrcode. Every
            // definition gets its own new GUID, so the copies never share column rows with the
            // source.
            DataTable dtFrom = GetQuerySampleList(from_zrcode, fc);
            if (dtFrom == null || dtFrom.Rows.Count == 0)
                return "项目 " + from_zrcode + " 没有配置样品查询。";
            List<string> listSql = new List<string>();
            for (int i = 0; i < dtFrom.Rows.Count; i++)
            {
                string queryGuid_from = dtFrom.Rows[i]["QueryGuid"].ToString();
                //生成新的GUID
                string queryGuid_to = Guid.NewGuid().ToString();
                //添加新GUID行  
                listSql.Add(
                    string.Format("INSERT INTO T_CM_QuerySampleList(ZrCode,QueryNo,QueryName,SelectZrCodes,QueryWhere,Status,FC,QueryGuid) "
+ "SELECT '{0}',QueryNo,QueryName,SelectZrCodes,QueryWhere,Status,FC,'{1}' FROM T_CM_QuerySampleList WHERE isdel=0 and QueryGuid='{2}' AND FC='{3}'", SqlText(to_zrcode), queryGuid_to, SqlText(queryGuid_from), SqlText(fc)));
                //添加新的列配置数据
                listSql.Add(
                    string.Format("INSERT INTO T_CM_QuerySampleSet(QueryGuid,ColumnName,GetField,ControlName,SetType,OrderNo,IsVisible,FC) "
+ "SELECT '{0}',ColumnName,GetField,ControlName,SetType,OrderNo,IsVisible,FC FROM T_CM_QuerySampleSet WHERE isdel=0 and QueryGuid='{1}' AND FC='{2}'", queryGuid_to, SqlText(queryGuid_from), SqlText(fc)));
            }
            int val = SQLObbeVik.ExecuteSqlTran(listSql);
            // Returns null on success and a message text on failure. Only a negative result counts
            // as failure.
            if (val < 0)
                return "从表复制失败";
            return null;
        }
        /// <summary>
        /// 批量导入项目
        /// </summary>
        /// <param name="ZrCode">可以为空，如果为空就是导入所有，如果不为空，就当成新项目处理</param>
        /// <param name="listSample"></param>
        /// <param name="listSet"></param>
        /// <returns></returns>
        public bool BatchImport(string ZrCode, List<T_CM_QuerySampleList> listSample, List<T_CM_QuerySampleSet> listSet)
        {
            // Column rows are retired first because their subquery finds the definitions by the
            // rows still marked IsDel=0. Retiring the definitions first would leave the column
            // rows active.
            List<string> listS = new List<string>();
            string sqlDeleteSet = string.Format(@"update T_CM_QuerySampleSet set isdel=1
            where isdel=0 and fc='{1}'  and QueryGuid in
            (select QueryGuid from T_CM_QuerySampleList where isdel=0 and fc='{1}' and zrcode='{0}')", SqlText(ZrCode), SqlText(listSample[0].FC));
            listS.Add(sqlDeleteSet);
            string sqlDeleteList = string.Format(@"update  T_CM_QuerySampleList set isdel=1 where isdel=0 
                and zrcode='{0}' and fc='{1}'", SqlText(ZrCode), SqlText(listSample[0].FC));
            listS.Add(sqlDeleteList);

            ModelSaveInfo<T_CM_QuerySampleList> sampleListInfo = new ModelSaveInfo<T_CM_QuerySampleList>
            {
                Table = "T_CM_QuerySampleList",
                IsAdd = true,
                listModel = listSample,
                listField = new List<string>() { "ZrCode", "QueryNO", "QueryName", "SelectZrCodes", "QueryWhere", "Status", "IsDel", "FC", "QueryGuid" },
                listFieldNoContain = false,
            };
            var sampleListSave = new ModelSave<T_CM_QuerySampleList>();
            sampleListSave.modelSaveInfo = sampleListInfo;
            // SaveForSQL returns the insert statements in Item3 and does not run them here. If it
            // fails, the method returns false before any statement has run.
            Tuple<bool, string, List<string>> sampleListResult = sampleListSave.SaveForSQL();
            if (!sampleListResult.Item1)
                return false;
            listS.AddRange(sampleListResult.Item3);
            ModelSaveInfo<T_CM_QuerySampleSet> sampleSetInfo = new ModelSaveInfo<T_CM_QuerySampleSet>
            {
                Table = "T_CM_QuerySampleSet",
                IsAdd = true,
                listModel = listSet,
                listField = new List<string>() { "QueryGuid", "ColumnName", "GetField", "ControlName", "SetType", "OrderNO", "IsVisible", "IsDel", "FC" },
                listFieldNoContain = false,
            };
            var sampleSetSave = new ModelSave<T_CM_QuerySampleSet>();
            sampleSetSave.modelSaveInfo = sampleSetInfo;
            Tuple<bool, string, List<string>> sampleSetResult = sampleSetSave.SaveForSQL();
            if (!sampleSetResult.Item1)
                return false;
            // The deletes and both sets of inserts are collected in one list, so the whole import
            // runs in a single ExecuteSqlTran call.
            listS.AddRange(sampleSetResult.Item3);

            return SQLObbeVik.ExecuteSqlTran(listS) > 0;
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles single quotes so a value stays one SQL string literal; for example, it's
            // becomes it''s. A null input returns null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
