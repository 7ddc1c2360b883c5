/*
 * Lists projects page by page for one user code, filtered by detection type, project name and
 * project code, and saves the rows the user picks for that user. The constructor stores the user
 * code, then Init creates the business object and runs the first query, so the filters start
 * empty. Load runs later and fills the detection-type combo from configuration. Paging and the
 * query button both reload the grid. Choosing saves the selected project GUIDs and closes the form
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZrDbComponent;
using ZrSystemSet;
using ZrSystemManage.Model;
using ZrSystemManage.BLL;
using ZrUserFormBase;
using ZrApplicationMap;
using ZrControl;
using System.ComponentModel;
using BRARITOR.Base.CommonFunctions;

namespace ZrSystemManage
{
    /// <summary>
    /// 常规下送检项目工程列表
    /// </summary>
    public partial class FormSelectProject : FormListBase
    {
        /// <summary>
        /// Created in Init; bindingData needs it, so Init must run before any query.
        /// </summary>
        private BllProject bllProject;
        /// <summary>
        /// 事件
        /// </summary>
        public event SelectedProjectHandler SelectedProjectEvent;
        private string userCode;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FormSelectProject(string _userCode)
        {
            InitializeComponent();
            
            // Must be set before Init, because the first query already filters by this user code.
            this.userCode = _userCode;
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            bllProject = new BllProject();
            initData();
            // Columns are sized once over the first page, then fixed so later pages do not resize
            // them.
            dataGridViewDefault1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            bindingData();

            //绑定翻页事件
            winFormPager1.PageIndexChanged += (s, e) =>
            {
                DataTable dt = winFormPager1.GetPageData();
                dataGridViewDefault1.DataSource = dt;
            };
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void bindingData()
        {
            // Filters are the controls' current text, so an empty box is passed as an empty
            // string.
            var pageInfo = bllProject.GetAllProjectPage(cmbDetectionType.Text, txbProjectName.Text, txbProjectCode.Text, userCode,ApplicationData.FC1);
            winFormPager1.Initial(pageInfo);
            dataGridViewDefault1.DataSource = winFormPager1.GetPageData();
            ZrUserFormBase.Helper.HideDataGridViewColumns(dataGridViewDefault1, "RowID");
            dataGridViewDefault1.ReadOnly = false;
            dataGridViewDefault1.Enabled = true;
        }
        private void btnSelected_Click(object sender, EventArgs e)
        {
            // Moving focus off the grid ends any open cell edit, so a checkbox ticked just before
            // the click is read.
            cmbDetectionType.Focus();
            if (dataGridViewDefault1 == null || dataGridViewDefault1.Rows.Count == 0)
            {
                MsgShow.MsgInfo("请选择一条数据", "系统消息");
                return;
            }

            List<string> projectGuids = new List<string>();
            if (dataGridViewDefault1 != null && dataGridViewDefault1.Rows.Count > 0)
            {
                for (int i = 0; i < dataGridViewDefault1.Rows.Count; i++)
                {
                    // Upper-casing the text accepts a checked value stored either as a boolean or
                    // as a string such as "true".
                    if (dataGridViewDefault1.Rows[i].Cells["chk"].Value.ToString().ToUpper() == "TRUE")
                    {
                        projectGuids.Add(dataGridViewDefault1.Rows[i].Cells["ProjectGuid"].Value.ToString());
                    }
                }
                if (projectGuids.Count == 0)
                {
                    // With no row ticked, the current row stands in; for example, no ticks with
                    // the cursor on the third row saves that one GUID.
                    projectGuids.Add(this.dataGridViewDefault1.CurrentRow.Cells["ProjectGuid"].Value.ToString());
                }
                BllUserProject bllUserProject = new BllUserProject();
                bllUserProject.SaveProject(projectGuids, userCode,ApplicationData.FC1);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void FormProjectList_Load(object sender, EventArgs e)
        {
            // The configured value is split on commas, and each part becomes one combo item.
            string detectTypeAll = GetValue.Get(ConfigKey.DetectTypeAll, null, null, ApplicationData.FC1);
            string[] detectTypeArray = detectTypeAll.Split(',');
            if (detectTypeArray != null)
            {
                this.cmbDetectionType.Items.AddRange(detectTypeArray);
            }
        }

        /// <summary>
        /// 选定的工程
        /// </summary>
        /// <param name="model"></param>
        public delegate void SelectedProjectHandler(T_SYS_Project model);
        
    }
}
