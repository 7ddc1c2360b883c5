/*
 * Builds a WinForms form at runtime, either as a modal top-level window or embedded in a parent
 * control, through a chain of virtual steps that subclasses can override. ShowFormForChild and
 * ShowFormForModal first call InitFormInfo to size the form, then InitBaseForm to create it, then
 * AddOtherControlsAndShow to display it and return its Tag string. InitBaseForm lays out a filled
 * main panel holding a tool strip panel, an optional condition panel and a content panel. It also
 * fills ImgListButton24, which the tool buttons made by InitToolsButton index into, so it must run
 * before InitToolsButton. Factory methods supply styled buttons, a read-only numbered and striped
 * DataGridView, a TreeGridView, and a PageControl for paging a grid.
 */
using AdvancedDataGridView;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZrApplicationMap;
using BRARITOR.Base.DbPage;
using ZrResources;

namespace BRARITOR.Base.DynamicFormBase
{
    /// <summary>
    /// 窗体操作
    /// </summary>
    public class bratalinDynamicFormBase : IzsbDynamicFormBase
    {
        // 主要用于表字段
        public string TableFieldsForSQL;
        public string TableFieldsForPageSQLHeadText;
        public string TableName;

        /// <summary>
        /// 菜单按钮与Panel右上方按钮计的Image集
        /// </summary>
        public ImageList ImgListButton24;

        /// <summary>
        /// 顶部Button的高度
        /// </summary>
        private readonly int _topButtonHeight = 30;
        /// <summary>
        /// 相对顶部的距离
        /// </summary>
        private readonly int _topMargin = 5;
        private PageInfo _pageInfo;

        public PageInfo PageInfo { get => _pageInfo; set => _pageInfo = value; }

        // 用于工具条的按钮
        public Form zdForm;
        /// <summary>
        /// 窗体上的工具按钮与控件条
        /// </summary>
        public Panel PanelTool;
        /// <summary>
        /// 条件控件
        /// </summary>
        public TableLayoutPanel TablePanelCondition;
        /// <summary>
        /// 窗体内容区域
        /// </summary>
        public Panel PanelContent;
        /// <summary>
        /// 工具按钮
        /// </summary>
        public ToolsButton toolsButton;

        #region 窗体初始操作
        /// <summary>
        /// 初始化窗体基础信息结构体结构
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        public virtual bratalinDynamicFormBaseInfo InitFormInfo(Control parent, Size percent)
        {
            // Fields not assigned below keep the value from default. For example, isMax is only
            // set (to false) in the modal branch, and Text stays unset for modal forms.
            bratalinDynamicFormBaseInfo info = default;
            info.PanelToolHeight = 40;
            info.PanelCondition = 100;
            info.FormFont = new Font("宋体", 12);
            if (parent == null)
            {
                info.isMax = false;
                info.isChild = false;
                // For modal forms, NotCloseButton stays true, so InitBaseForm adds no in-panel
                // close button and the window is closed through its own title bar.
                info.NotCloseButton = true;
                // Multiplying before dividing keeps the percentage from truncating to zero. On a
                // 1920x1080 screen with 66, this gives 1920*66/100 = 1267 by 1080*66/100 = 712
                // after integer division.
                info.WidthHeight = new Size((Screen.PrimaryScreen.Bounds.Width * percent.Width / 100), (Screen.PrimaryScreen.Bounds.Height * percent.Height / 100));
            }
            else //TabPage
            {
                // The parent's Tag must be set, because ToString is called on it and the result
                // becomes the form title.
                info.Text = parent.Tag.ToString();
                info.WidthHeight = new Size(parent.Width, parent.Height);
                info.parent = parent;
                info.isChild = true;
                info.NotCloseButton = false;
            }
            return info;
        }

