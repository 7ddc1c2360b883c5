/*
 * Lists user accounts in a paged grid, either for maintenance (add, edit, delete, import from
 * Excel) or as a picker that returns chosen accounts to its caller. Each query goes through
 * bindingData, which asks BllUserInfo for the matching users, loads them into the pager and binds
 * the current page to the grid; later page changes rebind from the pager without requerying. The
 * first query runs when the form is shown, and in picker mode preselection runs after it on the
 * same event. A picker reports its result through SelectedEvent or SelectedOneEvent, which the
 * caller must subscribe before confirming, and then closes with DialogResult.OK.
 */
namespace ZrSystemManage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BRARITOR.Base.CommonFunctions;
    using BRARITOR.SystemExtendFunction;
    using BRARITOR.Model;
    using ZrApplicationMap;
    using ZrControl;
    using ZrDbComponent;
    using ZrSystemManage.BLL;
    using ZrSystemManage.Model;
    using ZrUserFormBase;

    public partial class FormUserInfoList : FormListBase
    {
        private BllUserInfo bllUserInfo = new BllUserInfo();
        /// <summary>
        /// Account codes that the picker refuses to return; stays null when the form is opened
        /// through the parameterless constructor, and a null or empty list blocks nothing.
        /// </summary>
        private List<string> _listUserCodeCanNot;
        private Dictionary<string, string> dictRoleInfo;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private Panel panelSearch;
        private Label label5;
        private Label label4;
        private ToolStripButton btnAdd;
        private Button btnQuery;
        private ZrDynamicTextBox txbName;
        private ZrDynamicTextBox txbCode;
        private WinFormPager winFormPager1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnSelectd;
        private ToolStripLabel tslTips;
        private ToolStripButton btnImport;
        private ZrDynamicTextBox txbDepartment;
        private Label label1;
        private Panel panel1;
        private DataGridView dgvData;
        private IContainer components = null;

        /// <summary>
        /// Browse-mode setup: maintenance buttons visible, picker button hidden, and the first
        /// query deferred to Shown so search text and LimitRoleName set after construction still
        /// apply.
        /// </summary>
        public FormUserInfoList()
        {
            this.InitializeComponent();
            this.initButton(false, false);
            this.winFormPager1.PageIndexChanged += new EventHandler(this.winFormPager1_PageIndexChanged);
            Helper.DGV_BindingCellFormattingForDate(this.dgvData);
            Helper.DGV_ShowRowNumber(this.dgvData);
            // Subscribed before any initSelected handler, so on Shown the grid is filled first and
            // preselection then finds its rows.
            base.Shown += delegate (object s, EventArgs e)
            {
                this.bindingData();
            };
        }

        /// <summary>
        /// Picker mode only: passing false throws. listUserCode marks rows to preselect,
        /// listUserCodeCanNot lists codes that may not be returned, and isMultiSelect decides
        /// whether several rows can be picked and which event is raised.
        /// </summary>
        public FormUserInfoList(bool isSelectd, List<string> listUserCode, List<string> listUserCodeCanNot, bool isMultiSelect = true)
            : this()
        {
            if (!isSelectd)
            {
                throw new Exception("调用错误");
            }
            this.initButton(isSelectd, isMultiSelect);
            this.dgvData.MultiSelect = isMultiSelect;
            this.initSelected(listUserCode);
            this._listUserCodeCanNot = listUserCodeCanNot;
            // In single-select mode a double-click confirms the current row as if the select
            // button had been pressed.
            if (!isMultiSelect)
            {
                this.dgvData.DoubleClick += delegate (object s, EventArgs e)
                {
                    this.btnSelectd.PerformClick();
                };
            }
        }

        /// <summary>
        /// Prefills the department filter before Shown, so the first query already filters by it.
        /// </summary>
        public FormUserInfoList(bool isSelectd, List<string> listUserCode, List<string> listUserCodeCanNot, bool isMultiSelect, string department)
            : this(isSelectd, listUserCode, listUserCodeCanNot, isMultiSelect)
        {
            this.txbDepartment.Text = department;
        }

        /// <summary>
        /// Passed to the user query as a role restriction; set it before the form is shown for the
        /// first query to use it.
        /// </summary>
        public string LimitRoleName { get; set; }

        /// <summary>
        /// Picker mode shows only the select button, with the tip label only when several rows can
        /// be picked; browse mode shows add, delete, edit and import instead.
        /// </summary>
        public void initButton(bool isSelectd, bool isMultiSelect)
        {
            this.btnSelectd.Visible = isSelectd;
            this.tslTips.Visible = isSelectd && isMultiSelect;
            this.btnAdd.Visible = !isSelectd;
            this.btnDelete.Visible = !isSelectd;
            this.btnEdit.Visible = !isSelectd;
            this.btnImport.Visible = !isSelectd;
        }

        public void initSelected(List<string> listUserCode)
        {
            // Rows exist only after the first query, which runs on Shown, so preselection waits for it.
            base.Shown += delegate (object s, EventArgs e)
            {
                // No codes means the grid keeps its default selection.
                if ((listUserCode == null) || (listUserCode.Count == 0))
                {
                    return;
                }
                this.dgvData.ClearSelection();
                foreach (DataGridViewRow row in this.dgvData.Rows)
                {
                    // Codes are matched against the trimmed "账号" cell with exact, case-sensitive
                    // string comparison.
                    if (!row.IsNewRow && listUserCode.Contains(Convert.ToString(row.Cells["账号"].Value).Trim()))
                    {
                        row.Selected = true;
                    }
                }
            };
        }

        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Only rebinds a page the pager already holds; the filters are not reread until the
            // next query.
            this.dgvData.DataSource = this.winFormPager1.GetPageData();
        }

        private void bindingData()
        {
            // Department is trimmed but code and name are passed as typed. The pager keeps the
            // whole result and hands out one page at a time.
            var d = bllUserInfo.GetUserPageInfo(txbCode.Text, txbName.Text, ApplicationData.FC1, txbDepartment.Text.Trim(), LimitRoleName);
            winFormPager1.Initial(d);
            dgvData.DataSource = winFormPager1.GetPageData();

            // Reapplied after each bind so the settings cover the columns of the new data source.
            Helper.DGV_NotSortable(this.dgvData);
            Helper.HideColumns(this.dgvData, new string[] { "RowID" });
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.bindingData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is deleted, even when several are selected; the grid is
            // requeried only if the user confirms and the delete reports success.
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
            }
            else if (MsgShow.ShowComfirmToDelete() && this.bllUserInfo.Delete(Convert.ToInt32(this.dgvData.SelectedRows[0].Cells["RowID"].Value)))
            {
                this.bindingData();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else
            {
                // The record is reloaded by RowID so the edit form gets stored data; a null result
                // is reported as a data error and no dialog opens.
                var info = this.bllUserInfo.GetModel(this.dgvData.SelectedRows[0].Cells["RowID"].Value.ObjectToInt());
                if (info == null)
                {
                    MsgShow.MsgError("数据异常，请刷新后重试。", "系统消息");
                }
                else if (new FormUserInfoEdit(info).ShowDialogResult())
                {
                    this.bindingData();
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The list is requeried only when the edit dialog reports success.
            if (new FormUserInfoEdit().ShowDialogResult())
            {
                this.bindingData();
            }
        }

        private void btnSelectd_Click(object sender, EventArgs e)
        {
            // The multi-select flag set by the picker constructor chooses between the two result
            // paths.
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgWarm("请选择用户。", "系统消息");
            }
            else if (this.dgvData.MultiSelect)
            {
                this.selectMore();
            }
            else
            {
                this.selectOne();
            }
        }

        /// <summary>
        /// Collects every selected row into a code-to-name map. If any selected code is blocked, a
        /// warning naming each blocked code is shown and nothing is returned, so one blocked row
        /// cancels the whole selection: selecting A, B and C with B blocked shows one line for B
        /// and raises no event.
        /// </summary>
        private void selectMore()
        {
            if (this.SelectedEvent == null)
            {
                throw new ArgumentNullException("SelectedEvent is null");
            }
            List<string> list = null;
            Dictionary<string, string> item = new Dictionary<string, string>();
            foreach (DataGridViewRow row in this.dgvData.SelectedRows)
            {
                string key = row.Cells["账号"].Value.ToString().Trim();
                if ((this._listUserCodeCanNot != null) && (this._listUserCodeCanNot.Count > 0))
                {
                    if (this._listUserCodeCanNot.Contains(key))
                    {
                        if (list == null)
                        {
                            list = new List<string>();
                        }
                        list.Add(key + "，不能选择。");
                        continue;
                    }
                }
                item.Add(key, row.Cells["姓名"].Value.ToString().Trim());
            }
            if (list != null)
            {
                MsgShow.MsgWarm(string.Join(Environment.NewLine, (IEnumerable<string>)list), "系统消息");
            }
            else
            {
                #region 统一事件
                this.SelectedEvent(item);
                base.DialogResult = DialogResult.OK;
                #endregion
            }
        }

        /// <summary>
        /// Takes the first selected row whose code is not blocked and stops looking; if a blocked
        /// code was met before it, the warning is shown instead and no event is raised.
        /// </summary>
        private void selectOne()
        {
            if (this.SelectedOneEvent == null)
            {
                throw new ArgumentNullException("SelectedOneEvent is null");
            }
            List<string> list = null;
            KeyValuePair<string, string>? item = null;
            foreach (DataGridViewRow row in this.dgvData.SelectedRows)
            {
                string key = row.Cells["账号"].Value.ToString().Trim();
                if ((this._listUserCodeCanNot != null) && (this._listUserCodeCanNot.Count > 0))
                {
                    if (this._listUserCodeCanNot.Contains(key))
                    {
                        if (list == null)
                        {
                            list = new List<string>();
                        }
                        list.Add(key + "，不能选择。");
                        continue;
                    }
                }
                item = new KeyValuePair<string, string>(key, row.Cells["姓名"].Value.ToString().Trim());
                break;
            }
            if (list != null)
            {
                MsgShow.MsgWarm(string.Join(Environment.NewLine, (IEnumerable<string>)list), "系统消息");
            }
            else
            {
                #region 统一事件
                this.SelectedOneEvent(item);
                base.DialogResult = DialogResult.OK;
                #endregion
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            var dictExcel = Helper.ImportDataTableFromExcel();
            if (dictExcel.NotHasItem())
                return;
            // The first entry whose key contains "用户" supplies the table; any others are ignored.
            var dt = dictExcel.Where(i => i.Key.Contains("用户")).Select(i => i.Value).FirstOrDefault();

            if (dt == null)
            {
                MsgShow.MsgWarm("所选文档没有包含用户信息页，如有疑问请联系管理员。", "系统消息");
            }
            else if (!dt.Columns.Contains("账号") || !dt.Columns.Contains("用户姓名"))
            {
                MsgShow.MsgWarm("导入的列必须包含列:[用户姓名]、[账号]，如有疑问请联系管理员。", "系统消息");
            }
            else
            {
                var iResult = bllUserInfo.Import(dt, ApplicationData.FC1);
                // A count of zero or less is reported as a failed operation; the grid is not
                // requeried here either way.
                if (iResult > 0)
                {
                    MsgTips.Show(string.Format("插入数据{0}条。", iResult), 2, ContentAlignment.MiddleCenter, 300);
                }
                else
                {
                    Helper.ShowOperateResult(false);
                }
            }
        }

        private void txbCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the code box runs the same query as the query button.
            if (e.KeyCode == Keys.Return)
                this.btnQuery.PerformClick();
        }

        #region 统一事件

        /// <summary>
        /// Multi-select result: each account code mapped to its trimmed name.
        /// </summary>
        public delegate void SelectedHandler(Dictionary<string, string> result);
        public event SelectedHandler SelectedEvent;


        /// <summary>
        /// Single-select result: one code and name pair.
        /// </summary>
        public delegate void SelectedOneHandler(KeyValuePair<string, string>? result);
        public event SelectedOneHandler SelectedOneEvent;
        #endregion
    }
}
