/*
 * Edits, per check item, a list of parameter rows that map a keyword and a sample-data field onto
 * a column of the T_CM_CheckParameterValue table, together with an open or closed flag. Clicking a
 * check class in the left tree sets currentZrCode. showConfig then loads that item's rows into
 * dgvData, its open state into the radio buttons and its sample DataTable into data. Saving first
 * runs beforeSave, which checks every row against the sample columns and the parameter table's
 * columns and then test-runs a query built from the rows; only after that is the grid turned into
 * DTOs and saved. Import and export move whole configurations through .xls files whose names carry
 * the item code after '@', and the switch-view button shrinks this form to a side strip next to a
 * process form loaded by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using LorvoVel;
using ZrControl;
using ZrProcessInterface;

namespace ZrCheckParameterTable
{
    /// <summary>
    /// Keeps the selected item code, the sample table and the compact-view flags in fields shared
    /// by the tree handlers, the validators and the toolbar handlers. Validate, save, switch view
    /// and copy each refuse to run until currentZrCode is set.
    /// </summary>
    public class FormParamterSet : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// Process form shown beside this one while the compact view is active; it is closed and
        /// set back to null when the view is switched back.
        /// </summary>
        private Form editForm;
        /// <summary>
        /// MDI parent captured at Load, so it can be reattached after the compact view detached the
        /// form from it.
        /// </summary>
        private Form parentForm;
        /// <summary>
        /// Sample data for the current item, loaded by showConfig; beforeSave checks each non-fixed
        /// row's field names against its columns, so an item must be loaded before validating.
        /// </summary>
        DataTable data; //样本数据

        /// <summary>
        /// Enables adding rows, deleting rows and dropping data onto rows, then subscribes to the
        /// tree's click events and to RowsAdded, which fills defaults into each new row.
        /// </summary>
        public FormParamterSet()
        {
            InitializeComponent();

            dgvData.AllowUserToDeleteRows = true;//可以删除行
            dgvData.AllowUserToAddRows = true;//可以添加行
            dgvData.RowHeadersVisible = true;//是否显示行标题
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//行标题选择模式;
            AllowDrop = true;
            dgvData.AllowDrop = true;
            dgvData.DragDrop += dgv_DragDrop;
            dgvData.DragEnter += dgv_DragEnter;


            lorvoVel1.Init(null, 0, null);
            lorvoVel1.CKTreeClickEvent += new CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);
            lorvoVel1.CKTreeClickItemsEvent += LorvoVel1_CKTreeClickItemsEvent;
            // RowsAdded also fires for rows added by bindingData, whose loop then overwrites these
            // defaults with the stored values.
            this.dgvData.RowsAdded += dgvData_RowsAdded;
        }

        #region 成员

        private BllCheckParameter bllCheckParameter = new BllCheckParameter();

        /// <summary>
        /// Code of the selected check item; empty or null means nothing is selected, and
        /// beforeSave, btnChangeView_Click and btnCopy_Click reject that state.
        /// </summary>
        private string currentZrCode = "";

        /// <summary>
        /// True while the compact view is shown; btnChangeView_Click flips it after each successful
        /// switch and uses its current value as the visibility of the auxiliary columns and
        /// buttons.
        /// </summary>
        private bool IsAll = false;
        /// <summary>
        /// Form size saved at Load and restored when leaving the compact view.
        /// </summary>
        private int height = 0;
        private int width = 0;

        /// <summary>
        /// Set while the compact view is shown, so that tree clicks do not reload the grid.
        /// </summary>
        private bool isChangeView = false;         //是否是切换模式
        ExcelImportExport excel = new ExcelImportExport();

        private BllCheckClassData _bllCheckClassData = new BllCheckClassData();

        #endregion

        #region 事件
        /// <summary>
        /// Selecting several tree items clears the current item and the grid, so validating or
        /// saving is refused until a single check class is chosen.
        /// </summary>
        private void LorvoVel1_CKTreeClickItemsEvent(List<ClassTreeOut> listClassTreeOut)
        {
            currentZrCode = null;
            dgvData.Rows.Clear();
        }

        /// <summary>
        /// Captures the starting size and MDI parent that btnChangeView_Click restores when it
        /// leaves the compact view.
        /// </summary>
        private void FormParamterSet_Load(object sender, EventArgs e)
        {
            height = this.Height;
            width = this.Width;
            parentForm = this.MdiParent;
        }

        #region 实现拖拽到某个位置

        private void dgv_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any dragged data as a copy.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Writes the dropped value, taken from the first format the data offers, into the
        /// ParameterField cell of the row under the drop point. Drops outside any displayed row are
        /// ignored.
        /// </summary>
        private void dgv_DragDrop(object sender, DragEventArgs e)
        {
            string cValueStr = e.Data.GetData(e.Data.GetFormats()[0]).ToString();

            int RowIndex = GetRowFromPoint(e.X, e.Y);

            if (RowIndex < 0) { return; }

            dgvData.Rows[RowIndex].Cells["ParameterField"].Value = cValueStr.ToString();
        }

        /// <summary>
        /// DragEventArgs gives screen coordinates, so each row rectangle is converted to screen
        /// space before testing; returns the index of the first matching row, or -1.
        /// </summary>
        private int GetRowFromPoint(int x, int y)
        {
            for (int i = 0; i < dgvData.RowCount; i++)
            {
                // With cutOverflow false a partly visible row keeps its full rectangle; rows
                // outside the view give an empty rectangle and never match.
                Rectangle rec = dgvData.GetRowDisplayRectangle(i, false);
                if (dgvData.RectangleToScreen(rec).Contains(x, y))
                    return i;
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// Reacts only outside the compact view and only to nodes that are check classes; other
        /// nodes leave the current item and the grid unchanged.
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            if (!isChangeView)
            {
                if (checkClassOut.IsCheckClass)
                {
                    currentZrCode = checkClassOut.ZrCode;
                    showConfig();
                }
                isChangeView = false;
            }
        }

        /// <summary>
        /// Reloads everything for currentZrCode in this order: grid rows, open state, then the
        /// sample table that beforeSave later checks fields against. btnCopy_Click also calls this
        /// to show copied settings.
        /// </summary>
        private void showConfig()
        {
            bindingData(bllCheckParameter.GetParameters(currentZrCode, ApplicationData.FC1));
            rbtOpen.Checked = bllCheckParameter.GetCheckParameterOpenStatus(currentZrCode, ApplicationData.FC1);
            rbtClose.Checked = !rbtOpen.Checked;
            // The loaded table object is handed to ProcessCommonCKColumnMapper, and validField
            // reads its columns afterwards.
            data = _bllCheckClassData.GetSampleData(currentZrCode, "11111", ApplicationData.FC1, true);
            BRARITOR.Sample.Extend.Extend.ProcessCommonCKColumnMapper(currentZrCode, ApplicationData.FC1, data, true);
        }

        /// <summary>
        /// Numbers a newly added row by its position: the row at index 2 gets OrderNO 3,
        /// ParameterValueColumn "column3" and type 结果.
        /// </summary>
        private void dgvData_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            dgvData.Rows[e.RowIndex].Cells["ParameterValueColumn"].Value = "column" + (e.RowIndex + 1) + "";
            dgvData.Rows[e.RowIndex].Cells["OrderNO"].Value = e.RowIndex + 1;
            dgvData.Rows[e.RowIndex].Cells["SetType"].Value = "结果";
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="ListCheckParameter"></param>
        private void bindingData(List<CheckParameterDTO> ListCheckParameter)
        {
            // Rebuilds the grid from the DTO list; a null or empty list leaves only the trailing
            // new row.
            dgvData.Rows.Clear();
            if (ListCheckParameter != null && ListCheckParameter.Count > 0)
            {
                for (int i = 0; i < ListCheckParameter.Count; i++)
                {
                    // Rows.Add inserts before the new row that AllowUserToAddRows keeps at the
                    // end, so the returned index points at the loaded row.
                    int index = dgvData.Rows.Add();
                    dgvData.Rows[index].Cells["OrderNO"].Value = ListCheckParameter[i].OrderNO;
                    dgvData.Rows[index].Cells["ParameterField"].Value = ListCheckParameter[i].ParameterField;
                    dgvData.Rows[index].Cells["ParameterKey"].Value = ListCheckParameter[i].ParameterKey;
                    dgvData.Rows[index].Cells["ParameterValueColumn"].Value = ListCheckParameter[i].ParameterValueColumn;
                    // The stored integer type is shown as its combo label; see getSetType.
                    dgvData.Rows[index].Cells["SetType"].Value = getSetType(ListCheckParameter[i].SetType);
                    dgvData.Rows[index].Cells["IsMultiline"].Value = ListCheckParameter[i].IsMultiline;
                    dgvData.Rows[index].Cells["IsMust"].Value = ListCheckParameter[i].IsMust;
                    // Written as a string because the ControlWidth combo items are the strings
                    // "1", "2" and "3".
                    dgvData.Rows[index].Cells["ControlWidth"].Value = ListCheckParameter[i].ControlWidth.ToString();
                }
            }
            //最后增加一行
            if (dgvData.Rows.Count > 1 && dgvData.Rows[dgvData.Rows.Count - 1].Cells["ParameterField"].Value == null)
            {
                // Count above 1 means at least one row was loaded. The trailing new row then gets
                // the number after the last loaded row instead of its position: if the last loaded
                // OrderNO is 20, the new row gets "column21" and "21".
                int orderNo = dgvData.Rows[dgvData.Rows.Count - 2].Cells["OrderNO"].Value.ObjectToInt() + 1;
                dgvData.Rows[dgvData.Rows.Count - 1].Cells["ParameterValueColumn"].Value = "column" + orderNo;
                dgvData.Rows[dgvData.Rows.Count - 1].Cells["OrderNO"].Value = orderNo.ToString();
            }
        }

        /// <summary>
        /// Maps 0 to 条件, 1 to 结果 and every other value to 固定值. btnSave_Click maps the labels back,
        /// so any other stored value comes back as 2 after a save.
        /// </summary>
        private string getSetType(int SetType)
        {
            if (SetType == 0)
            {
                return "条件";
            }
            else if (SetType == 1)
            {
                return "结果";
            }
            else
            {
                return "固定值";
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so that validation and the loop below read its value.
            dgvData.EndEdit();
            if (!beforeSave()) return;

            List<CheckParameterDTO> list = new List<CheckParameterDTO>();
            // Stops before the last row, which is the grid's empty new row.
            for (int i = 0; i < dgvData.Rows.Count - 1; i++)
            {
                CheckParameterDTO checkPara = new CheckParameterDTO();
                checkPara.ParameterField = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["ParameterField"].Value);
                checkPara.ParameterKey = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["ParameterKey"].Value);
                checkPara.ParameterValueColumn = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["ParameterValueColumn"].Value);
                string setType = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["SetType"].Value);
                // Any label other than 条件 or 结果, including an empty cell, is stored as 2.
                if (setType == "条件")
                {
                    checkPara.SetType = 0;
                }
                else if (setType == "结果")
                {
                    checkPara.SetType = 1;
                }
                else
                {
                    checkPara.SetType = 2;
                }
                checkPara.ControlWidth = dgvData.Rows[i].Cells["ControlWidth"].Value.ObjectToString("1").ToInt();
                // Convert.ToBoolean turns a never-ticked checkbox cell holding null into false.
                checkPara.IsMultiline = Convert.ToBoolean(dgvData.Rows[i].Cells["IsMultiline"].Value);
                checkPara.IsMust = Convert.ToBoolean(dgvData.Rows[i].Cells["IsMust"].Value);
                checkPara.OrderNO = Convert.ToInt32(dgvData.Rows[i].Cells["OrderNO"].Value);
                checkPara.FC = ApplicationData.FC1;
                list.Add(checkPara);
            }

            // Saves the whole list for the item together with the open flag from the radio
            // buttons, and reports the outcome.
            if (bllCheckParameter.Save(list, this.currentZrCode, rbtOpen.Checked, ApplicationData.FC1))
            {
                MsgShow.ShowOperationSuccess();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        /// <summary>
        /// 切换左侧树的显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // Collapses or shows the tree panel and keeps the button caption in step.
            // btnChangeView_Click also calls this, so each view switch toggles the tree.
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            this.btnChangeShow.Text = this.btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

        /// <summary>
        /// 切换视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeView_Click(object sender, EventArgs e)
        {
            // Switching needs a selected item, because the process form is initialised with
            // currentZrCode.
            if (string.IsNullOrEmpty(currentZrCode))
            {
                MsgShow.MsgWarm("请先选择项目。", "系统消息");
                return;

            }
            // IsAll true means the compact view is active. This branch restores the columns,
            // buttons, size and MDI parent, closes the side form, toggles the tree back and clears
            // the compact flags.
            if (IsAll)
            {
                btnChangeShow.Visible = IsAll;
                btnValid.Visible = IsAll;
                this.dgvData.Columns["SetType"].Visible = IsAll;
                this.dgvData.Columns["ParameterValueColumn"].Visible = IsAll;
                this.dgvData.Columns["OrderNO"].Visible = IsAll;
                this.dgvData.Columns["IsMust"].Visible = IsAll;
                this.dgvData.Columns["ControlWidth"].Visible = IsAll;
                this.dgvData.Columns["IsMultiline"].Visible = IsAll;
                this.Height = height;
                this.Width = width;
                isChangeView = false;
                this.MdiParent = parentForm;
                if (editForm != null)
                {
                    editForm.Close();
                    editForm = null;
                }
                btnChangeShow_Click(sender, e);
                IsAll = !IsAll;
            }
            else
            {
                // Loads the process form by reflection. The object must be both a Form and an
                // IZrProcessRefelection, and the compact view is entered only if its Initial call
                // returns true.
                var obj = CreataInstance();
                Form form = (Form)obj;
                editForm = form;
                IZrProcessRefelection processReference = (IZrProcessRefelection)obj;
                if (processReference.Initial("", "", this.currentZrCode, OperationTypeEnum.ToBeConfirmed, ""))
                {
                    btnChangeShow.Visible = IsAll;
                    btnValid.Visible = IsAll;
                    // IsAll is still false here, so these lines hide the auxiliary columns and
                    // buttons.
                    this.dgvData.Columns["SetType"].Visible = IsAll;
                    this.dgvData.Columns["ParameterValueColumn"].Visible = IsAll;
                    this.dgvData.Columns["OrderNO"].Visible = IsAll;
                    this.dgvData.Columns["IsMust"].Visible = IsAll;
                    this.dgvData.Columns["ControlWidth"].Visible = IsAll;
                    this.dgvData.Columns["IsMultiline"].Visible = IsAll;

                    this.WindowState = FormWindowState.Normal;
                    isChangeView = true;
                    // Detaching from the MDI parent before setting Left and Top makes them screen
                    // positions, so the form takes a 300-pixel strip at the left edge at the full
                    // working-area height.
                    this.MdiParent = null;
                    this.Width = 300;
                    this.Left = 0;
                    this.Top = 0;
                    this.Height = Screen.GetWorkingArea(this).Height;
                    form.Show();
                    form.Owner = (this as Form);
                    form.Top = 0;
                    form.Height = Screen.GetWorkingArea(this).Height;
                    // The process form fills the rest of the working area to the right of the
                    // strip. For example, with a working area 1920 wide it gets Left 300 and Width
                    // 1620.
                    form.Left = this.Left + this.Width;
                    form.Width = Screen.GetWorkingArea(this).Width - this.Width;
                    form.BringToFront();
                    form.TopLevel = true;
                    btnChangeShow_Click(null, null);
                    // Flipped only after a successful switch, so a failed Initial leaves the
                    // normal view and flags unchanged.
                    IsAll = !IsAll;
                }
                else
                {
                    MsgShow.MsgError("无法打开配置窗体", "系统消息");
                }

            }
        }

        /// <summary>
        /// 创建实例
        /// </summary>
        /// <returns></returns>
        public object CreataInstance()
        {
            // Loads the ZrProcess assembly by name and creates ZrProcess.FormProcess with its
            // parameterless constructor; CreateInstance returns null when the type is not found.
            Assembly _assembly;
            _assembly = Assembly.Load("ZrProcess");
            object ob = _assembly.CreateInstance("ZrProcess.FormProcess");
            return ob;
        }

        private void btnValid_Click(object sender, EventArgs e)
        {
            // Runs the same checks as saving but writes nothing.
            if (!beforeSave()) return;
            MsgShow.MsgInfo("验证成功", "系统消息");
        }

        /// <summary>
        /// 保存前验证
        /// </summary>
        /// <returns></returns>
        private bool beforeSave()
        {
            // Returns true only when no row error is collected and the test query runs. Each check
            // paints its cell DarkOrange on failure or White on success, which clears marks from
            // an earlier run.
            if (string.IsNullOrEmpty(currentZrCode))
            {
                MsgShow.MsgWarm("请先选择项目。", "系统消息");
                return false;
            }
            //验证
            DataTable dt = bllCheckParameter.GetColumnsForParameter();//参数配置界面配置的列
            List<string> errorInfo = new List<string>();

            //构造查询SQL
            List<string> sqlFileds = new List<string>();
            List<string> columns = new List<string>();
            // Skips the trailing new row, in the same way as the save loop.
            for (int i = 0; i < dgvData.Rows.Count - 1; i++)
            {
                // Builds one select item per row, for example "column1 AS Thickness", later joined
                // into the test query.
                sqlFileds.Add(string.Format("{0} AS {1}", dgvData.Rows[i].Cells["ParameterValueColumn"].Value.ObjectToString(), dgvData.Rows[i].Cells["ParameterKey"].Value.ObjectToString()));
                #region 参数表对应列
                // Only the second and later occurrences of a column name are flagged; the first
                // occurrence stays in the list.
                if (columns.Contains(dgvData.Rows[i].Cells["ParameterValueColumn"].Value.ObjectToString()))
                {
                    dgvData.Rows[i].Cells["ParameterValueColumn"].Style.BackColor = Color.DarkOrange;
                    errorInfo.Add(string.Format("第{0}行有错误，参数表对应的列重复。", i));
                }
                else
                {
                    dgvData.Rows[i].Cells["ParameterValueColumn"].Style.BackColor = Color.White;
                    columns.Add(dgvData.Rows[i].Cells["ParameterValueColumn"].Value.ObjectToString());
                }

                if (string.IsNullOrEmpty(dgvData.Rows[i].Cells["ParameterValueColumn"].Value.ObjectToString()))
                {
                    dgvData.Rows[i].Cells["ParameterValueColumn"].Style.BackColor = Color.DarkOrange;
                    errorInfo.Add(string.Format("第{0}行有错误，存储字段不能为空。", i));
                }
                else
                {
                    // A name must pass both IsValidFileName and isSqlName, so it can be placed
                    // unquoted into the test query.
                    if (BRARITOR.SystemExtendFunction.Extend.IsValidFileName(dgvData.Rows[i].Cells["ParameterValueColumn"].Value.ObjectToString()) && isSqlName(dgvData.Rows[i].Cells["ParameterValueColumn"].Value.ObjectToString()))
                    {
                        dgvData.Rows[i].Cells["ParameterValueColumn"].Style.BackColor = Color.White;
                    }
                    else
                    {
                        dgvData.Rows[i].Cells["ParameterValueColumn"].Style.BackColor = Color.DarkOrange;
                        errorInfo.Add(string.Format("第{0}行有错误，存储字段输入不合法。", i));
                    }
                }
                #endregion
                #region 关键字
                // The keyword becomes the column alias in the test query, so it is held to the
                // same name rules as the storage column.
                if (string.IsNullOrEmpty(dgvData.Rows[i].Cells["ParameterKey"].Value.ObjectToString()))
                {
                    dgvData.Rows[i].Cells["ParameterKey"].Style.BackColor = Color.DarkOrange;
                    errorInfo.Add(string.Format("第{0}行有错误，关键字不能为空。", i));
                }
                else
                {
                    if (BRARITOR.SystemExtendFunction.Extend.IsValidFileName(dgvData.Rows[i].Cells["ParameterKey"].Value.ObjectToString()) && isSqlName(dgvData.Rows[i].Cells["ParameterKey"].Value.ObjectToString()))
                    {
                        dgvData.Rows[i].Cells["ParameterKey"].Style.BackColor = Color.White;
                    }
                    else
                    {
                        dgvData.Rows[i].Cells["ParameterKey"].Style.BackColor = Color.DarkOrange;
                        errorInfo.Add(string.Format("第{0}行有错误，存储字段输入不合法。", i));
                    }
                }
                #endregion

                #region 类型
                if (string.IsNullOrEmpty(dgvData.Rows[i].Cells["SetType"].Value.ObjectToString()))
                {
                    dgvData.Rows[i].Cells["SetType"].Style.BackColor = Color.DarkOrange;
                    errorInfo.Add(string.Format("第{0}行有错误，类型不能为空。", i));
                }
                else
                {
                    dgvData.Rows[i].Cells["SetType"].Style.BackColor = Color.White;
                }
                #endregion

                #region 排序号
                // OrderNO must be numeric, since btnSave_Click converts it with Convert.ToInt32.
                if (!RegexValidTool.IsNumber(dgvData.Rows[i].Cells["OrderNO"].Value, false))
                {
                    dgvData.Rows[i].Cells["OrderNO"].Style.BackColor = Color.DarkOrange;
                    errorInfo.Add(string.Format("第{0}行有错误，排序号不是有效的数字类型。", i));
                }
                else
                {
                    dgvData.Rows[i].Cells["OrderNO"].Style.BackColor = Color.White;
                }
                #endregion

                #region 对应
                // Fixed-value rows need no sample field; every other row needs a ParameterField.
                if (string.IsNullOrEmpty(dgvData.Rows[i].Cells["ParameterField"].Value.ObjectToString()) && dgvData.Rows[i].Cells["SetType"].Value.ObjectToString() != "固定值")
                {
                    dgvData.Rows[i].Cells["ParameterField"].Style.BackColor = Color.DarkOrange;
                    errorInfo.Add(string.Format("第{0}({1})行有错误，对应不能为空。", i, dgvData.Rows[i].Cells["ParameterKey"].Value.ObjectToString()));
                }
                else
                {
                    dgvData.Rows[i].Cells["ParameterField"].Style.BackColor = Color.White;
                }
                // For non-fixed rows the field, or each comma-separated field, must be a column of
                // the sample table, so an empty field also fails here and adds a second error.
                if (dgvData.Rows[i].Cells["SetType"].Value.ObjectToString() == "固定值")
                {
                    dgvData.Rows[i].Cells["ParameterField"].Style.BackColor = Color.White;
                }
                else
                {
                    if (!validField(data, dgvData.Rows[i].Cells["ParameterField"].Value.ObjectToString()))
                    {
                        dgvData.Rows[i].Cells["ParameterField"].Style.BackColor = Color.DarkOrange;
                        errorInfo.Add(string.Format("第{0}行有错误，对应字段不存在。", i));
                    }
                    else if (!dt.Columns.Contains(dgvData.Rows[i].Cells["ParameterValueColumn"].Value.ObjectToString()))
                    {
                        // A storage column missing from the parameter table stops validation at
                        // once with its own message, and later rows are not checked.
                        MsgShow.MsgError(string.Format("列 {0} 对应的字段 {1} 不存在，请先修正。", dgvData.Rows[i].Cells["ParameterField"].Value.ObjectToString(), dgvData.Rows[i].Cells["ParameterValueColumn"].Value.ObjectToString()), "系统消息");
                        return false;
                    }

                }
                #endregion
            }
            if (errorInfo.Count == 0)
            {
                // WHERE 1=2 returns no rows, so the query only makes the database parse the column
                // names and aliases. For example, two rows give SELECT TOP 1 column1 AS
                // Thickness,column2 AS Width FROM T_CM_CheckParameterValue WHERE 1=2.
                string sql = string.Format("SELECT TOP 1 {0} FROM T_CM_CheckParameterValue WHERE 1=2", string.Join(",", sqlFileds));
                try
                {
                    DataTable dataTable = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
                }
                catch (Exception ex)
                {
                    // Any database error, such as an unknown column or a rejected alias, is shown
                    // and blocks the save.
                    MsgShow.MsgError("配置有误，错误信息:" + ex.Message, "系统消息");
                    return false;
                }

                return true;
            }
            else
            {
                // All collected row errors are shown together, one per line.
                MsgShow.MsgError(string.Join(Environment.NewLine, errorInfo), "系统消息");
                return false;
            }
        }

        /// <summary>
        /// 是否为可直接拼入SQL的名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static bool isSqlName(string name)
        {
            // \w+ accepts one or more letters, digits or underscores and nothing else; null is
            // treated as empty and so fails.
            return Regex.IsMatch(name ?? "", @"^\w+$");
        }

        /// <summary>
        /// 删除行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            // The last row is the grid's new row and is never removed; nothing happens when there
            // is no current cell.
            if (dgvData.CurrentCell != null && dgvData.CurrentCell.RowIndex != -1 && dgvData.CurrentCell.RowIndex != dgvData.Rows.Count - 1)
            {
                dgvData.Rows.RemoveAt(dgvData.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// 检查list中的所有字段是否在dt中存在
        /// </summary>
        /// <param name="data"></param>
        /// <param name="getFields"></param>
        /// <returns></returns>
        bool validField(DataTable data, string getFields)
        {
            // A single name is checked directly. A comma-separated list passes only if every part
            // is a column, so "A,B" fails when B is missing. Parts are not trimmed, so "A, B"
            // looks for " B".
            if (!getFields.Contains(","))
            {
                return data.Columns.Contains(getFields);
            }
            else
            {
                string[] fields = getFields.Split(',');
                bool result = true;
                foreach (var item in fields)
                {
                    result = result && data.Columns.Contains(item);
                }
                return result;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();
            // The code list from GetParameterOpen is handed to the selection tree, which reports
            // its choice through GetSelectEvent.
            List<string> zrCodeList = bllCheckParameter.GetParameterOpen(ApplicationData.FC1);
            FormTreeForUser form = new FormTreeForUser(true, zrCodeList, null);
            form.GetSelectEvent += delegate (Dictionary<string, string> result)
            {
                dicSelect = result;
            };
            // A cancelled dialog or an empty selection ends the export before any folder is asked
            // for.
            if (form.ShowDialog() != DialogResult.OK || dicSelect == null || dicSelect.Count <= 0) return;

            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Loading loading = new Loading(this.Handle);
            foreach (var item in dicSelect.Keys)
            {
                DataTable dt = bllCheckParameter.GetParameterSet(item, ApplicationData.FC1);
                excel.ExportDataTable(dt, Path.Combine(fileDialog.SelectedPath,
                    dicSelect[item] + "@" + item + "参数表配置.xls"));
            }

            loading.HideLoading();
            // Opens the chosen folder in Explorer once all files are written.
            System.Diagnostics.Process.Start("explorer.exe", fileDialog.SelectedPath);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = true;  //是否可以多选
            fileDialog.Title = "请选择配置文件";
            fileDialog.Filter = "配置文件(*.xls)|*.xls";
            if (fileDialog.ShowDialog() != DialogResult.OK) return;
            Loading loading = new Loading(this.Handle);

            string[] names = fileDialog.FileNames;
            string errorFileName = "";
            int successCount = 0;
            //识别文件名称     剖面50Mn_Mo1.5_标记1.5Cr@铸件参数表配置.xls
            foreach (string fileName in names)
            {
                // Because the first \S+ is greedy, the group is the text after the last '@'. For
                // example, 剖面50Mn_Mo1.5_标记1.5Cr@铸件参数表配置 yields 铸件. Names containing whitespace do
                // not match.
                string reg = @"^\S+@(\S+)参数表配置$";
                string fileNameShort = Path.GetFileName(fileName);
                if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(fileName), reg))
                {
                    errorFileName += fileNameShort + "、";
                    continue;
                }
                // The captured text is used as the item code passed to Save.
                string tempString = Regex.Match(Path.GetFileNameWithoutExtension(fileName), reg).Groups[1].Value;//分析项名称

                List<CheckParameterDTO> checkList = new List<CheckParameterDTO>();
                try
                {
                // A read failure, an empty sheet or a row conversion error each add the file to
                // the error list and move on to the next file.
                var dt = excel.ImportExcel(fileName);
                if (dt == null || dt.Rows.Count == 0)
                {
                    errorFileName += Path.GetFileName(fileName) + "、";

                    continue;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    CheckParameterDTO checkPara = new CheckParameterDTO();
                    // The sheet must have these exact column headers; the type is read as the
                    // stored integer, not as the grid label.
                    checkPara.ParameterField = dt.Rows[i]["对应字段"].ObjectToString();
                    checkPara.ParameterKey = dt.Rows[i]["关键字"].ObjectToString();
                    checkPara.ParameterValueColumn = dt.Rows[i]["参数表对应列"].ObjectToString();
                    checkPara.SetType = (dt.Rows[i]["类型"].ObjectToInt());
                    checkPara.ControlWidth = dt.Rows[i]["占用宽度"].ObjectToInt();
                    checkPara.IsMultiline = dt.Rows[i]["是否多行"].ObjectToBool();
                    checkPara.IsMust = dt.Rows[i]["是否必填"].ObjectToBool();
                    checkPara.OrderNO = dt.Rows[i]["排序"].ObjectToInt();
                    checkPara.FC = ApplicationData.FC1;
                    checkList.Add(checkPara);
                }
                }
                catch (Exception)
                {
                    errorFileName += fileNameShort + "、";
                    continue;
                }

                // Imported configurations are always saved with the open flag set.
                if (bllCheckParameter.Save(checkList, tempString.ToString(), true, ApplicationData.FC1))
                {
                    successCount++;
                }
                else
                {
                    errorFileName += Path.GetFileName(fileName) + "、";
                }
            }

            loading.HideLoading();
            // Reports full success, partial success with the failed file names joined by 、, or
            // failure when no file was imported.
            if (successCount > 0 && string.IsNullOrEmpty(errorFileName))
            {
                MsgShow.MsgInfo($"成功导入{successCount}份配置信息", "系统消息");
            }
            else if (successCount > 0 && !string.IsNullOrEmpty(errorFileName))
            {
                MsgShow.MsgInfo(string.Format("成功导入{0}条配置信息,其中文件{1}未导入成功", successCount, errorFileName), "系统消息");
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        /// <summary>
        /// 从其他项目复制配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copying overwrites the current item's settings, so an item must be selected first.
            if (currentZrCode.IsBlank())
            {
                MsgShow.MsgWarm("请先选择项目。", "系统消息");
                return;
            }

            Dictionary<string, string> dict = null;
            var form = new FormTreeForUser(false, null, null);
            form.GetSelectEvent += delegate (Dictionary<string, string> result)
            {
                dict = result;
            };
            // A cancelled dialog or an empty selection ends the copy.
            if (form.ShowDialog() != DialogResult.OK || dict.NotHasItem()) return;
            //拿到当前选中并且有值的节点
            if (dict.Count == 0)
            {
                return;
            }

            string selectedKey = null;
            string selectedValue = null;
            // Only the first selected entry is used as the copy source.
            foreach (var kvp in dict)
            {
                selectedKey = kvp.Key;
                selectedValue = kvp.Value;
                break;
            }

            //提示信息
            if (!MsgShow.MsgOK($"确定从项目 {selectedValue} 复制相关参数表信息么？这会导致当前的配置被覆盖。", "系统消息")) return;

            //调用复制数据逻辑
            var msgInfo = bllCheckParameter.CopyParameter(ApplicationData.FC1, selectedKey, this.currentZrCode);
            // A blank message means the copy succeeded, so the grid, open state and sample table
            // are reloaded for the current item.
            if (msgInfo.IsBlank())
            {
                showConfig();
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
            }
            else
            {
                MsgShow.MsgError(msgInfo, "系统消息");
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        private IContainer components = null;

        private CheckClassTreeForUser lorvoVel1;
        private SplitContainer splitContainer1;
        private DataGridViewEdit dgvData;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private Label label1;
        private RadioButton rbtClose;
        private RadioButton rbtOpen;
        private ToolStripButton btnValid;
        private ToolStripButton btnChangeShow;
        private ToolStripButton btnChangeView;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmDelete;
        /// <summary>
        /// The Name of each column is the string key used in every Cells lookup in this form.
        /// </summary>
        private DataGridViewTextBoxColumn ParameterKey;
        private DataGridViewTextBoxColumn ParameterField;
        private DataGridViewComboBoxColumn SetType;
        private DataGridViewTextBoxColumn ParameterValueColumn;
        private DataGridViewTextBoxColumn OrderNO;
        private DataGridViewCheckBoxColumn IsMust;
        private DataGridViewComboBoxColumn ControlWidth;
        private DataGridViewCheckBoxColumn IsMultiline;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnImport;
        private ToolStripButton btnExport;
        private ToolStripButton btnCopy;

        /// <summary>
        /// Disposes the designer-created components before disposing the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the tree fills the left panel, and the toolbar, status radio buttons
        /// and grid sit in the right panel. The SetType items 条件, 结果 and 固定值 are the labels that
        /// getSetType and btnSave_Click convert, and rbtOpen starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.rbtClose = new System.Windows.Forms.RadioButton();
            this.rbtOpen = new System.Windows.Forms.RadioButton();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnValid = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnChangeView = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.dgvData = new ZrControl.DataGridViewEdit(this.components);
            this.ParameterKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParameterField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ParameterValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsMust = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ControlWidth = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.IsMultiline = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.rbtClose);
            this.splitContainer1.Panel2.Controls.Add(this.rbtOpen);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Size = new System.Drawing.Size(1016, 522);
            this.splitContainer1.SplitterDistance = 283;
            this.splitContainer1.TabIndex = 1;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lorvoVel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(0, 0);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(283, 522);
            this.lorvoVel1.TabIndex = 0;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 55;
            this.label1.Text = "参数表状态：";
            // 
            // rbtClose
            // 
            this.rbtClose.AutoSize = true;
            this.rbtClose.Location = new System.Drawing.Point(156, 44);
            this.rbtClose.Name = "rbtClose";
            this.rbtClose.Size = new System.Drawing.Size(47, 16);
            this.rbtClose.TabIndex = 54;
            this.rbtClose.Text = "关闭";
            this.rbtClose.UseVisualStyleBackColor = true;
            // 
            // rbtOpen
            // 
            this.rbtOpen.AutoSize = true;
            this.rbtOpen.Checked = true;
            this.rbtOpen.Location = new System.Drawing.Point(103, 44);
            this.rbtOpen.Name = "rbtOpen";
            this.rbtOpen.Size = new System.Drawing.Size(47, 16);
            this.rbtOpen.TabIndex = 53;
            this.rbtOpen.TabStop = true;
            this.rbtOpen.Text = "开启";
            this.rbtOpen.UseVisualStyleBackColor = true;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnValid,
            this.btnSave,
            this.btnChangeView,
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.btnImport,
            this.btnExport,
            this.btnCopy});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(729, 38);
            this.toolStripOperate.TabIndex = 52;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 35);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnValid
            // 
            this.btnValid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnValid.Name = "btnValid";
            this.btnValid.Size = new System.Drawing.Size(36, 35);
            this.btnValid.Text = "验证";
            this.btnValid.Click += new System.EventHandler(this.btnValid_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 35);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnChangeView
            // 
            this.btnChangeView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeView.Name = "btnChangeView";
            this.btnChangeView.Size = new System.Drawing.Size(36, 35);
            this.btnChangeView.Text = "切换";
            this.btnChangeView.Click += new System.EventHandler(this.btnChangeView_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(18, 35);
            this.toolStripLabel1.Text = "?";
            this.toolStripLabel1.ToolTipText = "关键字不能以数字开头";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnImport
            // 
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(36, 35);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 35);
            this.btnExport.Text = "导出";
            this.btnExport.ToolTipText = "所有项目全部导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dgvData
            // 
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ParameterKey,
            this.ParameterField,
            this.SetType,
            this.ParameterValueColumn,
            this.OrderNO,
            this.IsMust,
            this.ControlWidth,
            this.IsMultiline});
            this.dgvData.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvData.Location = new System.Drawing.Point(2, 74);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.Size = new System.Drawing.Size(724, 445);
            this.dgvData.TabIndex = 0;
            // 
            // ParameterKey
            // 
            this.ParameterKey.HeaderText = "关键字";
            this.ParameterKey.Name = "ParameterKey";
            this.ParameterKey.Width = 120;
            // 
            // ParameterField
            // 
            this.ParameterField.HeaderText = "对应字段";
            this.ParameterField.Name = "ParameterField";
            this.ParameterField.Width = 120;
            // 
            // SetType
            // 
            this.SetType.HeaderText = "类型";
            this.SetType.Items.AddRange(new object[] {
            "条件",
            "结果",
            "固定值"});
            this.SetType.Name = "SetType";
            this.SetType.Width = 80;
            // 
            // ParameterValueColumn
            // 
            this.ParameterValueColumn.HeaderText = "参数表对应列";
            this.ParameterValueColumn.Name = "ParameterValueColumn";
            this.ParameterValueColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ParameterValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrderNO
            // 
            this.OrderNO.HeaderText = "排序号";
            this.OrderNO.Name = "OrderNO";
            this.OrderNO.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OrderNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OrderNO.Width = 60;
            // 
            // IsMust
            // 
            this.IsMust.HeaderText = "是否必填";
            this.IsMust.Name = "IsMust";
            this.IsMust.Width = 60;
            // 
            // ControlWidth
            // 
            this.ControlWidth.HeaderText = "占用宽度";
            this.ControlWidth.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.ControlWidth.Name = "ControlWidth";
            this.ControlWidth.Width = 60;
            // 
            // IsMultiline
            // 
            this.IsMultiline.HeaderText = "是否多行";
            this.IsMultiline.Name = "IsMultiline";
            this.IsMultiline.Width = 60;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 26);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(112, 22);
            this.tsmDelete.Text = "删除行";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(96, 35);
            this.btnCopy.Text = "从其他项目获取";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // FormParamterSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 522);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormParamterSet";
            this.Text = "参数表配置";
            this.Load += new System.EventHandler(this.FormParamterSet_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
