/*
 * Shows departments as a tree grid and works in one of two modes chosen by the constructor
 * argument. In selection mode the user picks a row, `SelectedDepartmentEvent` is raised with a
 * freshly loaded record, and the form closes. In management mode the add, edit and delete buttons
 * open the edit dialog or remove a leaf department, and the tree is rebuilt only when the
 * operation reports success. `Init` must build `_imgList` before the columns and rows are made,
 * because the header cell and every status cell take their icons from it by index.
 */
using AdvancedDataGridView;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZrUserFormBase;
using ZrApplicationMap;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.CommonFunctions;

namespace ZrSystemManage
{
    /// <summary>
    /// 部门管理
    /// </summary>
    public class FormDepartmentManage : FormListBase
   {

        /// <summary>
        /// True only when the constructor received "0"; it decides which buttons are visible and
        /// whether a double-click selects a row.
        /// </summary>
        bool isSelectdModal;
        BllDepartmentManage bllDepartmentManage;
        private ImageList _imgList;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripButton btnSelected;
        private TreeGridView tgv;
        private ToolStripButton btnSetPermission;
        private ToolStripButton btnTaskAllot;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="modal">0:选定模式；其他：管理模式</param>
        public FormDepartmentManage(string modal)
        {
            InitializeComponent();
            // Any other string, null included, gives management mode.
            isSelectdModal = modal == "0" ? true : false;
            // Called after `InitializeComponent` because `Init` uses `tgv` and the toolbar
            // buttons, which only exist once that method has run.
            Init();
        }
        /// <summary>
        /// 窗口初始化
        /// </summary>
        public override  void Init()
        {

            // The task-allot button is visible only when the application-wide allotment setting
            // equals this enum member.
            this.btnTaskAllot.Visible = ApplicationData.ZrTaskAllotClassify == BRARITOR.Base.SystemInfo.bratalinEnum.ZrTaskAllotClassifyEnum.分管领导分配;

            bllDepartmentManage = new BllDepartmentManage();
            // Must come first: `initTreeHeader` reads `Images[0]` for the header, and `fillTree`
            // uses indexes 0, 1 and 2.
            initImageList();
            this.tgv.ImageList = _imgList;
            initTreeHeader();
            fillTree();
            initButtonShow();
            //如果为选定模式，则双击即选定
            if(isSelectdModal)
                this.tgv.DoubleClick += (s, e)=> btnSelected_Click(s, e);
        }
        /// <summary>
        /// 初始化按钮显示
        /// </summary>
       private void initButtonShow()
        {
            // Selection mode shows only the select button; the two permission buttons are not
            // touched here.
            this.btnAdd.Visible = !isSelectdModal;
            this.btnEdit.Visible = !isSelectdModal;
            this.btnDelete.Visible = !isSelectdModal;
            this.btnSelected.Visible = isSelectdModal;
        }
        /// <summary>
        /// 初始化部门树表头
        /// </summary>
        private void initTreeHeader()
        {

            // The ten columns are added in a fixed order, and `Nodes.Add` fills cells by position,
            // so reordering columns shifts every row value.
            DataGridViewImageColumn c1 = new DataGridViewImageColumn();
            c1.DefaultCellStyle.NullValue = null;
            c1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            c1.FillWeight = 51.53443f;
            c1.HeaderText = "";
            c1.MinimumWidth = 25;
            c1.Resizable = DataGridViewTriState.False;
            c1.Width = 25;

            // The tree column draws the indentation and expand glyphs; its name is what
            // `btnAdd_Click` uses to read the department name.
            AdvancedDataGridView.TreeGridColumn c2 = new AdvancedDataGridView.TreeGridColumn();
            c2.Name = "部门名称";
            c2.HeaderText = "部门名称";
            c2.Width = 200;

            DataGridViewTextBoxColumn c3 = new DataGridViewTextBoxColumn();
            c3.HeaderText = "负责人";
            c3.Width = 100;

            DataGridViewTextBoxColumn c4 = new DataGridViewTextBoxColumn();
            c4.HeaderText = "部门编码";
            // This column holds `DisplayCode`, not `DeptCode`, which is what the tree nesting
            // uses.
            c4.Name = "部门编码";
            c4.Width = 100;

            DataGridViewTextBoxColumn c5 = new DataGridViewTextBoxColumn();
            // Hidden key column; edit, delete and select all read the record id from it by name.
            c5.HeaderText = "RowID";
            c5.DefaultCellStyle.NullValue = null;
            c5.Name = "RowID";
            c5.Visible = false;

            DataGridViewImageColumn c6 = new DataGridViewImageColumn();
            c6.HeaderText = "有效";
            c6.DefaultCellStyle.NullValue = null;

            DataGridViewImageColumn c7 = new DataGridViewImageColumn();
            c7.HeaderText = "虚拟部门";
            c7.DefaultCellStyle.NullValue = null;

            DataGridViewImageColumn c8 = new DataGridViewImageColumn();
            c8.HeaderText = "生产部门";
            c8.DefaultCellStyle.NullValue = null;

            DataGridViewImageColumn c9 = new DataGridViewImageColumn();
            c9.HeaderText = "业务部门";
            c9.DefaultCellStyle.NullValue = null;

            DataGridViewImageColumn c10 = new DataGridViewImageColumn();
            c10.HeaderText = "测试部门";
            c10.DefaultCellStyle.NullValue = null;

            // c7 is the only status column given an explicit width; the others keep the default.
            c7.Width = 100;

            this.tgv.Columns.AddRange(new DataGridViewColumn[] { c1, c2, c3, c4 ,c5,c6,c7,c8,c9,c10});
            // Swapped in after `AddRange` so the first column's header draws the check icon
            // instead of text.
            c1.HeaderCell = new AttachmentColumnHeader(_imgList.Images[0]);
        }
        /// <summary>
        /// 填充树
        /// </summary>
        private void fillTree()
        {
            this.tgv.ExpandNodeAll();
            this.tgv.Rows.Clear();

            // A null or empty result leaves the grid cleared and empty.
            List<T_SYS_Department> depts= bllDepartmentManage.GetModel(ApplicationData.FC1);
            if (depts == null || depts.Count == 0) return;
            // Roots are departments whose `ParentCode` is "0". A department whose parent code is
            // neither "0" nor any fetched `DeptCode` is never shown.
            var topList = depts.Where(t => t.ParentCode == "0");
            foreach (var model in topList)
            {
                // Root rows fill only the status image; the virtual, production, business and test
                // cells stay null, so those columns are blank on top-level rows.
                var node = this.tgv.Nodes.Add(null, model.DeptName, model.Leader,model.DisplayCode, model.RowID, model.Status?_imgList.Images[0]:_imgList.Images[1],null,null,null,null);
                // Index 2 is the star icon used as every node's tree icon.
                node.ImageIndex = 2;
                addTreeChild(model.DeptCode, depts, node);
            }
            this.tgv.ExpandNodeAll();
        }
        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="parentCode"></param>
        /// <param name="list"></param>
        /// <param name="node"></param>
        private void addTreeChild(string parentCode, List<T_SYS_Department> list, TreeGridNode node)
        {
            // Scans the whole list for each node. For example, a root with code "01" gets every
            // record whose `ParentCode` is "01", and each of those is then searched for its own
            // children.
            var l = list.Where(t => t.ParentCode == parentCode);
            foreach (var model in l)
            {
                // Each boolean flag maps to image 0 (check) when true or image 1 (cross) when
                // false.
                var newNode = node.Nodes.Add(null, model.DeptName, model.Leader, model.DisplayCode, model.RowID, model.Status ? _imgList.Images[0] : _imgList.Images[1], model.IsVirtual ? _imgList.Images[0] : _imgList.Images[1], model.IsProduction ? _imgList.Images[0] : _imgList.Images[1], model.IsBusiness ? _imgList.Images[0] : _imgList.Images[1], model.IsTest ? _imgList.Images[0] : _imgList.Images[1]);
                newNode.ImageIndex = 2;
                // If `Add` returned null, grandchildren are attached to the current parent
                // instead.
                addTreeChild(model.DeptCode, list, newNode ?? node);
            }
        }

