using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrUserFormBase;

namespace FenmeFenUserConfig
{
    /// <summary>
    /// 查询对应表设置：每个台账分类（Classify）查询的表（AllTables，逗号分隔，通用查询设置每个表一个页签）
    /// 和必选列（DefaultColumn，逗号分隔，“列名 标题”或列名），存于 T_SYS_CustomQueryTable。
    /// 删除只移出表格，保存时整套替换当前 FC 的设置。
    /// </summary>
    public partial class FormConfigTable : FormListBase
    {
        private readonly BllConfigTable bll;

        /// <summary>
        /// 查询对应表设置
        /// </summary>
        public FormConfigTable()
        {
            InitializeComponent();
            bll = new BllConfigTable();
            SetDataGridViewBinding(dgvData);
            loadData();
        }

        private void loadData()
        {
            DataGridViewBinding(dgvData, bll.Query(ApplicationData.FC1));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvData.EndEdit();
            List<T_SYS_CustomQueryTable> list = new List<T_SYS_CustomQueryTable>();
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                if (row.IsNewRow) continue;
                // ModelSave writes the values into the SQL text as they are, so quotes are doubled here.
                list.Add(new T_SYS_CustomQueryTable
                {
                    Classify = row.Cells["Classify"].Value.ObjectToString().Trim().Replace("'", "''"),
                    AllTables = row.Cells["AllTables"].Value.ObjectToString().Trim().Replace("'", "''"),
                    DefaultColumn = row.Cells["DefaultColumn"].Value.ObjectToString().Trim().Replace("'", "''"),
                    IsDel = false,
                    FC = ApplicationData.FC1
                });
            }
            // Save takes the FC from the first item, so an empty list would throw.
            if (list.Count == 0)
            {
                MsgShow.MsgWarm("没有要保存的数据。");
                return;
            }
            bool rm = bll.Save(list);
            if (rm) loadData();
            ZrUserFormBase.Helper.ShowOperateResult(rm);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0 || dgvData.SelectedRows[0].IsNewRow)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            if (!MsgShow.ShowComfirmToDelete()) return;
            dgvData.Rows.Remove(dgvData.SelectedRows[0]);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
