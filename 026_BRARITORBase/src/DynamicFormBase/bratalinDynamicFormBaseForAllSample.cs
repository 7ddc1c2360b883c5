/*
 * Opens a maximized window with a sample tree on the left and a tab area on the right, and lets a
 * subclass fill a tab when a third-tier node is chosen. ShowForm builds the controls, loads the
 * tree from T_BASE_JCTree, and then hooks AfterSelect. Selecting a third-tier node either
 * reselects an open tab with the same caption, or looks up the related table name in T_AllTable
 * and passes it to SelectNodeDoWork, which does nothing here. A subclass overrides that method and
 * usually calls ShowSampleFrom to host its form in a new tab. _tab is assigned only in ShowForm,
 * so the tab methods require ShowForm to have run first.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using ZR.Runtime;
using BRARITOR.Base.DbPage;
using dbhelp = ZR.Runtime.SQLObbeVik;
using ExpandableGridView;
using System.Data.SqlTypes;


namespace BRARITOR.Base.DynamicFormBase
{
    public class bratalinDynamicFormBaseForAllSample : bratalinDynamicFormBase
    {

        /// <summary>
        /// Shared by ShowForm, tabControlCheckHave and ShowSampleFrom; each ShowForm call replaces
        /// it with the new window's tab control.
        /// </summary>
        TabControl _tab;

        public void ShowForm(string Text)
        {
            Form frmParentForm = new Form();
            frmParentForm.Text = Text;
            frmParentForm.WindowState = FormWindowState.Maximized;
            // Uses the first open form whose caption matches the fixed title as the MDI parent; if
            // none matches, the window opens on its own.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Text == "中润实验室检测管理系统")
                {
                    frmParentForm.MdiParent = f;
                    break;
                }
            }
            TreeView tv = new TreeView();
            tv.Width = 200;
            tv.Dock = DockStyle.Left;
            initTreeViewData(tv);
            tv.Parent = frmParentForm;
            _tab = new TabControl();
            _tab.Dock = DockStyle.Right;
            // Fills the rest of the screen width beside the 200-pixel tree, for example 1920 − 200
            // = 1720.
            _tab.Width = Screen.PrimaryScreen.Bounds.Width - 200;
            _tab.Parent = frmParentForm;

            // The handler is attached after the data load, so selecting the first node inside
            // initTreeViewData does not trigger it.
            initTreeViewEvent(tv);

            frmParentForm.Show();
        }
        //加载树型控件
        protected void initTreeViewData(TreeView tv)
        {
            // Ordering by ItemCode is what places each parent row before its children; the loop
            // below depends on that order.
            string sql = "select * from T_BASE_JCTree where IsContain=1 order by ItemCode";
            DataTable dt = dbhelp.QueryTable(sql);
            tv.Nodes.Clear();
            List<TreeNode> l = new List<TreeNode>();
            // tn1 to tn3 hold the most recent node at each level; a level-2 row seen before any
            // level-1 row is attached to this detached placeholder and never appears in the tree.
            TreeNode tn1 = new TreeNode();
            TreeNode tn2 = new TreeNode();
            TreeNode tn3 = new TreeNode();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string ItemName = dt.Rows[i]["ItemName"].ToString();
                string ItemCode = dt.Rows[i]["ItemCode"].ToString();
                string ItemLevel = dt.Rows[i]["ItemLevel"].ToString();
                string SampleName = dt.Rows[i]["SampleName"].ToString();
                string SampleCode = dt.Rows[i]["SampleCode"].ToString();
                // ItemLevel is compared as text, and rows with any other value are skipped.
                if (ItemLevel == "1")
                {
                    tn1 = new TreeNode();
                    setNode(tn1,SampleName, ItemName, SampleCode);
                    tv.Nodes.Add(tn1);
                    l.Add(tn1);
                }
                else if (ItemLevel == "2")
                {
                    tn2 = new TreeNode();
                    setNode(tn2, SampleName, ItemName, SampleCode);
                    tn1.Nodes.Add(tn2);
                }else if (ItemLevel == "3")
                {
                    tn3 = new TreeNode();
                    setNode(tn3, SampleName, ItemName, SampleCode);
                    tn2.Nodes.Add(tn3);
                }
            }
            // Only root nodes are expanded, so third-tier nodes stay hidden until their
            // second-tier parent is opened.
            foreach (TreeNode tn in l)
            {
                tn.Expand();
            }
            if(tv.Nodes.Count>0)tv.SelectedNode=tv.Nodes[0];
        }
        //树型控件触发事件
        protected void initTreeViewEvent(TreeView tv)
        {
            TreeNode tnSelect;
            tv.AfterSelect += (s, e) => {
                tnSelect = tv.SelectedNode;
                // TreeNode.Level is zero-based, so 2 matches rows whose ItemLevel is "3".
                if (tnSelect.Level == 2)
                {
                    if(tabControlCheckHave(tnSelect.Text))
                    {
                        return;
                    }
                    // Tag holds the SampleCode that setNode stored.
                    string tableName = GetTableNameBySampleCode(tnSelect.Tag.ToString());
                    if (string.IsNullOrEmpty(tableName)) return;
                    SelectNodeDoWork(tnSelect.Text, tableName, tnSelect.Tag.ToString());
                }
            };
        }
        //设置Node中的属性
        protected void setNode(TreeNode tn, string SampleName, string ItemName, string SampleCode)
        {
            // The SampleName caption is preferred, with ItemName as the fallback when it is null
            // or empty.
            if (!string.IsNullOrEmpty(SampleName))
            {
                tn.Text = SampleName;
            }
            else
            {
                tn.Text = ItemName;
            }
            tn.Tag = SampleCode;
        }
        //通过样品代码获取样品表名
        protected string GetTableNameBySampleCode(string SampleCode)
        {
            // Doubling single quotes keeps the code inside the string literal, and a null code is
            // treated as empty.
            string sql = string.Format("select 关联表名 from T_AllTable where 样品代码='{0}'", (SampleCode ?? string.Empty).Replace("'", "''"));
            object obj = dbhelp.GetSingle(sql);
            // A missing row yields an empty string, which makes the AfterSelect handler stop.
            if (obj == null)
            {
                return "";
            }
            return obj.ToString();
        }
        //判断是否在cabControl中已添加页面
        protected bool tabControlCheckHave(string cnSampleType)
        {
            // Tabs are matched by caption; the first match is selected and reported as already
            // present.
            for (int i = 0; i < _tab.TabCount; i++)
            {
                if (_tab.TabPages[i].Text == cnSampleType)
                {
                    _tab.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Receives the node text, the looked-up table name and the sample code; the base class
        /// does nothing.
        /// </summary>
        public virtual void SelectNodeDoWork(string sampleType, string enSampleType, string sampleCode)
        {
            
        }
        public virtual void ShowSampleFrom(string Tips,Form frmTabPage)
        {
            TabPage tp = new TabPage();
            // The tab caption comes from the hosted form's Text; it must equal the node text for
            // tabControlCheckHave to find the tab later.
            tp.Text = frmTabPage.Text;

            _tab.TabPages.Add(tp);
            _tab.SelectTab(tp);

            Panel panelToolBar = new Panel();
            panelToolBar.Height = 26;
            panelToolBar.Dock = DockStyle.Top;

            Panel panelMain = new Panel();
            // The height is taken from the page's size at this moment and does not follow later
            // resizing.
            panelMain.Height = tp.Height - panelToolBar.Height ;
            panelMain.Dock = DockStyle.Top;

            // Docked controls are laid out from the last one added, so the toolbar, added second,
            // takes the top edge and panelMain sits below it.
            panelMain.Parent = tp;
            panelToolBar.Parent = tp;
            #region toolbar组件

            Button btnReturn = new Button();
            btnReturn.Size = new Size(80, 24);
            btnReturn.Location = new Point(2, 2);
            btnReturn.Text = "关闭页面";
            btnReturn.Parent = panelToolBar;
            btnReturn.Click += (s, e) => {
                _tab.TabPages.Remove(tp);

            };
            Label lbl_Tips = new Label();
            lbl_Tips.Parent = panelToolBar;
            lbl_Tips.Location = new Point(90, 8);
            lbl_Tips.Text=Tips;
            lbl_Tips.AutoSize = true;
            lbl_Tips.ForeColor = Color.Red;
            #endregion
            //设置表单属性
            frmTabPage.FormBorderStyle = FormBorderStyle.None;
            frmTabPage.Location = new Point(0, 0);
            // A form must stop being top-level before it can be placed inside another control.
            frmTabPage.TopLevel = false;
            frmTabPage.Parent = panelMain;
            frmTabPage.Show();
        }

    }
}
