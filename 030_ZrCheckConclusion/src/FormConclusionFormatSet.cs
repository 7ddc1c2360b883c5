/*
 * Lets a user maintain the conclusion-format rows of one check class. The tree on the left picks
 * the class, the grid on the right lists its rows, and toolbar buttons add, edit, delete, import
 * and export them. Clicking a check-class node stores its code and name in two fields that later
 * actions read, then reloads the grid through BllConclusion. Add and edit open an edit form beside
 * a process form loaded by reflection, and closing the edit form reloads the grid. Export writes
 * one spreadsheet per check class, named in the value@code form that import parses back into a
 * code.
 */
using ZrCHKFormBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrProcessInterface;
using ZR.Runtime;
using ZrUserFormBase;
using ZrControl;
using Extend = BRARITOR.SystemExtendFunction.Extend;
namespace ZrCheckConclusion
{
    public class FormConclusionFormatSet : FormListBase
    {
        /// <summary>
        /// Name of the check class last clicked in the tree; passed with zrCode to the edit form.
        /// </summary>
        private string checkClassName;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private BllConclusion BllConclusion = new BllConclusion();

        /// <summary>
        /// Code of the check class last clicked in the tree. It stays empty until a check-class
        /// node is clicked, and grid reloads, add and edit all use it.
        /// </summary>
        private string zrCode = "";

        private System.Windows.Forms.DataGridViewTextBoxColumn RowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResultName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FlowWhere;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResultWhere;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomWhere;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResultFormat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripButton btnExport;
        /// <summary>
        /// Spreadsheet reader and writer shared by import and export.
        /// </summary>
        private BRARITOR.Base.CommonFunctions.ExcelImportExport excel = new BRARITOR.Base.CommonFunctions.ExcelImportExport();
        /// <summary>
        /// The grid is first filled only when a check-class node is clicked, since BindingData is
        /// not called here.
        /// </summary>
        public FormConclusionFormatSet()
        {
            InitializeComponent();
            lorvoVel1.Init(null, 0, null);
            lorvoVel1.CKTreeClickEvent += new CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);
            SetDataGridViewBinding(dgvData, null);

        }