        /// <summary>
        /// 初始化窗体基本内容
        /// </summary>
        /// <param name="bi"></param>
        public virtual void InitBaseForm(bratalinDynamicFormBaseInfo bi)
        {
            zdForm = new Form();
            zdForm.Icon = ApplicationData.AppIcon;
            zdForm.Tag = "{result:0}";
            zdForm.Text = bi.Text;
            zdForm.Size = bi.WidthHeight;
            zdForm.Font = bi.FormFont;
            zdForm.BackColor = Color.White;
            zdForm.StartPosition = FormStartPosition.CenterScreen;

            // A form must have TopLevel set to false before it can be given a non-form Parent, so
            // only the modal path keeps it top-level with taskbar, minimize and maximize buttons
            // hidden.
            if (bi.parent == null)
            {
                zdForm.TopLevel = true;
                zdForm.ShowInTaskbar = false;
                zdForm.MaximizeBox = false;
                zdForm.MinimizeBox = false;
            }
            else
            {
                zdForm.TopLevel = false;
            }

            if (bi.isChild)
            {
                zdForm.FormBorderStyle = FormBorderStyle.None;

                // A Form parent is used as the MDI parent, which WinForms only accepts when that
                // form is an MDI container. Any other control becomes the direct Parent.
                if (bi.parent is Form)
                {
                    zdForm.MdiParent = bi.parent as Form;
                }
                else
                {
                    zdForm.Parent = bi.parent;
                }
            }

            if (bi.isMax)
            {
                zdForm.WindowState = FormWindowState.Maximized;
            }

            // Dock Fill overrides the screen-sized Height and Width once layout runs.
            Panel PanelMain = new Panel();
            PanelMain.Parent = zdForm;
            PanelMain.BackColor = Color.White;
            PanelMain.Dock = DockStyle.Fill;
            PanelMain.Height = Screen.PrimaryScreen.Bounds.Height;
            PanelMain.Width = Screen.PrimaryScreen.Bounds.Width;

            // Docking is applied from the last added control outward. PanelTool is added last, so
            // it takes the very top, the condition panel sits below it, and PanelContent, added
            // first, fills what remains. The Location set on the next line is replaced by Dock
            // Fill.
            PanelContent = new Panel();
            PanelContent.Parent = PanelMain;
            PanelContent.BackColor = Color.White;
            PanelContent.Location = new Point(0, bi.PanelToolHeight);
            PanelContent.Dock = DockStyle.Fill;

            // A PanelCondition of zero or less skips the condition panel and leaves
            // TablePanelCondition unset. InitFormInfo always supplies 100, so this only happens
            // when an override changes that value.
            if (bi.PanelCondition > 0)
            {
                TablePanelCondition = new TableLayoutPanel();
                TablePanelCondition.Height = bi.PanelCondition;
                TablePanelCondition.Parent = PanelMain;
                TablePanelCondition.Dock = DockStyle.Top;
            }

            PanelTool = new Panel();
            PanelTool.Dock = DockStyle.Top;
            PanelTool.BackColor = Color.White;
            PanelTool.Height = bi.PanelToolHeight;
            PanelTool.Parent = PanelMain;

            if (!bi.NotCloseButton)
            {

                Button btnClose = GetButton("", ZrResources.Properties.Button.Close24);
                btnClose.Parent = PanelTool;
                btnClose.Size = new Size(30, _topButtonHeight);
                btnClose.ImageAlign = ContentAlignment.MiddleCenter;
                btnClose.FlatAppearance.BorderSize = 0;
                new ToolTip().SetToolTip(btnClose, "关闭");
                // The x position is computed once from the form width at this point. With the
                // default top-left anchor, the button does not move when the form is resized
                // later.
                btnClose.Location = new Point(zdForm.Width - 32, _topMargin);
                btnClose.Click += (s, e) =>
                {
                    // Closing assumes the form sits in a Panel inside a TabPage of a TabControl.
                    // Removing that tab page takes the embedded form off screen; any other parent
                    // chain makes one of these casts null.
                    Panel tpPanel = zdForm.Parent as Panel;
                    TabPage tp = tpPanel.Parent as TabPage;
                    TabControl tc = tp.Parent as TabControl;
                    tc.TabPages.Remove(tp);
                };
            }

            bratalinFontAwesomeHelper zs;

            // The order of Add calls defines the image indexes used by GetButton(text, index): 0
            // refresh, 1 plus, 2 edit, 3 trash, 4 save, 5 reply. Inserting an icon shifts every
            // later index.
            ImgListButton24 = new ImageList();
            ImgListButton24.ImageSize = new Size(24, 24);

            zs = new bratalinFontAwesomeHelper();
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-refresh"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-plus"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-edit"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-trash"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-save"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-reply"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-check"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-info"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-angle-double-up"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-angle-up"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-angle-down"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-angle-double-down"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-folder"));
            ImgListButton24.Images.Add(zs.GetFontAwesome("fa-trash-o"));
        }

