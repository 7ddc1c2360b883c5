/*
 * Writes menu rows into T_SYS_Menu for the login-time upgrade steps, scoped to the current
 * ApplicationData.FC1 value. MenuParams carries the fields each step fills in, and BaseAddMenu
 * builds SQL text from them by interpolation, so a null field becomes an empty string. Add inserts
 * one menu under a named folder after checking that the menu does not already exist.
 * Update_MenuName renames matching rows, and Delete marks them IsDel=1. All three return void and
 * only log, so a step that calls one and then returns null counts as done unless the SQL call
 * throws.
 */
using System.Text;
using ZrApplicationMap;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrSystemManage.BLL;
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 菜单参数
    /// </summary>
    public struct MenuParams
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 父节点名称
        /// </summary>
        public string ParentName { get; set; }
        /// <summary>
        /// 对应的dll文件名
        /// </summary>
        public string DllName { get; set; }
        /// <summary>
        /// 命名空间
        /// </summary>
        public string NameSpace { get; set; }
        /// <summary>
        /// 窗体名
        /// </summary>
        public string FormName { get; set; }
        /// <summary>
        /// //0普通查询分类  1:常规体系质量  2:常规试验台帐查询分类  3：常规试验报告查询分类  4：单体工程质量 5:委托列表查询分类  6：业务受理查询查询分类
        /// </summary>
        public string CallParams { get; set; }
        /// <summary>
        /// 菜单按钮设置
        /// </summary>
        public string MenuButton { get; set; }
        /// <summary>
        /// 修改菜单名称
        /// </summary>
        public string NewName { get; set; }

    }

    /// <summary>
    /// 基础添加菜单
    /// </summary>
    class BaseAddMenu : UpBase
    {
        protected void Add(MenuParams model)
        {
            // The existence check matches on the form identity plus the menu name. ParentName
            // plays no part in it, so the same form under a different parent still counts as
            // existing.
            string sql = $"SELECT 1 FROM T_SYS_Menu WHERE IsDel=0 AND Status=1 AND DllName='{model.DllName}' AND FrmNameSapce='{model.NameSpace}' AND FrmName='{model.FormName}' AND FC='{ZrApplicationMap.ApplicationData.FC1}' AND MenuName='{model.Name}'";
            // MenuParamter joins the check only when CallParams is non-empty, so null and "" both
            // match any stored value.
            if (!string.IsNullOrEmpty(model.CallParams))
                sql += $" AND MenuParamter='{model.CallParams}'";
            string existing = SQLObbeVik.GetSingle(sql).ObjectToString();
            if (!string.IsNullOrEmpty(existing))
            {
                ZrLog4Net.File.WriteLine($"{model.Name} 菜单已存在", GetType(), ZrLog4Net.Level.Info);
                return;
            }

            // Stays empty when ParentName is empty, which makes the new row a root menu with
            // ParentMenuCode ''.
            string parentMenuCode = "";

            // 根节点
            if (!string.IsNullOrEmpty(model.ParentName))
            {
                // The parent must be an active row with an empty DllName, that is, a folder entry;
                // a form menu with the same name is never chosen here.
                sql = $"SELECT MenuCode FROM T_SYS_Menu WHERE IsDel=0 AND Status=1 AND MenuName='{model.ParentName}' AND len(DllName)=0 AND FC='{ZrApplicationMap.ApplicationData.FC1}'";
                parentMenuCode = SQLObbeVik.GetSingle(sql).ObjectToString();

                if (string.IsNullOrEmpty(parentMenuCode))
                {
                    // Returns without inserting anything. The cast needs the concrete class to
                    // implement IUpAfterLogin so that its Name can be logged.
                    File.WriteLine($"{(this as IUpAfterLogin).Name}，找不到上级菜单", GetType(), ZrLog4Net.Level.Info);
                    return;
                }
            }
            string code = new BllMenu().GetMaxMenuCode(ZrApplicationMap.ApplicationData.FC1);

            // Places the new menu after its siblings. With OrderId values 3 and 7 under the same
            // parent the query gives 8; with no siblings MAX is NULL, the text is empty and order
            // falls back to "1".
            sql = $"SELECT MAX(OrderId)+1 FROM T_SYS_Menu WHERE IsDel=0 AND Status=1 AND ParentMenuCode='{parentMenuCode}' AND FC='{ZrApplicationMap.ApplicationData.FC1}'";

            string order = SQLObbeVik.GetSingle(sql).ObjectToString();
            if (string.IsNullOrEmpty(order))
                order = "1";

            // New rows get IsDel 0 and Status 1, the same values the checks above filter on, so a
            // later Add with the same fields finds this row and stops.
            sql = $"INSERT INTO T_SYS_Menu (IsDel,MenuCode,MenuName,FrmName,FrmNameSapce,DllName,ParentMenuCode,MenuParamter,OrderId,Status,FC,MenuButton) " +
                       $"VALUES ('0','{code}', '{model.Name}', '{model.FormName}', '{model.NameSpace}','{model.DllName}', '{parentMenuCode}', '{model.CallParams}','{order}', '1','{ZrApplicationMap.ApplicationData.FC1}','{model.MenuButton}')";
            File.WriteLine(sql, GetType(), ZrLog4Net.Level.Info);
                SQLObbeVik.ExecuteSql(sql);
            ZrLog4Net.File.WriteLine((this as IUpAfterLogin).Name, GetType(), ZrLog4Net.Level.Info);
        }

        /// <summary>
        /// 修改菜单名称，按名称检索
        /// </summary>
        /// <param name="model"></param>
        protected void Update_MenuName(MenuParams model)
        {
            StringBuilder sb = new StringBuilder();
            // Name, NewName and FC1 are always used. Each optional filter below is added only when
            // its field is non-empty, so a model with just Name and NewName renames every active
            // row of that name in the FC.
            sb.AppendFormat("UPDATE T_SYS_Menu SET MenuName='{0}' WHERE IsDel=0 AND Status=1 AND FC='{1}' AND MenuName='{2}'", model.NewName, ZrApplicationMap.ApplicationData.FC1, model.Name);

            if (!string.IsNullOrEmpty(model.DllName))
                sb.AppendFormat(" AND DllName='{0}'", model.DllName);
            if (!string.IsNullOrEmpty(model.NameSpace))
                sb.AppendFormat(" AND FrmNameSapce='{0}'", model.NameSpace);
            if (!string.IsNullOrEmpty(model.FormName))
                sb.AppendFormat(" AND FrmName='{0}'", model.FormName);
            if (!string.IsNullOrEmpty(model.CallParams))
                sb.AppendFormat(" AND MenuParamter='{0}'", model.CallParams);

            int r = SQLObbeVik.ExecuteSql(sb.ToString());
            
            if (r > 0)
            {
                File.WriteLine($"修改菜单[{model.Name}]名称为[{model.NewName}]");
            }
        }

        /// <summary>
        /// 删除菜单，按名称检索
        /// </summary>
        /// <param name="model"></param>
        protected void Delete(MenuParams model)
        {
            StringBuilder sb = new StringBuilder();
            // This is a soft delete: the row stays in the table with IsDel=1. The optional filters
            // follow the same non-empty rule as Update_MenuName.
            sb.AppendFormat("UPDATE T_SYS_Menu SET IsDel=1 WHERE IsDel=0 AND Status=1 AND FC='{0}' AND MenuName='{1}'", ZrApplicationMap.ApplicationData.FC1, model.Name);

            if (!string.IsNullOrEmpty(model.DllName))
                sb.AppendFormat(" AND DllName='{0}'", model.DllName);
            if (!string.IsNullOrEmpty(model.NameSpace))
                sb.AppendFormat(" AND FrmNameSapce='{0}'", model.NameSpace);
            if (!string.IsNullOrEmpty(model.FormName))
                sb.AppendFormat(" AND FrmName='{0}'", model.FormName);
            if (!string.IsNullOrEmpty(model.CallParams))
                sb.AppendFormat(" AND MenuParamter='{0}'", model.CallParams);

            int r = SQLObbeVik.ExecuteSql(sb.ToString());

            if (r > 0)
            {
                File.WriteLine($"删除菜单[{model.Name}]");
            }
        }
    }
}
