/*
 * Searches projects through TalmeTorHelper, shows one page of them in the grid, and fills the
 * right-hand panel with the contract and the units of whichever row is clicked. A query binds the
 * grid and then runs the row-click handler by hand. That handler clears every detail box and
 * starts a fresh projectSelectedBaseInfo, then loads the first contract and every unit role that
 * has exactly one entry. The choose buttons replace those picks from the cached results. The add
 * button either hands the collected selection back (bind mode) or converts it into a T_SYS_Project
 * for FormProjectEdit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model.Attributes;
using BRARITOR.Model.TalmeTor;
using BRARITOR.SystemExtendFunction;
using ZrAppendixDocument;
using ZrCommon;
using ZrProjectManage.TalmeTor;
using ZrUserFormBase;

namespace ZrProjectManage
{
    public partial class FormProjectTalmeTor : FormListBase
    {
        /// <summary>
        /// Last project page that came back with data. getContract looks up the clicked row's
        /// projectId in these rows, so it must match what the grid is showing.
        /// </summary>
        private BRARITOR.Model.TalmeTor.projectInfoResult projectInfoResult;
        private BRARITOR.Model.TalmeTor.contractInfoResult contractInfoResult;
        /// <summary>
        /// Units of the last clicked row, grouped by role. It is null when the engineering id is
        /// blank or the response had no data, and then every unit choose button does nothing.
        /// </summary>
        private BRARITOR.Model.TalmeTor.unitInfoResult2 unitInfoResult2;
        /// <summary>
        /// Ordinary mode: _isBind stays false, so the add button opens the edit form.
        /// </summary>
        public FormProjectTalmeTor()
        {
            this.InitializeComponent();
            this.InitializeControls();
        }

        /// <summary>
        /// Collects the chosen project, contract and unit ids. In bind mode this object is what
        /// BindProjectTalmeTor returns.
        /// </summary>
        private projectSelectedBaseInfo projectSelecteInfo = new projectSelectedBaseInfo();
        /// <summary>
        /// Set only by the bool constructor. When true, the add button closes the dialog instead of
        /// editing.
        /// </summary>
        private bool _isBind = false;
        public FormProjectTalmeTor(bool isBind)
        {
            this.InitializeComponent();
            this.InitializeControls();
            _isBind = isBind;
        }

        /// <summary>
        /// Opens a second, modal instance in bind mode and returns that instance's selection after
        /// it closes. isSelected is set only on the add-button path, so closing the dialog any
        /// other way leaves it unchanged. The object returned is the one built by the last row
        /// click.
        /// </summary>
        public projectSelectedBaseInfo BindProjectTalmeTor()
        {
            FormProjectTalmeTor form = new FormProjectTalmeTor(true);
            form.btnAdd.Text = "选择";
            form.ShowDialog();
            return form.projectSelecteInfo;
        }
        #region

        /// <summary>
        /// Full-row, single-row selection means SelectedRows[0] in the handlers below is the row
        /// the user clicked.
        /// </summary>
        private void InitializeControls()
        {
            dgv_projectPage.RowHeadersVisible = false;
            dgv_projectPage.ReadOnly = true;
            dgv_projectPage.GridColor = Color.LightGray;
            dgv_projectPage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_projectPage.BackgroundColor = Color.White;
            dgv_projectPage.AllowUserToAddRows = false;
            dgv_projectPage.AllowUserToDeleteRows = false;
            dgv_projectPage.AllowUserToResizeColumns = true;
            dgv_projectPage.AllowUserToResizeRows = false;
        }

        #endregion
        /// <summary>
        /// Needs a selected row. Outside bind mode it edits whatever projectSelecteInfo holds,
        /// which the grid click filled in before this runs.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dgv_projectPage.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            else if (_isBind)
            {
                // In bind mode the current selection is handed back instead of opening the edit
                // form. The button text is changed to 选择 by BindProjectTalmeTor to match.
                this.projectSelecteInfo.isSelected = true;
                this.Close();
                return;
            }

            // If the clicked row had a blank projectId, getContract returned before setting
            // projectInfo. The converted project then carries no project or unit fields.
            var project = convertProject(this.projectSelecteInfo);
            FormProjectEdit form = new FormProjectEdit(project, 1);
            form.ShowDialog();
        }

        /// <summary>
        /// Project and unit fields are copied only when projectInfo is set; the contract is copied
        /// independently. Unit ids are read from the text boxes rather than the model's HM_ fields.
        /// Those stay in step because every place that writes one also writes the other.
        /// </summary>
        private T_SYS_Project convertProject(projectSelectedBaseInfo model)
        {
            T_SYS_Project result = new T_SYS_Project();
            if (model.projectInfo != null)
            {
                result.ProjectName = model.projectInfo.engineeringName.ObjectToString();
                result.prjStatus = model.projectInfo.projectStatusStr.ObjectToString();
                result.HM_projectId = model.projectInfo.projectId.ObjectToString();
                result.HM_engineeringId = model.projectInfo.engineeringId.ObjectToString();
                

                // Only the entrusting unit also carries its name and credit code. For the other
                // four roles only the id is copied.
                result.EntrustOrg = this.txbunitName.Text;
                result.unitcreditcode = this.txbunitCode.Text;
                result.HM_entrustUnitId = this.txbunitId.Text;

                result.HM_testUnitId = this.txbtestUnitId.Text;
                result.HM_legalUnitId = this.txblegalUnitId.Text;
                result.HM_constructUnitId = this.txbconstructUnitId.Text;
                result.HM_supervisorUnitId = this.txbsupervisorUnitId.Text;
            }

            if(model.contractInfo    != null)
            {
                result.HM_sectionId = model.contractInfo.contractId.ObjectToString();

                result.HM_sectionName = model.contractInfo.contractName.ObjectToString();
            }
            return result;
        }
        #region

        /// <summary>
        /// Calling the click handler right after binding clears the previous details and reloads
        /// them for the row selected after the new binding. With no rows, both loaders leave the
        /// boxes blank.
        /// </summary>
        private void btnQuery监管_Click(object sender, EventArgs e)
        {
            getProjectPage();
            dgv_projectPage_Click(null, null);

        }

        private void getProjectPage()
        {
            // Page size comes from the combo box: 20, 50, 100, 1000 or whatever text was typed.
            int pageSize = 20;
            int.TryParse(tspcmbPageSize.Text, out pageSize);
            // Always asks for page 1. Empty filter boxes are sent as empty strings.
            projectFilter projectInfoFiliter = new projectFilter()
            {
                page = 1,
                size = pageSize,

                @params = new projectFilterInfo()
                {
                    projectId = this.txbprjNum.Text,
                    engineeringName = this.txbprjName.Text,
                    engineeringCode = this.txbprjCode.Text,
                },
            };
            var pageResult = TalmeTorHelper.GetInstance(ZrApplicationMap.ApplicationData.FC1).get_projectPageList(projectInfoFiliter);

            // When a search returns no rows, the grid is bound to the empty result so no
            // previous rows remain.
            if (pageResult != null && pageResult.data == null)
                ZRMessageBox.Show(pageResult.message);
            else if (pageResult != null)
            {
                // Saved only when data came back, so a failed query keeps the previous rows and
                // results together.
                projectInfoResult = pageResult;
                // Shows the total the service reports, not the rows on screen. For example, a
                // total of 137 with page size 20 shows 137 over a 20-row grid.
                this.labTotal.Text = projectInfoResult.data.total.ToString();
                this.dgv_projectPage.DataSource = projectInfoResult.data.rows;
            }
        }

        /// <summary>
        /// Finds the contracts of the selected project, asking for page 1 with the same page size,
        /// and takes the first one automatically. If the list is empty, the contract boxes stay
        /// blank because the click handler cleared them.
        /// </summary>
        private void getContract()
        {
            int pageSize = 20;
            int.TryParse(tspcmbPageSize.Text, out pageSize);
            var project_pkId = string.Empty;
            if (this.dgv_projectPage.SelectedRows.Count >= 1)
            {
                int rowIndex = this.dgv_projectPage.SelectedRows[0].Index;
                // A blank id returns before projectInfo is set, so the selection has neither a
                // project nor a contract.
                if (this.dgv_projectPage.Rows[rowIndex].Cells["projectId"].Value == null || dgv_projectPage.Rows[rowIndex].Cells["projectId"].Value.ToString() == "")
                {
                    return;
                }
                project_pkId = this.dgv_projectPage.Rows[rowIndex].Cells["projectId"].Value.ToString();
                // FirstOrDefault gives null if the id is not in the cached page, and the first
                // match if it appears twice.
                this.projectSelecteInfo.projectInfo =   projectInfoResult.data.rows.Where(x => x.projectId == project_pkId).FirstOrDefault();
                contractFilter contractFilter = new contractFilter()
                {
                    page = 1,
                    size = pageSize,

                    @params = new contractFilterInfo()
                    {
                        projectId = project_pkId,
                    },
                };
                contractInfoResult = TalmeTorHelper.GetInstance(ZrApplicationMap.ApplicationData.FC1).get_contractPageList(contractFilter);
                if (contractInfoResult != null && contractInfoResult.data == null)
                    ZRMessageBox.Show(contractInfoResult.message);
                else if (contractInfoResult != null && contractInfoResult.data.rows.Count > 0)
                {
                    // Only the first contract is filled in. Others can be picked with
                    // btn_HMcontract, which overwrites this choice.
                    this.txbcontractId.Text = contractInfoResult.data.rows[0].contractId;
                    this.txbcontractName.Text = contractInfoResult.data.rows[0].contractName;
                    this.projectSelecteInfo.contractInfo = contractInfoResult.data.rows[0];
                }
            }
        }
        #region

        /// <summary>
        /// Wipes all thirteen detail boxes and replaces the selection object, so picks made for an
        /// earlier row never carry over. Because this is the grid's plain Click event, clicks on
        /// headers or empty space also reload the current row.
        /// </summary>
        private void dgv_projectPage_Click(object sender, EventArgs e)
        {
            this.txbcontractId.Text = this.txbcontractName.Text = this.txbunitId.Text = this.txbunitCode.Text = this.txbunitName.Text = this.txbtestUnitId.Text = this.txbtestUnitName.Text = this.txblegalUnitId.Text = this.txblegalUnitName.Text = this.txbconstructUnitId.Text = this.txbconstructUnitName.Text = this.txbsupervisorUnitId.Text = this.txbsupervisorUnitName.Text = "";
            this.projectSelecteInfo = new projectSelectedBaseInfo();
            // The contract is loaded first because it sets projectInfo. The unit lookup is keyed
            // on engineeringId instead and does not depend on it.
            getContract();
            getunitPageByEngineeringId();
        }

        /// <summary>
        /// Uses the row's engineeringId cell, not projectId. A role is filled automatically only
        /// when it has exactly one unit. With two construction units, for instance, those boxes
        /// stay blank until one is chosen with its button.
        /// </summary>
        private void getunitPageByEngineeringId()

        {
            if (this.dgv_projectPage.SelectedRows.Count == 0)
            {
                return;
            }
            int rowIndex = this.dgv_projectPage.SelectedRows[0].Index;
            var criterionID = dgv_projectPage.Rows[rowIndex].Cells["engineeringId"].Value.ObjectToString();
            if (criterionID.IsBlank())
            {
                ZRMessageBox.Show("该工程无有效的海迈系统工程ID值，无法继续取数据。请核实。");
                // Clearing the cache makes all unit choose buttons return early for this row.
                unitInfoResult2 = null;
                return;
            }

            var unitFilter = new unitFilter2()
            {
               engineeringId = criterionID,
            };
            unitInfoResult2 = TalmeTorHelper.GetInstance(ZrApplicationMap.ApplicationData.FC1).get_unitPageByEngineeringId(unitFilter);
            if (unitInfoResult2 == null || unitInfoResult2.data == null)
            {
                if (unitInfoResult2 != null) ZRMessageBox.Show(unitInfoResult2.message);
                unitInfoResult2 = null;
                return;
            }
            // HasItem plus Count == 1 skips both an empty list and an ambiguous one. Of the five
            // roles, only the entrusting unit also shows a credit code.
            if (unitInfoResult2.data.委托单位.HasItem() && unitInfoResult2.data.委托单位.Count == 1)
            {
                txbunitId.Text = unitInfoResult2.data.委托单位[0].id;
                txbunitCode.Text = unitInfoResult2.data.委托单位[0].unitCode;
                txbunitName.Text = unitInfoResult2.data.委托单位[0].unitName;
                projectSelecteInfo.HM_entrustUnitId = unitInfoResult2.data.委托单位[0].id;
            }

            if (unitInfoResult2.data.检测单位.HasItem() && unitInfoResult2.data.检测单位.Count == 1)
            {
                txbtestUnitId.Text = unitInfoResult2.data.检测单位[0].id;
                txbtestUnitName.Text = unitInfoResult2.data.检测单位[0].unitName;
                projectSelecteInfo.HM_testUnitId = unitInfoResult2.data.检测单位[0].id;
            }

            if (unitInfoResult2.data.建设单位.HasItem() && unitInfoResult2.data.建设单位.Count == 1)
            {
                txblegalUnitId.Text = unitInfoResult2.data.建设单位[0].id;
                txblegalUnitName.Text = unitInfoResult2.data.建设单位[0].unitName;
                projectSelecteInfo.HM_legalUnitId = unitInfoResult2.data.建设单位[0].id;
            }

            if (unitInfoResult2.data.施工单位.HasItem() && unitInfoResult2.data.施工单位.Count == 1 )
            {
                txbconstructUnitId.Text = unitInfoResult2.data.施工单位[0].id;
                txbconstructUnitName.Text = unitInfoResult2.data.施工单位[0].unitName;
                projectSelecteInfo.HM_constructUnitId = unitInfoResult2.data.施工单位[0].id;
            }

            if (unitInfoResult2.data.监理单位.HasItem() && unitInfoResult2.data.监理单位.Count == 1 )
            {
                txbsupervisorUnitId.Text = unitInfoResult2.data.监理单位[0].id;
                txbsupervisorUnitName.Text = unitInfoResult2.data.监理单位[0].unitName;
                projectSelecteInfo.HM_supervisorUnitId = unitInfoResult2.data.监理单位[0].id;
            }
        }

        #endregion
        /// <summary>
        /// Clears only the TextBoxes placed directly in the query panel. It does not requery, and
        /// it leaves the grid and detail boxes as they are.
        /// </summary>
        private void btnReset监管_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.panel监管查询条件.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// Each column is matched by name to a projectInfo property. The property's
        /// CustomKeyAttribute supplies the header text, visibility and width, with a width of 0
        /// becoming 100. Columns with no matching property or attribute keep their defaults, and if
        /// a property has several attributes, the last one wins.
        /// </summary>
        private void dgv_projectPage_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in dgv_projectPage.Columns)
            {
                Type type = typeof(projectInfo);
                PropertyInfo[] properties = type.GetProperties();
                foreach (PropertyInfo propertyInfo in properties)
                {
                    if (propertyInfo.Name == column.Name)
                    {
                        object[] attrs = propertyInfo.GetCustomAttributes(typeof(CustomKeyAttribute), false);
                        if (attrs != null && attrs.Any())
                        {
                            foreach (CustomKeyAttribute attribute in attrs)
                            {
                                column.HeaderText = attribute.CustomKeyName;
                                column.Visible = attribute.Visible;
                                column.SortMode = DataGridViewColumnSortMode.Automatic;
                                column.Width = attribute.ColumnWidth == 0 ? 100 : attribute.ColumnWidth;
                            }
                        }
                        // Stops at the first property with the column's name.
                        break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Double-clicking acts like the add button. The single click before it has already
        /// reloaded the row's details.
        /// </summary>
        private void dgv_projectPage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnAdd_Click(null, null);
        }

        /// <summary>
        /// Shows the contracts of the selected project in a picker. A null result means nothing was
        /// picked, and the current contract is kept.
        /// </summary>
        private void btn_HMcontract_Click(object sender, EventArgs e)
        {
            if (this.dgv_projectPage.SelectedRows.Count >= 1)
            {
                int rowIndex = this.dgv_projectPage.SelectedRows[0].Index;
                if (this.dgv_projectPage.Rows[rowIndex].Cells["projectId"].Value == null || dgv_projectPage.Rows[rowIndex].Cells["projectId"].Value.ToString() == "")
                {
                    return;
                }
                var selModel = FormHMContractShare.Selected(this.dgv_projectPage.Rows[rowIndex].Cells["projectId"].Value.ToString());
                if (selModel == null) return;

                this.txbcontractId.Text = selModel.contractId;
                this.txbcontractName.Text = selModel.contractName;
                this.projectSelecteInfo.contractInfo = selModel;
            }
        }

        /// <summary>
        /// Offers only the cached entrusting units of the row last loaded. With no cached units, it
        /// returns without a message.
        /// </summary>
        private void btn_HMunit_Click(object sender, EventArgs e)
        {
            if (dgv_projectPage.SelectedRows.Count == 0)
            {
                MessageBox.Show( "请选择工程信息！","提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.unitInfoResult2 == null) return;
            var selModel = FormHMUnit.Selected(this.unitInfoResult2.data.委托单位);
            if (selModel == null) return;

            this.txbunitId.Text = selModel.id;
            this.txbunitCode.Text = selModel.unitCode;
            this.txbunitName.Text = selModel.unitName;
            projectSelecteInfo.HM_entrustUnitId = selModel.id;
        }

        /// <summary>
        /// Same flow as the entrusting unit, for the testing-unit list. There is no credit code for
        /// this role.
        /// </summary>
        private void btntestUnitId_Click(object sender, EventArgs e)
        {
            if (dgv_projectPage.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择工程信息！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.unitInfoResult2 == null) return;
            var selModel = FormHMUnit.Selected(this.unitInfoResult2.data.检测单位);
            if (selModel == null) return;

            this.txbtestUnitId.Text = selModel.id;
            this.txbtestUnitName.Text = selModel.unitName;
            projectSelecteInfo.HM_testUnitId = selModel.id;
        }

        /// <summary>
        /// Same flow, for the 建设单位 list, stored as the legal unit id.
        /// </summary>
        private void btnlegalUnitId_Click(object sender, EventArgs e)
        {
            if (dgv_projectPage.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择工程信息！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.unitInfoResult2 == null) return;
            var selModel = FormHMUnit.Selected(this.unitInfoResult2.data.建设单位);
            if (selModel == null) return;

            this.txblegalUnitId.Text = selModel.id;
            this.txblegalUnitName.Text = selModel.unitName;
            projectSelecteInfo.HM_legalUnitId = selModel.id;
        }

        /// <summary>
        /// Same flow, for the construction-unit list.
        /// </summary>
        private void btnconstructUnitId_Click(object sender, EventArgs e)
        {
            if (dgv_projectPage.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择工程信息！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.unitInfoResult2 == null) return;
            var selModel = FormHMUnit.Selected(this.unitInfoResult2.data.施工单位);
            if (selModel == null) return;

            this.txbconstructUnitId.Text = selModel.id;
            this.txbconstructUnitName.Text = selModel.unitName;
            projectSelecteInfo.HM_constructUnitId = selModel.id;
        }

        /// <summary>
        /// Same flow, for the supervising-unit list.
        /// </summary>
        private void btnsupervisorUnitId_Click(object sender, EventArgs e)
        {
            if (dgv_projectPage.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择工程信息！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.unitInfoResult2 == null) return;
            var selModel = FormHMUnit.Selected(this.unitInfoResult2.data.监理单位);
            if (selModel == null) return;

            this.txbsupervisorUnitId.Text = selModel.id;
            this.txbsupervisorUnitName.Text = selModel.unitName;
                projectSelecteInfo.HM_supervisorUnitId = selModel.id;
        }
    }
}