        /// <summary>
        /// 窗体类型1：作为子窗体出现
        /// </summary>
        public virtual void ShowFormForChild(Control parent)
        {
            // The size argument is ignored when a parent is given, because InitFormInfo then takes
            // the parent's width and height.
            InitBaseForm(InitFormInfo(parent, new Size(0, 0)));
            AddOtherControlsAndShow();
        }

        /// <summary>
        /// 窗体类型2:作为模式窗体出现：
        /// </summary>
        public virtual string ShowFormForModal()
        {
            // The modal form is 66 percent of the primary screen in each direction.
            InitBaseForm(InitFormInfo(null, new Size(66, 66)));
            return AddOtherControlsAndShow();
        }

        /// <summary>
        /// 添加其他设定值后，显示窗体
        /// </summary>
        public virtual string AddOtherControlsAndShow()
        {
            // A form with no Parent is shown with ShowDialog, which blocks until it closes, so the
            // returned Tag reflects what was stored while it was open. Embedded and MDI child
            // forms have a Parent and use Show, which returns at once, so the Tag is normally
            // still "{result:0}".
            if (zdForm.Parent == null)
            {
                zdForm.ShowDialog();
            }
            else
            {
                zdForm.Show();
            }
            return zdForm.Tag.ToString();
        }

        /// <summary>
        /// 初始化窗体标题
        /// </summary>
        /// <param name="Text">窗体文本</param>
        /// <param name="op">操作类型</param>
        public virtual void InitFormText(string Text, OperateType op)
        {
            // List and ReadOnly fall to the default branch, so the title becomes the text followed
            // by empty brackets, for example "订单[]".
            string oStr = string.Empty;
            switch (op)
            {
                case OperateType.Add:
                    oStr = "新增";
                    break;
                case OperateType.Update:
                    oStr = "修改";
                    break;
                default:
                    break;
            }
            zdForm.Text = $"{Text}[{oStr}]";
        }

        /// <summary>
        /// 初始化工具按钮
        /// </summary>
        public virtual void InitToolsButton(Control parent, ToolsSet ts)
        {

            // Buttons are 80 pixels wide on a 90-pixel step, leaving 10-pixel gaps. Their x
            // positions are 10, 100, 190, 280, 370 and 460.
            Size baseSize = new Size(80, _topButtonHeight);
            int left = 10, margin = 90;
            switch (ts)
            {
                case ToolsSet.Normal:
                    createButtonsForNormal(parent, baseSize, left, margin);
                    break;
                case ToolsSet.NormalAndSave:
                    createButtonsForNormalAndSave(parent, baseSize, left, margin);
                    break;
                case ToolsSet.Save:
                    createButtonsForSave(parent, baseSize, left, margin);
                    break;
                case ToolsSet.Select:
                    createButtonsForSelect(parent, baseSize, left, margin);
                    break;
                default:
                    break;
            }
        }
        private void createButtonsForNormalAndSave(Control parent, Size size, int left, int margin)
        {
            // Resetting toolsButton to default leaves every button outside the chosen set null, so
            // event-binding code must check each field before use.
            toolsButton = default;
            toolsButton.btnRefresh = GetButton("刷新", 0);
            toolsButton.btnAdd = GetButton("增加", 1);
            toolsButton.btnModify = GetButton("修改", 2);
            toolsButton.btnDelete = GetButton("删除", 3);
            toolsButton.btnSave = GetButton("保存", 4);
            toolsButton.btnCancel = GetButton("取消", 5);

            setToolsButton(parent, toolsButton.btnRefresh, size, new Point(left, _topMargin));
            setToolsButton(parent, toolsButton.btnAdd, size, new Point(left + margin, _topMargin));
            setToolsButton(parent, toolsButton.btnModify, size, new Point(left + margin * 2, _topMargin));
            setToolsButton(parent, toolsButton.btnDelete, size, new Point(left + margin * 3, _topMargin));
            setToolsButton(parent, toolsButton.btnSave, size, new Point(left + margin * 4, _topMargin));
            setToolsButton(parent, toolsButton.btnCancel, size, new Point(left + margin * 5, _topMargin));
        }

