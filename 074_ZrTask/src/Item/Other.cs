/*
 * Runs once for every user. It removes cyvolio.png from the startup folder unless IsBratalin is
 * set. For matching versions it also runs two data corrections in one transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrTask.Item
{
    /// <summary>
    /// Runs once: removes the image file when IsBratalin is false and applies data corrections for
    /// 3.20.1.x versions.
    /// </summary>
    class Other : ITask
    {
        bool ITask.IsAdmin => false;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => "其他";

        bool ITask.Once => true;

        int ITask.Interval => 2;

        void ITask.DoTask()
        {
            string version = Application.ProductVersion;

            if (!ZrApplicationMap.ApplicationData.IsBratalin)
            {
                string path = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "cyvolio.png");
                if (File.Exists(path)) File.Delete(path);
            }

            List<string> sqlList = new List<string>();

            // This is a plain prefix test, so a version such as 3.20.15 matches as well. Other
            // versions leave sqlList empty.
            if (version.StartsWith("3.20.1"))
            {
                // There is no FC filter, so this applies to rows of every FC.
                sqlList.Add($"UPDATE T_CK_CheckCommonInfo SET DataSource=3 WHERE DataSource<>3 AND ISNULL(CUSCheckCommonInfoRowID,'')<>''");

                // The LEFT JOIN sets ButtCompanyName to NULL wherever no company row matches.
                string sql = "UPDATE a SET a.ButtCompanyName=b.CompanyName FROM T_SYS_Project a LEFT JOIN T_CHR_ButtCompany b ON a.FC=b.FC AND a.ButtCompanyId=b.RowID AND a.IsDel=b.IsDel WHERE ISNULL(a.ButtCompanyId, '')<>'' AND a.IsDel=0" +
                    $" AND a.FC='{ApplicationData.FC1?.Replace("'", "''")}'";
                sqlList.Add(sql);
            }

            SQLObbeVik.ExecuteSqlTran(sqlList);
        }
    }
}
