/*
 * Registers each DataGridView by Name with an optional formatter and a list of allowed columns. It
 * then fills the grid either row by row through DataGridViewBinding or through data binding in
 * DataGridViewBinding_bratalin, which shows only registered columns. Search inputs are wired to
 * the overridable SerachData hook. When IsLoadFromMenu is set, Load applies toolbar rights for
 * non-admin users and adds a button that moves the form between the main MDI window and a
 * maximized standalone window, recording the choice in a shared dictionary and in the settings
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrResources.Properties;
using System.Linq;
using ZrUserFormBase.FAQ_Help;
using System.Text.RegularExpressions;

namespace ZrUserFormBase
{
    public class FormListBase : FormBase
    {
        public delegate object DataGridFormatHander(string ColumnName, object Value);
        public string CurrentRights;
        public bool BaseIsSaved = false;
        public DataGridViewOrderColumn DataGridViewOrderColumnInfo;
        /// <summary>
        /// Size captured at the end of Load; the restore branch of the display toggle resizes the
        /// target form back to it.
        /// </summary>
        private Size originalSize;
        //是否从菜单栏中打开窗体
        public bool IsLoadFromMenu = false;
        /// <summary>
        /// Keyed by the grid's Name; a null value means the grid has no formatter.
        /// </summary>
        private Dictionary<string, DataGridFormatHander> dicFormatMethod = new Dictionary<string, DataGridFormatHander>();
        /// <summary>
        /// Column names allowed per grid, filled by SetDataGridViewBinding and replaced when
        /// DataGridViewBinding generates columns.
        /// </summary>
        private Dictionary<string, List<string>> dicDataGirdViewAllColumns = new Dictionary<string, List<string>>();
        private System.ComponentModel.IContainer components = null;
      
        public FormListBase()
        {
            InitializeComponent();
            this.InitFormStyle();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += FormListBase_Load;
        }

        /// <summary>
        /// 窗体加载时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormListBase_Load(object sender, EventArgs e)
        {
            //设置工具栏图标 并设置默认权限
            SystemIconControl.SetToolBarImage(this);
            // IsLoadFromMenu must be set before the form is shown, because it is read only here
            // during Load.
            if (ApplicationData.IsAdmin == false && IsLoadFromMenu)
            {
                SystemRightsControl.SetToolBarRights(this, CurrentRights);
            }
            if (IsLoadFromMenu) { changeFormShowEvent(); }
            originalSize = this.Size;
        }

        /// <summary>
        /// With the default false the designer size is kept; true takes the size ScreenFontSize
        /// returns for a 90 by 80 argument.
        /// </summary>
        protected virtual void InitFormStyle(bool sizeBySystem = false)
        {
            this.BackColor = Color.White;
            if (sizeBySystem)
            {
                this.Size = new ScreenFontSize().GetFormSize(new Size(90, 80));
            }
        }
        #region DatagridView数据绑定和数据查询
        /// <summary>
        /// 设置DataGridView绑定
        /// </summary>
        /// <param name="Dgvr"></param>
        /// <param name="FormatMethod"></param>
        public void SetDataGridViewBinding(DataGridView Dgvr, DataGridFormatHander FormatMethod = null)
        {
            // Registering a second grid with the same Name throws ArgumentException from
            // Dictionary.Add.
            dicFormatMethod.Add(Dgvr.Name, FormatMethod);
            List<string> columns = new List<string>();
            // Takes a snapshot of the grid's current columns; a grid with no columns registers an
            // empty list, which DataGridViewBinding later replaces.
            for (int i = 0; i < Dgvr.Columns.Count; i++)
            {
                columns.Add(Dgvr.Columns[i].Name);
            }
            dicDataGirdViewAllColumns.Add(Dgvr.Name, columns);
        }


        /// <summary>
        /// Rewrites each visible cell in place with the formatter's result for its column name and
        /// current value; nothing changes when the grid has no formatter.
        /// </summary>
        private void FormatData(DataGridView DgvData)
        {
            if (this.dicFormatMethod != null && this.dicFormatMethod.ContainsKey(DgvData.Name) && this.dicFormatMethod[DgvData.Name] != null)
            {
                DataGridFormatHander FormatMethodTemp = this.dicFormatMethod[DgvData.Name];
                for (int i = 0; i < DgvData.Rows.Count; i++)
                {
                    for (int j = 0; j < DgvData.Columns.Count; j++)
                    {
                        if (DgvData.Columns[j].Visible)
                        {
                            object objValue = DgvData.Rows[i].Cells[j].Value;
                            DgvData.Rows[i].Cells[j].Value = FormatMethodTemp(DgvData.Columns[j].Name, objValue);
                        }
                    }
                }
            }
        }

        public void DataGridViewBinding(DataGridView dgv,  DataTable Data, bool ClearData = true)
        {
            // Grids that were never registered are left untouched, including their rows.
            if (!this.dicDataGirdViewAllColumns.ContainsKey(dgv.Name)) return;
            dgv.Rows.Clear();
            if (Data != null)
            {
                // A grid without columns gets one text column per DataTable column, and that list
                // becomes the grid's registered column set.
                if (dgv.Columns.Count == 0)
                {
                    List<string> addColumns = new List<string>();
                    for (int i = 0; i < Data.Columns.Count; i++)
                    {
                        DataGridViewTextBoxColumn colvar_text = new DataGridViewTextBoxColumn();
                        colvar_text.Name = Data.Columns[i].ColumnName;
                        dgv.Columns.Add(colvar_text);
                        addColumns.Add(colvar_text.Name);
                    }
                    dicDataGirdViewAllColumns[dgv.Name] = addColumns;
                }

                for (int i = 0; i < Data.Rows.Count; i++)
                {
                    int rowIndex = dgv.Rows.Add();
                    List<string> columns = this.dicDataGirdViewAllColumns[dgv.Name];
                    // Only registered columns that also exist in the DataTable are filled.
                    // Example: registered CreateDate, Name and Memo, with data holding only
                    // CreateDate and Name, give a date string, the formatter's result for Name (or
                    // the raw value when there is no formatter), and an empty Memo cell.
                    for (int j = 0; j < columns.Count; j++)
                    {
                        string colName = columns[j];
                        if (Data.Columns.Contains(colName))
                        {
                            // The Date suffix check comes first, so these columns skip any
                            // registered formatter.
                            if (colName.EndsWith("Date"))
                            {
                                dgv.Rows[rowIndex].Cells[colName].Value = Data.Rows[i][colName].ObjectToDateString();
                            }
                            else if (this.dicFormatMethod != null && this.dicFormatMethod.ContainsKey(dgv.Name) && this.dicFormatMethod[dgv.Name] != null)
                            {
                                DataGridFormatHander FormatMethodTemp = this.dicFormatMethod[dgv.Name];
                                dgv.Rows[rowIndex].Cells[colName].Value = FormatMethodTemp(colName, Data.Rows[i][colName]);
                            }
                            else
                            {
                                dgv.Rows[rowIndex].Cells[colName].Value = Data.Rows[i][colName];
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 绑定表格数据
        /// </summary>
        /// <param name="DgvData"></param>
        /// <param name="Data"></param>
        public void DataGridViewBinding_bratalin(DataGridView DgvData, DataTable Data)
        {
            // Data passes through TransformData and is bound even for an unregistered grid, in
            // which case every generated column stays visible.
            DgvData.DataSource = TransformData(Data);
            if (!this.dicDataGirdViewAllColumns.ContainsKey(DgvData.Name)) return;
            for (int i = 0; i < DgvData.Columns.Count; i++)
            {
                Console.WriteLine(DgvData.Columns[i].Name);
                Console.WriteLine(this.dicDataGirdViewAllColumns[DgvData.Name]);
                // A column is shown only if its name was registered, so a grid registered with no
                // columns has every column hidden.
                DgvData.Columns[i].Visible = this.dicDataGirdViewAllColumns[DgvData.Name].Contains(DgvData.Columns[i].Name);
                Console.WriteLine(DgvData.Columns[i].Visible);
            }
        }

        /// <summary>
        /// Returns the table unchanged unless overridden, which lets a derived form reshape the
        /// data before it is bound.
        /// </summary>
        public virtual DataTable TransformData(DataTable dataTable)
        {
            return dataTable;
        }

        #endregion


        /// <summary>
        /// Disabling the parent also makes its child controls unusable, so the whole container
        /// becomes read-only.
        /// </summary>
        public void SetReadOnly(Control ParentControl, bool IsReadOnly)
        {
            ParentControl.Enabled = !IsReadOnly;
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        protected virtual void SerachData()
        { }

        /// <summary>
        ///  绑定回车事件
        /// </summary>
        protected void BindingEnterEvent(List<Control> list)
        {
            // Each control is wired so that confirming input runs SerachData; controls other than
            // TextBox and ComboBox are ignored.
            foreach (Control c in list)
            {
                bindingEnterEvent(c);
            }
        }

        private void bindingEnterEvent(Control c)
        {
            if (c is TextBox)
                (c as TextBox).KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        this.SerachData();
                    }
                };
            else if (c is ComboBox)
            {
                // A DropDownList combo cannot take typed text, so every selection change queries
                // at once, including changes made from code; editable combos wait for Enter, like
                // text boxes.
                if ((c as ComboBox).DropDownStyle == ComboBoxStyle.DropDownList)
                    (c as ComboBox).SelectedIndexChanged += (s, e) => { this.SerachData(); };
                else
                    (c as ComboBox).KeyDown += (s, e) =>
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            this.SerachData();
                        }
                    };
            }
        }

        /// <summary>
        /// 改变窗体显示方式
        /// </summary>
        private void changeFormShowEvent()
        {
            // Searches nested controls too; only the first match is used, and it must be a
            // ToolStrip, otherwise no button is added.
            Control[] ctr = this.Controls.Find("toolStripOperate", true);
            if (ctr != null && ctr.Count() > 0 && ctr[0] is ToolStrip)
            {
                ToolStripButton btn = new ToolStripButton();
                btn.Alignment = ToolStripItemAlignment.Right;
                bool isMdiChild = false;
                if (this.IsMdiChild) isMdiChild = true;
                if (this.ParentForm != null && this.ParentForm.IsMdiChild) isMdiChild = true;
                // A form hosted in MDI is first offered full screen, and a free-standing form is
                // offered the normal view.
                if (isMdiChild)
                {
                    btn.ToolTipText = "切换为全屏";
                    btn.Image = Icon48.ZoomIn;
                }
                else
                {
                    btn.ToolTipText = "切换为正常";
                    btn.Image = Icon48.ZoomOut;
                }

                btn.Click += (s, e) =>
                {

                    Form currFrom = this;
                    //这里存在两种实例情况，
                    //一种情况是列表关联的新增、编辑
                    //一种情况是正常的列表
                    if (this.ParentForm != null && this.ParentForm != this.MdiParent)
                    {
                        // When this form sits inside another form that is not its MDI parent, the
                        // outer form is switched instead of this one.
                        currFrom = this.ParentForm;
                    }

                    // Leaving MDI stores true under the window text in Helper.kvMaxWindowsText, so
                    // forms with equal titles share one entry, and writes 1 to the settings file.
                    if (currFrom.IsMdiChild)
                    {
                        if (Helper.kvMaxWindowsText.ContainsKey(currFrom.Text))
                            Helper.kvMaxWindowsText[currFrom.Text] = true;
                        else
                            Helper.kvMaxWindowsText.Add(currFrom.Text, true);

                        currFrom.MdiParent = null;
                        currFrom.ShowInTaskbar = true;
                        currFrom.WindowState = FormWindowState.Maximized;
                        (s as ToolStripButton).ToolTipText = "切换为正常";
                        (s as ToolStripButton).Image = Icon48.ZoomOut;
                        changeFormToConfig(currFrom.Text, 1);
                    }
                    else
                    {
                        if (Helper.kvMaxWindowsText.ContainsKey(currFrom.Text))
                            Helper.kvMaxWindowsText[currFrom.Text] = false;
                        else Helper.kvMaxWindowsText.Add(currFrom.Text, false);

                        (s as ToolStripButton).ToolTipText = "切换为全屏";
                        (s as ToolStripButton).Image = Icon48.ZoomIn;
                        // Returning to MDI reattaches the form to ApplicationData.FormMain and
                        // resizes it to originalSize, which is this form's size at Load.
                        currFrom.MdiParent = ApplicationData.FormMain;
                        currFrom.WindowState = FormWindowState.Normal;
                        currFrom.Size = originalSize;
                        currFrom.ShowInTaskbar = false;
                        currFrom.StartPosition = FormStartPosition.CenterScreen;
                        // Centers the form horizontally and clamps at 0. Example: a main width of
                        // 1200 and a form width of 800 give left 200; a form 1400 wide gives -100,
                        // which becomes 0.
                        var left = (ApplicationData.FormMain.Width - currFrom.Width) / 2;
                        currFrom.Left = left < 0 ? 0 : left;
                        changeFormToConfig(currFrom.Text, 0);

                    }

                };
                (ctr[0] as ToolStrip).Items.Add(btn);
            }
        }

        /// <summary>
        /// 打开窗体配置文件
        /// </summary>
        /// <param name="formText"></param>
        /// <param name="showType"></param>
        private void changeFormToConfig(string formText, int showType)
        {
            // The value is a run of entries such as [title=0] or [title=1], where 1 marks full
            // screen and 0 the normal view, as the toggle passes them.
            string val = IniSet.ReadKey("系统设置", "窗体显示方式");

            // Regex.Escape stops characters in the title from acting as pattern syntax. Example:
            // value [A=0][B=1] with title B and showType 0 becomes [A=0][B=0], while title C
            // appends [C=0].
            if (Regex.IsMatch(val, string.Format(@"\[{0}=[0,1]\]", Regex.Escape(formText))))
            {
                val = Regex.Replace(val, string.Format(@"\[{0}=[0,1]\]", Regex.Escape(formText)), string.Format("[{0}]", formText + "=" + showType));
            }
            else
            {
                val += string.Format("[{0}]", formText + "=" + showType);
            }
            IniSet.WriteKey("系统设置", "窗体显示方式", val);
        }

        /// <summary>
        /// 绑定在线帮助
        /// </summary>
        private void BindingOnlineHelpEvent()
        {
            Control[] ctr = this.Controls.Find("toolStripOperate", true);
            if (ctr != null && ctr.Count() > 0 && ctr[0] is ToolStrip)
            {
                ToolStripButton btn = new ToolStripButton();
                btn.Alignment = ToolStripItemAlignment.Right;
                btn.ToolTipText = "在线帮助";
                btn.Image = Icon48.OnlineHelp;
                // Every click opens a new FormFAQ with this form's Name and Text.
                btn.Click += (s, e) =>
                {
                    Form currFrom = this;
                    new FormFAQ(currFrom.Name, currFrom.Text).Show();
                };
                (ctr[0] as ToolStrip).Items.Add(btn);
            }
        }


        protected override void Dispose(bool disposing)
        {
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
            this.SuspendLayout();
            // 
            // FormListBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FormListBase";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