        private void createButtonsForNormal(Control parent, Size size, int left, int margin)
        {
            toolsButton = default;
            toolsButton.btnRefresh = GetButton("刷新", 0);
            toolsButton.btnAdd = GetButton("增加", 1);
            toolsButton.btnModify = GetButton("修改", 2);
            toolsButton.btnDelete = GetButton("删除", 3);

            setToolsButton(parent, toolsButton.btnRefresh, size, new Point(left, _topMargin));
            setToolsButton(parent, toolsButton.btnAdd, size, new Point(left + margin, _topMargin));
            setToolsButton(parent, toolsButton.btnModify, size, new Point(left + margin * 2, _topMargin));
            setToolsButton(parent, toolsButton.btnDelete, size, new Point(left + margin * 3, _topMargin));
        }
        private void createButtonsForSave(Control parent, Size size, int left, int margin)
        {
            toolsButton = default;
            toolsButton.btnSave = GetButton("保存", 4);
            toolsButton.btnCancel = GetButton("取消", 5);

            setToolsButton(parent, toolsButton.btnSave, size, new Point(left, _topMargin));
            setToolsButton(parent, toolsButton.btnCancel, size, new Point(left + margin, _topMargin));
        }

        private void createButtonsForSelect(Control parent, Size size, int left, int margin)
        {
            toolsButton = default;
            // The Select set reuses the btnSave slot and save icon 4 for its 确定 button.
            toolsButton.btnSave = GetButton("确定", 4);
            toolsButton.btnCancel = GetButton("取消", 5);

            setToolsButton(parent, toolsButton.btnSave, size, new Point(left, _topMargin));
            setToolsButton(parent, toolsButton.btnCancel, size, new Point(left + margin, _topMargin));
        }

        private void setToolsButton(Control parent, Button btn, Size btnSize, Point location)
        {
            btn.Parent = parent;
            btn.Size = btnSize;
            btn.Location = location;
            // Attaching ImgListButton24 here lets the index stored by GetButton pick its icon. The
            // list is built in InitBaseForm, so it must have run before this point.
            btn.ImageList = ImgListButton24;
        }
        /// <summary>
        /// 工具按钮绑定事件
        /// </summary>
        public virtual void InitToolsButtonEvent()
        {
        }

        /// <summary>
        /// 获取翻页控件及事件
        /// </summary>
        /// <returns></returns>
        public virtual PageControl GetPageControl(DataGridView dgv, PageInfo pi)
        {
            // Constructing the PageControl builds its panel and handlers. The caller still has to
            // take the panel from pc.GetPageControl() and place it on the form.
            PageControl pc = new PageControl(dgv, pi);
            return pc;
        }

        /// <summary>
        /// 初始化DataGridView，默认绑定相关事件
        /// </summary>
        /// <returns></returns>
        public virtual DataGridView GetDataGridView()
        {
            DataGridView dgv = new DataGridView();
            // ReadOnly together with EditProgrammatically stops users from editing cells, while
            // code can still change values.
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.BackgroundColor = Color.White;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgv.RowPostPaint += (s, e) =>
            {
                // The row number is drawn right-aligned in the header, inset 4 pixels from its
                // right edge. RowIndex is zero-based, so the first row shows 1, and a grid rebound
                // to each page's table starts again at 1.
                Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font, rectangle, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            };

            dgv.DataBindingComplete += (s, e) =>
            {
                Color clr = Color.FromArgb(146, 222, 176);
                // After each binding, rows 0, 2, 4 and so on get the light green background;
                // odd-index rows keep the default colour.
                for (int i = 0; i < dgv.Rows.Count; i += 2)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = clr;
                }
            };
            return dgv;
        }

