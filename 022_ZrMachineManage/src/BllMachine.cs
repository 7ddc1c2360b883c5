/*
 * Builds and runs SQL for the T_MachineParams machine table and for the tables that link machines
 * to check classes and samples, limiting nearly every query to one FC value and machine rows to
 * IsDel='0'. The two listing methods only fill a PageInfo with table, columns, filter and order,
 * and leave running the query to whatever consumes it. The other methods run their statements at
 * once through SQLObbeVik and turn the results into flags, tables, id lists or models. Adds and
 * updates go through ModelSave with an explicit column list, and string inputs pass through
 * EscapeSql before they are placed inside quotes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZR.Runtime;
using ZrDbComponent;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using System.Linq;

namespace ZrMachineManage
{
    public class BllMachine
    {
        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil and stays inside one quoted SQL
        /// literal. Null passes through as null, which string.Format renders as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public PageInfo GetMachine(string searchKey, string fc, string[] notshow)
        {
            // The filter begins with the where keyword itself, and every later condition is
            // appended with a leading AND.
            PageInfo info = new PageInfo();
            info.OrderByFields = " order by MachineID";
            info.SelectFields = "*";
            info.TableName = "T_MachineParams";
            info.Where = string.Format("where IsDel='0' and FC='{0}'", EscapeSql(fc));
            if (!string.IsNullOrEmpty(searchKey))
            {
                // A single search term is matched as a substring against five columns, and the
                // same escaped value fills every {0}.
                info.Where += string.Format(" AND (MachineID like '%{0}%' or MachineName like '%{0}%' or MachineNumber like'%{0}%' or Department like '%{0}%' or MachineType like '%{0}%')", EscapeSql(searchKey));
            }
            //处理已显示的值
            if (notshow.HasItem())
            {
                // Leaves out machines already on display. Each id is escaped and quoted, so
                // ["12","15"] gives NOT IN ('12','15'). When notshow has no items nothing is added
                // and all machines of the FC remain.
                info.Where += string.Format(" AND MachineID NOT IN ({0})", String.Join(",", notshow.Select(s => "'" + EscapeSql(s) + "'")));
            }
            return info;
        }

        public PageInfo GetMachineShow(string fc, string[] show)
        {
            PageInfo info = new PageInfo();
            info.OrderByFields = " order by MachineID";
            info.SelectFields = "*";
            info.TableName = "T_MachineParams";
            info.Where = string.Format("where IsDel='0' and FC='{0}'", EscapeSql(fc));
            //处理已显示的值
            if (show.HasItem())
            {
                // A null or empty show array adds no condition here, so every live machine of the
                // FC is returned rather than none.
                info.Where += string.Format(" AND MachineID IN ({0})", String.Join(",", show.Select(s => "'" + EscapeSql(s) + "'")));
            }
            return info;
        }



        public Boolean AddMachine(T_MachineParams Machine)
        {
            // The list names the columns written for a new row. MachineID and FC are included
            // here, while UpdateMachine uses them only to find the row.
            ModelSaveInfo<T_MachineParams> info = new ModelSaveInfo<T_MachineParams>()
            {
                Table = "T_MachineParams",
                IsAdd = true,
                Model = Machine,
                listField = new List<string>() { "MachineID", "MachineName", "MachineType", "MachineNumber",
                  "AvailabilityDate","CertificationNum","MachinePrecision","VerificationDate","FC","Department","Manufacturer","Remark"},
                listFieldNoContain = false
            };

            ModelSave<T_MachineParams> save = new ModelSave<T_MachineParams>();
            save.modelSaveInfo = info;
            var result = save.Save();
            // Only the first element of the Save result decides success, and the rest of the
            // result is dropped.
            return result.Item1;

        }

        public Boolean UpdateMachine(T_MachineParams Machine)
        {
            // The row is found by MachineID and FC through DictTableKeyValue. Those two columns
            // are not in the field list, so an update never changes them. Machine.FC must not be
            // null, because ToString is called on it.
            ModelSaveInfo<T_MachineParams> info = new ModelSaveInfo<T_MachineParams>()
            {
                Table = "T_MachineParams",
                IsAdd = false,
                Model = Machine,
                listField = new List<string>() {"MachineName", "MachineType", "MachineNumber",
                  "AvailabilityDate","CertificationNum","MachinePrecision","VerificationDate","Department","Manufacturer","Remark"},
                listFieldNoContain = false,
                DictTableKeyValue = new Dictionary<string, string> { { "MachineID", Machine.MachineID.ToString() }, { "FC", Machine.FC.ToString() } }
            };
            ModelSave<T_MachineParams> save = new ModelSave<T_MachineParams>();
            save.modelSaveInfo = info;
            var result = save.Save();
            return result.Item1;
        }

        public Boolean DeleteMachine(int rowID, int machineID)
        {
            // Both RowID and MachineID must match, so a mismatched pair deletes nothing and
            // returns false. The row is removed outright, while the read queries filter on IsDel.
            string sql = string.Format("delete from T_MachineParams where RowID={0} AND MachineID={1}",
                rowID, machineID);
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }
        /// <summary>
        /// 验证仪器编号是否存在
        /// </summary>
        /// <param name="MachineID"></param>
        /// <returns></returns>
        public bool ExistMachineID(int MachineID, string fc)
        {
            // Selects the constant 1, so any live match yields a non-empty scalar, and a null or
            // empty result means the id is unused in that FC.
            string strSql = string.Format("select 1 from T_MachineParams where MachineID={0} and isdel='0' and fc='{1}'", MachineID, EscapeSql(fc));
            object obj = SQLObbeVik.GetSingle(strSql);
            return (obj != null && obj.ToString() != "");
        }


        public DataTable GetMachineByZrCode(string ZrCode, string fc)
        {
            // Joins the link table to machines on MachineID and on equal FC. Each link's RowID is
            // returned as SamleRowID next to all machine columns, ordered by the OrderNumber that
            // SaveSampleMachineOrder writes.
            string sql = string.Format(@"SELECT t1.RowID as SamleRowID, t2.* from T_SYS_CheckClassMachine t1,T_MachineParams t2
                    where t1.MachineID=t2.MachineID  and t2.isdel='0' and t1.ZrCode='{0}' AND t1.FC=t2.FC AND t1.FC='{1}' ORDER BY t1.OrderNumber ", EscapeSql(ZrCode), EscapeSql(fc));
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        /// <summary>
        /// 获取同步的仪器信息2个表
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public Tuple<DataTable, DataTable> GetMachineInfo(string where, string fc)
        {
            // Two statements run in one batch. The first appends the caller's condition as given
            // after IsDel, so where must be empty or start with AND. The second returns every live
            // machine of the FC. Tables[0] and Tables[1] come back in that order.
            string sql = string.Format("select * from T_MachineParams where FC='{0}' AND IsDel='0' {1}; SELECT * FROM T_MachineParams Where FC='{0}' AND IsDel=0", EscapeSql(fc), where);
            DataSet db = SQLObbeVik.Query(sql);
            return new Tuple<DataTable, DataTable>(db.Tables[0], db.Tables[1]);
        }
        //增加SampleMachine
        public bool AddSampleMachine(int MachineID, string ZrCode, int OrderNumber, string fc)
        {
            // The trailing select @@IDENTITY gives GetSingle the new identity value, so a non-null
            // result means the insert ran.
            string sql = string.Format("insert into T_SYS_CheckClassMachine(MachineID,ZrCode,OrderNumber,FC) Values('{0}','{1}',{2},'{3}');select @@IDENTITY",
                MachineID, EscapeSql(ZrCode), OrderNumber, EscapeSql(fc));
            object obj = SQLObbeVik.GetSingle(sql);
            return obj != null;
        }
        //删除SampleMachine
        public bool DeleteSampleMachine(int RowID)
        {
            string sql = string.Format("delete from T_SYS_CheckClassMachine where RowID={0}", RowID);
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }
        //保存SampleMachine
        public bool SaveSampleMachineOrder(List<int> ListRowID)
        {
            // OrderNumber is rewritten from list position. For RowIDs [40, 7, 12], row 40 gets 1,
            // row 7 gets 2 and row 12 gets 3.
            List<string> listSql = new List<string>();
            for (int i = 0; i < ListRowID.Count; i++)
            {
                string strSql = string.Format("update T_SYS_CheckClassMachine set OrderNumber={0} where RowID={1}", i + 1, ListRowID[i]);
                listSql.Add(strSql);
            }
            // All updates are handed to ExecuteSqlTran together. Success requires its returned
            // count to equal the number of RowIDs given.
            int count = SQLObbeVik.ExecuteSqlTran(listSql);
            if (count == ListRowID.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///获取样品关联的仪器
        /// </summary>
        /// <param name="SampleID"></param>
        /// <param name="CurrentFlow"></param>
        /// <returns></returns>
        public List<int> GetMachineBySampleID(string SampleID, string CurrentFlow, string fc)
        {
            string sql = string.Format("select * from T_CK_CheckMachineInfo where isdel='0' and SampleID='{0}' and CurrentFlow='{1}' AND FC='{2}'", EscapeSql(SampleID), EscapeSql(CurrentFlow), EscapeSql(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt == null || dt.Rows.Count == 0)
            {
                // Returns null rather than an empty list when no live record exists, so callers
                // must check for null.
                return null;
            }
            else
            {
                List<int> listID = new List<int>();
                // Only the first row is read. MachineCount says how many numbered columns to
                // collect, so a count of 3 reads MachineID1, MachineID2 and MachineID3. Naming a
                // column the table lacks throws.
                int count = Convert.ToInt32(dt.Rows[0]["MachineCount"]);
                for (int i = 1; i <= count; i++)
                {
                    listID.Add(Convert.ToInt32(dt.Rows[0]["MachineID" + i.ToString()]));
                }
                return listID;
            }
        }
        //导出EXCEL
        public System.Data.DataTable GetAllMachine(string SearchKey, string fc)
        {
            // Columns are aliased to display headings. The search below covers three columns,
            // fewer than GetMachine uses.
            string sql = @"select MachineID as 仪器号,MachineName as 仪器名称,MachineType as 规格型号,
             MachineNumber as 管理编号,AvailabilityDate as 有效期,CertificationNum as 检定证书编号,
            MachinePrecision as 设备精度,VerificationDate as 检定日期,Manufacturer as 厂家,Remark as 备注
            from T_MachineParams where IsDel=0 AND FC='" + EscapeSql(fc) + "' ";

            if (!string.IsNullOrEmpty(SearchKey))
            {
                sql += string.Format(" AND (MachineID like '%{0}%' or MachineName like '%{0}%' or MachineNumber like '%{0}%')", EscapeSql(SearchKey));
            }
            sql += " order by MachineID";
            return SQLObbeVik.QueryTableWithArrayByte(sql);

        }



        public T_MachineParamsSelected[] GetModels(IList<int> ids, string fc)
        {
            // The ids are ints, so they are joined without quotes: [3, 8] gives IN(3,8).
            string sql = string.Format("SELECT MachineID,MachineName,MachineType,MachineNumber,AvailabilityDate,MachinePrecision,RowID FROM T_MachineParams WHERE IsDel=0 AND fc='{0}' AND MachineID IN({1})",
                EscapeSql(fc), String.Join(",", ids));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            // Returns null, not an empty array, when nothing matches.
            if (dt.NotHasRows()) return null;
            T_MachineParamsSelected[] models = new T_MachineParamsSelected[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Builds one model per row in query order. Properties for columns this query does
                // not select keep their defaults.
                models[i] = new T_MachineParamsSelected()
                {
                    MachineID = dt.Rows[i]["MachineID"].ObjectToInt(),
                    MachineName = dt.Rows[i]["MachineName"].ToString(),
                    MachineNumber = dt.Rows[i]["MachineNumber"].ToString(),
                    MachinePrecision = dt.Rows[i]["MachinePrecision"].ToString(),
                    MachineType = dt.Rows[i]["MachineType"].ToString(),
                    RowID = dt.Rows[i]["RowID"].ObjectToInt(),
                    AvailabilityDate = dt.Rows[i]["AvailabilityDate"].ObjectToDate()
                };
            }
            return models;
        }


    }
}
