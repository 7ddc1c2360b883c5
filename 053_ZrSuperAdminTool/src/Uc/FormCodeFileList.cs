/*
 * Lists the current FC's C# code files from T_SYS_CSharpCode without the content column, newest
 * Version first within each name and classify.
 */
using System.Drawing;
using System.Windows.Forms;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrSuperAdminTool.Uc
{
    /// <summary>
    /// C# 代码文件列表：当前分厂在 T_SYS_CSharpCode 中保存的代码文件（不含文件内容）。
    /// </summary>
    public class FormCodeFileList : Form
    {
        readonly DataGridView dgvData = new DataGridView { Name = "dgvData", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FormCodeFileList()
        {
            Text = "C# Code";
            Size = new Size(800, 500);
            Controls.Add(dgvData);
            // The query runs on Load, not in the constructor; a null FC becomes empty and its
            // quotes are doubled before it goes into the statement.
            Load += (s, e) =>
            {
                dgvData.DataSource = SQLObbeVik.QueryTable(string.Format(
                    "SELECT RowID,CHKName 名称,Classify 分类,Version 版本,IsRelease 已发布,FileMd5,CreateUser 创建人,CreateDateTime 创建时间,Remark 备注 FROM T_SYS_CSharpCode WHERE IsDel=0 AND FC='{0}' ORDER BY CHKName,Classify,Version DESC",
                    (ApplicationData.FC1 ?? string.Empty).Replace("'", "''")));
            };
        }
    }
}
