/*
 * Lists user trust applications with paging, filters and row actions. Once the form is shown, Init
 * wires the pager and the date formatting, then runs the first bindingData. bindingData turns the
 * filter controls into a condition string, asks bllQuery for paging info, resets the pager and
 * binds the current page. Before binding, JsonToTable turns each raw row, whose TrustValue holds
 * JSON, into a display row. The action buttons read the hidden RowID and ZrCode of the selected
 * row. After a dialog returns OK, they reload the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using FenmeFenUserConfig;
using ZrUserFormBase;
using ZrDbComponent;
using BRARITOR.Model;
using ZrApplicationMap;
using Newtonsoft.Json;
using BRARITOR.ReportID;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model.Other;
using BRARITOR.Base.ZrLog;
using ZrRegistration;
using ZrSystemManage;
using ZrCHKFormBase;
using ZrSystemSet;
using ZrProjectManage;
using ZrProcessInterface;
using prireRen.PreviewPdf;

namespace FenmeFen.WETrust
{
    public partial class FormWETrust : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// One business object serves every reload, page query and status update.
        /// </summary>
        private BllWETrust bllQuery = new BllWETrust();

        private List<string> listZrCode = new List<string>();
        /// <summary>查询条件控件</summary>
        private UserQueryWhereHelper userQueryWhereHelper;

        /// <summary>
        /// 个性化查询数据，选择的查询条件
        /// </summary>
        private List<UserQueryWhereControlInfo> userQueryWherePrivate = new List<UserQueryWhereControlInfo>();

        public FormWETrust()
        {
            InitializeComponent();
            // The query helper and Init are deferred to Shown, so the first query runs after the
            // form is on screen rather than in the constructor.
            Shown += (s, e) =>
            {
                userQueryWhereHelper = new UserQueryWhereHelper(this.GetType().FullName, bratalinEnum.QueryTypeEnum.DCZ);
                Init();
            };
        }
        public override void Init()
        {
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            dgvData.ReadOnly = false;
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            SetDataGridViewBinding(dgvData, null);
            // Any column whose name contains 日期 is passed through ObjectToDateString for display.
            // A value whose text is empty is left unchanged.
            dgvData.CellFormatting += (s, e) =>
            {
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = BRARITOR.SystemExtendFunction.Extend.ObjectToDateString(e.Value);
                }
            };
            bindingData();
        }

        /// <summary>
        /// On a page change, the pager supplies the new page's raw rows, which are reshaped as in
        /// bindingData. The selection column is touched only when the page has rows.
        /// </summary>
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = JsonToTable(dt);
            if (dt == null || dt.Rows.Count == 0) return;
            addColumn();
        }

        /// <summary>
        /// Every filter search and every dialog that returns OK ends here. The pager is
        /// re-initialised with fresh paging info before its first page is read, so earlier page
        /// state is dropped.
        /// </summary>
        private void bindingData()
        {
            string cmdText = getWhere();
            PageInfo pageInfo = bllQuery.GetPageInfo(cmdText, ApplicationData.FC1);
            winFormPager1.Initial(pageInfo);
            var tempdata = winFormPager1.GetPageData();
            var newTable = JsonToTable(tempdata);
            dgvData.DataSource = newTable;
            if (tempdata == null || tempdata.Rows.Count == 0) return;
            ZrUserFormBase.Helper.DGV_HideColumn(dgvData, "zrcode");
            addColumn();
        }

        /// <summary>
        /// Other fields come straight from the raw row, but project name, project code and trust
        /// unit come from the TrustValue JSON deserialized into WETrustModel. Null or empty input
        /// returns null rather than an empty table, which clears the grid's data source.
        /// </summary>
        public DataTable JsonToTable(DataTable dtTemp)
        {
            var retTable = createTable();
            if (dtTemp == null || dtTemp.Rows.Count == 0) return null;

            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                WETrustModel model = (WETrustModel)JsonConvert.DeserializeObject(dtTemp.Rows[i]["TrustValue"].ToString(), typeof(WETrustModel));

                var row = retTable.NewRow();
                // The item name prefers CustomName and falls back to Name when CustomName is
                // blank; for example, CustomName "" and Name "X" shows "X".
                row["检测项目"] = (string.IsNullOrWhiteSpace(dtTemp.Rows[i]["CustomName"].ToString()) ? dtTemp.Rows[i]["Name"].ToString() : dtTemp.Rows[i]["CustomName"].ToString());

                row["工程名称"] = model.ProjectName;
                row["工程代码"] = model.ProjectCode; 
                row["委托单位"] = model.TrustDepartmentName;
                row["委托人"] = dtTemp.Rows[i]["UserName"];
                row["委托日期"] = dtTemp.Rows[i]["CreateDateTime"];
                // Status codes 1 to 4 map to 已提交, 已确认, 退回 and 关闭; any other code leaves 状态 empty.
                // btnBack and btnAudit compare against these same texts, and so do the combo items
                // used by getWhere.
                var status = dtTemp.Rows[i]["Status"].ToString();
                if (status == "1")
                    row["状态"] = "已提交";
                if (status == "2")
                    row["状态"] = "已确认";
                if (status == "3")
                    row["状态"] = "退回";
                if (status == "4")
                    row["状态"] = "关闭";
                // ZrCode and RowID are kept as hidden columns so the action buttons can read them
                // from the selected row.
                row["ZrCode"] = dtTemp.Rows[i]["ZrCode"];
                row["RowID"] = dtTemp.Rows[i]["RowID"];
                row["样品编号"] = dtTemp.Rows[i]["SampleID"];
                row["委托编号"] = dtTemp.Rows[i]["TrustID"];
                row["报告编号"] = dtTemp.Rows[i]["ReportID"];

                retTable.Rows.Add(row);
                
            }
            return retTable;
        }


        /// <summary>
        /// These column names must match the ones JsonToTable writes, the ones addColumn hides and
        /// the ones the button handlers read.
        /// </summary>
        private DataTable createTable()
        {
            var retTable = new DataTable();
            retTable.Columns.Add("检测项目");
            retTable.Columns.Add("工程代码");
            retTable.Columns.Add("工程名称");
            retTable.Columns.Add("委托单位");
            retTable.Columns.Add("委托人");
            retTable.Columns.Add("委托日期");
            retTable.Columns.Add("状态");
            retTable.Columns.Add("ZrCode");
            retTable.Columns.Add("RowID");
            retTable.Columns.Add("样品编号");
            retTable.Columns.Add("委托编号");
            retTable.Columns.Add("报告编号");

            return retTable;
        }

        /// <summary>
        /// 列表第一行增加选择列
        /// </summary>
        private void addColumn()
        {
            // The checkbox column is inserted at index 0 only once. The loop starts at 1 so that
            // every column after it is read-only, which leaves the checkbox as the only editable
            // cell in a writable grid.
            if (!dgvData.Columns.Contains("选择"))
            {
                DataGridViewCheckBoxColumn dgvTextBoxColumn = new DataGridViewCheckBoxColumn(false);
                dgvTextBoxColumn.Name = "选择";
                dgvTextBoxColumn.HeaderText = "选择";
                dgvData.Columns.Insert(0, dgvTextBoxColumn);
                dgvData.Columns["选择"].Width = 60;
                dgvData.Enabled = true;
                dgvData.ReadOnly = false;
                dgvData.Columns["选择"].ReadOnly = false;
                for (int i = 1; i < dgvData.Columns.Count; i++)
                {
                    dgvData.Columns[i].ReadOnly = true;
                }
            }
            // This runs on every bind, not only when the checkbox column is first added.
            dgvData.Columns["ZrCode"].Visible = false;
            dgvData.Columns["RowID"].Visible = false;
        }

        /// <summary>
        /// Builds zero or more clauses, each starting with "and", and returns an empty string when
        /// no filter is set. The aliases a and b must be defined by the query that receives it.
        /// </summary>
        private string getWhere()
        {
            string strwhere = "";

            // If a user was picked with the selector, txtUserCode holds the code and a.UserCode is
            // matched exactly. Otherwise the typed name is matched with LIKE on b.UserName. Single
            // quotes are doubled, so a'b becomes a''b inside the literal.
            if (!string.IsNullOrWhiteSpace(txbTrustPerson.Text))
            {
                if (string.IsNullOrWhiteSpace(txtUserCode.Text))
                {
                    strwhere += string.Format(" and b.UserName like '%{0}%'", txbTrustPerson.Text.Replace("'", "''"));
                }
                else
                {
                    strwhere += string.Format(" and a.UserCode ='{0}'", txtUserCode.Text.Replace("'", "''"));
                }
            }
            // The blank first combo item matches none of these branches, so no status clause is
            // added.
            if (cmbStatus.Text == "已提交")
            {
                strwhere += string.Format(" and a.Status='1' ");
            }
            else if (cmbStatus.Text == "已确认")
            {
                strwhere += string.Format(" and a.Status ='2' ");
            }
            else if (cmbStatus.Text == "退回")
            {
                strwhere += string.Format(" and a.Status ='3' ");
            }
            else if (cmbStatus.Text == "关闭")
            {
                strwhere += string.Format(" and a.Status ='4' ");
            }

            // An unchecked picker adds no bound. The end bound adds one day and uses <, so an end
            // day D gives < D+1 and the whole of day D is included.
            if (dtp委托From.Checked)
                strwhere += String.Format(" AND a.CreateDateTime >='{0}'", dtp委托From.Value.ToShortDateString());
            if (dtp委托To.Checked)
                strwhere += String.Format(" AND a.CreateDateTime <'{0}'", dtp委托To.Value.AddDays(1).ToShortDateString());
            return strwhere;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dtp委托From.Checked = false;
            dtp委托To.Checked = false;
            txbTrustPerson.Text = "";
            cmbStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// The selector returns both the display name and the user code. The code goes into the
        /// hidden txtUserCode so getWhere can filter exactly.
        /// </summary>
        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            FormWT_UserInfoList formWT = new FormWT_UserInfoList(true);
            if (formWT.ShowDialog() == DialogResult.OK)
            {
                txbTrustPerson.Text = formWT.userName;
                txtUserCode.Text = formWT.userCode;
            }
        }

        /// <summary>
        /// Any keystroke in the name box drops the picked code, so an edited name falls back to the
        /// LIKE search.
        /// </summary>
        private void txbTrustPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtUserCode.Text = "";
        }

        /// <summary>
        /// Only a row whose status text is 已提交 can be sent back. Its RowID goes to FormBack, and
        /// the list reloads only when that dialog returns OK.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            //退回
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            if (dgvData.SelectedRows[0].Cells["状态"].Value.ToString() != "已提交")
            {
                MsgShow.MsgInfo("该行不允许退回，请选择其他行", "系统消息");
                return;
            }
            DataGridViewRow dataGridViewRow = dgvData.SelectedRows[0];
            FormBack formBack = new FormBack(dataGridViewRow.Cells["RowID"].Value.ToString());
            if (formBack.ShowDialog() == DialogResult.OK)
            {
                bindingData();
            }
        }

        /// <summary>
        /// For a submitted row, FormTrsut opens in update mode. Only when it returns OK is
        /// UpdateTrustStatus called for that RowID, followed by a reload; cancelling leaves the
        /// status as it was.
        /// </summary>
        private void btnAudit_Click(object sender, EventArgs e)
        {
            //查看更新状态
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }
            if (dgvData.SelectedRows[0].Cells["状态"].Value.ToString() != "已提交")
            {
                MsgShow.MsgInfo("该行" + dgvData.SelectedRows[0].Cells["状态"].Value.ToString() + "，请选择其他行", "系统消息");
                return;
            }
            string RowID = dgvData.SelectedRows[0].Cells["RowID"].Value.ToString();
            string zrcode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            ZrTrust.FormTrsut formTrsut = new ZrTrust.FormTrsut(RowID, zrcode, OperationTypeEnum.Update);
            if (formTrsut.ShowDialog() == DialogResult.OK)
            {
                bllQuery.UpdateTrustStatus(RowID);
                bindingData();
            }
        }

        /// <summary>
        /// View opens the same form in view mode for a row of any status and does not reload
        /// afterwards.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }
            string RowID = dgvData.SelectedRows[0].Cells["RowID"].Value.ToString();
            string zrcode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            ZrTrust.FormTrsut formTrsut = new ZrTrust.FormTrsut(RowID, zrcode, OperationTypeEnum.View);
            formTrsut.ShowDialog();
        }
    }

}
