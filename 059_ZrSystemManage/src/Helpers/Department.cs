/*
 * Two department helpers: one opens a department picker dialog and returns the chosen department,
 * and the other reads the active department names of one company from T_SYS_Department.
 */
using System;
using System.Data;
using System.Linq;
using ZR.Runtime;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrSystemManage.Helpers
{
    /// <summary>
    /// 部门
    /// </summary>
    public class Department
    {
        /// <summary>
        /// 获取部门
        /// </summary>
        /// <returns></returns>
        public T_SYS_Department SelectDepartmentModel()
        {
            // Starts as an empty model rather than null. If the dialog closes without raising
            // SelectedDepartmentEvent, the caller gets a blank department, not null.
            T_SYS_Department model = new T_SYS_Department();
            FormDepartmentManage selectUser = new FormDepartmentManage("0");
            selectUser.SelectedDepartmentEvent += (T_SYS_Department m) =>
            {
                model = m;
            };
            // ShowDialog blocks until the form closes, so any selection handler has already run
            // when model is returned.
            selectUser.ShowDialog();
            return model;
        }

        public string[] GetDepts(string fc)
        {
            // A null fc is treated as empty, and single quotes are doubled so the value stays
            // inside the quoted literal. Only rows with IsDel=0 and Status=1 are returned, sorted
            // by name.
            string strSql = string.Format(@"SELECT DeptName FROM T_SYS_Department WHERE FC='{0}' AND IsDel=0 AND Status=1 ORDER BY DeptName", (fc ?? "").Replace("'", "''"));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(strSql);
            // No matching departments gives null rather than an empty array.
            if (dt.NotHasRows()) return null;
            return dt.AsEnumerable().Select(i => i.Field<string>("DeptName")).ToArray();
        }
    }
}
