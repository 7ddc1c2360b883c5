/*
 * Lists the configuration rows of the current plant code (ApplicationData.FC1) in a read-only
 * grid, filtered by the key text box and the tag combo, and opens FormSystemSetEdit to add or
 * change a row. After each edit or delete, bindingData reloads the grid. For users who are not
 * super admin, the numeric Classify column decides what they may do: 0 blocks update, and only 2
 * allows delete.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrSystemSet
{
    public partial class FormSystemSet : FormListBase
    {

        /// <summary>
        /// Names of ConfigClassify in value order, used to show the numeric Classify cell as text.
        /// </summary>
        string[] classify;
        public FormSystemSet()
        {
            InitializeComponent();
            this.classify = Enum.GetNames(typeof(ConfigClassify));
            // Only the displayed text changes and the cell value stays numeric, so the button
            // handlers can still read Classify as a byte.
            dgvData.CellFormatting += (s, e) => {
                if (dgvData.Columns[e.ColumnIndex].Name == "Classify" && e.Value != null)
                {
                    // Enum.GetNames sorts names by value, so a stored 2 picks the third name; this
                    // only matches when the enum values run 0, 1, 2 without gaps.
                    e.Value = this.classify[BRARITOR.SystemExtendFunction.Extend.ObjectToInt(e.Value)];
                }
            };
            this.SetDataGridViewBinding(dgvData, null);
            bindingData();
            // cmbTag's SelectedIndexChanged is wired to txbKey_TextChanged, so any change of
            // selection reloads the grid.
            BllSystemConfig.GetConfigTag(cmbTag, ApplicationData.FC1);
        }
        BllSystemConfig bllSystemConfig = new BllSystemConfig();


        private void btnQuery_Click(object sender, EventArgs e)
        {
        }
        void bindingData()
        {
            System.Data.DataTable dt = this.bllSystemConfig.GetConfig(txbKey.Text,this.cmbTag.Text,ApplicationData.FC1);
            DataGridViewBinding(this.dgvData, dt, true);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormSystemSetEdit frm = new FormSystemSetEdit();
            if (frm.ShowDialogResult())
            {
                bindingData();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            if(!ApplicationData.IsSuperAdmin)
            {
                if(BRARITOR.SystemExtendFunction.Extend.ObjectToByte(dgvData.SelectedRows[0].Cells["Classify"].Value) == 0)
                {
                    MsgShow.MsgError("当前配置不允许修改。", "系统消息");
                    return;
                }
            }
            T_SYS_SystemConfig model = (new DTOAutoMapper<T_SYS_SystemConfig>()).DataGridViewRow2Model(dgvData.SelectedRows[0], null);
            // The index is saved before reloading so the cursor returns to the same position, not
            // necessarily the same key.
            int i = dgvData.SelectedRows[0].Index;
            FormSystemSetEdit frm = new FormSystemSetEdit(model);
            if (frm.ShowDialogResult())
            {
                this.bindingData();
                this.dgvData.CurrentCell = this.dgvData[0, i];
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            if (!ApplicationData.IsSuperAdmin)
            {
                // Only Classify 2 may be deleted here, so values 0 and 1 are both refused.
                if (!(BRARITOR.SystemExtendFunction.Extend.ObjectToByte(dgvData.SelectedRows[0].Cells["Classify"].Value) == 2))
                {
                    MsgShow.MsgError("当前配置不允许删除。", "系统消息");
                    return;
                }
            }
            if (MsgShow.ShowComfirmToDelete())
            {
                T_SYS_SystemConfig model = (new DTOAutoMapper<T_SYS_SystemConfig>()).DataGridViewRow2Model(dgvData.SelectedRows[0], null);

                // The delete log and the reload run only after DeleteConfig reports success.
                if (bllSystemConfig.DeleteConfig(model.ConfigKey, ApplicationData.FC1))
                {
                    //记录删除日志
                    this.bllSystemConfig.AddDeletelog(model.ConfigKey, ApplicationData.FC1);
                    bindingData();
                    MsgShow.ShowOperationSuccess();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }

        private void txbKey_TextChanged(object sender, EventArgs e)
        {
            bindingData();
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click takes the update path, including its selection and Classify checks.
            this.btnUpdate_Click(null, null);
        }


    }
}
