using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using LorvoVel;
using ZrApplicationMap;
using SelviLia.Bll;
using SelviLia.Model;

namespace SelviLia
{
    /// <summary>
    /// 附加收费设置：公共（所有检测分类共用，ZrCode 为 ALL）或项目（按检测分类树选中的 ZrCode）
    /// </summary>
    public partial class FormAdditonSet : ZrUserFormBase.FormListBase
    {
        private readonly BllAdditonSet bllAdditonSet = new BllAdditonSet();
        private readonly bool isProject;
        private string currentZrCode = "";

        /// <param name="callParams">公共 或 项目</param>
        public FormAdditonSet(string callParams)
        {
            InitializeComponent();
            isProject = callParams == "项目";
            this.Text = "附加收费设置(" + callParams + ")";
            TypeName.Items.AddRange(new BllAdditionalType().GetUseData(ApplicationData.FC1).ToArray());
            dgv.DefaultValuesNeeded += dgv_DefaultValuesNeeded;
            if (isProject)
            {
                lorvoVel1.Init(null, 0, null);
                lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
            }
            else
            {
                // 公共设置对所有检测分类生效：收费明细按 ZrCode='ALL' 取出
                splitContainer1.Panel1Collapsed = true;
                currentZrCode = "ALL";
                BindingData();
            }
        }

        /// <summary>
        /// 检测分类树点击
        /// </summary>
        void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                BindingData();
            }
        }

        private void BindingData()
        {
            dgv.Rows.Clear();
            if (string.IsNullOrEmpty(currentZrCode)) return;
            DataTable dt = bllAdditonSet.GetData(currentZrCode, ApplicationData.FC1);
            foreach (DataRow row in dt.Rows)
            {
                string typeName = row["TypeName"].ToString();
                if (!TypeName.Items.Contains(typeName)) TypeName.Items.Add(typeName);
                dgv.Rows.Add(row["RowID"], row["OrderNumber"], typeName, row["ProjectType"], row["UnitPrice"], row["QuantityFormula"],
                    row["UseWhere"], row["Remark"], row["Status"].ToString() == "0" || row["Status"].ToString() == "False" ? "禁用" : "启用");
            }
        }

        private void dgv_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells["OrderNumber"].Value = dgv.Rows.Count;
            e.Row.Cells["ProjectType"].Value = "全部";
            e.Row.Cells["Status"].Value = "启用";
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count == 0 || dgv.SelectedRows[0].IsNewRow)
            {
                MsgShow.MsgInfo("请选择数据", "系统消息");
                return;
            }
            DataGridViewRow row = dgv.SelectedRows[0];
            string rowID = StringTool.GetNullValueForEmpty(row.Cells["RowID"].Value);
            // 未保存的行只从表格中移除
            if (!string.IsNullOrEmpty(rowID) && !bllAdditonSet.Delete(Convert.ToInt32(rowID)))
            {
                MsgShow.ShowOperationFail();
                return;
            }
            dgv.Rows.Remove(row);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currentZrCode))
            {
                MsgShow.MsgInfo("请选择检测分类", "系统消息");
                return;
            }
            dgv.EndEdit();
            if (!validate())
            {
                MsgShow.MsgError("请正确填写信息!", "系统消息");
                return;
            }
            bool result = true;
            // Count - 1 skips the trailing new row of the editable grid.
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                DataGridViewRow row = dgv.Rows[i];
                string rowID = StringTool.GetNullValueForEmpty(row.Cells["RowID"].Value);
                string orderNum = StringTool.GetNullValueForEmpty(row.Cells["OrderNumber"].Value);
                T_CHR_AdditonSet model = new T_CHR_AdditonSet()
                {
                    RowID = string.IsNullOrEmpty(rowID) ? 0 : Convert.ToInt32(rowID),
                    OrderNumber = string.IsNullOrEmpty(orderNum) ? (int?)null : Convert.ToInt32(orderNum),
                    TypeName = StringTool.GetNullValueForEmpty(row.Cells["TypeName"].Value),
                    ProjectType = StringTool.GetNullValueForEmpty(row.Cells["ProjectType"].Value),
                    UnitPrice = StringTool.GetNullValueForEmpty(row.Cells["UnitPrice"].Value),
                    QuantityFormula = StringTool.GetNullValueForEmpty(row.Cells["QuantityFormula"].Value),
                    UseWhere = StringTool.GetNullValueForEmpty(row.Cells["UseWhere"].Value),
                    Remark = StringTool.GetNullValueForEmpty(row.Cells["Remark"].Value),
                    Status = StringTool.GetNullValueForEmpty(row.Cells["Status"].Value) == "启用",
                    ZrCode = currentZrCode,
                    FC = ApplicationData.FC1,
                    IsDel = false
                };
                result &= model.RowID == 0 ? bllAdditonSet.AddAdditonSet(model) : bllAdditonSet.UpdateAdditonSet(model);
            }
            BindingData();
            if (result)
            {
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        private bool validate()
        {
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                DataGridViewRow row = dgv.Rows[i];
                if (!System.Text.RegularExpressions.Regex.IsMatch(StringTool.GetNullValueForEmpty(row.Cells["OrderNumber"].Value), @"^\d*$"))
                    return false;
                if (string.IsNullOrWhiteSpace(StringTool.GetNullValueForEmpty(row.Cells["TypeName"].Value)))
                    return false;
                if (string.IsNullOrWhiteSpace(StringTool.GetNullValueForEmpty(row.Cells["ProjectType"].Value)))
                    return false;
                if (!RegexValidTool.IsMoney(row.Cells["UnitPrice"].Value))
                    return false;
            }
            return true;
        }
    }
}
