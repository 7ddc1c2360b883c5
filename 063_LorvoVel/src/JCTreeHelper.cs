/*
 * Loads test items from a parent/child code table into TestItem objects, builds WinForms TreeView
 * nodes from them, and turns edited items back into INSERT and UPDATE statements.
 * TestItemsTreeHelper reads the rows, optionally cut down to chosen ZRCodes and their ancestors.
 * FillTree then puts each TestItem in its node's Tag. JCTreeHelper later walks the TreeView to
 * renumber Code and ParentCode from node positions, and GetSaveSQL writes out the items marked
 * IsUpdate. The hierarchy lives only in the Code and ParentCode strings, with "0" as the parent of
 * top-level items. SetNodeImage uses indexes into the list built by GetTreeImageList, so the two
 * must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ZrResources.Properties;
using ZrApplicationMap;
using ZR.Runtime;

namespace LorvoVel
{
    /// <summary>
    /// 检测项目树相关
    /// </summary>
    public class JCTreeHelper
    {
        /// <summary>
        /// 从树中获取TestItem列表
        /// </summary>
        /// <param name="tv"></param>
        /// <returns></returns>
        public List<TestItem> GetTestItemFromTreeView(TreeView tv)
        {
            List<TestItem> list = new List<TestItem>();
            int index = 1;
            // Every node's Tag must hold a TestItem. Any other Tag gives null from the cast and
            // throws at the Code assignment.
            foreach (TreeNode tn in tv.Nodes)
            {
                TestItem item = tn.Tag as TestItem;
                // Codes come from tree position, not from the database: the third root becomes 03
                // and its second child 0302. Past 99 siblings the number takes three digits, e.g.
                // 100, because PadLeft only adds zeros.
                item.Code = index.ToString().PadLeft(2, '0');
                item.ParentCode = "0";
                list.Add(item);
                index++;
                // Descendants are added straight after their parent, so the returned list is in
                // depth-first order.
                foreachUserTreeNodes(tn, item.Code, ref list);
            }
            return list;
        }

        /// <summary>
        /// Applies the same numbering one level down: a child's Code is its parent's Code plus its
        /// two-digit position, and its ParentCode is the parent's Code. The items are changed in
        /// place, so the list held in TreeView.Tag by FillTree sees the new codes. IsUpdate is not
        /// set here, so GetSaveSQL only saves a renumbered item if something else marks it.
        /// </summary>
        private void foreachUserTreeNodes(TreeNode tn, string parentCode, ref List<TestItem> list)
        {
            int index = 1;
            foreach (TreeNode tn2 in tn.Nodes)
            {
                TestItem item = tn2.Tag as TestItem;
                item.Code = parentCode + index.ToString().PadLeft(2, '0');
                item.ParentCode = parentCode;
                list.Add(item);
                index++;
                foreachUserTreeNodes(tn2, item.Code, ref list);
            }
        }

        /// <summary>
        /// 获取检测项目的ImageList
        /// </summary>
        /// <returns></returns>
        public ImageList GetTreeImageList()
        {
            // The image order is fixed, because SetNodeImage refers to these images by index 0 to
            // 6. Inserting or reordering images changes which icon each node shows.
            ImageList il = new ImageList();
            il.ImageSize =new Size(24, 24);
            il.Images.Add(Icon48.Floder);//0 文件夹
            il.Images.Add(Icon48.Checked48);//1检测项目文件夹
            il.Images.Add(Icon48.Info);//2 检测项目
            il.Images.Add(Icon48.Checked48);//3 检测项目（选中）
            il.Images.Add(Icon48.Word48);//4 公共项目
            il.Images.Add(Icon48.Checked48);//5 公共项目（选中）
            il.Images.Add(Icon48.Delete_Black_48);//6 已删除
            return il;
        }

        /// <summary>
        /// 获取保存SQL语句列表
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<string> GetSaveSQL(List<TestItem> list, string tableName,string fc)
        {
            // Only items with IsUpdate set produce SQL. When there are none, null is returned
            // rather than an empty list.
            var currentList = list.Where(i => i.IsUpdate);
            if (currentList == null || currentList.Count() == 0) return null;
            List<string> sqlList = new List<string>();
            foreach (var item in currentList)
            {
                // RowID 0 marks a row that is not yet in the database. A new item that is already
                // marked deleted is skipped, since there is nothing to remove.
                if (item.RowID == 0)//新增
                {
                    if (item.IsDel) continue;
                    // tableName is inserted exactly as given. Text values are escaped, while bools
                    // and numbers are formatted directly, so bools appear as the text True or
                    // False. LastModifyDateTime comes from the server's getdate().
                    sqlList.Add(string.Format("INSERT INTO {0}" +
                        "(Code,ParentCode,Name,CustomName,SortIndex,PinYin,PinYinFirst,IsCommon,ZrCode,IsCheckClass,Status,StandradCode,FC,LastModifyDateTime,LastModifyUser,LastModifyMachineInfo) " +
                        "VALUES ('{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}',getdate(),'{14}','{15}')",
                        tableName, Helper.EscapeSql(item.Code), Helper.EscapeSql(item.ParentCode), Helper.EscapeSql(item.Name), Helper.EscapeSql(item.CustomName), item.SortIndex, Helper.EscapeSql(item.PinYin), Helper.EscapeSql(item.PinYinFirst), item.IsCommon, Helper.EscapeSql(item.ZRCode), item.IsCheckClass, item.Status, Helper.EscapeSql(item.StandradCode), Helper.EscapeSql(fc), Helper.EscapeSql(ApplicationData.CurrentUserName), Helper.EscapeSql(ApplicationData.MachineInfo)));
                }
                else//修改
                {
                    // Existing rows are rewritten in full, IsDel included, so a deletion made here
                    // is stored only as the flag. The WHERE clause also checks FC, so a RowID
                    // belonging to another FC updates nothing.
                    sqlList.Add(string.Format("UPDATE {0} SET Code='{1}',ParentCode='{2}',Name='{3}',CustomName='{4}',SortIndex='{5}',PinYin='{6}',PinYinFirst='{7}',IsCheckClass='{8}',IsDel='{9}',Status='{10}',IsCommon='{11}',ZrCode='{12}',StandradCode='{13}',LastModifyDateTime=getdate(),LastModifyUser='{14}',LastModifyMachineInfo='{15}' WHERE RowID={16} AND FC='{17}'",
                        tableName, Helper.EscapeSql(item.Code), Helper.EscapeSql(item.ParentCode), Helper.EscapeSql(item.Name), Helper.EscapeSql(item.CustomName), item.SortIndex, Helper.EscapeSql(item.PinYin), Helper.EscapeSql(item.PinYinFirst), item.IsCheckClass, item.IsDel, item.Status, item.IsCommon, Helper.EscapeSql(item.ZRCode), Helper.EscapeSql(item.StandradCode),Helper.EscapeSql(ApplicationData.CurrentUserName),Helper.EscapeSql(ApplicationData.MachineInfo),item.RowID,Helper.EscapeSql(fc)));
                }
            }
            return sqlList;
        }
    }

    /// <summary>
    /// 检测项目
    /// </summary>
    [Serializable]
    public class TestItem : ICloneable
    {
        /// <summary>
        /// 数据库主键
        /// </summary>
        public int RowID;
        /// <summary>
        /// 对应的找人编码
        /// </summary>
        public string ZRCode;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 自定义名称
        /// </summary>
        public string CustomName;
        /// <summary>
        /// 编码
        /// </summary>
        public string Code;
        /// <summary>
        /// 父编码
        /// </summary>
        public string ParentCode;
        /// <summary>
        /// 拼音简码
        /// </summary>
        public string PinYin;
        /// <summary>
        /// 拼音简码首字母
        /// </summary>
        public string PinYinFirst;
        /// <summary>
        /// 是否检测类
        /// </summary>
        public bool IsCheckClass;
        /// <summary>
        /// 是否公共
        /// </summary>
        public bool IsCommon;
        /// <summary>
        /// 参考标准
        /// </summary>
        public string StandradCode;
        /// <summary>
        /// 排序
        /// </summary>
        public int SortIndex;
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDel;
        /// <summary>
        /// 是否修改过
        /// </summary>
        public bool IsUpdate;
        /// <summary>
        /// 启用/禁用
        /// </summary>
        public bool Status;
        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { get; set; }
        /// <summary>
        /// Makes a shallow copy. Every field is a value type or a string, so the copy can be
        /// changed without touching the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// 检测项目树的辅助类
    /// </summary>
    public class TestItemsTreeHelper
    {
        /// <summary>
        /// 需要显示的ZRCode列表
        /// </summary>
        public List<string> ListZrCodeShow { get; set; }

        /// <summary>
        /// 只显示启用的项目
        /// </summary>
        public bool OnlyStatusOn { get; set; }

        /// <summary>
        /// 获取树状的TestItem列表
        /// </summary>
        /// <returns></returns>
        public List<TestItem> GetAllTestItmes(string table,string fc)
        {
            // Only T_BASE_JCTreeForUser is filtered by FC; any other table name returns rows for
            // all FC values. OnlyStatusOn adds Status=1 to the filter.
            bool isUserTable = table == "T_BASE_JCTreeForUser";
            string sql = string.Format("SELECT * FROM {0} WHERE IsDel=0{1}{2}",table,
                isUserTable?string.Format(" AND FC='{0}'",Helper.EscapeSql(fc)):"",OnlyStatusOn?" AND Status=1":"");
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // When there are no rows, the method returns null, not an empty list.
            if (dt == null||dt.Rows.Count==0) return null;
            List<TestItem> list = new List<TestItem>();
            // Each row becomes a TestItem with IsDel and IsUpdate cleared and PinYin upper-cased.
            // A bool column counts as true only when its text is "true" in any case, so DBNull
            // reads as false.
            foreach(DataRow dr in dt.Rows)
            {
                // SortIndex goes through Convert.ToInt16, so values above 32767 throw an
                // overflow exception.
                TestItem item = new TestItem()
                {
                    RowID = Convert.ToInt32(dr["RowID"].ToString()),
                    ZRCode = dr["ZRCode"].ToString(),
                    Code = dr["Code"].ToString(),
                    ParentCode = dr["ParentCode"].ToString(),
                    Name = dr["Name"].ToString(),
                    CustomName = dr["CustomName"].ToString(),
                    PinYin = dr["PinYin"].ToString().ToUpper(),
                    PinYinFirst = dr["PinYinFirst"].ToString(),
                    IsCheckClass = dr["IsCheckClass"].ToString().ToLower() == "true" ? true : false,
                    IsCommon = dr["IsCommon"].ToString().ToLower() == "true" ? true : false,
                    Status = dr["Status"].ToString().ToLower() == "true" ? true : false,
                    StandradCode = dr["StandradCode"].ToString(),
                    SortIndex = !string.IsNullOrEmpty(dr["SortIndex"].ToString()) ? Convert.ToInt16(dr["SortIndex"].ToString()) : 0,
                    IsDel = false,
                    IsUpdate = false,
                    FC = dr["FC"].ToString()
                };
                list.Add(item);
            }
            //过滤
            if (ListZrCodeShow != null && ListZrCodeShow.Count > 0)
            {
                // A non-empty ListZrCodeShow narrows the result to the listed items plus their
                // ancestors. A null or empty list keeps every row.
                return getShow(list);
            }
            return list;
        }

        /// <summary>
        /// 指定ZRCode的树结构
        /// </summary>
        private List<TestItem> getShow(List<TestItem> listFind)
        {
            // The result follows the order of ListZrCodeShow: each matched item comes first, then
            // its ancestors from the nearest upward. Empty codes, codes with no match and items
            // already added are skipped. Two items sharing a ZRCode make SingleOrDefault throw.
            List<TestItem> result = new List<TestItem>();
            TestItem find;
            foreach (var zrcode in ListZrCodeShow)
            {
                if (string.IsNullOrEmpty(zrcode)) continue;
                find = listFind.SingleOrDefault(p => p.ZRCode == zrcode);
                if (find == null || result.Contains(find)) continue;
                result.Add(find);
                // Walks up from the found item's parent so the item can still hang from a root
                // when the tree is filled.
                getParent(listFind, find.ParentCode, ref result);
            }
            return result;
        }

        /// <summary>
        /// Adds the item whose Code equals parentcode. It then climbs again unless that item's own
        /// parent is already in the result, in which case the rest of the chain is taken as
        /// present. Example: starting from 010203, it adds 0102, then 01; 01's parent 0 matches no
        /// Code, so the climb stops. Codes must be unique, or SingleOrDefault throws.
        /// </summary>
        private void getParent(List<TestItem> listFind, string parentcode, ref List<TestItem> result)
        {
            var data = listFind.SingleOrDefault(p => p.Code == parentcode);
            if (data != null)
            {
                if (!result.Contains(data))
                {
                    result.Add(data);
                }
                var resultData = result.SingleOrDefault(p => p.Code == data.ParentCode);
                if (resultData == null)
                {
                    getParent(listFind, data.ParentCode, ref result);
                }
            }
        }

        /// <summary>
        /// 填充树控件
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="list"></param>
        /// <param name="dictZRCodeNodes">ZRCode结点，用于勾选检测类</param>
        public void FillTree(TreeView tv, List<TestItem> list, Dictionary<string, TreeNode> dictZRCodeNodes)
        {
            // The tree is cleared first, so a null list leaves it empty. tv.Tag keeps the whole
            // list, deleted items included, but only items with IsDel false get nodes.
            tv.Nodes.Clear();
            if (list == null) return;
            tv.Tag = list;
            var p = list.Where(t => !t.IsDel);
            // Top-level items are those whose ParentCode is 0. Siblings are ordered by SortIndex.
            var parent = p.Where(t => t.ParentCode == "0").OrderBy(t => t.SortIndex);
            foreach (var item in parent)
            {
                TreeNode tn = new TreeNode();
                tn.Text = string.IsNullOrEmpty(item.CustomName) ? item.Name : item.CustomName;
                tn.ImageIndex = 0;
                SetNodeImage(tn, item);
                tn.Tag = item;
                tv.Nodes.Add(tn);
                // For check classes, only the first node seen for each ZRCode is recorded, so a
                // later item with the same ZRCode leaves the entry pointing at the earlier node.
                if(dictZRCodeNodes!=null&&item.IsCheckClass&&!dictZRCodeNodes.ContainsKey(item.ZRCode))
                    dictZRCodeNodes.Add(item.ZRCode, tn);
                AddTreeNode(item.Code, tn, list, dictZRCodeNodes);
            }
        }

        /// <summary>
        /// 添加结点
        /// </summary>
        /// <param name="ParentCode"></param>
        /// <param name="pNode"></param>
        /// <param name="list"></param>
        /// <param name="dictZRCodeNodes">ZRCode结点，用于勾选检测类</param>
        public void AddTreeNode(string ParentCode, TreeNode pNode, List<TestItem> list, Dictionary<string, TreeNode> dictZRCodeNodes)
        {
            // Builds the children of ParentCode recursively, depth first. An item whose ParentCode
            // points at a deleted or absent item gets no node. Codes must not form a cycle, or the
            // recursion never ends.
            var p = list.Where(t => !t.IsDel);
            var parent = p.Where(t => t.ParentCode == ParentCode).OrderBy(t => t.SortIndex);
            foreach (var item in parent)
            {
                TreeNode tn = new TreeNode();
                tn.Text = string.IsNullOrEmpty(item.CustomName) ? item.Name : item.CustomName;
                tn.Tag = item;
                tn.ToolTipText = item.ZRCode;//显示为ZRCode
                SetNodeImage(tn, item);
                pNode.Nodes.Add(tn);
                if (dictZRCodeNodes != null && item.IsCheckClass && !dictZRCodeNodes.ContainsKey(item.ZRCode))
                    dictZRCodeNodes.Add(item.ZRCode, tn);
                AddTreeNode(item.Code, tn, list, dictZRCodeNodes);
            }
        }

        /// <summary>
        /// Returns the T_CK_CheckClass rows for every check class anywhere below code in the same
        /// FC, found with a recursive CTE over ParentCode. A CheckClassName column comes first and
        /// prefers CustomName. Tree rows are not filtered by IsDel, check-class rows with IsDel 0
        /// or null are kept, and rows are ordered by the tree's SortIndex.
        /// </summary>
        public DataTable GetChildren(string code, string fc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("WITH TestItems AS (SELECT * FROM T_BASE_JCTreeForUser WHERE ParentCode='{0}' AND FC='{1}'", Helper.EscapeSql(code),Helper.EscapeSql(fc)));
            sb.Append(" UNION ALL SELECT a.* FROM T_BASE_JCTreeForUser a INNER JOIN TestItems b ON a.ParentCode=b.Code AND a.FC=b.FC)");
            sb.Append("SELECT CASE WHEN LEN(ISNULL(TestItems.CustomName,''))=0 THEN TestItems.Name ELSE TestItems.CustomName END CheckClassName,a.* FROM T_CK_CheckClass a,TestItems WHERE TestItems.ZRCode<>'' AND TestItems.ZRCode=a.ZRCode AND TestItems.FC=a.FC AND (a.IsDel=0 or a.IsDel is null) ORDER BY TestItems.SortIndex;");
            return SQLObbeVik.QueryTable(sb.ToString());
        }

        public Dictionary<string, string> GetChildrenDict(string code, string fc)
        {
            // A null ListZrCodeShow means no filtering. An empty list returns null without
            // querying. Otherwise only the listed ZRCodes are kept.
            if (ListZrCodeShow == null || ListZrCodeShow.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                // Unlike GetChildren, this excludes deleted tree rows at every level, and it
                // matches T_CK_CheckClass rows whatever their IsDel value.
                sb.Append(string.Format("WITH TestItems AS (SELECT Name,CustomName,ZRCode,Code,ParentCode,SortIndex FROM T_BASE_JCTreeForUser WHERE ParentCode='{0}' AND IsDel=0 AND FC='{1}'", Helper.EscapeSql(code),Helper.EscapeSql(fc)));
                sb.Append(" UNION ALL SELECT a.Name,a.CustomName,a.ZRCode,a.Code,a.ParentCode,a.SortIndex FROM T_BASE_JCTreeForUser a INNER JOIN TestItems b ON a.ParentCode=b.Code AND a.FC=b.FC WHERE a.IsDel=0)");
                sb.Append("SELECT CASE WHEN LEN(ISNULL(TestItems.CustomName,''))=0 THEN TestItems.Name ELSE TestItems.CustomName END Name,TestItems.ZRCode FROM T_CK_CheckClass a,TestItems WHERE TestItems.ZRCode<>'' AND TestItems.ZRCode=a.ZRCode AND TestItems.FC=a.FC ORDER BY TestItems.SortIndex;");
                DataTable dt = SQLObbeVik.QueryTable(sb.ToString());
                // Only a null table gives null; when nothing matches, the result is an empty
                // dictionary.
                if (dt == null) return null;
                Dictionary<string, string> dict = new Dictionary<string, string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if ((ListZrCodeShow == null || ListZrCodeShow.Contains(dt.Rows[i]["ZRCode"].ToString())) && !dict.ContainsKey(dt.Rows[i]["ZRCode"].ToString()))
                    {
                        // Only the first row is kept if the query returns the same ZRCode twice.
                        dict.Add(dt.Rows[i]["ZRCode"].ToString(), dt.Rows[i]["Name"].ToString());
                    }
                }
                return dict;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 设置结点的图片
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="item"></param>
        public void SetNodeImage(TreeNode tn, TestItem item)
        {
            // The indexes match GetTreeImageList. A disabled item shows 6 whether or not it is a
            // check class. An enabled common check class shows 4, or 5 when selected, and any
            // other enabled check class shows 2, or 3. An enabled folder shows 0, or 1.
            if (item.IsCheckClass)
            {
                if (!item.Status)
                {
                    tn.ImageIndex = 6;//已删除项
                    tn.SelectedImageIndex = 6;
                }
                else if (item.IsCommon)//公共项
                {
                    tn.ImageIndex = 4;
                    tn.SelectedImageIndex = 5;
                }
                else//检测项
                {
                    tn.ImageIndex = 2;
                    tn.SelectedImageIndex = 3;
                }
            }
            else
            {
                if (item.Status)
                {
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 1;
                }
                else//已禁用项
                {
                    tn.ImageIndex = 6;//已删除项
                    tn.SelectedImageIndex = 6;
                }
            }
        }
    }
}
