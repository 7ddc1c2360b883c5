/*
 * A user control that shows a tree of catalogs and test items limited by a ZRCode permission list,
 * with keyword search, optional checkboxes and click callbacks that pass ClassTreeOut records.
 * Init must run first. It narrows the caller's codes with TupleZRCodePermission, loads items
 * through TestItemsTreeHelper, fills tvCheckClass, records each ZRCode's node in dictZRCodeNodes
 * and wires the search box. Each node's Tag holds its TestItem, and the selection, double-click
 * and checked-result paths read that Tag, using CustomName over Name when it is filled. A search
 * refills the tree from the loaded list, so it resets the ZRCode map and the per-catalog cache of
 * test items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZrResources;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;

namespace LorvoVel
{
    /// <summary>
    /// Zr复选目录树控件【用户专用】
    /// </summary>
    public class CheckClassTreeForUser : UserControl
    {
        #region 自定义回调事件

        /// <summary>
        /// 双击节点
        /// </summary>
        /// <param name="classTreeOut"></param>
        public delegate void CKTreeDoubleClickHandler(ClassTreeOut classTreeOut);

        /// <summary>
        /// 树节点点击【检测项目】时的回调
        /// </summary>
        /// <param name="classTreeOut"></param>
        public delegate void CKTreeClickHandler(ClassTreeOut classTreeOut);

        /// <summary>
        /// 树节点点击【目录】时的回调
        /// </summary>
        /// <param name="listClassTreeOut"></param>
        public delegate void CKTreeClickItemsHandler(List<ClassTreeOut> listClassTreeOut);

        /// <summary>
        /// 树节点点击【目录】时的回调
        /// </summary>
        /// <param name="zrCodes"></param>
        public delegate void CKTreeClickZRCodesHandler(List<string> zrCodes);
        #endregion

        #region 构造

        /// <summary>
        /// Kept from the initial load so its settings (enabled-only items, ZRCode filter) stay with
        /// the list it produced; searches use a fresh helper instead.
        /// </summary>
        private TestItemsTreeHelper _testItemsTreeHelper;
        /// <summary>
        /// Built by initImageList on every Init and assigned to tvCheckClass.ImageList before the
        /// tree is filled.
        /// </summary>
        private ImageList _imgList;   //树节点图片
        /// <summary>
        /// Full list returned by the initial load. Search filters this list instead of reloading,
        /// and Init derives ListZrCode from it when no permission list was set; it stays null when
        /// the permission list is empty and nothing is loaded.
        /// </summary>
        private List<TestItem> _listUserTestItemsTree = null;

        /// <summary>
        /// 目录和检测项目的关联Dictionary
        /// </summary>
        private Dictionary<string, List<ClassTreeOut>> dict_ListClassTreeOut;

        /// <summary>
        /// Designer-style constructor; Init must still be called before the tree holds any nodes.
        /// </summary>
        public CheckClassTreeForUser()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the control with the given container so the container's disposal reaches it as
        /// well.
        /// </summary>
        public CheckClassTreeForUser(IContainer container)
        {
            // Added before InitializeComponent, so the control is already owned even if building
            // the child controls fails.
            container.Add(this);
            InitializeComponent();

        }
        #endregion

        /// <summary>
        /// Holds only nodes from the most recent fill, because each fill creates a new map.
        /// </summary>
        private Dictionary<string, TreeNode> dictZRCodeNodes;  //zr树的ZRCode->node映射

        #region 属性

        /// <summary>
        /// 当前ZRCode
        /// </summary>
        public string CurrentZRCode { get; private set; }

        /// <summary>
        /// 当前节点名称
        /// </summary>
        public string CurrentName { get; private set; }

        /// <summary>
        /// 节点双击事件
        /// </summary>
        public event CKTreeDoubleClickHandler CKTreeDoubleClickEvent;

        /// <summary>
        /// 树中节点名称点击事件
        /// </summary>
        public event CKTreeClickHandler CKTreeClickEvent;

        /// <summary>
        /// 树中节点名称点击事件
        /// </summary>
        public event CKTreeClickItemsHandler CKTreeClickItemsEvent;

        /// <summary>
        /// 树节点点击【目录】时的回调
        /// </summary>
        public event CKTreeClickZRCodesHandler CKTreeClickZRCodesEvent;

        /// <summary>
        /// 是否自定义节点点击事件
        /// </summary>
        public bool IsUserDefinitionClickEvent { get; set; }


        /// <summary>
        /// 树view
        /// </summary>
        public TreeView TVCheckClass { get { return IsUserDefinitionClickEvent ? tvCheckClass : null; } }

        /// <summary>
        /// 是否不显示搜索面板
        /// </summary>
        public bool IsNotShowConditionPanel { get; set; }

        /// <summary>
        /// 是否显示搜索面板
        /// </summary>
        public bool IsShowConditionPanel { get; set; }

        /// <summary>
        /// 用户目录权限
        /// </summary>
        public Tuple<bool, List<string>> TupleZRCodePermission { get; set; }

        /// <summary>
        /// Effective ZRCode list. filterZrCodePermission sets it, and Init replaces a null or empty
        /// result with the codes of every loaded test item.
        /// </summary>
        public List<string> ListZrCode { get; private set; }
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="listZrCodeShow">自定义zrcode权限列表（权限以此为准）</param>
        /// <param name="classify">检测项目分类 0-、普检、特检</param>
        /// <param name="fc">使用时【非字段使用者】，可传值</param>
        public void Init(List<string> listZrCodeShow = null, int classify = 0, string fc = null)
        {
            // Runs before filling so nodes can take their image indices from this list.
            initImageList();   //树节点图片
            tvCheckClass.ImageList = _imgList;

            // Example: with permission (true, [A,B]) and listZrCodeShow [B,C], the tree is limited
            // to [B]; with permission null, [B,C] is used unchanged.
            var listZrCode = filterZrCodePermission(listZrCodeShow);
            if (fc == null)
                fc = ApplicationData.FC1;

            // classify 0 loads from T_BASE_JCTreeForUser; any other value, such as 1 or 2, loads
            // from T_BASE_JCTree.
            initTree(listZrCode, (classify == 0 ? "T_BASE_JCTreeForUser" : "T_BASE_JCTree"), fc);   //树初始化

            // Only the first root is expanded. An empty tree, for example after an empty
            // permission list, is left alone.
            if (tvCheckClass.Nodes != null && tvCheckClass.Nodes.Count > 0)
            {
                tvCheckClass.Nodes[0].Expand();
            }

            // Search handlers are attached on each Init, so calling Init twice makes one search
            // click run the search twice.
            initSearchEvent();  //搜索事件绑定

            initControlsStyle();

            // IsNotShowConditionPanel is read only here, so it must be set before Init to hide the
            // search panel.
            panCondition.Visible = !IsNotShowConditionPanel;
            // When no permission list exists, the list falls back to catalog-independent test
            // items only, because IsCheckClass filters out catalog nodes.
            if (ListZrCode == null || ListZrCode.Count == 0)
            {
                if (_listUserTestItemsTree != null && _listUserTestItemsTree.Count > 0)
                    ListZrCode = _listUserTestItemsTree.Where(x => x.IsCheckClass).Select(x => x.ZRCode).ToList();
            }
        }

        /// <summary>
        /// 设置是否启用复选，如果启用需要先绑定树的AfterCheck事件
        /// </summary>
        /// <param name="status"></param>
        public void SetCheckBox(bool status = true)
        {
            // Turning checkboxes on also attaches the AfterCheck handler that cascades mouse
            // toggles; turning them off detaches it.
            tvCheckClass.CheckBoxes = status;
            if (status)
            {
                // Each call with true adds one more subscription, so repeated calls make the
                // cascade run once per subscription.
                tvCheckClass.AfterCheck += tvCheckClass_AfterCheck;
            }
            else
            {
                tvCheckClass.AfterCheck -= tvCheckClass_AfterCheck;
            }
        }

        #region 复选框选中功能

        //复选框选中后触发
        private void tvCheckClass_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only mouse toggles cascade. Checked changes made in code, including those in
            // setParentCheckedState and setChildCheckState, raise AfterCheck with a non-mouse
            // action, so the cascade does not recurse. Keyboard toggles do not cascade either.
            if (e.Action == TreeViewAction.ByMouse)
            {
                //父选中
                setParentCheckedState(e.Node, true);

                //子项跟随父节点选中状态
                setChildCheckState(e.Node);
            }
        }

        /// <summary>
        /// 获取复选框树选中结果
        /// </summary>
        /// <param name="checkStatus"></param>
        /// <returns></returns>
        public Tuple<string, Dictionary<string, string>> GetCheckedResult(bool checkStatus)
        {
            // Item1 carries a message when checkbox mode is off; on success Item1 is null and
            // Item2 holds the result.
            if (!tvCheckClass.CheckBoxes)
                return new Tuple<string, Dictionary<string, string>>("不是复选模式", null);

            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (TreeNode tn in tvCheckClass.Nodes)
            {
                // Only test items (IsCheckClass) whose Checked equals checkStatus are collected,
                // so passing false returns the unchecked items. Catalogs are skipped but still
                // searched below.
                if (tn.Checked == checkStatus && (tn.Tag as TestItem).IsCheckClass)
                {
                    // Keyed by ZRCode with Dictionary.Add, so two matching nodes with the same
                    // ZRCode make this throw.
                    dict.Add((tn.Tag as TestItem).ZRCode, ((tn.Tag as TestItem).CustomName.IsBlank() ? (tn.Tag as TestItem).Name : (tn.Tag as TestItem).CustomName));
                }

                if (tn.Nodes.Count > 0)
                    getChildZrCode(tn, ref dict, checkStatus);   //获取下级节点中选中的构件
            }

            return new Tuple<string, Dictionary<string, string>>(null, dict);
        }

        /// <summary>
        /// 获取复选框树选中结果
        /// </summary>
        /// <returns>已选检测项目列表</returns>
        public List<ClassTreeOut> GetCheckedResultWithCatalog()
        {
            // Returns null rather than an empty list when checkbox mode is off.
            if (!tvCheckClass.CheckBoxes)
                return null;

            List<ClassTreeOut> list = new List<ClassTreeOut>();
            foreach (TreeNode tn in tvCheckClass.Nodes)
            {
                // Unlike GetCheckedResult, checked catalogs are included here; callers tell them
                // apart by IsCheckClass.
                if (tn.Checked)
                {
                    TestItem tItem = tn.Tag as TestItem;
                    list.Add(new ClassTreeOut() { IsCheckClass = tItem.IsCheckClass, ZrCode = tItem.ZRCode, Name = (string.IsNullOrEmpty(tItem.CustomName) ? tItem.Name : tItem.CustomName), IsCommon = tItem.IsCommon, Code = tItem.Code });
                }

                if (tn.Nodes.Count > 0)
                    getChildZrCodeWithCatalog(tn, ref list);   //获取下级节点中选中的构件
            }

            return list;
        }
        #endregion

        /// <summary>
        /// 控件双击绑定事件
        /// </summary>
        public void BindingDoubleClick()
        {
            // Each call attaches another handler, so repeated calls raise CKTreeDoubleClickEvent
            // once per call on every double-click.
            tvCheckClass.DoubleClick += new EventHandler((object s, EventArgs e) =>
            {
                if (CKTreeDoubleClickEvent != null)
                {
                    if (tvCheckClass.SelectedNode == null)
                        return;

                    TestItem data = tvCheckClass.SelectedNode.Tag as TestItem;

                    if (data == null) return;
                    // Catalog nodes and items without a ZRCode are ignored, so only real test
                    // items reach the callback.
                    if (!data.IsCheckClass || string.IsNullOrEmpty(data.ZRCode)) return;    //自定义
                    ClassTreeOut obj = new ClassTreeOut()
                    {
                        IsCheckClass = data.IsCheckClass,
                        Code = data.Code,
                        Name = data.CustomName.IsBlank() ? data.Name : data.CustomName,
                        ZrCode = data.ZRCode,
                        IsCommon = data.IsCommon
                    };
                    CKTreeDoubleClickEvent(obj);
                }
            });
        }


        /// <summary>
        /// 查找树节点定位
        /// </summary>
        /// <param name="name">完全匹配展示名称</param>
        /// <param name="zrCode">zrCode</param>
        public void Locate(string name, string zrCode)
        {
            // Roots are tried in order and the loop stops at the first root whose search reports a
            // match.
            foreach (TreeNode tn in tvCheckClass.Nodes)
            {
                bool flag = findNodes(tn, name, zrCode);
                if (flag)
                {
                    break;
                }

            }
        }

        /// <summary>
        /// 根据ZRCode设置树状态
        /// </summary>
        /// <param name="zrCodes"></param>
        /// <param name="checkState"></param>
        public void SetZRCodeCheck(string[] zrCodes, bool checkState)
        {
            // Nothing changes when the map reports no items or when checkbox mode is off. Codes
            // not present in the current tree are skipped.
            if (dictZRCodeNodes.NotHasItem() || !tvCheckClass.CheckBoxes) return;

            foreach (var zrCode in zrCodes)
            {
                if (dictZRCodeNodes.ContainsKey(zrCode))
                {
                    // Descendants are not changed because the mouse-only AfterCheck handler
                    // ignores this programmatic change; only ancestors follow, through the call
                    // below.
                    dictZRCodeNodes[zrCode].Checked = checkState;

                    //父选中
                    setParentCheckedState(dictZRCodeNodes[zrCode], checkState);
                }
            }

        }

        /// <summary>
        /// 搜索框区域背景色
        /// </summary>
        [Description("搜索框颜色")]
        public Color BackColorForSearchArea
        {
            // Write-only: it forwards straight to the search panel and has no getter.
            set
            {
                panCondition.BackColor = value;
            }
        }

        #region PrivateMethod

        /// <summary>
        /// 获取过滤之后的目录权限
        /// </summary>
        /// <param name="listZrCodeShow"></param>
        /// <returns></returns>
        private List<string> filterZrCodePermission(List<string> listZrCodeShow)
        {
            // Permission is off or missing, so the caller's list is used as given, including null,
            // which loads every code.
            if (TupleZRCodePermission == null || !TupleZRCodePermission.Item1)
            {
                ListZrCode = listZrCodeShow;
                return listZrCodeShow;
            }
            else if (listZrCodeShow == null)
            {
                // Permission is on and the caller gave no list, so the permission list alone
                // decides.
                ListZrCode = TupleZRCodePermission.Item2;
                return TupleZRCodePermission.Item2;
            }
            else if (listZrCodeShow.Count == 0)
            {
                // An explicit empty list stays empty, which makes initTree show the no-data label.
                ListZrCode = listZrCodeShow;
                return listZrCodeShow;
            }
            else if (TupleZRCodePermission.Item2 == null || TupleZRCodePermission.Item2.Count == 0)  //option为空只能返回空list
            {
                // The permission is on but grants nothing, so the result is empty whatever the
                // caller asked for.
                ListZrCode = new List<string>();
                return ListZrCode;
            }
            else
            {
                // Example: caller [A,B,C] with permission [B,C,D] gives [B,C], in the caller's
                // order.
                ListZrCode = listZrCodeShow.Intersect<string>(TupleZRCodePermission.Item2).ToList<string>();
                return ListZrCode;
            }
        }


        //树节点图片初始化
        private void initImageList()
        {
            _imgList = new JCTreeHelper().GetTreeImageList();
        }

        //树初始化
        private void initTree(List<string> listZrCodeShow, string tableName, string fc)
        {
            // Only an empty list (not null) stops loading. A null list means no ZRCode restriction
            // for the helper.
            if (listZrCodeShow != null && listZrCodeShow.Count == 0)
            {
                lblNoZrCode.Visible = true;
            }
            else
            {
                _testItemsTreeHelper = new TestItemsTreeHelper();
                _testItemsTreeHelper.OnlyStatusOn = true; //仅加载启用状态的项目
                _testItemsTreeHelper.ListZrCodeShow = listZrCodeShow;  //zrcode权限
                _listUserTestItemsTree = _testItemsTreeHelper.GetAllTestItmes(tableName, fc);
                dictZRCodeNodes = new Dictionary<string, TreeNode>();
                // Maps each ZRCode to its node. SetZRCodeCheck depends on this map, and search
                // refills rebuild it for the nodes they create.
                _testItemsTreeHelper.FillTree(tvCheckClass, _listUserTestItemsTree, dictZRCodeNodes);

                //绑定用户点击事件
                if (IsUserDefinitionClickEvent) return;
                // Attached only when IsUserDefinitionClickEvent is false at Init time. When it is
                // true, the host handles clicks itself through TVCheckClass.
                tvCheckClass.AfterSelect += new TreeViewEventHandler((object s, TreeViewEventArgs e) =>
                {
                    if (e.Node != null && e.Node.Tag != null && e.Node.Tag is TestItem)
                    {
                        TestItem tag = e.Node.Tag as TestItem;

                        // Set for every TestItem node, catalogs included, before any callback
                        // runs.
                        CurrentZRCode = tag.ZRCode;
                        CurrentName = (string.IsNullOrEmpty(tag.CustomName) ? tag.Name : tag.CustomName);
                        // Test items go to CKTreeClickEvent. Catalogs go to one of the two catalog
                        // callbacks, with the item-list callback taking priority over the
                        // ZRCode-list callback.
                        if (tag.IsCheckClass && CKTreeClickEvent != null)
                        {
                            CKTreeClickEvent(new ClassTreeOut() { IsCheckClass = tag.IsCheckClass, ZrCode = tag.ZRCode, Name = (string.IsNullOrEmpty(tag.CustomName) ? tag.Name : tag.CustomName), IsCommon = tag.IsCommon, Code = tag.Code });
                            return;
                        }
                        else if (!tag.IsCheckClass && (CKTreeClickItemsEvent != null || CKTreeClickZRCodesEvent != null))
                        {
                            // The test items under each catalog are collected once and cached by
                            // catalog Code. The cache is cleared whenever a search refills the
                            // tree.
                            if (dict_ListClassTreeOut == null)
                            {
                                dict_ListClassTreeOut = new Dictionary<string, List<ClassTreeOut>>();
                            }

                            // Keyed by catalog Code, so catalogs that share a Code share one
                            // cached list.
                            if (!dict_ListClassTreeOut.ContainsKey(tag.Code))
                            {
                                var data = new List<ClassTreeOut>();
                                // Collects every test item at any depth under the clicked catalog.
                                getChildIsCheckClass(e.Node, ref data);
                                dict_ListClassTreeOut.Add(tag.Code, data);
                            }

                            if (CKTreeClickItemsEvent != null)
                            {
                                CKTreeClickItemsEvent(dict_ListClassTreeOut[tag.Code]);
                            }
                            else
                            {
                                CKTreeClickZRCodesEvent(dict_ListClassTreeOut[tag.Code].Select(i => i.ZrCode).ToList());
                            }
                        }
                    }
                });
            }
        }

        //搜索事件初始化
        private void initSearchEvent()
        {
            // Tag holds the placeholder text. Search, Enter and Leave compare against it to tell
            // the hint apart from a real keyword.
            txbKey.Tag = "名称/拼音/拼音首字母";
            txbKey.Text = txbKey.Tag.ToString();
            txbKey.ForeColor = Color.Gray;

            Action aSearch = () =>
                {
                    // With nothing loaded there is nothing to filter, so the current tree is left
                    // unchanged.
                    if (_listUserTestItemsTree == null || _listUserTestItemsTree.Count == 0) return;
                    TestItemsTreeHelper tp = new TestItemsTreeHelper();
                    dict_ListClassTreeOut = null;
                    // A fresh map means SetZRCodeCheck only reaches nodes created by this fill.
                    dictZRCodeNodes = new Dictionary<string, TreeNode>();

                    // An empty box or the placeholder restores the full tree, which is not
                    // expanded.
                    if (string.IsNullOrEmpty(txbKey.Text.Trim()) || txbKey.Text.Trim() == txbKey.Tag.ToString())
                    {
                        tp.FillTree(tvCheckClass, _listUserTestItemsTree, dictZRCodeNodes);
                    }
                    else
                    {
                        // Name, custom name and both pinyin fields are upper-cased before
                        // comparison, so matching ignores case. ZRCode must equal the upper-cased
                        // keyword exactly.
                        string key = txbKey.Text.Trim().ToUpper();   //关键词大写
                        var listFind = from p in _listUserTestItemsTree where p.IsDel == false && p.IsCheckClass == true
                                       &&
                                       (
                                       p.Name.ToUpper().Contains(key)
                                       ||
                                       (p.CustomName ?? string.Empty).ToUpper().Contains(key)
                                       ||
                                       p.PinYin.ToUpper().Contains(key)
                                       ||
                                       p.PinYinFirst.ToUpper().Contains(key)
                                       || p.ZRCode == key.ToUpper()
                                       )
                                       select p;
                        var listResult = new List<TestItem>();

                        foreach (var item in listFind)
                        {
                            listResult.Add(item);

                            // If the parent is already in the result, the chain above it was added
                            // earlier and is skipped. Example: C under B under A adds C, then B
                            // and A; a later match D under B adds only D. SingleOrDefault requires
                            // Codes to be unique in the result.
                            var parent = listResult.SingleOrDefault(p => p.Code == item.ParentCode);
                            if (parent == null)
                            {
                                getParent(_listUserTestItemsTree, item.ParentCode, ref listResult);
                            }
                        }
                        // The result holds matches followed by their ancestors, so the filled tree
                        // keeps each match under its catalog path.
                        tp.FillTree(tvCheckClass, listResult, dictZRCodeNodes);

                        // Filtered results are fully expanded so every match is visible.
                        tvCheckClass.ExpandAll();
                    }

                };

            btnSearch.Click += new EventHandler((object s, EventArgs e) => aSearch());
            txbKey.KeyDown += new KeyEventHandler((object s, KeyEventArgs e) =>
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        aSearch();
                    }
                });
            txbKey.Enter += new EventHandler((object s, EventArgs e) =>
            {
                // Clears the hint on focus only when it is still the placeholder, so a typed
                // keyword survives refocusing.
                if (txbKey.Text == txbKey.Tag.ToString())
                {
                    txbKey.Text = "";
                    txbKey.ForeColor = Color.Black;
                }
            });
            txbKey.Leave += new EventHandler((object s, EventArgs e) =>
            {
                // Restores the grey placeholder when focus leaves an empty or whitespace-only box.
                if (string.IsNullOrEmpty(txbKey.Text.Trim()))
                {
                    txbKey.Text = txbKey.Tag.ToString();
                    txbKey.ForeColor = Color.Gray;
                }
            });
        }

        //搜索子集获取父级构件
        private void getParent(List<TestItem> listFind, string parentcode, ref List<TestItem> result)
        {
            // Deleted or missing parents end the climb, so a broken chain adds only the ancestors
            // that were found.
            var data = listFind.SingleOrDefault(p => p.Code == parentcode && p.IsDel == false);
            if (data != null)
            {
                result.Add(data);

                // Climbing stops once an ancestor is already present, because everything above it
                // was added when it was.
                var parent = result.SingleOrDefault(p => p.Code == data.ParentCode && p.IsDel == false);
                if (parent == null)
                {
                    getParent(listFind, data.ParentCode, ref result);
                }
            }
        }


        //树节点点击获取子集中的检测项目
        private void getChildIsCheckClass(TreeNode tn, ref List<ClassTreeOut> list)
        {
            foreach (TreeNode tn1 in tn.Nodes)
            {
                // Nodes without a TestItem Tag are skipped, but their children are still walked.
                if (tn1.Tag != null && tn1.Tag is TestItem && (tn1.Tag as TestItem).IsCheckClass)
                {
                    TestItem tItem = tn1.Tag as TestItem;
                    list.Add(new ClassTreeOut() { IsCheckClass = tItem.IsCheckClass, ZrCode = tItem.ZRCode, Name = (string.IsNullOrEmpty(tItem.CustomName) ? tItem.Name : tItem.CustomName), IsCommon = tItem.IsCommon });
                }

                if (tn1.Nodes.Count > 0)
                {
                    getChildIsCheckClass(tn1, ref list);
                }
            }
        }


        //初始化控件样式
        private void initControlsStyle()
        {
            // Applied after the tree is built; the search button takes its icon and hand cursor
            // here instead of from the designer code.
            btnSearch.Image = ZrResources.Properties.Button.Search24;
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            new ToolTip().SetToolTip(btnSearch, "搜索");

            // Takes the host's font when the control is already parented at Init; otherwise the
            // designer font stays.
            if (Parent != null)
                Font = Parent.Font;
        }

        //遍历子集获取选中树节点ZrCode
        private void getChildZrCode(TreeNode tn, ref Dictionary<string, string> result, bool checkStatus)
        {
            foreach (TreeNode tn1 in tn.Nodes)
            {
                // Like the root loop in GetCheckedResult, this expects every node's Tag to be a
                // TestItem, and duplicate ZRCodes make Add throw.
                if (tn1.Checked == checkStatus && (tn1.Tag as TestItem).IsCheckClass)
                {
                    TestItem tItem = tn1.Tag as TestItem;
                    result.Add(tItem.ZRCode, (tItem.CustomName.IsBlank() ? tItem.Name : tItem.CustomName));
                }

                // Recurses into every child, including nodes with no children, where the loop
                // simply does nothing.
                getChildZrCode(tn1, ref result, checkStatus);
            }
        }

        //遍历子集获取选中树节点TestItem
        private void getChildZrCodeWithCatalog(TreeNode tn, ref List<ClassTreeOut> result)
        {
            foreach (TreeNode tn1 in tn.Nodes)
            {
                if (tn1.Checked)
                {
                    TestItem tItem = tn1.Tag as TestItem;
                    result.Add(new ClassTreeOut() { IsCheckClass = tItem.IsCheckClass, ZrCode = tItem.ZRCode, Name = (string.IsNullOrEmpty(tItem.CustomName) ? tItem.Name : tItem.CustomName), IsCommon = tItem.IsCommon, Code = tItem.Code });
                }

                // Descendants of an unchecked node are still visited, so checked items under
                // unchecked catalogs are included.
                getChildZrCodeWithCatalog(tn1, ref result);
            }
        }

        //节点和父级选中状态关联
        private void setParentCheckedState(TreeNode tn, bool check)
        {
            // Every ancestor up to the root gets the same value; a root node has no Parent, which
            // ends the recursion.
            if (tn.Parent != null)
            {
                tn.Parent.Checked = check;
                setParentCheckedState(tn.Parent, check);
            }
        }

        //子选中和父级选中状态保持一致
        private void setChildCheckState(TreeNode tn)
        {
            foreach (TreeNode tn1 in tn.Nodes)
            {
                // Each descendant copies its parent's new state, so the whole subtree matches the
                // clicked node.
                tn1.Checked = tn.Checked;
                setChildCheckState(tn1);
            }
        }

        //定位树节点
        private bool findNodes(TreeNode node, string text, string zrcode)
        {
            // The node itself must match the untrimmed text exactly, and its ZRCode must match as
            // well.
            if (node.Text == text)
            {
                if ((node.Tag as TestItem).ZRCode == zrcode)
                {
                    tvCheckClass.SelectedNode = node;
                    tvCheckClass.SelectedNode.Expand();
                    return true;
                }
            }
            foreach (TreeNode cnode in node.Nodes)
            {
                // Direct children are matched against trimmed text, and the first match becomes
                // the selection and is expanded.
                if (cnode.Text == text.Trim() && (cnode.Tag as TestItem).ZRCode == zrcode)
                {
                    tvCheckClass.SelectedNode = cnode;
                    tvCheckClass.SelectedNode.Expand();
                    return true;
                }
            }

            foreach (TreeNode cnode in node.Nodes)
            {
                findNodes(cnode, text, zrcode);
            }

            return false;
        }

        #endregion

      
        /// <summary>
        /// 使用过程中不要释放资源！！！
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base class dispose
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panCondition = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txbKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tvCheckClass = new System.Windows.Forms.TreeView();
            this.lblNoZrCode = new System.Windows.Forms.Label();
            this.panCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // panCondition
            // 
            this.panCondition.BackColor = System.Drawing.SystemColors.Info;
            this.panCondition.Controls.Add(this.btnSearch);
            this.panCondition.Controls.Add(this.txbKey);
            this.panCondition.Controls.Add(this.label1);
            this.panCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCondition.Location = new System.Drawing.Point(0, 0);
            this.panCondition.Name = "panCondition";
            this.panCondition.Size = new System.Drawing.Size(292, 55);
            this.panCondition.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(249, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 30);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // txbKey
            // 
            this.txbKey.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txbKey.Location = new System.Drawing.Point(57, 17);
            this.txbKey.Name = "txbKey";
            this.txbKey.Size = new System.Drawing.Size(186, 21);
            this.txbKey.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 55);
            this.label1.TabIndex = 0;
            this.label1.Text = "关键字";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tvCheckClass
            // 
            this.tvCheckClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCheckClass.Location = new System.Drawing.Point(0, 55);
            this.tvCheckClass.Name = "tvCheckClass";
            this.tvCheckClass.Size = new System.Drawing.Size(292, 405);
            this.tvCheckClass.TabIndex = 1;
            // 
            // lblNoZrCode
            // 
            this.lblNoZrCode.BackColor = System.Drawing.Color.LightGray;
            this.lblNoZrCode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblNoZrCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNoZrCode.ForeColor = System.Drawing.Color.Gray;
            this.lblNoZrCode.Location = new System.Drawing.Point(0, 428);
            this.lblNoZrCode.Name = "lblNoZrCode";
            this.lblNoZrCode.Size = new System.Drawing.Size(292, 32);
            this.lblNoZrCode.TabIndex = 2;
            this.lblNoZrCode.Text = "暂无数据";
            this.lblNoZrCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoZrCode.Visible = false;
            // 
            // CheckClassTreeForUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblNoZrCode);
            this.Controls.Add(this.tvCheckClass);
            this.Controls.Add(this.panCondition);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CheckClassTreeForUser";
            this.Size = new System.Drawing.Size(292, 460);
            this.panCondition.ResumeLayout(false);
            this.panCondition.PerformLayout();
            this.ResumeLayout(false);

        }

        //控件声明
        private System.Windows.Forms.Panel panCondition;
        private System.Windows.Forms.Button btnSearch;
        /// <summary>
        /// Its Tag holds the placeholder hint set in initSearchEvent.
        /// </summary>
        private System.Windows.Forms.TextBox txbKey;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Exposed through TVCheckClass only when IsUserDefinitionClickEvent is true.
        /// </summary>
        private System.Windows.Forms.TreeView tvCheckClass;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shown by initTree when the effective ZRCode list is empty, in place of loading any
        /// nodes.
        /// </summary>
        private Label lblNoZrCode;
         
        #endregion
    }
}