        /// <summary>
        /// Button 初始化执行 初始化边框1，边框颜色（0,120,215)，背景白色
        /// </summary>
        public virtual Button GetButton(string Text)
        {
            // Shared base for both overloads below: flat style, 1-pixel blue border and white
            // background. The overloads then move the text to the right to leave room for an image
            // on the left.
            Button btn = new Button();
            btn.Text = Text;
            btn.TextAlign = ContentAlignment.MiddleCenter;
            btn.BackColor = Color.White;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 1;
            btn.FlatAppearance.BorderColor = Color.FromArgb(0, 120, 215);
            return btn;
        }
        /// <summary>
        /// 功能按钮带图片
        /// </summary>
        public virtual Button GetButton(string Text, int imgIndex)
        {
            // The index only selects an image once an ImageList is attached, as setToolsButton
            // does for the tool buttons.
            Button btn = GetButton(Text);
            btn.ImageIndex = imgIndex;
            btn.ImageAlign = ContentAlignment.MiddleLeft;
            btn.TextAlign = ContentAlignment.MiddleRight;
            return btn;
        }
        /// <summary>
        /// 功能按钮带图片
        /// </summary>
        public virtual Button GetButton(string Text, Image img)
        {
            // Uses the Image directly with no ImageList, which is how the close button gets its
            // icon.
            Button btn = GetButton(Text);
            btn.Image = img;
            btn.ImageAlign = ContentAlignment.MiddleLeft;
            btn.TextAlign = ContentAlignment.MiddleRight;
            return btn;
        }
        /// <summary>
        /// 返回一个空的ToolStrip
        /// </summary>
        /// <returns></returns>
        public virtual ToolStrip GetToolStrip(string Text, Image img)
        {
            ToolStrip ts = new ToolStrip();
            return ts;
        }
        /// <summary>
        /// 返回一个树型表
        /// </summary>
        /// <returns></returns>
        public virtual TreeGridView GetTreeGridView()
        {
            // Paints the same row-number header as GetDataGridView, but without read-only mode,
            // fill column sizing or row striping, and with cell borders removed.
            TreeGridView tgv = new TreeGridView();
            tgv.AllowUserToAddRows = false;
            tgv.AllowUserToDeleteRows = false;
            tgv.BackgroundColor = Color.White;
            tgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            tgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
            tgv.RowPostPaint += (s, e) =>
            {
                Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, tgv.RowHeadersWidth - 4, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), tgv.RowHeadersDefaultCellStyle.Font, rectangle, tgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            };
            return tgv;
        }
        #endregion

        #region 辅助结构体与枚举

        /// <summary>
        /// Value type stored in the toolsButton field. Assigning through toolsButton.btnX therefore
        /// updates that field itself, while a copy taken into a local would not follow later
        /// changes.
        /// </summary>
        public struct ToolsButton
        {
            public Button btnRefresh;
            public Button btnAdd;
            public Button btnModify;
            public Button btnDelete;
            public Button btnSave;
            public Button btnCancel;
        }
        /// <summary>
        /// Only Add and Update change the title text in InitFormText.
        /// </summary>
        public enum OperateType
        {
            List,
            Add,
            Update,
            ReadOnly
        }
        /// <summary>
        /// Selects which buttons InitToolsButton creates and lays out from left to right in the
        /// listed order.
        /// </summary>
        public enum ToolsSet
        {
            Normal, //刷新、增加、修改、删除
            NormalAndSave, //刷新、增加、修改、删除、保存、取消
            Save,   //保存、取消
            Select  //确定、取消
        }
        #endregion
    }
}