        /// <summary>
        /// Clicks on nodes that are not check classes are ignored, leaving the previous code, name
        /// and grid unchanged.
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                this.zrCode = checkClassOut.ZrCode;
                this.checkClassName = checkClassOut.Name;
                BindingData();
            }
        }

        /// <summary>
        /// Reloads the grid for the current code and ApplicationData.FC1. It is called after a tree
        /// click, after a successful delete and whenever the edit form closes.
        /// </summary>
        private void BindingData()
        {
            DataGridViewBinding(dgvData, BllConclusion.GetConclusionFormat(this.zrCode, ApplicationData.FC1), true);
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.showFormInfo(null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // The grid allows only one full-row selection, so SelectedRows[0] is the selected row;
            // its cells are copied into the model that the edit form receives.
            T_CK_CheckConclusionFormatSet model = new DTOAutoMapper<T_CK_CheckConclusionFormatSet>().DataGridViewRow2Model(dgvData.SelectedRows[0], null);
            this.showFormInfo(model);
        }

        /// <summary>
        /// A null model means add, and the new row's order number defaults to one past the current
        /// row count, e.g. 5 rows gives 6; a non-null model is passed to the edit form for editing.
        /// </summary>
        private void showFormInfo(T_CK_CheckConclusionFormatSet model)
        {
            FormConclusionFormatEdit formInfo;
            if (model != null)
            {
                formInfo = new FormConclusionFormatEdit(this.zrCode, this.checkClassName, model);
            }
            else
            {
                formInfo = new FormConclusionFormatEdit(this.zrCode, this.checkClassName, this.dgvData.Rows.Count + 1);
            }
            // The process form is created by reflection and used both as a Form and as
            // IZrProcessRefelection. Only if its Initial call for the current code returns true
            // are the two windows shown; otherwise the edit form is never shown and an error
            // message appears.
            Object instance = this.CreataInstance();
            Form processForm = (Form)instance;
            IZrProcessRefelection _IZrProcessRefelection = (IZrProcessRefelection)instance;
            if (_IZrProcessRefelection.Initial("", "", zrCode, OperationTypeEnum.ModelView, ""))
            {

                Rectangle currentScreen = new ScreenFontSize().GetWorkingAreaRect();
                formInfo.Show();
                formInfo.TopLevel = true;
                formInfo.Owner = this;

                formInfo.WindowState = FormWindowState.Normal;

                // The edit form sits at the top-left of this form's screen working area, and the
                // process form fills the rest: same top, full working-area height, starting at the
                // edit form's right edge. On a working area starting at 0 and 1920 wide, a
                // 600-wide edit form puts the process form at left 600 with width 1320.
                formInfo.Left = Screen.GetWorkingArea(this).Left;
                formInfo.Top = Screen.GetWorkingArea(this).Top;


                processForm.Show();
                processForm.Owner = this;
                processForm.Top = formInfo.Top;
                processForm.Height = Screen.GetWorkingArea(this).Height;
                processForm.Left = formInfo.Left + formInfo.Width;
                processForm.Width = Screen.GetWorkingArea(this).Width - formInfo.Width;


                processForm.BringToFront();
                processForm.TopLevel = true;
                // Closing the edit form also closes its companion process form and reloads the
                // grid, so changes made there appear without a manual refresh.
                formInfo.FormClosed += (sender1, e1) =>
                {
                    if (processForm != null)
                        processForm.Close();
                    BindingData();
                };
            }
            else
            {
                MsgShow.MsgError("无法打开配置窗体", "系统消息");
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            // Deletion uses the first selected row's values. The grid is reloaded only when the
            // business layer reports success, and a failed delete shows no message here.
            if (MsgShow.ShowComfirmToDelete())
            {
                T_CK_CheckConclusionFormatSet model = new DTOAutoMapper<T_CK_CheckConclusionFormatSet>().DataGridViewRow2Model(dgvData.SelectedRows[0], null);
                if (BllConclusion.DeleteConclusionFormat(model))
                {
                    BindingData();
                }
               
            }
        }

        /// <summary>
        /// Loads the ZrProcess assembly by name and creates ZrProcess.FormProcess through its
        /// parameterless constructor; Assembly.CreateInstance returns null if that type is not
        /// found.
        /// </summary>
        public Object CreataInstance()
        {
            Assembly assembly = Assembly.Load("ZrProcess");
            Object instance = assembly.CreateInstance("ZrProcess.FormProcess");
            return instance;
        }

        /// <summary>
        /// Caption and panel state flip together on each click. They stay paired only because the
        /// designer starts with the tree visible and the caption set to hide, so changing either
        /// starting value breaks the pairing.
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            this.splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            this.btnChangeShow.Text = this.btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

        /// <summary>
        /// Imports one or more .xls files, each holding the full rule set for one check class.
        /// Files are processed one at a time, and a file that fails the name check, reads empty or
        /// fails to save does not stop the rest.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;//该值确定是否可以选择多个文件
            openFileDialog.Title = "请选择配置文件";
            openFileDialog.Filter = "配置文件(*.xls)|*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Loading l = new Loading(this.Handle);

                string[] fileName = openFileDialog.FileNames;
               
                // Failed file names accumulate here, each followed by "、", e.g. "a.xls、b.xls、";
                // count holds the number of files imported.
                string errMsg = "";
                int count = 0;
                DateTime dt = BRARITOR.Runtime.SQLObbeVik.GetServerDateTime();

                foreach (string file in fileName)
                {
                    //对文件名进行验证 文件名必须符合“名称@代码检测结论”的格式
                    string pattern = @"^\S+@(\S+)检测结论$";
                    string name = Path.GetFileName(file);
                    // The code is the text after the last @, because the first \S+ is greedy:
                    // "A@B@C检测结论" yields C. Names containing whitespace or lacking the suffix fail
                    // the match and are recorded as errors.
                    if (Regex.IsMatch(Path.GetFileNameWithoutExtension(file), pattern))
                    {

                        // This local zrCode shadows the field, so an import neither changes the
                        // selected check class nor reloads the grid.
                        string zrCode =  Regex.Match(Path.GetFileNameWithoutExtension(file), pattern).Groups[1].Value;

                        DataTable dt1 = excel.ImportExcel(file);

                        // A null or empty sheet counts as a failed file, and nothing is saved for
                        // it.
                        if (dt1 == null || dt1.Rows.Count == 0)
                        {
                            errMsg = errMsg + name + "、";
                            continue;
                        }

                        List<T_CK_CheckConclusionFormatSet> lsmodel = new List<T_CK_CheckConclusionFormatSet>();
                        // Each row is mapped by the same headers that export writes; a sheet
                        // missing any of them makes the DataRow indexer throw.
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            T_CK_CheckConclusionFormatSet model = new T_CK_CheckConclusionFormatSet();
                            model.ZrCode = zrCode;
                            model.ResultName = Extend.ObjectToString(dt1.Rows[i]["结论名称"]);
                            model.FlowWhere = Extend.ObjectToString(dt1.Rows[i]["天数条件"]);
                            model.ResultWhere = Extend.ObjectToString(dt1.Rows[i]["结果条件"]);
                            model.CustomWhere = Extend.ObjectToString(dt1.Rows[i]["自定义条件表达式"]);
                            model.ResultFormat = Extend.ObjectToString(dt1.Rows[i]["结论格式"]);
                            model.OrderNumber = Extend.ObjectToInt(dt1.Rows[i]["序号"]);
                            model.FC = ApplicationData.FC1;
                            model.IsDel = false;
                            lsmodel.Add(model);
                        }

                        // All rows of one file go to the business layer together, keyed by the
                        // code taken from the file name.
                        if (BllConclusion.BatchImportConclusion(zrCode, lsmodel))
                        {
                            count++;
                            continue;
                        }
                        else
                        {
                            errMsg = errMsg + name + "、";
                            continue;
                        }
                    }
                    else
                    {
                        errMsg = errMsg + name + "、";
                        continue;
                    }
                }
                l.HideLoading();
                // There are three outcomes: all files succeeded, some succeeded with the failed
                // names listed, or none succeeded, which shows a generic failure.
                if (count > 0 && string.IsNullOrEmpty(errMsg))
                {
                    MsgShow.MsgInfo(string.Format("成功导入{0}份配置信息", count), "系统消息");
                }
                else if (count > 0 && !string.IsNullOrEmpty(errMsg))
                {
                    MsgShow.MsgInfo(string.Format("成功导入{0}条配置信息,其中文件{1}未导入成功", count, errMsg), "系统消息");
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }

            }
        }

        /// <summary>
        /// Exports the rules of every check class picked in the tree dialog to a chosen folder, one
        /// file per class, then opens that folder in Explorer.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();
            FormTreeForUser ftu = new FormTreeForUser(true, null, null);

            // The dialog reports its selection through this event. Keys are the check-class codes
            // used for the lookup, and values become the file-name prefix.
            ftu.GetSelectEvent += delegate (Dictionary<string, string> result)
            {
                dicSelect = result;
            };

            if (ftu.ShowDialog() == DialogResult.OK && dicSelect != null && dicSelect.Count > 0)
            {
                FolderBrowserDialog openFileDialog = new FolderBrowserDialog();
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Loading l = new Loading(this.Handle);
                    foreach (string key in dicSelect.Keys)
                    {
                        DataTable dt = BllConclusion.GetConclusionFormat(key, ApplicationData.FC1);
                        // Columns are renamed to the headers import reads and RowID is dropped, so
                        // an exported file can be imported back. Classes with no rows produce no
                        // file.
                        dt.Columns["ResultName"].ColumnName = "结论名称";
                        dt.Columns["FlowWhere"].ColumnName = "天数条件";
                        dt.Columns["ResultWhere"].ColumnName = "结果条件";
                        dt.Columns["CustomWhere"].ColumnName = "自定义条件表达式";
                        dt.Columns["ResultFormat"].ColumnName = "结论格式";
                        dt.Columns["OrderNumber"].ColumnName = "序号";
                        dt.Columns.Remove("RowID");
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            excel.ExportDataTable(dt, Path.Combine(openFileDialog.SelectedPath, dicSelect[key]+"@"+key+"检测结论.xls"));
                        }
                    }

                    l.HideLoading();
                    System.Diagnostics.Process.Start("explorer.exe", openFileDialog.SelectedPath);
                }
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, after which the
            // base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FlowWhere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultWhere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomWhere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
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
            this.lorvoVel1.Size = new System.Drawing.Size(240, 582);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 35);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 35);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.toolStripSeparator1,
            this.btnImport,
            this.btnExport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(792, 38);
            this.toolStripOperate.TabIndex = 53;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 35);
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 35);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1036, 582);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 3;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RowID,
            this.OrderNumber,
            this.ResultName,
            this.FlowWhere,
            this.ResultWhere,
            this.CustomWhere,
            this.ResultFormat});
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(7, 41);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(781, 538);
            this.dgvData.TabIndex = 54;
            // 
            // RowID
            // 
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.ReadOnly = true;
            this.RowID.Visible = false;
            // 
            // OrderNumber
            // 
            this.OrderNumber.HeaderText = "序号";
            this.OrderNumber.Name = "OrderNumber";
            this.OrderNumber.ReadOnly = true;
            // 
            // ResultName
            // 
            this.ResultName.HeaderText = "结论名称";
            this.ResultName.Name = "ResultName";
            this.ResultName.ReadOnly = true;
            // 
            // FlowWhere
            // 
            this.FlowWhere.HeaderText = "天数条件";
            this.FlowWhere.Name = "FlowWhere";
            this.FlowWhere.ReadOnly = true;
            // 
            // ResultWhere
            // 
            this.ResultWhere.HeaderText = "结果条件";
            this.ResultWhere.Name = "ResultWhere";
            this.ResultWhere.ReadOnly = true;
            // 
            // CustomWhere
            // 
            this.CustomWhere.HeaderText = "自定义条件表达式";
            this.CustomWhere.Name = "CustomWhere";
            this.CustomWhere.ReadOnly = true;
            // 
            // ResultFormat
            // 
            this.ResultFormat.HeaderText = "结论格式";
            this.ResultFormat.Name = "ResultFormat";
            this.ResultFormat.ReadOnly = true;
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // FormConclusionFormatSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 582);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormConclusionFormatSet";
            this.Text = "检测结论格式设置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
