/*
 * Runs a form for managing a test tree, with a master tree loaded from T_BASE_JCTree on the right
 * and a company tree loaded from T_BASE_JCTreeForUser for ApplicationData.FC1 on the left. Users
 * drag master nodes into the company tree, rename nodes, add folders, delete, reorder and enable
 * or disable nodes. Each edit changes TestItem objects that are shared between the company tree's
 * node Tags and _listUserTestItemsTree, and sets RowID to 0 for new rows, IsUpdate for changed
 * rows and IsDel for deleted rows. Nothing is written until Save, which repairs parent and child
 * consistency, builds SQL from the list, runs it in a transaction and reloads the company tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.DynamicFormBase;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace LorvoVel
{
    /// <summary>
    /// 检测树管理
    /// </summary>
    public class TestItemsTreeManage : bratalinDynamicFormBase, IzsbDynamicFormBase
    {
        #region 字段

        /// <summary>
        /// Master tree, filled once at start. It acts only as a drag source; its drop handler
        /// refuses every drop.
        /// </summary>
        TreeView _tvSystem;
        /// <summary>
        /// 用户树
        /// </summary>
        TreeView _tvUser;
        /// <summary>
        /// One image list shared by both trees. It must exist before either tree is created,
        /// because each tree copies this reference at construction.
        /// </summary>
        ImageList _imgList;
        /// <summary>
        /// Context menu shown only for the company tree. Every item acts on _tvUser.SelectedNode.
        /// </summary>
        ContextMenuStrip _cms;

        /// <summary>
        /// Working set behind the company tree and the only input to Save. Deleted entries stay
        /// here with IsDel set rather than being removed. After a drop, node Tags are switched to
        /// the matching entry here, so edits to a node's Tag also change the row that gets saved.
        /// </summary>
        List<TestItem> _listUserTestItemsTree;

        /// <summary>
        /// Loads rows from a table and builds TreeNodes from them. It also sets a node's image from
        /// its TestItem.
        /// </summary>
        TestItemsTreeHelper _testItemsTreeHelper;
        /// <summary>
        /// Supplies the tree image list and turns the working set into save SQL.
        /// </summary>
        JCTreeHelper _jcTreeHelper;

        /// <summary>
        /// Toolbar label for short messages. It is created in initOtherButtons and shown and hidden
        /// by setShowMessage.
        /// </summary>
        Label lblFormMessage;

        /// <summary>
        /// 窗体消息定时器
        /// </summary>
        Timer timFormMessage;

        /// <summary>
        /// Split view: Panel1 holds the company tree and Panel2 holds the master tree.
        /// </summary>
        SplitContainer _sc;

        #endregion

        /// <summary>
        /// Formats the value of a new weak-tracking GCHandle for o as hex. The number identifies
        /// the handle, not where the object sits in memory.
        /// </summary>
        private string getMemory(object o)
        {
            GCHandle h = GCHandle.Alloc(o, GCHandleType.WeakTrackResurrection);
            IntPtr addr = GCHandle.ToIntPtr(h);
            return "0x" + addr.ToString("X");
        }
        public TestItemsTreeManage()
        {
            // Table name handed to the base form. The trees still pass their own table names to
            // the helper explicitly.
            this.TableName = "T_BASE_JCTree";
        }

        public override bratalinDynamicFormBaseInfo InitFormInfo(Control parent, Size percent)
        {
            bratalinDynamicFormBaseInfo bratalinFormInfo = base.InitFormInfo(parent, percent);
            // Reserves 40 pixels for the condition panel, matching the height that
            // initPanelCondition gives the search row.
            bratalinFormInfo.PanelCondition = 40;
            return bratalinFormInfo;
        }

        /// <summary>
        /// 检测树管理
        /// </summary>
        public override string AddOtherControlsAndShow()
        {
            this.zdForm.Text = "检测树管理";
            _testItemsTreeHelper = new TestItemsTreeHelper();
            _jcTreeHelper = new JCTreeHelper();

            // The image list is built before the trees because both trees read _imgList when they
            // are created.
            initImageList();
            initContextMenuStrip(0);

            // The master tree must be set up first, because it creates _sc and the company tree is
            // placed in _sc.Panel1.
            initTestItemsTreeSystem();
            initTestItemsTreeUser();
            initTestItemsRemark();
            // Handlers are attached after the trees exist. The same drag handlers go on both
            // trees, and the drop handler decides what to do by checking which tree raised it.
            initTestItemsTreeUserRightButtonEvent();
            initTestItemsTreeDragEvent(_tvUser);
            initTestItemsTreeDragEvent(_tvSystem);

            // Builds the keyword search row above the trees. It filters only the company tree.
            initPanelCondition();

            //按钮
            base.InitToolsButton(this.PanelTool, bratalinDynamicFormBase.ToolsSet.Save);
            // Only Save is used on the toolbar, so Cancel is hidden.
            toolsButton.btnCancel.Visible = false;

            //保存
            initSaveUserTree();

            //初始化其他按钮
            initOtherButtons();


            // Shows the form without blocking, after every control and handler is in place.
            TestItemsTreeManageFromShow();

            // The Tag value returned by TestItemsTreeManageFromShow is not passed on; this method
            // always returns an empty string.
            return "";
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public string TestItemsTreeManageFromShow()
        {
            //返回这个新实例需要加载 Form.Close 或  Form.Show
            zdForm.MaximizeBox = true;
            // Enables minimise and maximise and lists the window in the taskbar before it is
            // shown.
            zdForm.MinimizeBox = true;
            zdForm.ShowInTaskbar = true;

            // Show does not block, so this method returns while the window stays open.
            zdForm.Show();

            // zdForm.Tag must be set by this point; calling ToString on a null Tag throws
            // NullReferenceException.
            return zdForm.Tag.ToString();
        }

        #region 其他界面元素加载

        /// <summary>
        /// 初始化消息通知
        /// </summary>
        void initOtherButtons()
        {
            // The label fills the tool panel and centres its bold text. setShowMessage later sets
            // its text, colour and visibility.
            lblFormMessage = new Label();
            lblFormMessage.Parent = this.PanelTool;
            lblFormMessage.Dock = DockStyle.Fill;
            lblFormMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblFormMessage.Font = new Font(this.zdForm.Font.FontFamily, this.zdForm.Font.Size, FontStyle.Bold);
        }
        #endregion

        #region 初始化检测树及其事件

        /// <summary>
        /// 初始化检测树系统树
        /// </summary>
        void initTestItemsTreeSystem()
        {
            // The split container is docked into the content panel. The company tree goes in
            // Panel1 and the master tree in Panel2.
            _sc = new SplitContainer();
            _sc.Dock = DockStyle.Fill;
            _sc.Width = 800;
            _sc.Orientation = Orientation.Vertical;
            // With a width of 800 and a splitter distance of 400, the two panels start at equal
            // size.
            _sc.SplitterDistance = 400;
            _sc.Parent = this.PanelContent;
            
            GroupBox groupbox = new GroupBox();
            groupbox.Text = "综合树";
            groupbox.Parent = _sc.Panel2;
            groupbox.Dock = DockStyle.Fill;
            groupbox.Width = 400;


            _tvSystem = new TreeView();

            _tvSystem.ImageList = _imgList;
            _tvSystem.Parent = groupbox;
            _tvSystem.Dock = DockStyle.Fill;
            // Drops are allowed only so that DragDrop fires; the handler then refuses them with an
            // error message.
            _tvSystem.AllowDrop = true;

            // The loaded list is not kept anywhere, so master data lives only in the nodes' Tags.
            var list = _testItemsTreeHelper.GetAllTestItmes("T_BASE_JCTree", null);
            _testItemsTreeHelper.FillTree(_tvSystem, list, null);
            


        }
        /// <summary>
        /// 初始化企业树
        /// </summary>
        void initTestItemsTreeUser()
        {
            GroupBox groupbox = new GroupBox();
            groupbox.Text = "企业树";
            groupbox.Parent = _sc.Panel1;
            groupbox.Dock = DockStyle.Fill;
            groupbox.Width = 400;

            _tvUser = new TreeView();
            // Tooltips are enabled so that node tooltip text can show on hover.
            _tvUser.ShowNodeToolTips = true;
            _tvUser.ImageList = _imgList;
            _tvUser.Parent = groupbox;
            _tvUser.Dock = DockStyle.Fill;

            // AllowDrop also serves as the edit switch: the right-click handler opens the menu
            // only while it is true.
            _tvUser.AllowDrop = true;

            fillTestItemsTreeUser();
        }

        //用于存储增、删、改、查等操作
        /// <summary>
        /// 装载企业数据
        /// </summary>
        void fillTestItemsTreeUser()
        {
            // Replaces the working set with a fresh load for the current FC1 and rebuilds the
            // tree. Any pending flags on the old list are dropped. This runs at start and after
            // each successful save.
            _listUserTestItemsTree = _testItemsTreeHelper.GetAllTestItmes("T_BASE_JCTreeForUser", ApplicationData.FC1);
            _testItemsTreeHelper.FillTree(_tvUser, _listUserTestItemsTree, null);
        }

        /// <summary>
        /// 使用说明
        /// </summary>
        void initTestItemsRemark()
        {
            GroupBox groupbox = new GroupBox();
            groupbox.Text = "使用说明";
            groupbox.Parent = this.PanelContent;
            groupbox.Dock = DockStyle.Right;
            groupbox.Width = 300;

            TextBox txb = new TextBox();
            txb.Multiline = true;
            txb.Parent = groupbox;
            txb.Dock = DockStyle.Fill;
            txb.BackColor = Color.SkyBlue;
            txb.ReadOnly = true;
            // Shows the two usage rules: one test item per category, and changes take effect only
            // after Save.
            txb.Text = string.Format("{0}{1}{2}" , "1.一个检测项目只能在一个分类下", Environment.NewLine, "2.所有操作需要在保存后才能生效");
        }

        /// <summary>
        /// 关键字搜索
        /// </summary>
        void initPanelCondition()
        {
            this.TablePanelCondition.Height = 40;
            TableLayoutPanelHelper helper = new TableLayoutPanelHelper(this.TablePanelCondition);
            // One 40-pixel row with columns of 80, 300 and 80 for the label, the keyword box and
            // the fuzzy-match checkbox.
            helper.InitTableRowAndColumns(new int[] { 80, 300, 80 }, 40, 1);
            helper.TableInsertLabel("关键字", 0, 0);

            // Adds a stretching TextBox to the given cell of the condition table and returns it.
            Func<int, int, TextBox> func = (rowID, colID) =>
            {
                TextBox txb = new TextBox();
                txb.Dock = DockStyle.Fill;

                txb.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                this.TablePanelCondition.Controls.Add(txb);
                this.TablePanelCondition.SetRow(txb, rowID);
                this.TablePanelCondition.SetColumn(txb, colID);
                return txb;
            };

            var txbKey = func(0, 1);
            txbKey.SetPlaceholder("名称/拼音/拼音首字母/ZrCode");
            CheckBox ckbLike = new CheckBox();
            ckbLike.Text = "模糊匹配";
            // Fuzzy matching is on by default.
            ckbLike.Checked = true;
            helper.TableInsertControl(ckbLike, 0, 2);

            // Rebuilds the company tree from a filtered view of the working set. Matched test
            // items are shown together with their ancestor folders.
            Action serach = () =>
            {
                var key = txbKey.TextWithoutPlaceholder();
                // An empty keyword clears the search by rebuilding the tree from the whole working
                // set.
                if (string.IsNullOrEmpty(key))
                {//清除搜索
                    _testItemsTreeHelper.FillTree(_tvUser, _listUserTestItemsTree, null);
                }
                else
                {
                    // Only test items (IsCheckClass) are matched. Folders appear only as ancestors
                    // of matches.
                    var items = _listUserTestItemsTree.Where(p => p.IsCheckClass);
                    if (ckbLike.Checked)
                    {
                        // Fuzzy mode matches a substring in any of the name, custom name, pinyin,
                        // pinyin initials or ZRCode.
                        items = items.Where(p => p.Name.Contains(key) || p.CustomName.Contains(key) || p.PinYin.Contains(key) || p.PinYinFirst.Contains(key) || p.ZRCode.Contains(key));
                    }
                    else
                    {
                        // Exact mode needs one of the names or pinyin fields to equal the key,
                        // while ZRCode is still matched as a substring.
                        items = items.Where(p => p.Name == key || p.CustomName == key || p.PinYin == key || p.PinYinFirst == key || p.ZRCode.Contains(key));
                    }

                    //补上检测项目的上级检测分类
                    var newItems = new List<TestItem>();
                    // Each match is added, then its ancestors are added unless its parent is
                    // already present. Example: item X under F2 under F1 gives X, F2, F1; a later
                    // match Y under F2 finds F2 and adds only itself.
                    foreach (var item in items)
                    {
                        newItems.Add(item);
                        // SingleOrDefault checks whether the parent is already in the result
                        // before walking up.
                        var first = newItems.SingleOrDefault(p=>p.Code == item.ParentCode);
                        if (first==null)
                        {
                            getParent(_listUserTestItemsTree, item.ParentCode, ref newItems);
                        }
                    }
                    // FillTree gets a flat list of matches plus ancestors and builds the hierarchy
                    // from it.
                    _testItemsTreeHelper.FillTree(_tvUser, newItems, null);
                    // The tree is expanded so that every match is visible.
                    _tvUser.ExpandAll();
                }
            };

            // The search runs only on Enter, not while the user types.
            txbKey.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    serach();
                }
            };
            // Toggling fuzzy matching runs the search again at once with the current key.
            ckbLike.CheckedChanged += (s, e) => serach();

        }

        /// <summary>
        /// 右键操作
        /// </summary>
        void initTestItemsTreeUserRightButtonEvent()
        {
            _tvUser.NodeMouseClick += (s, e) =>
            {
                // Only right clicks open the menu.
                if (e.Button != MouseButtons.Right) return;
                if (!_tvUser.AllowDrop) return;//未开启编辑状态时不允许进行编辑
                // The clicked node is selected first, because every menu action works on
                // SelectedNode.
                if (e.Node != null) //选中右击的那个节点
                    _tvUser.SelectedNode = e.Node;
                // The menu opens at the click point, relative to the tree.
                _cms.Show(_tvUser, e.X, e.Y);
            };
        }

        /// <summary>
        /// 拖动
        /// 这里还涉及到返回的数据的解析
        /// </summary>
        void initTestItemsTreeDragEvent(TreeView tv)
        {
            // A drag of any node starts a Move that carries the TreeNode itself as the data.
            tv.ItemDrag += (s, e) =>
            {
                tv.DoDragDrop(e.Item, DragDropEffects.Move);
            };
            // Every drag entering either tree is accepted. The rules are applied only on drop.
            tv.DragEnter += (s, e) => e.Effect = DragDropEffects.Move;
            // Drop handler. It reorders inside the company tree, copies from the master tree into
            // the company tree, and refuses everything else.
            tv.DragDrop += (s, e) =>
            {
                Type t = typeof(TreeNode);
                // Drops that do not carry a TreeNode are ignored.
                if (!e.Data.GetDataPresent(t))
                    return;
                //得到被拖拽的节点
                TreeNode node = (TreeNode)e.Data.GetData(t);

                // The master tree only serves as a drag source. Dropping its own nodes or the
                // company tree's nodes onto it is refused.
                if (s == _tvSystem)
                {
                    // Refuses the drop with an error message when the master tree is the target.
                    MsgShow.MsgError("非法操作.", "系统消息");
                    return;
                }

                //得到拖拽的节点所在的 TreeView 对象的坐标【注意需要转换】
                Point point = ((TreeView)s).PointToClient(new Point(e.X, e.Y));

                //获取放置（某某）位置处的节点
                TreeNode targetNode = ((TreeView)s).GetNodeAt(point);

                //克隆节点
                TreeNode copyNode = (TreeNode)node.Clone();
                //先判断企业树

                if (s == _tvUser && node.TreeView == _tvUser)
                {
                    //企业树也不是随便想怎么拖就怎么拖的
                    if (targetNode == null) return;

                    //企业树内只允许拖拽检测项目
                    if (!(node.Tag as TestItem).IsCheckClass) return;


                    //1 同级不处理且不允许分类放到项目或者项目放到分类
                    if (targetNode.Level == node.Level && ((targetNode.Tag as TestItem).IsCheckClass == (node.Tag as TestItem).IsCheckClass)) return;

                    // Inside the company tree only test items can be dragged, and they need a
                    // target node. A drop on a same-level node of the same kind does nothing. When
                    // the target is a test item, the copy becomes its sibling: it goes at the root
                    // with ParentCode "0", or under the target's parent with that parent's Code.
                    // The siblings are then renumbered and the original node is removed.
                    if ((targetNode.Tag as TestItem).IsCheckClass)
                    {
                        if (targetNode.Parent == null)
                        {
                            _tvUser.Nodes.Add(copyNode);
                            (copyNode.Tag as TestItem).ParentCode = "0";
                        }
                        else
                        {
                            targetNode.Parent.Nodes.Add(copyNode);
                            (copyNode.Tag as TestItem).ParentCode = (targetNode.Parent.Tag as TestItem).Code;
                        }

                    }
                    else//项目可以放到项目下,企业项目目录下，与目录下
                    {
                        // When the target is a folder, the copy becomes its child and takes the
                        // folder's Code as ParentCode.
                        targetNode.Nodes.Add(copyNode);
                        (copyNode.Tag as TestItem).ParentCode = (targetNode.Tag as TestItem).Code;
                    }
                    //排序
                    operateDragNodeSort(copyNode);
                    //删除源节点
                    node.Remove();
                    //企业排序
                    operateDragNodeSort(targetNode);
                }
                else
                {//系统=》企业

                    // Copies a node from the master tree into the company tree. The original stays
                    // in the master tree.
                    if (s == _tvUser && node.TreeView == _tvSystem)
                    {
                        // Refuses a target that is a test item whose own parent is also a test
                        // item, because only folders or the root can take the copy.
                        if (targetNode != null && (targetNode.Tag as TestItem).IsCheckClass && targetNode.Parent != null && (targetNode.Parent.Tag as TestItem).IsCheckClass)
                        {
                            MsgShow.MsgError("请拖拽到对应的目录下.", "系统消息");
                            return;
                        }
                        // For a single test item, a live entry with the same ZRCode stops the drop
                        // with a toolbar message. Otherwise the item is merged into or added to
                        // the list, marked new, and the node's Tag is switched to the live list
                        // entry so the node and the saved row are the same object.
                        if ((copyNode.Tag as TestItem).IsCheckClass)
                        {
                            if (existsZrCode(((copyNode.Tag as TestItem).ZRCode)))
                            {
                                setShowMessage($"检测项目: {copyNode.Text} {((copyNode.Tag as TestItem).ZRCode)} 项目已存在。");
                                return;
                            }
                            addToListUserTestItemsTree(copyNode.Tag as TestItem);
                            setIsNew(copyNode.Tag as TestItem);
                            copyNode.Tag = getListItem(copyNode.Tag as TestItem);
                        }
                        else
                        {
                            //检测分类就得先判断有没有需要的了
                            deleteExistsNodeAndSetRowIDAndAddToList(copyNode);
                            //检测分类里头的没有需要的了
                            deleteEmptyFolder(copyNode.Nodes);
                            // For a folder, duplicate items and empty sub-folders are removed
                            // first. If nothing is left under it, the drop stops with a hint to
                            // create folders from the menu instead.
                            if (copyNode.Nodes.Count == 0)
                            {
                                setShowMessage($"{copyNode.Text} 没有可移动的项目了。如果需要新建目录，可以通过右键增加。");
                                return;
                            }
                        }

                        // A drop on empty space puts the copy at the root.
                        if (targetNode == null)
                        {
                            _tvUser.Nodes.Add(copyNode);

                        }
                        else
                        {//是检测目录下的情况
                            // A drop on a folder makes the copy its child.
                            if (!((targetNode.Tag as TestItem).IsCheckClass))
                            {
                                targetNode.Nodes.Add(copyNode);
                            }
                            else
                            {//是检测项目下的子级
                                // Dropping onto a test item places the copy under that item's
                                // parent when that parent is a folder, or at the root when it has none.
                                var tempTn = targetNode.Parent;
                                // A drop on a root-level test item puts the copy at the root.
                                if (tempTn == null)
                                {
                                    _tvUser.Nodes.Add(copyNode);
                                }
                                else if (!((tempTn.Tag as TestItem).IsCheckClass))
                                {
                                    // A drop on a test item whose parent is a folder puts the copy
                                    // into that folder, as the item's sibling.
                                    tempTn.Nodes.Add(copyNode);
                                }
                                else
                                {
                                    // A test item whose parent is also a test item is not a valid
                                    // place for the copy.
                                    MsgShow.MsgError("请拖拽到对应的目录下.", "系统消息");
                                    return;
                                }
                            }
                        }

                        // ParentCodes are rewritten from where the copy actually landed, then that
                        // sibling level is renumbered.
                        operateDragNodeParent(copyNode);
                        operateDragNodeSort(copyNode);

                    }
                    else
                    {
                        // Throws when the dragged node comes from any tree other than the two on
                        // this form.
                        throw new Exception("未知操作.");

                    }
                }



            };
        }

        #region 节点图像初始化等
        /// <summary>
        /// 加载树的图片 树节点图片id 1-主目录 2-目录 3-项目 具体根据TreeNodeStates枚举来
        /// </summary>
        void initImageList()
        {
            // Node images come from the helper. The node indices are described in the summary
            // above.
            _imgList = _jcTreeHelper.GetTreeImageList();
        }
        #endregion

        #region 初始化右键菜单
        void initContextMenuStrip(int nodetype)
        {
            // The menu icons come from the base form's 24-pixel button image list, and the
            // ImageIndex values below refer to it.
            _cms = new ContextMenuStrip();
            _cms.ImageList = this.ImgListButton24;
            _cms.Font = new Font("宋体", 12);
            // Header line. The Opened handler fills it with the selected node's display name.
            ToolStripLabel tslName = new ToolStripLabel("");
            tslName.ForeColor = Color.Blue;
            tslName.Font = new Font(_cms.Font.Name, _cms.Font.Size, FontStyle.Bold);
            _cms.Items.Add(tslName);

            _cms.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem tmiGuide = new ToolStripMenuItem("自定义名称");
            tmiGuide.ImageIndex = 2;
            // Renames the selected node by setting CustomName; Name is left unchanged.
            tmiGuide.Click += (s, e) =>
            {
                //弹来对话窗口，填写名字
                var testItem = _tvUser.SelectedNode.Tag as TestItem;
                // The dialog is pre-filled with the node's text and returns a JSON string built by
                // alertSditNodeForm.
                var newInfo = alertSditNodeForm(_tvUser.SelectedNode, "编辑节点信息");
                var jo = Newtonsoft.Json.Linq.JObject.Parse(newInfo);
                // result is "1" only when the user saved a name that is not blank. Closing the
                // dialog any other way leaves the default result.
                if (jo["result"].ToString() == "1")
                {//成功创建了查看
                    _tvUser.SelectedNode.Text = jo["name"].ToString();
                    testItem.CustomName = jo["name"].ToString();
                    // Pinyin fields are rebuilt from the new custom name so that keyword search
                    // finds it.
                    testItem.PinYinFirst = BRARITOR.Base.CommonFunctions.PinYinConverter.GetFirst(testItem.CustomName);
                    testItem.PinYin = BRARITOR.Base.CommonFunctions.PinYinConverter.Get(testItem.CustomName);
                    // The entry is flagged so that Save picks up the new name.
                    setIsUpdate(testItem);
                }

            };
            _cms.Items.Add(tmiGuide);



            _cms.Items.Add(new ToolStripSeparator());

            // Adds a folder next to the selected node. Opened enables this only when the selected
            // node is a folder.
            var tmiAddNode = new ToolStripMenuItem("增加同级目录文件夹");
            tmiAddNode.ImageIndex = 12;

            tmiAddNode.Click += (s, e) =>
            {
                //增加
                //弹来对话窗口暂时默认是取当前所在的节点的目录名字 
                var js = alertSditNodeForm(null, _tvUser.SelectedNode.Text);
                var jo = Newtonsoft.Json.Linq.JObject.Parse(js);
                if (jo["result"].ToString() == "1")
                {//成功创建了查看
                    // The new folder goes under the selected node's parent, or at the root when
                    // the parent is null.
                    createTestItemNodeFolder(_tvUser.SelectedNode.Parent, jo["name"].ToString());
                }
            };
            _cms.Items.Add(tmiAddNode);

            // Adds a folder under the selected node.
            var tmiAddChildNode = new ToolStripMenuItem("增加子级目录文件夹");
            tmiAddChildNode.ImageIndex =12;
            tmiAddChildNode.Click += (s, e) =>
            {
                // The title shows the path, for example "Folder A > " followed by the menu text.
                var js = alertSditNodeForm(null, _tvUser.SelectedNode.Text + " > " + tmiAddChildNode.Text);
                var jo = Newtonsoft.Json.Linq.JObject.Parse(js);
                if (jo["result"].ToString() == "1")
                {//成功创建了查看
                    createTestItemNodeFolder(_tvUser.SelectedNode, jo["name"].ToString());
                }
            };
            _cms.Items.Add(tmiAddChildNode);

            _cms.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem tmiDel = new ToolStripMenuItem("删除该节点");
            tmiDel.ImageIndex = 3;
            // Deletes the selected node after confirmation. The prompt adds a warning when the
            // node has children.
            tmiDel.Click += (s, e) =>
            {
                //删除该节点
                var msg = string.Format("确认删除该节点 [{0}] 吗？{1}", _tvUser.SelectedNode.Text, _tvUser.SelectedNode.Nodes.Count > 0 ? "该节点还存在子项目，请谨慎操作。" : "");
                if (MsgShow.MsgOK(msg, "系统消息"))
                {
                    // The whole subtree is flagged IsDel and IsUpdate. Its entries stay in the
                    // working set rather than being removed.
                    deleteItem(_tvUser.SelectedNode);
                    // Removes the node from the view after its data has been flagged.
                    _tvUser.Nodes.Remove(_tvUser.SelectedNode);
                }
            };
            _cms.Items.Add(tmiDel);


            _cms.Items.Add(new ToolStripSeparator());
            #region 排序

            // Shows a short tip. An empty text falls back to a default message about there being
            // only one item.
            Action<string> notAllowMoveTips = tips =>
            {
                if (string.IsNullOrEmpty(tips))
                {
                    tips = "只有一个项目，无需操作。";
                }
                MsgTips.Show(tips, 3, ContentAlignment.BottomLeft, 400);
            };

            // A node that is the only child of its parent cannot move. Root-level nodes always
            // pass this check.
            Func<bool> isCanMove = () => {
                var parent = _tvUser.SelectedNode.Parent;
                if (parent != null && parent.Nodes.Count == 1)
                {
                    notAllowMoveTips("");
                    return false;
                }
                return true;
            };

            // Moves a node by inserting a clone at newIndex, counted before the original is
            // removed, and then removing the original. Every item at that level is then
            // renumbered. Example: with A,B,C,D and B selected, newIndex 3 gives A,B,C,B',D;
            // removing B leaves A,C,B',D.
            Action<int> changeSortIndex = (newIndex) =>
              {
                  var newNode = (TreeNode)_tvUser.SelectedNode.Clone();
                  var treeParent = _tvUser.SelectedNode.Parent;
                  if (treeParent == null)
                  {
                      // At the root, renumbering uses the collection overload, so the whole root
                      // subtree gets new SortIndex values and IsUpdate flags.
                      _tvUser.Nodes.Insert(newIndex, newNode);
                      _tvUser.SelectedNode.Remove();
                      operateDragNodeSort(_tvUser.Nodes);
                  }
                  else
                  {
                      treeParent.Nodes.Insert(newIndex, newNode);
                      _tvUser.SelectedNode.Remove();
                      operateDragNodeSort(treeParent.Nodes);
                  }
              };
            // Move to top: inserts at 0. The original shifts to index 1 and is then removed.
            ToolStripMenuItem tmiTop = new ToolStripMenuItem("置顶");
            tmiTop.ImageIndex = 8;
            tmiTop.Click += (s, e) =>
            {

                if (!isCanMove()) return;
                // A node that is already first does not move.
                if (_tvUser.SelectedNode.Index == 0)
                {
                    notAllowMoveTips("已在最顶端。");
                    return;
                }
                changeSortIndex(0);
            };
            _cms.Items.Add(tmiTop);
            // Move up: inserts at Index-1. The original shifts down one and is removed.
            ToolStripMenuItem tmiUp = new ToolStripMenuItem("上移");
            tmiUp.ImageIndex = 9;
            tmiUp.Click += (s, e) =>
            {
                if (!isCanMove()) return;
                if (_tvUser.SelectedNode.Index == 0)
                {
                    notAllowMoveTips("已在最顶端。");
                    return;
                }
                changeSortIndex(_tvUser.SelectedNode.Index - 1);
            };
            _cms.Items.Add(tmiUp);
            _cms.Items.Add(new ToolStripSeparator());
            // Move down. The checks below refuse it for the last node.
            ToolStripMenuItem tmiDown = new ToolStripMenuItem("下移");
            tmiDown.ImageIndex = 10;
            tmiDown.Click += (s, e) =>
            {

                if (!isCanMove()) return;
                // The last index among the node's siblings, taken from the root collection when
                // there is no parent.
                var maxInex = _tvUser.SelectedNode.Parent == null ? _tvUser.Nodes.Count - 1 : _tvUser.SelectedNode.Parent.Nodes.Count - 1;
                if (_tvUser.SelectedNode.Index == maxInex)
                {
                    notAllowMoveTips("已在最底层端。");
                    return;
                }

                // Inserts at Index+2 because the original is still in place. Example: B at 1 in
                // A,B,C,D → A,B,C,B',D → A,C,B',D, so B ends at 2.
                changeSortIndex(_tvUser.SelectedNode.Index + 2);
            };
            _cms.Items.Add(tmiDown);

            // Move to bottom: inserts at Count, which is past the end, and then removes the
            // original.
            ToolStripMenuItem tmiBottom = new ToolStripMenuItem("置底");
            tmiBottom.ImageIndex = 11;
            tmiBottom.Click += (s, e) =>
            {
                if (!isCanMove()) return;
                var maxInex = _tvUser.SelectedNode.Parent == null ? _tvUser.Nodes.Count - 1 : _tvUser.SelectedNode.Parent.Nodes.Count - 1;
                if (_tvUser.SelectedNode.Index == maxInex)
                {
                    notAllowMoveTips("已在最底层端。");
                    return;
                }

                changeSortIndex(_tvUser.SelectedNode.Parent == null ? _tvUser.Nodes.Count : _tvUser.SelectedNode.Parent.Nodes.Count);
            };
            _cms.Items.Add(tmiBottom);

            #endregion



            // Enables or disables the selected node and its whole subtree.
            Action<bool> astatusChange = status =>
          {
              setNodeStatus(_tvUser.SelectedNode, status);
          };
            //启用禁用
            _cms.Items.Add(new ToolStripSeparator());
            // Menu items for enabling and disabling, with icons 6 and 13.
            ToolStripMenuItem tmiUseX = new ToolStripMenuItem("启用")
            {
                ImageIndex = 6
            };
            tmiUseX.Click += (s, e) =>
            {
                astatusChange(true);
            };
            ToolStripMenuItem tmiStopX = new ToolStripMenuItem("禁用")
            {
                ImageIndex = 13
            };
            tmiStopX.Click += (s, e) =>
            {

                astatusChange(false);
            };

            _cms.Items.Add(tmiUseX);
            _cms.Items.Add(tmiStopX);

            // Runs each time the menu opens. The header shows CustomName, or Name when CustomName
            // is empty.
            _cms.Opened += (s, e) =>
            {
                tslName.Text = string.IsNullOrEmpty((_tvUser.SelectedNode.Tag as TestItem).CustomName) ? (_tvUser.SelectedNode.Tag as TestItem).Name : (_tvUser.SelectedNode.Tag as TestItem).CustomName;
                // Folder items are enabled only when the selected node is a folder, so folders are
                // never created next to or under a test item.
                tmiAddChildNode.Enabled = !(_tvUser.SelectedNode.Tag as TestItem).IsCheckClass;
                tmiAddNode.Enabled = tmiAddChildNode.Enabled;
            };

        }

        /// <summary>
        /// 设置节点状态
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="status"></param>
        void setNodeStatus(TreeNode tn, bool status)
        {
            // Sets Status and IsUpdate on the entry and refreshes the node's image to match, then
            // repeats this for every descendant.
            setStatus(tn.Tag as TestItem, status);
            _testItemsTreeHelper.SetNodeImage(tn, tn.Tag as TestItem);
            if (tn.Nodes.Count > 0)
            {
                setNodesStatus(tn.Nodes, status);
            }
        }
        /// <summary>
        /// Recursive version for a node collection. It visits each node depth-first.
        /// </summary>
        void setNodesStatus(TreeNodeCollection tns, bool status)
        {
            for (int i = 0; i < tns.Count; i++)
            {
                setStatus(tns[i].Tag as TestItem, status);
                _testItemsTreeHelper.SetNodeImage(tns[i], tns[i].Tag as TestItem);
                if (tns[i].Nodes.Count > 0)
                {
                    setNodesStatus(tns[i].Nodes, status);
                }
            }
        }

        /// <summary>
        /// 在工具栏显示窗体消息，到时自动隐藏
        /// </summary>
        /// <param name="message"></param>
        /// <param name="level">0-红色 其他-黑色</param>
        /// <param name="seconds">显示秒数</param>
        void setShowMessage(string message, int level = 0, int seconds = 5)
        {
            // The timer is created once, on first use, and reused for every later message.
            if (timFormMessage == null)
            {
                timFormMessage = new Timer();
                timFormMessage.Enabled = false;
                // Each tick hides the label. The next message shows it again.
                timFormMessage.Tick += (s, e) => lblFormMessage.Visible = false;
            }
            // Converts seconds to milliseconds, for example 5 becomes 5000.
            timFormMessage.Interval = seconds * 1000;
            lblFormMessage.Text = message;
            // Level 0 shows in red and any other level in black.
            lblFormMessage.ForeColor = level == 0 ? Color.Red : Color.Black;
            timFormMessage.Enabled = true;
            lblFormMessage.Visible = true;
        }

        /// <summary>
        /// 弹看一个窗体，让输入名称
        /// 返回Json格式 从窗体上的Tag属性取
        /// </summary>
        /// <returns></returns>
        string alertSditNodeForm(TreeNode tn,string Text = "编辑节点信息")
        {
            // Builds a small modal name dialog and returns its result as a JSON string stored in
            // the form's Tag.
            Form f = new Form();
            f.Icon = ApplicationData.AppIcon;
            f.Font = this.zdForm.Font;
            f.Size = new Size(300, 200);
            f.StartPosition = FormStartPosition.CenterScreen;
            f.MinimizeBox = false;
            f.MaximizeBox = false;
            // Default result when the dialog closes without a valid name. Callers compare result
            // with "1".
            f.Tag = "{result:0}";
            f.Text = Text;


            Panel pan = new Panel();
            pan.Parent = f;
            pan.Dock = DockStyle.Fill;
            pan.BackColor = Color.White;

            TextBox txb = new TextBox();
            txb.Parent = pan;
            // Pre-filled with the node's text when editing, or left empty when creating a folder.
            txb.Text = tn == null ? "" : tn.Text;
            txb.Width = pan.Width - 20;

            txb.Location = new Point((pan.Width - txb.Width) / 2, 40);


            // The button copies the size and image of the toolbar Save button.
            Button btn = base.GetButton("保存", 0);
            btn.Parent = pan;
            btn.Size = this.toolsButton.btnSave.Size;
            btn.Location = new Point((pan.Width - btn.Width) / 2, 100);
            btn.Image = this.toolsButton.btnSave.Image;
            btn.Click += (s, e) =>
            {
                // A blank or whitespace-only name leaves the default result in Tag. The untrimmed
                // text is what gets returned.
                if (!string.IsNullOrEmpty(txb.Text.Trim()))
                {
                    // JsonConvert.ToString quotes and escapes the name, so quote characters in it
                    // still parse.
                    var rString = "{\"result\":\"1\",\"name\": " + Newtonsoft.Json.JsonConvert.ToString(txb.Text) + "}";
                    f.Tag = rString;
                }
                f.Close();
            };
            // ShowDialog blocks until the dialog is closed by the button or by the window's close
            // box.
            f.ShowDialog();

            // Returns whichever JSON string ended up in Tag.
            return f.Tag.ToString();

        }
        #endregion

        #region 树操作

        /// <summary>
        /// 通过zrcode判断记录是否存在
        /// </summary>
        bool existsZrCode(string zrCode)
        {
            // An empty ZRCode never counts as a duplicate. Otherwise this is true only when a live
            // (not IsDel) entry has the same ZRCode; a deleted entry with that code gives false.
            if (string.IsNullOrEmpty(zrCode)) return false;
            var items = _listUserTestItemsTree.Where(i => i.ZRCode == zrCode);
            if (items == null || items.Count() == 0) return false;
            //把存在未删除的返回
            var items2 = items.Where(i => !i.IsDel);
            return items2 != null && items2.Count() > 0;
        }

        /// <summary>
        /// Same check by Code. It also gives false when the working set has not been loaded yet.
        /// </summary>
        bool existsCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return false;
            if (_listUserTestItemsTree == null) return false;
            var items = _listUserTestItemsTree.Where(i => i.Code == code);
            if (items == null || items.Count() == 0) return false;
            //把存在未删除的返回
            var items2 = items.Where(i => !i.IsDel);
            return items2 != null && items2.Count() > 0;
        }

        /// <summary>
        /// 验证是否有数据，如果没有需要删除
        /// </summary>
        /// <param name="tn"></param>
        void deleteEmptyFolder(TreeNode tn)
        {
            // Offers to delete a single folder that has no children. It removes the first list
            // entry with that Code and then the node.
            if (tn.Nodes.Count == 0)
            {
                if (MsgShow.MsgOK(string.Format("{0} 没有项目存在，是否删除？", tn.Text), "系统消息"))
                {
                    _listUserTestItemsTree.Remove(_listUserTestItemsTree.Where(i => i.Code == ((tn.Tag as TestItem).Code)).FirstOrDefault());
                    if (tn.Parent == null)
                    {
                        _tvUser.Nodes.Remove(tn);
                    }
                    else
                    {
                        tn.Parent.Nodes.Remove(tn);
                    }
                }
            }
        }

        /// <summary>
        /// Walks a node collection backwards so that removing a node does not shift the nodes still
        /// to be visited.
        /// </summary>
        void deleteEmptyFolder(TreeNodeCollection nodes)
        {
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                // Test items are left alone; only folders are checked.
                if ((nodes[i].Tag as TestItem).IsCheckClass) continue;//是检测项目
                // Non-empty folders are searched recursively and not offered for deletion at this
                // point. A folder whose sub-folders are removed during the recursion is not
                // checked again in this pass.
                if (nodes[i].Nodes.Count > 0)
                {
                    deleteEmptyFolder(nodes[i].Nodes);
                    continue;
                };//不为空不管他
                // Each empty folder asks separately for confirmation.
                if (MsgShow.MsgOK(string.Format("{0}没有项目存在，是否删除？", nodes[i].Text), "系统消息"))
                {
                    // The entry is removed from the list outright instead of being flagged IsDel.
                    _listUserTestItemsTree.Remove(_listUserTestItemsTree.Where(x => x.Code == ((nodes[i].Tag as TestItem).Code)).FirstOrDefault());

                    if (nodes[i].Parent == null)
                    {
                        _tvUser.Nodes.Remove(nodes[i]);
                    }
                    else
                    {
                        nodes[i].Parent.Nodes.Remove(nodes[i]);
                    }
                }

            }
        }

        /// <summary>
        /// 把新生成的数据标记为新增和修改
        /// 编码已存在时生成新的code
        /// </summary>
        void deleteExistsNodeAndSetRowIDAndAddToList(TreeNode tn)
        {
            // Prepares the root of a folder dragged in from the master tree, then its subtree.
            var ti = tn.Tag as TestItem;

            //这里把tn节点的数据设置为新增和修改
            setIsNew(ti);
            // The original Tag is marked new and updated before it is cloned, so the clone carries
            // both flags.
            setIsUpdate(ti);

            //获取编码是否存在，存在则获取新的code
            string updateCode = null;
            //最终的节点
            var destNode = ti.Clone() as TestItem;

            //不管是不是项目都先写入
            if (existsCode(ti.Code))
            {
                // When the folder's Code is already in use by a live entry, the copy gets a fresh
                // GUID. That value is passed to the children as their new ParentCode.
                updateCode = Guid.NewGuid().ToString();
                destNode.Code = updateCode;
            }
            // The copy is added to the list, or merged into an entry with the same ZRCode, and the
            // node then points at the list's entry.
            addToListUserTestItemsTree(destNode);
            tn.Tag = getListItem(destNode);

            if (tn.Nodes.Count > 0)
            {
                // updateCode is null when no new Code was needed, and the children then keep their
                // ParentCode.
                deleteExistsNodeAndSetRowIDAndAddToList(tn.Nodes, updateCode);
            }
        }

        /// <summary>
        /// 拖拽检测目录时
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="newParentCode"></param>
        void deleteExistsNodeAndSetRowIDAndAddToList(TreeNodeCollection nodes, string newParentCode)
        {
            // Runs backwards so that duplicate items can be removed from the collection during the
            // loop.
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                // Test items are handled here; folders are handled below.
                if ((nodes[i].Tag as TestItem).IsCheckClass)
                {//是检测项目的情况要注意
                    // An item whose ZRCode is already live in the company tree is announced and
                    // dropped from the copy.
                    if (existsZrCode(((nodes[i].Tag as TestItem).ZRCode)))
                    {//如果是顶级节点就不会走到这里
                        MsgShow.MsgInfo(string.Format("请注意，项目：{0}[{1}], 已存在，将不会添加到用户树。", (nodes[i].Tag as TestItem).Name, (nodes[i].Tag as TestItem).ZRCode), "系统消息");
                        nodes.Remove(nodes[i]);
                        continue;
                    }
                    // The item is moved under its folder's new GUID only when that folder was
                    // renamed.
                    if (!string.IsNullOrEmpty(newParentCode))
                    {
                        (nodes[i].Tag as TestItem).ParentCode = newParentCode;
                    }

                    // The item is marked new and changed and added to the list, and the node then
                    // points at the live list entry.
                    setIsNew(nodes[i].Tag as TestItem);
                    setIsUpdate(nodes[i].Tag as TestItem);
                    addToListUserTestItemsTree(nodes[i].Tag as TestItem);
                    nodes[i].Tag = getListItem(nodes[i].Tag as TestItem);
                    continue;
                }

                //更新parentCode

                if (!string.IsNullOrEmpty(newParentCode))
                {
                    (nodes[i].Tag as TestItem).ParentCode = newParentCode;
                }


                //获取编码是否存在，存在则获取新的code
                string updateCode = null;
                // A sub-folder that collides on Code gets a fresh GUID, which is passed down to
                // its own children.
                if (existsCode(((nodes[i].Tag as TestItem).Code)))
                {
                    updateCode = Guid.NewGuid().ToString();
                    (nodes[i].Tag as TestItem).Code = updateCode;
                }

                //更新
                setIsNew(nodes[i].Tag as TestItem);
                // The sub-folder is marked new and changed.
                setIsUpdate(nodes[i].Tag as TestItem);

                // The sub-folder's Tag is added as it is; unlike items, its node Tag is not
                // switched.
                addToListUserTestItemsTree(nodes[i].Tag as TestItem);

                // Recursion handles deeper levels, using this folder's new Code if it got one.
                if (nodes[i].Nodes.Count > 0)
                {
                    deleteExistsNodeAndSetRowIDAndAddToList(nodes[i].Nodes, updateCode);
                }
            }

        }
        /// <summary>
        /// 这是在从系统树中进行拖拽到用户树时需要进行处理转换
        /// </summary>
        /// <param name="ti"></param>
        void addToListUserTestItemsTree(TestItem ti)
        {
            // The working set is created on demand if it has not been loaded.
            if (_listUserTestItemsTree == null) _listUserTestItemsTree = new List<TestItem>();

            //尝试判断该项目之前曾经有关联 当前表如果存在该记录则进行更新
            if (!string.IsNullOrEmpty(ti.ZRCode))
            {
                // Entries are matched by ZRCode, including deleted ones, so dropping an item again
                // brings its old row back instead of adding a duplicate.
                var finds = _listUserTestItemsTree.Where(i => i.ZRCode == ti.ZRCode);
                // More than one entry with one ZRCode is treated as corrupt data. The item is
                // reported and not added.
                if (finds.Count() > 1)
                {
                    MsgShow.MsgError("数据异常,请联系管理员。编码：" + ti.ZRCode, "系统消息");
                    return;
                }
                // With exactly one match, the incoming fields are copied onto the existing entry
                // and it is undeleted. The entry keeps its own RowID and Code, and the incoming
                // object is not added.
                if (finds.Count() == 1)
                {//字段覆盖
                    foreach (var find in finds)
                    {
                        find.IsUpdate = true;
                        find.IsDel = false;
                        find.Name = ti.Name;
                        find.CustomName = ti.CustomName;
                        find.IsCheckClass = ti.IsCheckClass;
                        find.IsCommon = ti.IsCommon;
                        find.PinYin = ti.PinYin;
                        find.PinYinFirst = ti.PinYinFirst;
                        find.StandradCode = ti.StandradCode;
                        find.ParentCode = ti.ParentCode;
                        //拖拽的时候，顺便把父级还原，无论是否父级不存在的
                        recoverParent(find);
                    }
                    //下面就不用处理了 算是处理完了
                    return;

                }
            }

            //其他情况 说的是插入不存在的数据
            _listUserTestItemsTree.Add(ti);
        }

        /// <summary>
        /// 取列表中与该项目对应的未删除记录
        /// </summary>
        private TestItem getListItem(TestItem ti)
        {
            // Items without a ZRCode, such as folders, are returned unchanged.
            if (string.IsNullOrEmpty(ti.ZRCode)) return ti;
            // Returns the live list entry with the same ZRCode, or ti itself when there is none.
            return _listUserTestItemsTree.FirstOrDefault(i => i.ZRCode == ti.ZRCode && !i.IsDel) ?? ti;
        }

        /// <summary>
        /// Brings back deleted ancestors of an item that was just revived, walking upward one level
        /// at a time.
        /// </summary>
        void recoverParent(TestItem item)
        {
            //找父级 且 父级已删除数据并且当前没有未删除的父级 则 更新父级为未删除状态
            var parentsNoDel = _listUserTestItemsTree.Where(i => i.Code == item.ParentCode && !i.IsDel);
            var parents = _listUserTestItemsTree.Where(i => i.Code == item.ParentCode && i.IsDel);
            // A parent is revived only when no live entry with that Code exists. Example: item
            // under deleted F2, under deleted F1 → both revived. If F2 already has a live copy,
            // nothing changes.
            if (parents.Count() > 0 && parentsNoDel.Count() == 0)
            {
                foreach (var parent in parents)
                {
                    parent.IsDel = false;
                    parent.IsUpdate = true;
                    //且继续看parent的父级
                    recoverParent(parent);
                    // Only the first deleted match is revived, even when several deleted entries
                    // share the Code.
                    break;
                }
            }
        }

        /// <summary>
        /// Marks the entry to be written on Save.
        /// </summary>
        void setIsUpdate(TestItem ti)
        {
            //只有下面操作可以设置 查询 修改的位置 排序 是否显示
            ti.IsUpdate = true;
        }
        void setIsNew(TestItem ti)
        {
            // A RowID of 0 marks a row as new, as it does for folders created in
            // createTestItemNodeFolder.
            ti.RowID = 0;
        }
        void setIsDelete(TestItem ti)
        {
            // Sets only IsDel. Callers set IsUpdate as well.
            ti.IsDel = true;

        }
        void setStatus(TestItem ti, bool status)
        {
            // Changing the status also flags the row for saving.
            ti.Status = status;
            ti.IsUpdate = true;
        }

        /// <summary>
        /// 数据检查 如果数据是删除状态则 父级的树首先检查是否有对的子级 若 没有则也删除
        /// </summary>
        void checkData_listUserTestItemsTree()
        {
            // Runs before every save. For each live entry it fixes its parents and, for a folder,
            // deletes it when it has no live children.
            for (int i = 0; i < _listUserTestItemsTree.Count; i++)
            {
                // Deleted entries are skipped and do not revive their parents.
                if (_listUserTestItemsTree[i].IsDel) continue;
                //先进行父级所有的数据进行判断
                //所有的父级
                amendParentData(_listUserTestItemsTree[i]);
                //若是目录的话，保证目录下面至少有数据
                if (!_listUserTestItemsTree[i].IsCheckClass) amendChildData(_listUserTestItemsTree[i]);//不为检测要求下面必要要有检测项目
            }
        }

        /// <summary>
        /// 获取当前数据的父级并且调整相关数据
        /// </summary>
        /// <param name="ti"></param>
        void amendParentData(TestItem ti)
        {
            //非删除状态下如果父级为删除状态就设置为非删除状态
            var parents = _listUserTestItemsTree.Where(i => i.Code == ti.ParentCode);
            //递归data不能存在重复数据 否则会走很多次
            int iNo = 0;
            // When several rows share the parent's Code, the first is kept live and the rest are
            // marked deleted. All of them get IsUpdate.
            foreach (var p in parents)
            {
                p.IsUpdate = true;
                p.IsDel = iNo == 0 ? false : true;
                iNo++;
            }

        }
        /// <summary>
        /// A folder with no live child (ParentCode equal to its Code and not deleted) is marked
        /// deleted.
        /// </summary>
        void amendChildData(TestItem ti)
        {
            //检测分类下没有未删除的子级时 把自身设置为删除 
            var childs = _listUserTestItemsTree.Where(i => i.ParentCode == ti.Code && !i.IsDel);
            if (childs == null || childs.Count() == 0)
            {
                ti.IsDel = true;
            }
        }
        #endregion
        #endregion

        #region 保存区域
        void initSaveUserTree()
        {
            // No handler is attached when the toolbar has no Save button.
            if (this.toolsButton.btnSave == null) return;
            this.toolsButton.btnSave.Click += (s, e) => saveUserTree();
        }
        void saveUserTree(bool showTips = true)
        {
            //在保存之前进行数据检查
            checkData_listUserTestItemsTree();


            // SQL for the company table, scoped to the current FC1.
            var sqlList = _jcTreeHelper.GetSaveSQL(_listUserTestItemsTree, "T_BASE_JCTreeForUser", ApplicationData.FC1);

            // An empty batch stops with an error only when tips are on.
            if ((sqlList == null || sqlList.Count == 0) && showTips)
            {
                MsgShow.MsgError("没有需保存的数据.", "系统消息");
                return;
            }

            // Runs all statements in one transaction. A result above zero counts as success.
            int result = SQLObbeVik.ExecuteSqlTran(sqlList);
            if (result > 0)
            {
                // On success the tree is reloaded from the database, which clears every pending
                // flag.
                fillTestItemsTreeUser();
                Helper.AddDefaultValueWhereIsNullSetting();
                if (showTips) MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
                return;
            }
            // On failure the working set stays as it is, so the user can try again.
            if (showTips) MsgShow.ShowOperationFail();
        }
        #endregion

        /// <summary>
        /// 递归获取父级数据
        /// </summary>
        /// <param name="listFind"></param>
        /// <param name="parentcode"></param>
        /// <param name="result"></param>
        void getParent(List<TestItem> listFind, string parentcode, ref List<TestItem> result)
        {
            // When two entries share the same Code, the live one is taken first.
            var data = listFind.FirstOrDefault(p => p.Code == parentcode && !p.IsDel) ?? listFind.FirstOrDefault(p => p.Code == parentcode);
            // Adds the found parent and continues upward until a parent is already in the result
            // or no entry has the code. Example: X→F2→F1 adds F2 and then F1.
            if (data != null)
            {
                result.Add(data);
                var isPushData = result.SingleOrDefault(p => p.Code == data.ParentCode);
                if (isPushData == null)
                {
                    getParent(listFind, data.ParentCode, ref result);
                }
            }
        }

        /// <summary>
        /// 右键删除一个项目的时候
        /// </summary>
        /// <param name="tn"></param>
        void deleteItem(TreeNode tn)
        {
            // Flags the node and every descendant as deleted and updated. It does not change the
            // tree itself.
            setIsDelete(tn.Tag as TestItem);
            setIsUpdate(tn.Tag as TestItem);
            if (tn.Nodes.Count > 0)
            {
                deleteItem(tn.Nodes);
            }
        }
        void deleteItem(TreeNodeCollection nodes)
        {
            // foreach is fine here because only the Tags change, not the collections.
            foreach (TreeNode item in nodes)
            {
                setIsDelete(item.Tag as TestItem);
                setIsUpdate(item.Tag as TestItem);

                if (item.Nodes.Count > 0)
                {
                    deleteItem(item.Nodes);
                }
            }

        }
        /// <summary>
        /// 拖拽之后更改排序 适用于右键排序和拖拽排序
        /// </summary>
        /// <param name="tn"></param>
        void operateDragNodeSort(TreeNode tn)
        {
            // Renumbers the node and its siblings from 1 in display order. Example: three siblings
            // get 1, 2, 3. Deeper levels are left as they are.
            var nodes = tn.Parent == null ? _tvUser.Nodes : tn.Parent.Nodes;
            if (nodes == null || nodes.Count == 0) return;
            int sort = 1;
            foreach (TreeNode item in nodes)
            {
                (item.Tag as TestItem).SortIndex = sort;
                setIsUpdate(item.Tag as TestItem);
                sort++;
            }

        }
        /// <summary>
        /// Renumbers a collection and every level below it, each level starting again at 1.
        /// </summary>
        void operateDragNodeSort(TreeNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                (nodes[i].Tag as TestItem).SortIndex = i + 1;
                setIsUpdate(nodes[i].Tag as TestItem);
                if (nodes[i].Nodes.Count > 0)
                {
                    operateDragNodeSort(nodes[i].Nodes);
                }
            }
        }
        //更改父级
        void operateDragNodeParent(TreeNode tn)
        {
            (tn.Tag as TestItem).ParentCode = tn.Parent == null ? "0" : (tn.Parent.Tag as TestItem).Code;

            //因为是从_tvSystem中拖动到_tvUser中的，而_tvSystem是从缓存中来的，所以，在保存的时候会出问题
            //在拖拽进来进行处理
            //这里强行改到list里去，parentCode不触发
            //更改当前数据
            var item = _listUserTestItemsTree.Where(i => i.Code == (tn.Tag as TestItem).Code).FirstOrDefault();
            // Copies the new ParentCode to the list entry with the same Code. That entry must
            // exist; a missing Code makes item null and throws.
            item.ParentCode = (tn.Tag as TestItem).ParentCode;

            //数据集中的子级数据已经联动更新
            //开始调用递归
            if (tn.Nodes.Count > 0) operateDragNodeParent(tn.Nodes);
        }
        /// <summary>
        /// Sets each descendant's ParentCode to its actual parent's Code and flags it, recursing
        /// downward.
        /// </summary>
        void operateDragNodeParent(TreeNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                setIsUpdate(nodes[i].Tag as TestItem);
                (nodes[i].Tag as TestItem).ParentCode = (nodes[i].Parent.Tag as TestItem).Code;
                if (nodes[i].Nodes.Count > 0)
                {
                    operateDragNodeParent(nodes[i].Nodes);
                }
            }
        }

        /// <summary>
        /// 添加节点目录文件夹
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="newNodeText"></param>
        /// <returns></returns>
        bool createTestItemNodeFolder(TreeNode parentNode, string newNodeText)
        {
            // Builds a folder row with a GUID Code, RowID 0, IsUpdate set, Status enabled and the
            // current FC1. It has ParentCode "0" at the root, or the parent's Code otherwise.
            try
            {
                //创建检测分类
                var newTestItem = new TestItem()
                {
                    RowID = 0,
                    ZRCode = "",
                    Name = newNodeText,
                    CustomName = "",
                    Code = Guid.NewGuid().ToString(),
                    ParentCode = parentNode == null ? "0" : (parentNode.Tag as TestItem).Code,
                    PinYinFirst = BRARITOR.Base.CommonFunctions.PinYinConverter.GetFirst(newNodeText),
                    PinYin = BRARITOR.Base.CommonFunctions.PinYinConverter.Get(newNodeText),
                    StandradCode = "", //可以通过把原来检测项目的GBCode的前两位做为前缀来组合
                    IsCheckClass = false,
                    IsCommon = false,
                    IsDel = false,
                    IsUpdate = true,
                    Status = true,
                    FC = ApplicationData.FC1
                };

                // The empty ZRCode means the row is always appended, never merged.
                addToListUserTestItemsTree(newTestItem);




                // The node's Tag is the same object that was added to the list, so later edits
                // reach the saved row.
                var treeNode = new TreeNode();
                treeNode.Text = newNodeText;
                treeNode.Tag = newTestItem;

                // A null parent puts the folder at the root.
                if (parentNode == null)
                {
                    _tvUser.Nodes.Add(treeNode);
                }
                else
                {
                    parentNode.Nodes.Add(treeNode);
                }
                // Returns true on success. Any exception is passed on to the caller.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }

}
