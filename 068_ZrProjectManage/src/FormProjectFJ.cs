/*
 * Searches projects through an FjProjectInter query and lets the user pass a chosen row to the
 * project edit form. The query button sends the six filter boxes plus ApplicationData.FC1 to
 * Query, binds the returned ProjectForSuper list to the grid, then renames and hides the generated
 * columns. The add button, or a double-click on a cell, maps the selected grid row back into a
 * ProjectForSuper, copies it field by field into a T_SYS_Project and shows FormProjectEdit modally
 * with that project.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrUserFormBase;


namespace ZrProjectManage
{
    public partial class FormProjectFJ : FormListBase
    {
        /// <summary>
        /// One query object per form, reused by every search.
        /// </summary>
        FjProjectInter FjProjectInter = new FjProjectInter();
        public FormProjectFJ()
        {
            InitializeComponent();          
            this.SetDataGridViewBinding(this.dgvData, null);
            // Runs after InitializeComponent, so it replaces the designer's Fill mode; generated
            // columns keep their own widths instead of being stretched to the grid width.
            this.dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Filters go in this order: project name, project code, building-owner name,
            // construction-company name, safety body name, quality body name, then the FC1 value.
            // An empty box is passed as an empty string.
            List<ProjectForSuper> list = FjProjectInter.Query(this.txbProjectName.Text, this.txbProvincePrjNum.Text, txbCorpName.Text, txbConsCorpName.Text, txbSafeOrgName.Text, txbQualityOrgName.Text, ApplicationData.FC1);
            this.dgvData.DataSource = list;
            // Called by hand right after the DataSource assignment, because the columns it renames
            // exist only once the list is bound.
            dataGridView2_DataBindingComplete();
        }

        private void dataGridView2_DataBindingComplete()
        {
            // Columns whose names are not listed below keep their generated header and visibility.
            foreach (DataGridViewColumn item in this.dgvData.Columns)
            {
                switch (item.Name)
                {
                    case "prjName":
                        item.HeaderText = "工程名称";
                        item.Visible = true;
                        break;
                    case "provincePrjNum":
                        item.HeaderText = "工程代码";
                        item.Visible = true;
                        break;
                    // proId and createDate are hidden rather than removed, so each row still
                    // carries them for the row-to-model mapping and for the key and date that
                    // convertProject copies.
                    case "proId":
                        item.HeaderText = "项目主键";
                        item.Visible = false;
                        break;
                    case "corpName":
                        item.HeaderText = "建设单位";
                        item.Visible = true;
                        break;
                    case "corpCode":
                        item.HeaderText = "建设单位机构代码";
                        item.Visible = true;
                        break;
                    case "consCorpNames":
                        item.HeaderText = "施工单位";
                        item.Visible = true;
                        break;
                    case "superCorpNames":
                        item.HeaderText = "监理单位";
                        item.Visible = true;
                        break;
                    case "safeOrgName":
                        item.HeaderText = "安全监督机构名称";
                        item.Visible = true;
                        break;
                    case "safeOrgCode":
                        item.HeaderText = "安全监督机构代码";
                        item.Visible = true;
                        break;
                    case "qualityOrgName":
                        item.HeaderText = "质量监督机构名称";
                        item.Visible = true;
                        break;
                    case "qualityOrgCode":
                        item.HeaderText = "质量监督机构代码";
                        item.Visible = true;
                        break;
                    case "createDate":
                        item.HeaderText = "项目创建日期";
                        item.Visible = false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 添加工程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With MultiSelect off and full-row selection, at most one row can be selected; if
            // none is, a prompt is shown and nothing opens.
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            DataGridViewRow row = this.dgvData.SelectedRows[0];
            DTOAutoMapper<ProjectForSuper> map = new DTOAutoMapper<ProjectForSuper>();
            ProjectForSuper model = map.DataGridViewRow2Model(row, null);
            FormProjectEdit form = new FormProjectEdit(this.convertProject(model), true);
            form.ShowDialog();
        }
        /// <summary>
        /// The building owner (corpName) fills both EntrustOrg and ConstructionOrg. The safety
        /// body's name goes to SuperviseOrg, the quality body's code goes to DistrictCode and the
        /// safety body's code goes to SafetyCode. Address and detection type start as empty
        /// strings.
        /// </summary>
        private T_SYS_Project convertProject(ProjectForSuper model)
        {
            T_SYS_Project project = new T_SYS_Project();
            project.ProjectCode = model.provincePrjNum;
            project.ProjectKey = model.proId;
            project.ProjectName = model.prjName;
            project.ProjectAddress = "";
            project.SignDate =Convert.ToDateTime( model.createDate);
            project.EntrustOrg = model.corpName;
            project.ConstructOrg = model.consCorpNames;
            project.SuperviseOrg = model.safeOrgName;
            project.监理单位 = model.superCorpNames;
            project.ConstructionOrg = model.corpName;
            project.DetectionType = "";
            project.DistrictCode = model.qualityOrgCode;
            project.SafetyCode = model.safeOrgCode;
            return project;
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // btnAdd_Click reads neither sender nor e, so nulls are enough; the event's cell
            // position is not checked either.
            this.btnAdd_Click(null, null);
        }
    }
}
