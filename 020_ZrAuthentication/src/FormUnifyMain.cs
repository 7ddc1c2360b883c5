using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZR.Runtime;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrAuthentication
{
    /// <summary>
    /// 整章模式：本单位的统一认证章（T_SYS_Auth_Unify，按书签名存放）一览
    /// </summary>
    public class FormUnifyMain : FormListBase
    {
        private readonly DataGridView dgvUnify = new DataGridView();

        public FormUnifyMain()
        {
            this.Text = "整章模式";
            this.ClientSize = new Size(800, 400);
            this.dgvUnify.Dock = DockStyle.Fill;
            this.dgvUnify.ReadOnly = true;
            this.dgvUnify.AllowUserToAddRows = false;
            this.dgvUnify.RowHeadersVisible = false;
            this.dgvUnify.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.Controls.Add(this.dgvUnify);

            this.Shown += (s, e) => this.dgvUnify.DataSource = getUnifyList(ApplicationData.FC1);
        }

        private static DataTable getUnifyList(string fc)
        {
            // Read as bytes: an empty list keeps its columns, FC among them (JSON's empty table has none).
            DataTable tb = SQLObbeVik.QueryTableWithArrayByte("SELECT AuthClassify AS 书签,Abstract AS 摘要,AuthDateStart AS 认证开始,AuthDateEnd AS 认证结束," +
                "UseDateStart AS 使用开始,UseDateEnd AS 使用结束,FC FROM T_SYS_Auth_Unify WHERE IsDel=0");
            if (tb == null) return null;
            // Rows of other companies are left out here, so no value is spliced into the SQL.
            foreach (DataRow dr in tb.Rows.Cast<DataRow>().Where(r => r["FC"].ToString() != fc).ToList())
                tb.Rows.Remove(dr);
            tb.Columns.Remove("FC");
            return tb;
        }
    }
}
