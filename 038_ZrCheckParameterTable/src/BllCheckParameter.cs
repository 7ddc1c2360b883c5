using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrCheckParameterTable
{
    /// <summary>
    /// 检测参数表业务类：T_CM_CheckParameterSet 存项目的参数表开启状态，T_CM_CheckParameterTable 存参数表的列配置，
    /// T_CM_CheckParameterValue 存参数表数据（每行一个 SampleCode，值存在配置的 columnN 列中）。
    /// </summary>
    public class BllCheckParameter
    {
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary> 项目参数表是否开启</summary>
        public bool GetCheckParameterOpenStatus(string ZrCode, string fc)
        {
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT IsOpen FROM T_CM_CheckParameterSet WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'", SqlText(ZrCode), SqlText(fc)));
            return dt != null && dt.Rows.Count > 0 && dt.Rows[0]["IsOpen"].ObjectToBool();
        }

        /// <summary> 参数表开启的项目编号</summary>
        public List<string> GetParameterOpen(string fc)
        {
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT ZrCode FROM T_CM_CheckParameterSet WHERE IsDel=0 AND IsOpen=1 AND FC='{0}'", SqlText(fc)));
            return dt.AsEnumerable().Select(r => r["ZrCode"].ObjectToString()).ToList();
        }

        /// <summary> 项目的参数配置，按排序号；没有配置时为 null</summary>
        public List<CheckParameterDTO> GetParameters(string ZrCode, string fc)
        {
            DataTable dt = SQLObbeVik.QueryTable(string.Format(@"SELECT ParameterField,ParameterKey,ParameterValueColumn,SetType,ControlWidth,IsMultiline,IsMust,OrderNO,FC
                FROM T_CM_CheckParameterTable WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}' ORDER BY OrderNO", SqlText(ZrCode), SqlText(fc)));
            if (dt == null || dt.Rows.Count == 0) return null;
            return dt.AsEnumerable().Select(r => new CheckParameterDTO
            {
                ParameterField = r["ParameterField"].ObjectToString(),
                ParameterKey = r["ParameterKey"].ObjectToString(),
                ParameterValueColumn = r["ParameterValueColumn"].ObjectToString(),
                SetType = r["SetType"].ObjectToInt(),
                ControlWidth = r["ControlWidth"].ObjectToInt(),
                IsMultiline = r["IsMultiline"].ObjectToBool(),
                IsMust = r["IsMust"].ObjectToBool(),
                OrderNO = r["OrderNO"].ObjectToInt(),
                FC = r["FC"].ObjectToString()
            }).ToList();
        }

        /// <summary> 导出用的参数配置（列名与导入时读取的一致）</summary>
        public DataTable GetParameterSet(string ZrCode, string fc)
        {
            return SQLObbeVik.QueryTable(string.Format(@"SELECT ParameterField AS 对应字段,ParameterKey AS 关键字,ParameterValueColumn AS 参数表对应列,SetType AS 类型,
                ControlWidth AS 占用宽度,IsMultiline AS 是否多行,IsMust AS 是否必填,OrderNO AS 排序
                FROM T_CM_CheckParameterTable WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}' ORDER BY OrderNO", SqlText(ZrCode), SqlText(fc)));
        }

        /// <summary> 参数数据表的所有列</summary>
        public DataTable GetColumnsForParameter()
        {
            return SQLObbeVik.GetTableColumns("SELECT TOP 0 * FROM T_CM_CheckParameterValue");
        }

        /// <summary> 保存项目的参数配置与开启状态（替换原配置）</summary>
        public bool Save(List<CheckParameterDTO> list, string ZrCode, bool isOpen, string fc)
        {
            var listSql = new List<string>();
            var listParam = new List<List<SqlParameter>>();
            Action<string, SqlParameter[]> add = (sql, ps) =>
            {
                listSql.Add(sql);
                listParam.Add(ps.ToList());
            };
            add("UPDATE T_CM_CheckParameterTable SET IsDel=1 WHERE IsDel=0 AND ZrCode=@ZrCode AND FC=@FC",
                new[] { new SqlParameter("@ZrCode", ZrCode), new SqlParameter("@FC", fc) });
            add("UPDATE T_CM_CheckParameterSet SET IsDel=1 WHERE IsDel=0 AND ZrCode=@ZrCode AND FC=@FC",
                new[] { new SqlParameter("@ZrCode", ZrCode), new SqlParameter("@FC", fc) });
            add("INSERT INTO T_CM_CheckParameterSet(ZrCode,IsOpen,IsDel,FC) VALUES(@ZrCode,@IsOpen,0,@FC)",
                new[] { new SqlParameter("@ZrCode", ZrCode), new SqlParameter("@IsOpen", isOpen), new SqlParameter("@FC", fc) });
            foreach (var item in list)
            {
                add(@"INSERT INTO T_CM_CheckParameterTable(ZrCode,ParameterField,ParameterKey,ParameterValueColumn,SetType,ControlWidth,IsMultiline,IsMust,OrderNO,IsDel,FC)
                    VALUES(@ZrCode,@ParameterField,@ParameterKey,@ParameterValueColumn,@SetType,@ControlWidth,@IsMultiline,@IsMust,@OrderNO,0,@FC)",
                    new[] { new SqlParameter("@ZrCode", ZrCode), new SqlParameter("@ParameterField", item.ParameterField ?? ""),
                        new SqlParameter("@ParameterKey", item.ParameterKey ?? ""), new SqlParameter("@ParameterValueColumn", item.ParameterValueColumn ?? ""),
                        new SqlParameter("@SetType", item.SetType), new SqlParameter("@ControlWidth", item.ControlWidth),
                        new SqlParameter("@IsMultiline", item.IsMultiline), new SqlParameter("@IsMust", item.IsMust),
                        new SqlParameter("@OrderNO", item.OrderNO), new SqlParameter("@FC", fc) });
            }
            return SQLObbeVik.ExecuteSqlTran(listSql, listParam) > 0;
        }

        /// <summary> 从其他项目复制参数配置；成功返回空，否则返回错误信息</summary>
        public string CopyParameter(string fc, string fromZrCode, string toZrCode)
        {
            List<CheckParameterDTO> list = GetParameters(fromZrCode, fc);
            if (list == null) return "所选项目没有配置参数表。";
            return Save(list, toZrCode, GetCheckParameterOpenStatus(fromZrCode, fc), fc) ? "" : "复制失败。";
        }

        /// <summary> 参数表数据：RowID、SampleCode 及 queryColumn 列</summary>
        public DataTable GetCheckParameterData(string ZrCode, string queryColumn, string queryWhere, string fc)
        {
            string sql = string.Format("SELECT RowID,SampleCode{0} FROM T_CM_CheckParameterValue WHERE IsDel=0 AND ZrCode='{1}' AND FC='{2}'{3} ORDER BY RowID",
                string.IsNullOrEmpty(queryColumn) ? "" : "," + queryColumn, SqlText(ZrCode), SqlText(fc),
                string.IsNullOrEmpty(queryWhere) ? "" : " AND " + queryWhere);
            // 以二进制取回，没有数据时也保留列（界面按列显示）
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary> 项目下一个 SampleCode（已有数字编号的最大值加一）</summary>
        public string GetNextSampleCode(string ZrCode, string fc)
        {
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT SampleCode FROM T_CM_CheckParameterValue WHERE ZrCode='{0}' AND FC='{1}'", SqlText(ZrCode), SqlText(fc)));
            int max = 0;
            foreach (DataRow r in dt.Rows)
            {
                int n;
                if (int.TryParse(r["SampleCode"].ObjectToString(), out n) && n > max) max = n;
            }
            return (max + 1).ToString();
        }

        /// <summary> 增加一行参数数据，返回新行的 RowID（失败为 0）</summary>
        public int AddCheckParameterData(string ZrCode, string SampleCode, List<CheckParameterDTO> list)
        {
            var ps = new List<SqlParameter> { new SqlParameter("@ZrCode", ZrCode), new SqlParameter("@SampleCode", SampleCode), new SqlParameter("@FC", ZrApplicationMap.ApplicationData.FC1) };
            string columns = "", values = "";
            for (int i = 0; i < list.Count; i++)
            {
                columns += "," + list[i].ParameterValueColumn;
                values += ",@p" + i;
                ps.Add(new SqlParameter("@p" + i, (object)list[i].InputValue ?? DBNull.Value));
            }
            string sql = string.Format("INSERT INTO T_CM_CheckParameterValue(ZrCode,SampleCode,IsDel,FC{0}) VALUES(@ZrCode,@SampleCode,0,@FC{1})", columns, values);
            if (SQLObbeVik.ExecuteSqlTran(sql, ps) <= 0) return 0;
            return SQLObbeVik.GetSingle(string.Format("SELECT MAX(RowID) FROM T_CM_CheckParameterValue WHERE IsDel=0 AND ZrCode='{0}' AND SampleCode='{1}' AND FC='{2}'",
                SqlText(ZrCode), SqlText(SampleCode), SqlText(ZrApplicationMap.ApplicationData.FC1))).ObjectToInt();
        }

        private int update(string where, List<SqlParameter> ps, List<CheckParameterDTO> list)
        {
            var sets = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                sets.Add(list[i].ParameterValueColumn + "=@p" + i);
                ps.Add(new SqlParameter("@p" + i, (object)list[i].InputValue ?? DBNull.Value));
            }
            if (sets.Count == 0) return 0;
            return SQLObbeVik.ExecuteSqlTran("UPDATE T_CM_CheckParameterValue SET " + string.Join(",", sets) + " WHERE IsDel=0 AND " + where, ps);
        }

        /// <summary> 按样品编码修改参数数据，返回修改的行数</summary>
        public int UpdateCheckParameterData(string ZrCode, string SampleCode, List<CheckParameterDTO> list)
        {
            return update("ZrCode=@ZrCode AND SampleCode=@SampleCode AND FC=@FC",
                new List<SqlParameter> { new SqlParameter("@ZrCode", ZrCode), new SqlParameter("@SampleCode", SampleCode), new SqlParameter("@FC", ZrApplicationMap.ApplicationData.FC1) }, list);
        }

        /// <summary> 按行号修改参数数据</summary>
        public bool UpdateCheckParameterData(int rowId, List<CheckParameterDTO> list)
        {
            return update("RowID=@RowID", new List<SqlParameter> { new SqlParameter("@RowID", rowId) }, list) > 0;
        }

        /// <summary> 删除一行参数数据</summary>
        public bool DeleteCheckParameterData(int rowId)
        {
            return SQLObbeVik.ExecuteSql("UPDATE T_CM_CheckParameterValue SET IsDel=1 WHERE RowID=@RowID", new[] { new SqlParameter("@RowID", rowId) }) > 0;
        }

        /// <summary> 样品编码对应的参数及其值；没有配置或没有数据时为 null</summary>
        public List<CheckParameterDTO> GetParametersAndValues(string ZrCode, string SampleCode, string fc)
        {
            List<CheckParameterDTO> list = GetParameters(ZrCode, fc);
            if (list == null || string.IsNullOrEmpty(SampleCode)) return null;
            DataTable dt = GetCheckParameterData(ZrCode, string.Join(",", list.Select(p => p.ParameterValueColumn).Distinct()),
                string.Format("SampleCode='{0}'", SqlText(SampleCode)), fc);
            if (dt.Rows.Count == 0) return null;
            foreach (var item in list)
                item.InputValue = dt.Rows[0][item.ParameterValueColumn].ObjectToString();
            return list;
        }
    }
}
