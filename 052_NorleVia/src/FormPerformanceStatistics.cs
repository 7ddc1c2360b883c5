/*
 * Shows a performance grid of inspection fees for one department or one person within a date
 * range. On load, GetTreeNodeContent fetches the departments and users for ApplicationData.FC1,
 * and AddChildNode and AddUserNodes build a tree under a single untagged root, with a TreeTag
 * stored on each node. Selecting a node or clicking the search button runs Query. Query reads the
 * selected node's tag, builds the SQL filter, sums the two fee columns into an appended total row
 * and binds the table to dgvData. The export button writes that grid out to Excel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Model;
using ZrUserFormBase;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace NorleVia
{
    public partial class FormPerformanceStatistics : Form
    {
        BllDepartmentManage bllModel = new BllDepartmentManage();
        private List<T_SYS_Department> departmentList = new List<T_SYS_Department>();
        /// <summary>
        /// This scratch reference is reassigned for every node that is built, and each node still
        /// gets its own TreeTag instance, so the field only holds the last one created.
        /// </summary>
        private TreeTag treeTag = null;
        private List<T_SYS_UserInfo> userList = new List<T_SYS_UserInfo>();
        private BllUserInfo bllUser = new BllUserInfo();
        public FormPerformanceStatistics()
        {
            InitializeComponent();
            // The range defaults to the last 30 days, and the end picker keeps its default value.
            dtp试验From.Value = DateTime.Now.AddDays(-30);
            // Any column whose name contains 日期 is shown through ObjectToDateString when the cell
            // has a non-empty value.
            dgvData.CellFormatting += (s, e) =>
            {
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
        }

        private void FormWorkingHoursStatistics_Load(object sender, EventArgs e)
        {
            GetTreeNodeContent();
        }

        private void GetTreeNodeContent()
        {
            tvDepartment.Nodes.Clear();
            departmentList = bllModel.GetModel(ApplicationData.FC1);
            userList = bllUser.GetModel(ApplicationData.FC1);
            // The root node has no Tag, so selecting it makes Query return without touching the
            // grid.
            tvDepartment.Nodes.Add(new TreeNode("检测组树"));
            // Top-level departments are the ones whose ParentCode is "0".
            AddChildNode("0", tvDepartment.Nodes[0]);
            if (tvDepartment.Nodes.Count > 0)
            {
                // ExpandAll opens the whole tree, then the loop toggles each first-level
                // department closed, so only the top level stays visible.
                this.tvDepartment.Nodes[0].ExpandAll();
                foreach (TreeNode currentNode in tvDepartment.Nodes[0].Nodes)
                {
                    currentNode.Toggle();
                }
            }

        }

        private void AddChildNode(string parentCode, TreeNode parentNode)
        {
            // Children are ordered by DisplayCode and the recursion descends through DeptCode, so
            // the ParentCode links must form a tree for the recursion to end.
            var query = departmentList.Where(v => v.ParentCode == parentCode).OrderBy(v => v.DisplayCode);
            if (query != null && query.Count() > 0)
            {
                List<T_SYS_Department> nodeList = query.ToList();
                for (int i = 0; i < nodeList.Count; i++)
                {
                    TreeNode node = new TreeNode();
                    treeTag = new TreeTag();
                    node.Text = nodeList[i].DeptName;
                    treeTag.NodeCode = nodeList[i].DeptCode;
                    // NodeType 1 marks a department, and Query branches on this value.
                    treeTag.NodeType = 1;
                    node.Tag = treeTag;
                    parentNode.Nodes.Add(node);
                    // Users are added before sub-departments, so each department lists its own
                    // people first and then its child departments.
                    AddUserNodes(nodeList[i].DeptName, node);
                    AddChildNode(nodeList[i].DeptCode, node);
                }
            }
        }

        private void AddUserNodes(string DeptName, TreeNode parentNode)
        {
            // Users are linked to a department by name, not by code, and NodeType 2 marks a
            // person.
            var query = userList.Where(v => v.Department == DeptName).OrderBy(v => v.UserID);
            if (query != null && query.Count() > 0)
            {
                List<T_SYS_UserInfo> nodeList = query.ToList();
                for (int i = 0; i < nodeList.Count; i++)
                {
                    TreeNode node = new TreeNode();
                    treeTag = new TreeTag();
                    node.Text = nodeList[i].UserName;
                    treeTag.NodeCode = nodeList[i].UserCode;
                    treeTag.NodeType = 2;
                    node.Tag = treeTag;
                    parentNode.Nodes.Add(node);
                }
            }
        }

        private void tvDepartment_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Query();
        }

        public void Query()
        {
            BllQueryWorkingHours bllQueryWorkingHours = new BllQueryWorkingHours();
            // The inner query keeps non-deleted flow rows at the 报告 step whose CurrentFlow equals
            // the last segment of allflow split on 、. Reversing the string, cutting before the
            // first 、 and reversing back turns 'A、B、C' into 'C', and the appended 、 makes a single
            // segment 'A' yield 'A'. The outer wrapper lets the Chinese column aliases be filtered
            // directly.
            string strSql = $@"select * from (select {bllQueryWorkingHours.getCheckPersonName()},{bllQueryWorkingHours.getCheckFiled("CheckPersonid", "a")} CheckPersonid,a.sampleid 样品编号,case when ISNULL(CustomName,'')='' then c.name else CustomName end 检测项目,b.CheckItems 检测参数,AmountOriginal 检测费用,Discount 折扣,Amount  折后费用,{bllQueryWorkingHours.getCheckDateEnd()} 
                                  from T_CK_CheckFlowInfo a left join T_CK_CheckCommonInfo b on a.sampleid=b.sampleid  left join T_BASE_JCTree c on a.zrcode=c.zrcode
                                  where a.isdel='0' and a.CurrentFlow=reverse(substring(reverse(a.allflow),1,charindex('、',reverse(a.allflow)+'、') - 1)) and CurrentStep='报告' AND a.FC='{ApplicationData.FC1}' AND b.FC='{ApplicationData.FC1}' ) temp  where 1=1 ";
            TreeNode treeNode = tvDepartment.SelectedNode;
            TreeTag tag = treeNode?.Tag as TreeTag;
            if (tag == null) return;
            // A department node filters on every user whose Department equals the node text, and
            // any other tag filters on one user code. Single quotes are doubled so the value stays
            // inside the SQL string literal.
            if (tag.NodeType == 1)
            {
                strSql += $" and CheckPersonid in (select UserCode from T_SYS_UserInfo where Department='{treeNode.Text.Replace("'", "''")}') ";
            }
            else
            {
                strSql += $" and CheckPersonid='{tag.NodeCode?.Replace("'", "''")}' ";
            }
            // The start day is inclusive, and the end bound is the day after the chosen end,
            // compared with <, so an end of day D covers all of D.
            strSql += $" and 检验日期 >='{dtp试验From.Value.ToShortDateString()}' and" +
                $" 检验日期 <'{dtp试验Tooo.Value.AddDays(1).ToShortDateString()}'";

            var data = SQLObbeVik.QueryTable(strSql);

            decimal total = 0, tempTotal = 0, totalb = 0, temptotalb = 0;
            if (data != null && data.Rows.Count > 0)
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    // TryParse sets the out value to 0 on failure, so a null or non-numeric fee
                    // adds nothing.
                    decimal.TryParse(data.Rows[i]["检测费用"].ToString(), out tempTotal);
                    total = total + tempTotal;

                    decimal.TryParse(data.Rows[i]["折后费用"].ToString(), out temptotalb);
                    totalb = totalb + temptotalb;
                }


                // The total row is appended only when rows exist, and it sets just the parameter
                // label and the two fee sums. It is part of the bound table, so the export
                // includes it.
                System.Data.DataRow totalRow = data.NewRow();
                totalRow["检测参数"] = "合计";
                totalRow["检测费用"] = total;
                totalRow["折后费用"] = totalb;
                data.Rows.Add(totalRow);
            }
            dgvData.DataSource = data;
            // CheckPersonid is selected for the filter but hidden in the grid.
            if (dgvData.Columns.Contains("CheckPersonid")) dgvData.Columns["CheckPersonid"].Visible = false;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Query();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Helper.ExportGridViewToExcel(this.dgvData, false, null, false);
        }
    }
}
