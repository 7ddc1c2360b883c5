/*
 * Shows check classes in a tree on the left and a read-only grid of check class rows on the right.
 * Clicking a tree node stores that node's code, name and class flag, then reloads the grid for the
 * code. The rows come from bllCheckClass.GetList, scoped by ApplicationData.FC1, and are bound
 * through the base class with dataGridFormat as the value converter. Edit and batch edit open an
 * edit dialog and rebind only when it returns OK. The other menu items open further setting
 * windows, most of them as non-modal MDI children of this form's parent.
 */
using System;
using System.Windows.Forms;
using ZrUserFormBase;
using ZrControl;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using System.Data.SqlClient;
using System.Data;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCheckClassSetting.CalcConfig;
using BRARITOR.Base.ZrLog;

namespace ZrCheckClassSetting
{
    public partial class FormCheckClassSetting : FormListBase
    {
        #region 基础变更

        /// <summary>
        /// 检测项目BLL
        /// </summary>
        BllCheckClass bllCheckClass = new BllCheckClass();

        /// <summary>
        /// 检测类别
        /// </summary>
        string crrentZrCode;

        /// <summary>
        /// 当前类别是否检测类
        /// </summary>
        bool isCheckClass = false;

        /// <summary>
        /// 编辑时，当前正在编辑的检测类名称
        /// </summary>
        string currentName = "";
        #endregion

        #region 窗体加载

        /// <summary>
        /// 构造
        /// </summary>
        public FormCheckClassSetting()
        {
            // InitializeComponent has to run first, because the binding setup and the tree hookup
            // below use dgvData and lorvoVel1, which it creates.
            InitializeComponent();
            SetDataGridViewBinding(dgvData, dataGridFormat);
            lorvoVel1.Init(null, 0, null);
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
        }

        /// <summary>
        /// Runs when a tree node is clicked. It saves the node's values before calling dataBinding,
        /// because dataBinding reads crrentZrCode to choose what to load.
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            crrentZrCode = checkClassOut.ZrCode;
            currentName = checkClassOut.Name;
            isCheckClass = checkClassOut.IsCheckClass;
            dataBinding();
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void dataBinding()
        {
            // crrentZrCode is null until the first tree click, so the grid stays empty at startup.
            // A node with an empty code leaves the previous rows in place.
            if (string.IsNullOrEmpty(crrentZrCode)) return;
            // The same code gives different rows depending on ApplicationData.FC1, which is passed
            // with it to the query.
            DataTable dt = bllCheckClass.GetList(crrentZrCode, ApplicationData.FC1);
            DataGridViewBinding(dgvData, dt, true);
        }

        /// <summary>
        /// 隐藏/显示树
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // Collapsing Panel1 hides the tree and lets the grid take the full width.
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            // The button text names the action the next click will take: it starts as 隐藏 while the
            // tree is visible. Any text other than 显示 becomes 显示.
            btnChangeShow.Text = btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

        /// <summary>
        /// DataGridView数据格式转换器
        /// </summary>
        private object dataGridFormat(string ColumnName, object Value)
        {
            // Converts raw cell values into display text by column name, and null or DBNull always
            // gives an empty string. For example, Status true shows 启用. ChargeMode "0" shows 自动,
            // and any other value, such as "1", shows 手动. Columns not listed here pass through
            // unchanged.
            if (ColumnName == "Status")
            {
                return Value == null || Value == DBNull.Value ? string.Empty : Convert.ToBoolean(Value) ? "启用" : "禁用";
            }
            else if (ColumnName == "ChargeMode")
            {
                return Value == null || Value == DBNull.Value ? string.Empty : Value.ToString() == "0" ? "自动" : "手动";
            }
            else if (ColumnName == "IsGather")
            {
                return Value == null || Value == DBNull.Value ? string.Empty : Convert.ToBoolean(Value) ? "是" : "否";
            }
            else if (ColumnName == "IsReportAlert")
            {
                return Value == null || Value == DBNull.Value ? string.Empty : Convert.ToBoolean(Value) ? "是" : "否";
            }
            else if (ColumnName == "IsAutoResult")
            {
                return Value == null || Value == DBNull.Value ? string.Empty : Convert.ToBoolean(Value) ? "软件判定" : "人工判定";
            }
            else if (ColumnName == "CheckClassType")
            {
                return Value == null || Value == DBNull.Value ? string.Empty : Value.ToString() == "0" ? "内检" : "外检";
            }
            else return Value;
        }
        #endregion

        #region 窗口事件