        /// <summary>
        /// 初始化ImageList
        /// </summary>
        private void initImageList()
        {
            ZrResources.bratalinFontAwesomeHelper f = new ZrResources.bratalinFontAwesomeHelper();
            // The image size is taken from the font size, so the icons are 16 by 16 pixels.
            f.FontSize = 16;
            _imgList = new ImageList();
            _imgList.ImageSize = new Size(f.FontSize, f.FontSize);
            // Index order matters: 0 is the check for true, 1 is the cross for false, and 2 is the
            // star node icon.
            _imgList.Images.Add(f.GetFontAwesome("fa-check"));
            _imgList.Images.Add(f.GetFontAwesome("fa-times"));
            _imgList.Images.Add(f.GetFontAwesome("fa-star"));

        }

        /// <summary>
        /// 子项添加接口
        /// </summary>
        public delegate void SelectedDepartmentHandler(T_SYS_Department model);

        /// <summary>
        /// 选定结果事件
        /// </summary>
        public event SelectedDepartmentHandler SelectedDepartmentEvent;
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string pCode = null;
            string pName = null;
            if (this.tgv.CurrentRow != null)
            {
                pCode = Convert.ToString(this.tgv.CurrentRow.Cells["部门编码"].Value);
                pName = Convert.ToString(this.tgv.CurrentRow.Cells["部门名称"].Value);
            }
            bool saved = false;
            // A null model opens the dialog for a new department.
            FormDeptmentEdit f = new FormDeptmentEdit(null);
            // `ShowDialog` blocks, so the handler has set `saved` before the check below runs.
            f.SetSaveResultEvent += new FormDeptmentEdit.SetSaveResultHandler((saveresult) => { saved = saveresult; });
            f.ShowDialog();
            if (saved) { fillTree(); }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.tgv.Rows.Count == 0) return;
            // All of the row handlers need a current row; with none, the click does nothing.
            if (this.tgv.CurrentRow == null) return;
            string rid = this.tgv.CurrentRow.Cells["RowID"].Value.ToString();
            // Reloads the record from the business layer by `RowID` and `FC1` instead of using the
            // values shown in the grid.
            var model= bllDepartmentManage.GetModel(rid, ApplicationData.FC1);
            bool saved = false;
            FormDeptmentEdit f = new FormDeptmentEdit(model);
            f.SetSaveResultEvent += new FormDeptmentEdit.SetSaveResultHandler((saveresult) => { saved = saveresult; });
            f.ShowDialog();
            if (saved) { fillTree(); }

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
           if (this.tgv.Rows.Count == 0) return;
            if (this.tgv.CurrentRow == null) return;
            // Only leaf nodes can be deleted; a node that still has children in the grid triggers
            // a warning instead.
            if(this.tgv.CurrentRow.Nodes.Count>0)
            {
                MsgShow.MsgWarm("请先删除子集。", "系统消息");
                return;
            }
            // Stops here if the user does not confirm.
            if (!MsgShow.MsgOK("确认删除所选项吗？", "系统消息")) return;
            string rid = this.tgv.CurrentRow.Cells["RowID"].Value.ToString();
            var deleted = bllDepartmentManage.Delete(rid);
            // The result is shown either way, but the tree is rebuilt only on success.
            Helper.ShowOperateResult(deleted);
            if(deleted)
            { fillTree(); }


        }
        /// <summary>
        /// 选定按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelected_Click(object sender, EventArgs e)
        {
            if (this.tgv.Rows.Count == 0) return;
            if (this.tgv.CurrentRow == null) return;
            string rid = this.tgv.CurrentRow.Cells["RowID"].Value.ToString();
            // The subscriber receives a record freshly loaded by `RowID`, not the grid values.
            var model = bllDepartmentManage.GetModel(rid, ApplicationData.FC1);
            SelectedDepartmentEvent(model);
            // Closing directly after raising the event returns control to the caller that opened
            // the form for selection.
            this.Close();
            return;

        }

        /// <summary>
        /// 权限设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetPermission_Click(object sender, EventArgs e)
        {
            if (this.tgv.Rows.Count == 0) return;
            if (this.tgv.CurrentRow == null) return;
            // Opens the permission configuration dialog keyed by this string; the current row is
            // only checked for presence.
            var f = new ZrCodePermission.FormZrCodePermissionConfigByOtherInfor("部门");
            f.ShowDialog();
        }

        /// <summary>
        /// 任务分配权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.tgv.Rows.Count == 0) return;
            if (this.tgv.CurrentRow == null) return;
            // Same dialog with a different key and a title to match the task-allot button that
            // invokes this handler.
            var f = new ZrCodePermission.FormZrCodePermissionConfigByOtherInfor("部门负责人");
            f.Text = "任务分配权限配置";
            f.ShowDialog();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, then lets the base form
            // clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.btnSelected = new ToolStripButton();
            this.btnSetPermission = new ToolStripButton();
            this.btnTaskAllot = new ToolStripButton();
            this.tgv = new TreeGridView();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgv)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnSelected,
            this.btnSetPermission,
            this.btnTaskAllot});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(871, 30);
            this.toolStripOperate.TabIndex = 60;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(44, 27);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(44, 27);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(44, 27);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnSelected
            // 
            this.btnSelected.ImageTransparentColor = Color.Magenta;
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Size = new Size(44, 27);
            this.btnSelected.Text = "选定";
            this.btnSelected.Click += new EventHandler(this.btnSelected_Click);
            // 
            // btnSetPermission
            // 
            this.btnSetPermission.ImageTransparentColor = Color.Magenta;
            this.btnSetPermission.Name = "btnSetPermission";
            this.btnSetPermission.Size = new Size(140, 27);
            this.btnSetPermission.Text = "检测项目权限配置";
            this.btnSetPermission.Click += new EventHandler(this.btnSetPermission_Click);
            // 
            // btnTaskAllot
            // 
            this.btnTaskAllot.ImageTransparentColor = Color.Magenta;
            this.btnTaskAllot.Name = "btnTaskAllot";
            this.btnTaskAllot.Size = new Size(140, 27);
            this.btnTaskAllot.Text = "任务分配权限配置";
            this.btnTaskAllot.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // tgv
            // 
            this.tgv.AllowUserToAddRows = false;
            this.tgv.AllowUserToDeleteRows = false;
            this.tgv.Dock = DockStyle.Fill;
            this.tgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.tgv.ImageList = null;
            this.tgv.Location = new Point(0, 30);
            this.tgv.Margin = new Padding(2);
            this.tgv.Name = "tgv";
            this.tgv.ReadOnly = true;
            this.tgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.tgv.Size = new Size(871, 403);
            this.tgv.TabIndex = 61;
            // 
            // FormDepartmentManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(871, 433);
            this.Controls.Add(this.tgv);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new Point(0, 0);
            this.Margin = new Padding(2);
            this.Name = "FormDepartmentManage";
            this.Text = "部门管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgv)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// 自定义附件列
        /// </summary>
        internal class AttachmentColumnHeader : DataGridViewColumnHeaderCell
        {
            /// <summary>
            /// 图片对象
            /// </summary>
            public Image _image;
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="img">图片对象</param>
            public AttachmentColumnHeader(Image img)
            {
                // Keeps the image to draw on every paint of this header.
                _image = img;

            }

            /// <summary>
            /// 绘制单元格
            /// </summary>
            /// <param name="graphics"></param>
            /// <param name="clipBounds"></param>
            /// <param name="cellBounds"></param>
            /// <param name="rowIndex"></param>
            /// <param name="dataGridViewElementState"></param>
            /// <param name="value"></param>
            /// <param name="formattedValue"></param>
            /// <param name="errorText"></param>
            /// <param name="cellStyle"></param>
            /// <param name="advancedBorderStyle"></param>
            /// <param name="paintParts"></param>
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                // Paints the normal header background and borders first, then draws the image on
                // top, 4 pixels in from the left and 2 down from the top.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                graphics.DrawImage(_image, cellBounds.X + 4, cellBounds.Y + 2);
            }
            /// <summary>
            /// 获取数据
            /// </summary>
            /// <param name="rowIndex"></param>
            /// <returns></returns>
            protected override object GetValue(int rowIndex)
            {
                // Returning null leaves the header with no text, so only the drawn image shows.
                return null;
            }
        }
    }
}
