/*
 * Lists projects fetched through ZhiWoHelper, filtered by the ID and name text boxes, and lets the
 * user pick one row. The grid's column headers, visibility and widths come from CustomKeyAttribute
 * on the matching projectInfoData properties. The add button, or a double-click on the grid,
 * copies the selected row's ID and name into the projectSelectedInfo field. In bind mode, started
 * through BindProjectZhiWo, the form then closes so the caller can read that field. Otherwise it
 * opens FormProjectEdit with a T_SYS_Project built from the selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZrControl;
using ZrProjectManage.Bll;
using ZrUserFormBase;
using BRARITOR.Model.Attributes;
using ZrProjectManage.Model.ZhiWo;
using BRARITOR.Base.CommonFunctions;
using ZrProjectManage.Model.ZhiWo.filter;
using System.Reflection;
using BRARITOR.Base.SystemInfo;
using ZrApplicationMap;

namespace ZrProjectManage
{
    public partial class FormProjectZhiWo : FormListBase
    {
        public FormProjectZhiWo()
        {
            InitializeComponent();
            InitializeControls();
        }

        //绑定工程时提供选择
        public FormProjectZhiWo(bool isBind) 
        {
            InitializeComponent();
            InitializeControls();
            // Set in the constructor, so the mode is fixed before the form is shown and before any
            // click handler reads it.
            _isBind = isBind;
        }

        /// <summary>
        /// Stays null until the add button succeeds with a selected row, so a dialog closed without
        /// a choice makes BindProjectZhiWo return null.
        /// </summary>
        ZrProjectManage.Model.ZhiWo.projectSelectedInfo projectSelectedInfo;

        private bool _isBind = false;
        /// <summary>
        /// 绑定选择项目信息
        /// </summary>
        /// <returns></returns>
        public projectSelectedInfo BindProjectZhiWo()
        {
            // A fresh bind-mode instance is shown rather than this one, so the returned selection
            // belongs only to that dialog.
            FormProjectZhiWo form = new FormProjectZhiWo(true);
            form.btnAdd.Text = "选择";
            form.ShowDialog();
            return form.projectSelectedInfo;
        }

        /// <summary>
        /// 初始化控件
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

        /// <summary>
        /// Also called from the grid's double-click handler with null arguments, so it must not use
        /// sender or e.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dgv_projectPage.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            else
            {
                projectSelectedInfo = new projectSelectedInfo();
                if (dgv_projectPage.SelectedRows.Count >= 1)
                {
                    // Only the first selected row is read; the designer sets MultiSelect to false,
                    // so there is at most one.
                    int index = dgv_projectPage.SelectedRows[0].Index;
                    // Relies on the bound data producing columns named "projectid" and "name".
                    projectSelectedInfo.projectID = dgv_projectPage.Rows[index].Cells["projectid"].Value.ToString();
                    projectSelectedInfo.projectName = dgv_projectPage.Rows[index].Cells["name"].Value.ToString();
                }
                //绑定
                if (_isBind)
                {
                    this.Close();
                }//未绑定 导入
                if (!_isBind)
                {
                    FormProjectEdit frm = new FormProjectEdit(convertProject(projectSelectedInfo) ,1) ;
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only the ID and name are copied; every other T_SYS_Project property keeps its default.
        /// </summary>
        private T_SYS_Project convertProject(projectSelectedInfo model)
        {
            T_SYS_Project project = new T_SYS_Project();
            project.ZhiWo_ProjectId = model.projectID;
            project.ProjectName = model.projectName;
            return project;
        }

        /// <summary>
        /// 获取工程列表
        /// </summary>
        private void getProjectPage()
        {
            // Empty text boxes are passed as empty strings, not null.
            projectFilter Searchfilter = new projectFilter
            {
                id = txbprjNum.Text,
                name = txbprjName.Text,
            };
            projectInfoResult result = ZhiWoHelper.GetInstance(ApplicationData.FC1).get_projectPageList(Searchfilter);
            // When the search finds nothing, the grid is bound to the empty result so no
            // previous rows remain.
            if (result != null)
            {
                dgv_projectPage.DataSource = result.data;
            }
        }
        /// <summary>
        /// 属性格式化
        /// </summary>
        private void dgv_projectPage_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each column is matched by exact name to a projectInfoData property. A column with no
            // matching property, or a property without the attribute, keeps its default header and
            // width. A ColumnWidth of 0 becomes 100, while 150 stays 150. If a property carries
            // several attributes, the last one wins.
            foreach (DataGridViewColumn column in dgv_projectPage.Columns)
            {
                Type type = typeof(projectInfoData);
                PropertyInfo[] properties = type.GetProperties();
                foreach (PropertyInfo propertyInfo in properties)
                {
                    if (propertyInfo.Name == column.Name)
                    {
                        object[] attrs = propertyInfo.GetCustomAttributes(typeof(CustomKeyAttribute), false);
                        if (attrs != null && attrs.Any())
                        {
                            foreach (CustomKeyAttribute item in attrs)
                            {
                                column.HeaderText = item.CustomKeyName;
                                column.Visible = item.Visible;
                                column.SortMode = DataGridViewColumnSortMode.Automatic;
                                column.Width = item.ColumnWidth == 0 ? 100 : item.ColumnWidth;
                            }
                        }
                        break;
                    }
                }
            }
        }

        private void dgv_projectPage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts on whatever row is selected; FullRowSelect makes the double-clicked row the
            // selection.
            btnAdd_Click(null, null);
        }

        private void btnQuery智握_Click(object sender, EventArgs e)
        {
            getProjectPage();
        }

        private void btnReset智握_Click(object sender, EventArgs e)
        {
            // Clears only TextBox controls placed directly in the query panel, including the
            // hidden code box. The grid is not reloaded until the query button is pressed again.
            foreach (var ctl in panel智握查询条件.Controls)
            {
                if (ctl is TextBox)
                {
                    (ctl as TextBox).Text = "";
                }
            }
        }
    }
}
