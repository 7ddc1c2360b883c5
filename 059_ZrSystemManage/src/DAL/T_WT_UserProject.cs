/*
 * Maintains user-to-project bindings in T_WT_UserProject within one FC. It lists a user's bound
 * projects joined with T_SYS_Project, inserts new bindings and removes bindings by RowID. Inserts
 * and deletes are each batched into a single ExecuteSqlTran call.
 */
using System.Collections.Generic;
using System.Data;
using static BRARITOR.Runtime;

namespace ZrSystemManage.DAL
{
    /// <summary>
    /// 系统设置中心=》权限管理=》用户-项目绑定功能
    /// </summary>
    public class T_WT_UserProject
    {
        /// <summary>
        /// 删除用户关联关系
        /// </summary>
        public bool Delete(List<string> list,string fc)
        {
            List<string> listsql = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                // Rows are deleted outright rather than flagged with IsDel, matched by RowID text
                // and FC.
                listsql.Add(string.Format("delete from T_WT_UserProject  where  rowid ='{0}' and fc='{1}'", SqlEscape(list[i]), SqlEscape(fc)));
            }
            int iResult = SQLObbeVik.ExecuteSqlTran(listsql);
            // True when ExecuteSqlTran returns a positive value.
            if (iResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 返回已绑定项目数据
        /// </summary>
        public DataTable GetProjectInfo(string userCode,string fc)
        {
            // Each row carries the binding's RowID, which Delete expects, plus a constant 'false'
            // chk column and project details. Both the binding and the project must be undeleted
            // and share the FC.
            string sql = "select 'false' chk, a.RowID,b.DetectionType,b.ProjectCode,b.ProjectName,b.ConstructOrg,b.EntrustOrg,b.监理单位,b.设计单位,b.EntrustAddress,b.ProjectGuid " +
                " from T_WT_UserProject a left join T_SYS_Project b on a.ProjectGuid=b.ProjectGuid " +
                " where a.isdel=0 and b.isdel=0 and  a.UserCode='" + SqlEscape(userCode) + "'and b.isdel=0 and a.fc=b.fc and a.fc='" + SqlEscape(fc) + "' order by a.RowID";
            
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        /// <summary>
        /// 保存绑定关系
        /// </summary>
        public int SaveProject(List<string> list, string userCode,string fc)
        {
            List<string> listSql = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                // Each project guid gets its own insert with IsDel 0, all in one transaction.
                listSql.Add(string.Format("insert into T_WT_UserProject(UserCode,ProjectGuid,IsDel,FC) values ('{0}','{1}','0','{2}')", SqlEscape(userCode), SqlEscape(list[i]), SqlEscape(fc)));
            }
            return SQLObbeVik.ExecuteSqlTran(listSql);
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted SQL literal; null passes
        /// through as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
