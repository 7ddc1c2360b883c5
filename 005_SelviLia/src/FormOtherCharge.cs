using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using SelviLia.Bll;
using SelviLia.Model;

namespace SelviLia
{
    /// <summary>
    /// 其它收费：按工程登记收费项目和金额，分页查询，新增、修改、删除
    /// </summary>
    public partial class FormOtherCharge : ZrUserFormBase.FormListBase
    {
        private readonly BllOtherCharge bllOtherCharge = new BllOtherCharge();
        /// <summary>
        /// 正在修改的记录，0 为新增
        /// </summary>
        private int currentRowID = 0;

        public FormOtherCharge()
        {
            InitializeComponent();
            cmbIsPay.SelectedIndex = 0;
            cmbChargeType.Text = "全部";
            winFormPager1.PageIndexChanged += (s, e) => bindingPage();
            dgvData.SelectionChanged += dgvData_SelectionChanged;
            bindingData();
        }

        /// <summary>
        /// 所选工程（工程列表中选择，修改时取自所选记录）
        /// </summary>
        private string projectGuid, projectCode, projectName;

        private void setProject(string guid, string code, string name)
        {
            projectGuid = guid;
            projectCode = code;
            projectName = name;
            txbProject.Text = string.IsNullOrEmpty(guid) ? "" : code + " " + name;
        }

        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            ZrProjectManage.T_SYS_Project project = new ZrProjectManage.Helper().SelectProjectModel();
            if (!string.IsNullOrEmpty(project.ProjectGuid))
                setProject(project.ProjectGuid, project.ProjectCode, project.ProjectName);
        }

        private void bindingData()
        {
            object beginTime = dtpBegin.Checked ? (object)dtpBegin.Value.Date : null;
            object endTime = dtpEnd.Checked ? (object)dtpEnd.Value.Date : null;
            winFormPager1.Initial(bllOtherCharge.GetOtherDetail(txbSearchKey.Text.Trim(), cmbChargeType.Text.Trim(), cmbIsPay.Text, beginTime, endTime, ApplicationData.FC1));
            bindingPage();
        }

        private void bindingPage()
        {
            dgvData.DataSource = winFormPager1.GetPageData();
            foreach (DataGridViewColumn column in dgvData.Columns)
            {
                column.Visible = headers.ContainsKey(column.Name);
                if (column.Visible) column.HeaderText = headers[column.Name];
            }
            dgvData.ClearSelection();
            clearEdit();
        }

        private static readonly System.Collections.Generic.Dictionary<string, string> headers = new System.Collections.Generic.Dictionary<string, string>
        {
            { "ProjectCode", "工程编号" }, { "ProjectName", "工程名称" }, { "ChargeType", "收费项目" }, { "ChargeAmount", "收费金额" },
            { "IsPaid", "已收费" }, { "RegistDate", "登记日期" }, { "Remark", "备注" }
        };

        private void clearEdit()
        {
            currentRowID = 0;
            setProject(null, null, null);
            txbChargeType.Text = "";
            txbChargeAmount.Text = "";
            dtpRegistDate.Value = DateTime.Today;
            txbRemark.Text = "";
        }

        private void dgvData_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvData.CurrentRow == null || !(dgvData.CurrentRow.DataBoundItem is DataRowView)) return;
            DataRow row = ((DataRowView)dgvData.CurrentRow.DataBoundItem).Row;
            currentRowID = Convert.ToInt32(row["RowID"]);
            setProject(row["ProjectGuid"].ToString(), row["ProjectCode"].ToString(), row["ProjectName"].ToString());
            txbChargeType.Text = row["ChargeType"].ToString();
            txbChargeAmount.Text = row["ChargeAmount"].ToString();
            dtpRegistDate.Value = row["RegistDate"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(row["RegistDate"]);
            txbRemark.Text = row["Remark"].ToString();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            dgvData.ClearSelection();
            clearEdit();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(projectGuid))
            {
                MsgShow.MsgError("请选择工程。");
                return;
            }
            if (string.IsNullOrWhiteSpace(txbChargeType.Text))
            {
                MsgShow.MsgError("请输入收费项目。");
                return;
            }
            if (!RegexValidTool.IsMoney(txbChargeAmount.Text))
            {
                MsgShow.MsgError("请输入有效的收费金额，最多2位小数。");
                return;
            }
            T_CHR_OtherDetail model = new T_CHR_OtherDetail()
            {
                RowID = currentRowID,
                ProjectGuid = projectGuid,
                ProjectCode = projectCode,
                ProjectName = projectName,
                ChargeType = txbChargeType.Text.Trim(),
                ChargeAmount = txbChargeAmount.Text.Trim(),
                RegistDate = dtpRegistDate.Value.Date,
                Remark = txbRemark.Text.Trim(),
                IsPaid = false,
                IsDel = false,
                FC = ApplicationData.FC1,
                OtherDetailGuid = Guid.NewGuid().ToString()
            };
            bool result = currentRowID == 0 ? bllOtherCharge.AddOtherDetail(model) : bllOtherCharge.UpdateOtherDetail(model);
            if (result)
            {
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
                bindingData();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (currentRowID == 0)
            {
                MsgShow.MsgInfo("请选择数据", "系统消息");
                return;
            }
            if (!MsgShow.ShowComfirmToDelete()) return;
            if (bllOtherCharge.DeleteOtherDetail(currentRowID))
            {
                bindingData();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
    }
}