        /// <summary>
        /// 编辑
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // dgvData has MultiSelect off and full-row selection, so at most one row is selected
            // and index 0 is that row.
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else
            {
                string className = dgvData.SelectedRows[0].Cells["CheckClassName"].Value.ToString();
                string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
                // Opens the single-item edit mode by passing the selected row's name and code.
                FormCheckClassSettingEdit form = new FormCheckClassSettingEdit(className, zrCode);
                // The rebind reloads the rows for the current tree code, so any change to the
                // edited row appears in the grid.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    dataBinding();
                }
            }
        }

        /// <summary>
        /// 批量编辑
        /// </summary>
        private void btnBatchEdit_Click(object sender, EventArgs e)
        {
            // The parameterless constructor opens the dialog in batch mode, with no row
            // preselected.
            FormCheckClassSettingEdit form = new FormCheckClassSettingEdit();
            if (form.ShowDialog() == DialogResult.OK)
            {
                dataBinding();
            }
        }

        #region 检测结论提示设置
        /// <summary>
        /// 检测结论提示设置 ，设置结论显示为红色的关键词和项目
        /// </summary>
        private void 结论展示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Non-modal and parented to this form's MDI parent, so the window opens inside the
            // main window without blocking this list. It stays off the taskbar.
            FormCheckResultHintConfig _form = new FormCheckResultHintConfig();
            _form.ShowInTaskbar = false;
            _form.MdiParent = this.MdiParent;
            _form.Show();
        }
        #endregion
       

        #region  pdf固定书签位置设置
        /// <summary>
        /// pdf固定书签位置设置
        /// </summary>
        private void pdf固定书签位置设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPdfFixedLocationImageSetting _form = new FormPdfFixedLocationImageSetting();
            _form.ShowInTaskbar = false;
            _form.MdiParent = this.MdiParent;
            _form.Show();
        }
        #endregion

        #region 检测工作时效定额配置
        /// <summary>
        /// 检测工作时效定额配置
        /// </summary>
        private void 检测工作时效定额配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other setting windows, this one opens modally and blocks this form until
            // it closes.
            FormCheckTimeoutConfigList _form = new FormCheckTimeoutConfigList();
            _form.ShowDialog();
        }
        #endregion

        #region 检测项目其他设置（如计算公式）

        private void 检测项目其他设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZrCheckClassSetting.CalcConfig.FormMain _form = new CalcConfig.FormMain();
            _form.ShowInTaskbar = false;
            _form.MdiParent = this.MdiParent;
            _form.Show();
        }

        #endregion

        #region 海迈平台检测项目设置
        /// <summary>
        /// 海迈平台检测项目设置
        /// </summary>
        private void 海迈平台检测项目设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else
            {
                string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
                // Looks up the stored check class record so that an existing platform mapping can
                // be preloaded.
                var checkClassData = bllCheckClass.GetT_CK_CheckClass(zrCode, ApplicationData.FC1);
                BRARITOR.Model.TalmeTor.detectionTestData _tmp=null;
                // An id and parentId pair is built only when the first row has a non-blank
                // HaiMaidetectionTestId. Otherwise _tmp stays null and no existing mapping is
                // passed.
                if(checkClassData.HasRows() && checkClassData.Rows[0]["HaiMaidetectionTestId"].ObjectToString().IsNotBlank())
                {
                    _tmp = new BRARITOR.Model.TalmeTor.detectionTestData()
                    {
                        id = checkClassData.Rows[0]["HaiMaidetectionTestId"].ObjectToString(),
                        parentId=checkClassData.Rows[0]["HaiMaidetectionTestParentId"].ObjectToString().ObjectToString()
                    };
                }
                // Passes the selected code together with the existing mapping, or null when the
                // record has none.
                FormDetectionTestTalmeTor.BindTalmeTorDetectionTest(zrCode, _tmp, null, true);
            }
        }
        #endregion

        #region 附件项目私有字段对照设置

        private void 附件项目私有字段对照ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCurrenecyColumnExplanSetting _form = new FormCurrenecyColumnExplanSetting();
            _form.ShowInTaskbar = false;
            _form.MdiParent = this.MdiParent;
            _form.Show();
        }

        #endregion

        #endregion
    }

    #region 临时方法
    /// <summary>
    /// Holds a configuration ID with Modal, Length, Start, Reset and FC as plain settable
    /// properties, with no checks on their ranges or on how they fit together.
    /// </summary>
    internal class SampleIDSerialInfo
    {
        public long ConfigID { set; get; }

        public string Modal { set; get; }

        public int Length { set; get; }

        public int Start { set; get; }

        public bool Reset { get; set; }

        public string FC { get; set; }
    }
    #endregion
}
