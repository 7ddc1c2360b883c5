/*
 * Builds SQL text against SQL Server catalog views (sysobjects, sys.tables, sysindexes) and two
 * remark tables, and hands it to SQLObbeVik to run. T_SYS_TableRemark holds remarks for user
 * tables, and T_SYS_DBProgrammeRemark holds remarks for other database objects. The sync methods
 * insert one remark row for each catalog object that has none, or soft-delete (IsDel=1) remark
 * rows whose object has gone. The GetNotExists… methods return RowID lists that the matching
 * DeleteNotExists… methods consume. Every string value placed inside a quoted SQL literal goes
 * through SqlText first. The object-remark methods depend on the xtype dictionary passed to the
 * second constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BRARITOR.SystemExtendFunction;
using static BRARITOR.Runtime;
using DataBaseRemark.Model;

namespace DataBaseRemark
{
    public class BllDataBaseRemark
    {
        /// <summary>
        /// Keys are sysobjects xtype codes and values are display names; GetAllObjectInfo looks up
        /// a display name to get its code.
        /// </summary>
        readonly Dictionary<string, string> _dictXType;
        /// <summary>
        /// Holds the dictionary keys quoted and comma-joined for use inside IN(...) filters; it is
        /// computed once, so later changes to the dictionary are not reflected.
        /// </summary>
        readonly string _classifyIn;

        /// <summary>
        /// Leaves both fields null, so GetNotExistsObject, UpdateObjectInfo and GetAllObjectInfo
        /// with a non-blank xtype need the dictionary constructor instead.
        /// </summary>
        public BllDataBaseRemark()
        {
            
        }
        public BllDataBaseRemark(Dictionary<string, string> dictXType)
        {
            _dictXType = dictXType;
            // For example, keys P and V give 'P','V'.
            _classifyIn = string.Format("'{0}'", string.Join("','", _dictXType.Keys.ToArray()));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // A null value stays null, and string.Format renders it as nothing between the
            // surrounding quotes.
            if (value == null) return null;
            // Doubling each single quote keeps the value inside its SQL literal, so it's becomes
            // it''s.
            return value.ToString().Replace("'", "''");
        }

        #region 获取表名

        /// <summary>
        /// 根据表编号获取表名
        /// </summary>
        public string GetTableName(int tableID)
        {
            // tableID is an int, so it is formatted without escaping; xtype='U' limits the match
            // to user tables, and no match returns null.
            object val = SQLObbeVik.GetSingle(string.Format("SELECT name FROM sysobjects WHERE xtype='U' AND id='{0}' ", tableID));
            return val == null ? null : val.ToString();
        }
        /// <summary>
        /// 更改表名
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public bool SetTableName(int tableID, string newName)
        {
            // Renames only the stored remark row, not the real table; the IsDel state is not
            // checked, and the result is true only when exactly one row changed.
            string sql = string.Format("UPDATE T_SYS_TableRemark SET TableName='{0}' WHERE TableID={1}", SqlText(newName), tableID);
            return SQLObbeVik.ExecuteSql(sql)==1;
        }
        #endregion
        #region 表备注说明
        /// <summary>
        /// 得到某个表备注说明
        /// </summary>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public DataRow GetDataRow(string tableID)
        {
            // Only the first matching non-deleted row is returned, or null when none matches.
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT * FROM T_SYS_TableRemark WHERE IsDel=0 AND  TableID='{0}' ", SqlText(tableID)));
            if (dt.Rows.Count == 0) return null;
            else return dt.Rows[0];
        }

        /// <summary>
        /// 获取所有数据库备注
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllTableInfo(string tableName, string tag, string remark)
        {
            // Item1 is used as the table name and Item2 as the select list, both taken from the
            // T_SYS_TableRemark model type.
            Tuple<string, string> result = lorvoVo.lorvoVoBase.GetTableFields<T_SYS_TableRemark>();
            // Each non-empty filter adds a substring LIKE condition, so passing all three blank
            // lists every non-deleted row.
            string sql = string.Format("SELECT {0} FROM {1} WHERE IsDel=0 {2} {3} {4} ORDER BY TableName",
                result.Item2, result.Item1,
                string.IsNullOrEmpty(tableName) ? "" : string.Format(" AND TableName LIKE '%{0}%'", SqlText(tableName)),
                string.IsNullOrEmpty(tag) ? "" : string.Format(" AND Tag LIKE '%{0}%'", SqlText(tag)),
                string.IsNullOrEmpty(remark) ? "" : string.Format(" AND TableRemark LIKE '%{0}%'", SqlText(remark)));
            return SQLObbeVik.QueryTable(sql);
        }
        /// <summary>
        /// 初始化表备注说明表
        /// </summary>
        public int InitTableInfo()
        {
            // Does not skip tables that already have remark rows, so calling this on a filled
            // remark table inserts them again; UpdateTableInfo adds only the missing ones.
            DataTable dt = SQLObbeVik.QueryTable("SELECT id,name,crdate FROM sysobjects WHERE xtype='U'");
            if (dt.Rows.Count == 0) return 0;
            return saveTable(dt);
        }
        /// <summary>
        /// 更新表备注（新增的表）
        /// </summary>
        /// <returns></returns>
        public int UpdateTableInfo()
        {
            // A soft-deleted remark row still counts as present here, because the subquery does
            // not filter on IsDel.
            DataTable dt = SQLObbeVik.QueryTable("SELECT id,name,crdate FROM sysobjects WHERE xtype='U' AND id NOT IN(SELECT TableID FROM T_SYS_TableRemark)");
            if (dt.Rows.Count == 0) return 0;
            return saveTable(dt);
        }
        /// <summary>
        /// Writes one INSERT per catalog row and returns ExecuteSqlTran's result; both callers
        /// return 0 before reaching here when there are no rows.
        /// </summary>
        private int saveTable(DataTable dt)
        {
            List<string> bratalinSqlList = new List<string>(dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
            {
                // The cast requires crdate to be a non-null DateTime, and ToZrDateTimeAndSecond
                // formats it for the literal.
                bratalinSqlList.Add(string.Format("INSERT INTO T_SYS_TableRemark(TableID,TableName,TableCreateDateTime)VALUES('{0}','{1}','{2}');", dr["id"].ToString(), SqlText(dr["name"].ToString()), ((DateTime)dr["crdate"]).ToZrDateTimeAndSecond()));
            }
            return SQLObbeVik.ExecuteSqlTran(bratalinSqlList);
        }
        /// <summary>
        /// 保存表信息
        /// </summary>
        /// <param name="model"></param>
        public bool SaveTableInfo(T_SYS_TableRemark model)
        {
            // Rows are matched by TableName rather than TableID, so two non-deleted rows with the
            // same name are both updated but the method returns false.
            string sql = string.Format("UPDATE T_SYS_TableRemark SET TableRemark='{0}',Tag='{1}',UpdateDateTime=getdate() WHERE IsDel=0 AND TableName='{2}'", SqlText(model.TableRemark), SqlText(model.Tag), SqlText(model.TableName));
            return SQLObbeVik.ExecuteSql(sql)==1;
        }
        /// <summary>
        /// 获取表的记录数
        /// </summary>
        public int UpdateTableRecordCount()
        {
            // indid 0 (heap) or 1 (clustered index) gives one sysindexes row per table, and its
            // ROWS value is used as the row count.
            string sql = "SELECT t.name AS TableName,i.ROWS AS [RowCount] FROM sys.tables AS t, sysindexes AS i WHERE t.object_id = i.id AND i.indid <=1;";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt.Rows.Count == 0) return 0;
            List<string> bratalinSqlList = new List<string>(dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
            {
                // Matches by name without an IsDel filter, so tables without a remark row update
                // nothing.
                bratalinSqlList.Add(string.Format("UPDATE T_SYS_TableRemark SET GetCountDateTime=getdate(),RecordCount='{0}' WHERE TableName='{1}';", dr["RowCount"].ToString(), SqlText(dr["TableName"].ToString())));
            }
            return SQLObbeVik.ExecuteSqlTran(bratalinSqlList);
        }
        #endregion
        #region 表列备注说明
        /// <summary>
        /// 获取表的所有的列备注
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataTable GetAllColumnsInfo(string tableName)
        {
            string sql = string.Format("EXEC p_bratalin_getTableColumnsInfo '{0}'", SqlText(tableName));
            return SQLObbeVik.QueryTable(sql);
        }

        public DataTable GetAllColumnsInfoPart(string tableName)
        {
            string sql = string.Format("EXEC p_bratalin_getTableColumnsInfo_Part '{0}'", SqlText(tableName));
            return SQLObbeVik.QueryTable(sql);
        }
        public DataTable GetAllColumnsInfoPart(List<string> tables)
        {
            StringBuilder sb = new StringBuilder();
            DataTable merged = null;
            foreach (string tableName in tables)
            {
                // Runs one EXEC per table and merges each result set into a single table.
                DataTable part = SQLObbeVik.QueryTable(string.Format("EXEC p_bratalin_getTableColumnsInfo_Part '{0}';", SqlText(tableName)));
                // The first non-null result becomes the returned table, and later non-null results
                // are merged into it with DataTable.Merge.
                if (merged == null) merged = part;
                else if (part != null) merged.Merge(part);
            }
            return merged ?? SQLObbeVik.QueryTable(sb.ToString());
        }

        /// <summary>
        /// 更新列属性及备注
        /// </summary>
        public bool UpdateColumnInfo(ColumnInfo model, bool updateRemark, bool isAdd)
        {
            try
            {
                List<string> list = new List<string>();
                // The column definition is applied when adding a column, or when no default value
                // is given; an edit that carries a default value changes only the remark.
                if (isAdd || string.IsNullOrEmpty(model.DefaultValue))
                {
                    list.Add(string.Format(@"EXEC p_bratalin_setColumnInfo '{0}','{1}','{2}','{3}','{4}'", SqlText(model.TableName), SqlText(model.ColumnName), SqlText(model.ColumnType), SqlText(model.Length), SqlText(model.DefaultValue)));
                }
                // The remark update is independent of the definition step; if both flags leave the
                // list empty, the method still returns true.
                if (updateRemark)
                {
                    list.Add(string.Format(@"EXEC p_bratalin_setColumnMS_Description '{0}','{1}','{2}'", SqlText(model.TableName), SqlText(model.ColumnName), SqlText(model.Remark)));
                }
                // ExecuteSqlTran's return value is ignored, so the result is true whenever no
                // exception is raised.
                SQLObbeVik.ExecuteSqlTran(list);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 数据库中不存在表的备注处理

        /// <summary>
        /// 获取所有不存在的表(表已经被删除）
        /// </summary>
        public List<int> GetNotExistsTable()
        {
            // Rows already soft-deleted are excluded, so running this again after
            // DeleteNotExistsTable returns only newly orphaned rows.
            string sql = "SELECT RowID FROM T_SYS_TableRemark WHERE TableID NOT IN (SELECT id FROM sysobjects WHERE xtype='U') AND IsDel=0";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // Returns null rather than an empty list, so callers must check before passing the
            // result to DeleteNotExistsTable, whose foreach needs a non-null list.
            if (dt == null || dt.Rows.Count == 0) return null;
            // Field<int> requires RowID to be a non-null int column.
            return dt.AsEnumerable().Select(d => d.Field<int>("RowID")).ToList();
        }

        /// <summary>
        /// 删除所有不存在的表备注
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int DeleteNotExistsTable(List<int> list)
        {
            List<string> bratalinSqlList = new List<string>();
            foreach (int rowID in list)
            {
                // Soft delete only: the row stays in place with IsDel=1, and the other queries
                // filter it out.
                bratalinSqlList.Add(string.Format("UPDATE T_SYS_TableRemark SET IsDel=1 WHERE RowID={0}", rowID));
            }
            return SQLObbeVik.ExecuteSqlTran(bratalinSqlList);
        }
        #endregion

        #region 表分配空间信息
        /// <summary>
        /// 得到数据库中表的空间的分配信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetTableSize()
        {
            // Any leftover #tabName is dropped first, then a cursor runs sp_spaceused for each
            // user table into it; only the row count is cast for sorting, since the size columns
            // come back as text.
            string sql = @"IF EXISTS (SELECT 1 FROM tempdb.dbo.sysobjects WHERE id = object_id('#tabName') AND xtype = 'u' ) DROP TABLE #tabName 
                        CREATE TABLE #tabName(
                            tabname VARCHAR(100),
                            rowsNum VARCHAR(100),
                            reserved VARCHAR(100),
                            data VARCHAR(100),
                            index_size VARCHAR(100),
                            unused_size VARCHAR(100)
                        )
                        DECLARE @name VARCHAR(100)
                        DECLARE cur CURSOR FOR
                        SELECT name FROM sysobjects WHERE xtype='u' ORDER BY name
                        OPEN cur
                        FETCH NEXT FROM cur INTO @name
                        WHILE @@fetch_status=0
                        BEGIN
                            INSERT INTO #tabName
                            EXEC sp_spaceused @name 
                            FETCH NEXT FROM cur INTO @name
                        END
                        CLOSE cur
                        DEALLOCATE cur
                        SELECT tabname AS '表名',rowsNum AS '表数据行数',reserved AS '保留大小',data AS '数据大小',index_size AS '索引大小',unused_size AS '未使用大小'
                        FROM #tabName ORDER BY CAST(rowsNum AS INT) DESC";
            return SQLObbeVik.QueryTable(sql);
        }
        #endregion

        #region 脚本信息备注
        /// <summary>
        /// 得到数据库中脚本的信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllObjectInfo(string objectName, string tag, string remark, string xtype)
        {

            // Converts a display name to its xtype code; if no value matches, FirstOrDefault
            // yields a default pair whose Key is null, so the XType filter is dropped and every
            // type is listed.
            if (Extend.IsNotBlank(xtype))
                xtype = _dictXType.Where(x => x.Value == xtype).FirstOrDefault().Key;
            Tuple<string, string> result = lorvoVo.lorvoVoBase.GetTableFields<T_SYS_DBProgrammeRemark>();
            // Tag and Remark are appended after the model's field list, and the filters behave
            // like those in GetAllTableInfo.
            string sql = string.Format("SELECT {0},Tag,Remark FROM {1} WHERE IsDel=0 {2} {3} {4} {5} ORDER BY ObjectName",
            result.Item2, result.Item1,
            string.IsNullOrEmpty(objectName) ? "" : string.Format(" AND ObjectName LIKE '%{0}%'", SqlText(objectName)),
            string.IsNullOrEmpty(tag) ? "" : string.Format(" AND Tag LIKE '%{0}%'", SqlText(tag)),
            string.IsNullOrEmpty(remark) ? "" : string.Format(" AND Remark LIKE '%{0}%'", SqlText(remark)),
            string.IsNullOrEmpty(xtype) ? "" : string.Format(" AND XType='{0}'", SqlText(xtype)));
            // Read as bytes: an empty list keeps its columns, which the form lays out (JSON's empty table has none).
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        /// <summary>
        /// 获取所有不存在的脚本对象
        /// </summary>
        public List<int> GetNotExistsObject()
        {
            // An object whose type is no longer a dictionary key also counts as missing, because
            // the EXISTS check only looks at the classified xtypes.
            string sql = string.Format("SELECT RowID FROM T_SYS_DBProgrammeRemark a WHERE NOT EXISTS (SELECT id FROM sysobjects b WHERE xtype IN({0}) AND a.ObjectID=b.id) AND IsDel=0", _classifyIn);
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // Returns null when nothing is found, so callers check before passing the result to
            // DeleteNotExistsObject.
            if (dt == null || dt.Rows.Count == 0) return null;
            return dt.AsEnumerable().Select(d => d.Field<int>("RowID")).ToList();
        }
        /// <summary>
        /// 删除所有不存在的脚本备注
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int DeleteNotExistsObject(List<int> list)
        {
            List<string> bratalinSqlList = new List<string>();
            foreach (int rowID in list)
            {
                bratalinSqlList.Add(string.Format("UPDATE T_SYS_DBProgrammeRemark SET IsDel=1 WHERE RowID={0}", rowID));
            }
            return SQLObbeVik.ExecuteSqlTran(bratalinSqlList);
        }
        /// <summary>
        /// 更新脚本信息（新增的脚本）
        /// </summary>
        /// <returns></returns>
        public int UpdateObjectInfo()
        {
            // Only non-deleted remark rows count as present, so an object whose remark was
            // soft-deleted gets a new row; the table path behaves differently.
            string sql = string.Format("SELECT id,name,crdate,xtype FROM sysobjects b WHERE xtype IN ({0}) AND NOT EXISTS(SELECT 1 FROM T_SYS_DBProgrammeRemark a WHERE a.ObjectID=b.id AND a.IsDel=0)", _classifyIn);
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt.Rows.Count == 0) return 0;
            return saveObject(dt);
        }
        private int saveObject(DataTable dt)
        {
            List<string> bratalinSqlList = new List<string>(dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
            {
                bratalinSqlList.Add(string.Format("INSERT INTO T_SYS_DBProgrammeRemark(ObjectID,ObjectName,ObjectCreateDateTime,XType)VALUES('{0}','{1}','{2}','{3}');",
                    dr["id"].ToString(), SqlText(dr["name"].ToString()), ((DateTime)dr["crdate"]).ToZrDateTimeAndSecond(), dr["xtype"].ToString().Trim()));
            }
            return SQLObbeVik.ExecuteSqlTran(bratalinSqlList);
        }
        /// <summary>
        /// 保存脚本备注
        /// </summary>
        /// <param name="list"></param>
        public bool SaveObject(IList<T_SYS_DBProgrammeRemark> list)
        {
            List<string> bratalinSqlList = new List<string>();
            foreach (T_SYS_DBProgrammeRemark item in list)
            {
                // Each item is matched by ObjectID among non-deleted rows; ObjectID is quoted and
                // escaped like a string.
                bratalinSqlList.Add(string.Format("UPDATE T_SYS_DBProgrammeRemark SET Remark='{0}',Tag='{1}' WHERE ObjectID='{2}' AND IsDel=0", SqlText(item.Remark), SqlText(item.Tag), SqlText(item.ObjectID)));
            }
            // Returns true when ExecuteSqlTran reports a positive count, so a list whose updates
            // match nothing gives false.
            return SQLObbeVik.ExecuteSqlTran(bratalinSqlList)>0;
        }
        #endregion
    }
}
