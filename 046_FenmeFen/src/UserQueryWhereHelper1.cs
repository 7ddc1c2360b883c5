/*
 * Builds the SQL pieces for a record listing (table list, select columns, header labels, WHERE
 * text) from configured column definitions, and builds a WinForms panel of label and text box
 * filter inputs for the columns marked as filters. GetPublicColumns fetches the multi-table column
 * configuration: a null result falls back to a fixed three-table comma join, and otherwise a LEFT
 * JOIN chain is built with T_CK_CheckCommonInfo as the main table. Columns flagged IsWhere become
 * UserQueryWhereControlInfo items. CreateControl lays those items out in a TableLayoutPanel, which
 * it stores in the long cache domain. RemoveControl detaches an earlier panel before a new one is
 * attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenmeFen
{
	internal class UserQueryWhereHelper1
	{
        /// <summary>
        /// Prefix of the panel cache key in CreateControl, so two callers with the same zrcode get
        /// separate panels.
        /// </summary>
        private string callerTypeName;

        public UserQueryWhereHelper1(string callerTypeName)
		{
            this.callerTypeName = callerTypeName;
		}

		public UserQueryWhere GetPublicColumns(string fc)
		{
			// Only a null result takes the default path; an empty list still goes to the LEFT JOIN
			// builder. That yields just the main table, the tree join, one select field, and null
			// filter controls.
			var cs = FenmeFenUserConfig.Helper.GetCustomQueryWhere_Multi("ALL", "试验台账", fc);//获取所有公共查询项
			if(cs == null)
				return getPublicColumns_Default(fc);

			return getPublicColumns_LEFTJOIN(cs, fc);
		}

		/// <summary>
		/// Doubles each single quote so fc stays one quoted literal, e.g. a'b becomes a''b. Null
		/// stays null, and string.Format renders it as empty, giving FC=''.
		/// </summary>
		private static string escapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		private UserQueryWhere getPublicColumns_Default(string fc)
		{//为空时的默认值
			// Join conditions live in Where, which starts with " AND " as in the LEFT JOIN path;
			// NeedCreateControl is left at its default here.
			UserQueryWhere uqw = new UserQueryWhere();
			uqw.Tables = "T_CK_CheckCommonInfo, T_CK_CheckFlowInfo,T_BASE_JCTreeForUser";
			uqw.SelectFields= "T_CK_CheckCommonInfo.ZrCode,T_CK_CheckCommonInfo.SampleID,T_CK_CheckCommonInfo.TrustID,T_CK_CheckCommonInfo.ReportID,T_CK_CheckCommonInfo.ProjectName,T_CK_CheckCommonInfo.ProjectCode,T_CK_CheckCommonInfo.ConstructDepartmentName,\r\n            T_CK_CheckCommonInfo.TrustDate,T_CK_CheckFlowInfo.CurrentFlow,T_CK_CheckFlowInfo.CurrentStep,T_CK_CheckFlowInfo.AllFlow,CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END Name ";
			// Each entry is an alias followed by its header label; ZrCode has no label.
			uqw.SelectFieldsForHeadText= "Name 样品名称,SampleID 样品编号,TrustID 委托编号,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,ConstructDepartmentName 委托单位,\r\n            TrustDate 委托日期,CurrentFlow 当前天数,CurrentStep 当前阶段,AllFlow 经历天数,ZrCode";
			uqw.Where = string.Format(@" AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckFlowInfo.IsDel=0 AND T_CK_CheckCommonInfo.IsDel=0 AND T_BASE_JCTreeForUser.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC AND T_CK_CheckCommonInfo.FC='{0}'", escapeSqlLiteral(fc));
			return uqw;
		}

		private UserQueryWhere getPublicColumns_LEFTJOIN(List<FenmeFenUserConfig.ColumnHeader_Multi> x, string fc)
		{
			UserQueryWhere uqw = new UserQueryWhere();
			List<string> tables = new List<string>();

			List<string> selectFields = new List<string>();
			List<string> selectFieldsForHeadText = new List<string>();

			List<string> wheres = new List<string>();

			tables.Add(" T_CK_CheckCommonInfo ");
			// The inner loop runs for every table, so the main table is not joined but its
			// configured columns are still selected.
			var ts = x.Select(i => i.TN).Distinct().ToList();

			foreach(var item in ts)
			{
				if(item!="T_CK_CheckCommonInfo" && item != "T_CK_TrustConfirm")//主表不要
				{
					// Each joined table matches on SampleID and FC and requires IsDel=0 on both
					// sides. T_CK_CheckFlowInfo also matches ZrCode, and T_CK_TaskList also
					// requires IsCancelled=0.
					tables.Add(string.Format("LEFT JOIN {0} ON T_CK_CheckCommonInfo.SampleID={0}.SampleID AND T_CK_CheckCommonInfo.IsDel=0 AND {0}.IsDel=0 AND T_CK_CheckCommonInfo.FC={0}.FC {1} {2}", item,
						item == "T_CK_CheckFlowInfo" ? " AND T_CK_CheckCommonInfo.ZrCode=T_CK_CheckFlowInfo.ZrCode" : "",
						item == "T_CK_TaskList" ? " AND T_CK_TaskList.IsCancelled=0" : ""//任务单 只取有效的
                        ));
				}

                // T_CK_TrustConfirm is excluded from the branch above, so it is joined exactly
                // once, without the extra conditions.
                if (item == "T_CK_TrustConfirm")
                {
                    tables.Add(string.Format("LEFT JOIN {0} ON T_CK_CheckCommonInfo.SampleID={0}.SampleID AND \r\n                    " +
                          "T_CK_CheckCommonInfo.IsDel=0 AND {0}.IsDel=0 AND T_CK_CheckCommonInfo.FC={0}.FC " ,item));
                }
                var aitems = x.Where(i => i.TN == item);
		
				foreach(var aitem in aitems)
				{
					// Select fields come out grouped by table, while the header pairs below follow
					// configuration order and start with the bare column name.
					selectFields.Add(string.Format("{0}.{1}", item, aitem.CN));
				}
			}

            foreach (var item in x)
			{
				selectFieldsForHeadText.Add(string.Format("{0} {1}", item.CN, item.HT));
			}

			// Only the main table is filtered here; the joined tables' IsDel and FC checks sit in
			// their ON clauses, so rows without a match still appear with nulls.
			wheres.Add(string.Format("T_CK_CheckCommonInfo.IsDel=0 AND T_CK_CheckCommonInfo.FC='{0}'", escapeSqlLiteral(fc)));

			//更改查询方式: 不再联合查询，主表T_CK_CheckCommonInfo ，left join 其他表联合查询
			tables.Add("LEFT JOIN T_BASE_JCTreeForUser ON T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_BASE_JCTreeForUser.FC=T_CK_CheckCommonInfo.FC AND T_BASE_JCTreeForUser.IsDel=0");
			// Uses CustomName unless it is null or empty, then Name.
			selectFields.Add("CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END treeSampleName");

			// Inserted at index 0 so the sample name header comes first, although its select field
			// is appended last.
			selectFieldsForHeadText.Insert(0, "treeSampleName 样品名称");

            uqw.Tables = string.Join(" ", tables);
			uqw.SelectFields = string.Join(",", selectFields);
			uqw.SelectFieldsForHeadText = string.Join(",", selectFieldsForHeadText);
			// With fc "A1" this gives " AND T_CK_CheckCommonInfo.IsDel=0 AND
			// T_CK_CheckCommonInfo.FC='A1'".
			uqw.Where = " AND " + string.Join(" AND ", wheres);
			
			uqw.NeedCreateControl= GetUserQueryWhereControlInfo(x.Where(i => i.IsWhere).ToList());
			return uqw;
		}

        /// <summary>
        /// Comma-joins the distinct tables and chains each one to the next on SampleID and FC. Only
        /// the tree table is bound to fc, and Where has no leading AND.
        /// </summary>
        private UserQueryWhere getPublicColumns_Inner(List<FenmeFenUserConfig.ColumnHeader_Multi> x,string fc)
        {
            UserQueryWhere uqw = new UserQueryWhere();
            List<string> tables = new List<string>();

            List<string> selectFields = new List<string>();
            List<string> selectFieldsForHeadText = new List<string>();

            List<string> wheres = new List<string>();
            
            var ts = x.Select(i => i.TN).Distinct().ToList();

            uqw.Tables = string.Join(",", ts);
            foreach (var item in ts)
            {
                wheres.Add(string.Format("{0}.IsDel=0",item));
                var aitems = x.Where(i => i.TN == item);

                foreach (var aitem in aitems)
                {
                    selectFields.Add(string.Format("{0}.{1}", item, aitem.CN));
                }
            }

            foreach (var item in x)
            {
                selectFieldsForHeadText.Add(string.Format("{0} {1}", item.CN, item.HT));
            }
            

            // Three tables give two conditions (0=1, 1=2); a single table gives none.
            for (int i = 0; i < ts.Count - 1; i++)
            {
                wheres.Add(string.Format("{0}.SampleID={1}.SampleID AND {0}.FC={1}.FC", ts[i], ts[i + 1]));
            }

            uqw.Tables += ",T_BASE_JCTreeForUser";
            selectFields.Add("CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END treeSampleName");
            selectFieldsForHeadText.Insert(0, "treeSampleName 样品名称");
            wheres.Add("T_BASE_JCTreeForUser.ZrCode=T_CK_CheckCommonInfo.ZrCode");
            wheres.Add("T_BASE_JCTreeForUser.IsDel=0");
            wheres.Add("T_BASE_JCTreeForUser.FC='" + escapeSqlLiteral(fc) + "'");
            uqw.SelectFields = string.Join(",", selectFields);
            uqw.SelectFieldsForHeadText = string.Join(",", selectFieldsForHeadText);
            uqw.Where = string.Join(" AND ", wheres);
            uqw.NeedCreateControl = GetUserQueryWhereControlInfo(x.Where(i => i.IsWhere).ToList());
            return uqw;
        }

        /// <summary>
        /// Looks in the short cache domain under zrcode plus a fixed suffix. This method only reads
        /// the cache. Without a cache hit it returns null unless in_db is set, in which case the
        /// configuration is loaded.
        /// </summary>
        public FenmeFenUserConfig.ColumnHeaders GetPrivateColumnHeaders(string zrcode, bool in_db, string fc)
		{
			if (ZrCache.Helper.Exists(ZrCache.Domain.Short, zrcode + "试验台帐"))
			{
				return ZrCache.Helper.Get(ZrCache.Domain.Short, zrcode + "试验台帐") as FenmeFenUserConfig.ColumnHeaders;
			}
			else
			{
				if (!in_db)
					return null;

				FenmeFenUserConfig.ColumnHeaders chs = FenmeFenUserConfig.Helper.GetCustomQueryWhere(zrcode, "试验台帐",fc);
				return chs;
			}
		}

		/// <summary>
		/// Returns null for a missing or empty set, but an empty list when no column is marked
		/// IsWhere. Every item takes the set's single table name TN.
		/// </summary>
		public List<UserQueryWhereControlInfo> GetUserQueryWhereControlInfo(FenmeFenUserConfig.ColumnHeaders chs)
		{
			if (chs == null || chs.CHs.Count == 0)
				return null;

			List<UserQueryWhereControlInfo> list = new List<UserQueryWhereControlInfo>();

			foreach (var item in chs.CHs)
			{
				if (!item.IsWhere)
					continue;

				list.Add(new UserQueryWhereControlInfo()
				{
					TableName = chs.TN,
					ColumnName = item.CN,
					LabelText = item.HT
				});
			}

			return list;
		}

		/// <summary>
		/// Same rules as above, except each item keeps its own table name.
		/// </summary>
		public List<UserQueryWhereControlInfo> GetUserQueryWhereControlInfo(List<FenmeFenUserConfig.ColumnHeader_Multi> list)
		{
			if (list == null || list.Count==0)
				return null;

			List<UserQueryWhereControlInfo> tempList = new List<UserQueryWhereControlInfo>();

			foreach (var item in list)
			{
				if (!item.IsWhere)
					continue;

				tempList.Add(new UserQueryWhereControlInfo()
				{
					TableName = item.TN,
					ColumnName = item.CN,
					LabelText = item.HT
				});
			}
			return tempList;
		}
		
		public void CreateControl(string zrcode,Panel parent, List<UserQueryWhereControlInfo> list)
        {
            // The panel is cached per callerTypeName and zrcode pair, so the same built panel is
            // reattached on later calls.
            string cachekey = callerTypeName + zrcode;
            Console.WriteLine("CreateControl，cachekey：" + cachekey);
            //同时离开界面，在new 对象之前 断开关联
            
            RemoveControl(parent);
			// The list argument is ignored on a cache hit; the parent height follows the cached
			// panel.
			if (ZrCache.Helper.Exists(ZrCache.Domain.Long, cachekey))//直接从缓存拿就是
			{

				var tlp = ZrCache.Helper.Get(ZrCache.Domain.Long, cachekey) as TableLayoutPanel;
                tlp.Dock = DockStyle.Top;
                tlp.Parent = parent;
                parent.Height = tlp.Height;
            }
			else
			{//不存在，需要创建 
				TableLayoutPanel tlp = new TableLayoutPanel();
                tlp.Dock = DockStyle.Top;
                tlp.Parent = parent;

                // Docking and parenting come first, so the panel sits in the parent while
                // addControl sizes it.
                addControl(tlp, list, parent.Width);
                // A non-empty list should leave a nonzero height, so zero height here shows an
                // error message.
                if (list != null && list.Count > 0)
					if (tlp.Height == 0)
					{
						BRARITOR.Base.CommonFunctions.MsgShow.MsgError("未知错误", "系统消息");
					}
                parent.Height = tlp.Height;
                //缓存
                if (tlp.Controls.Count > 0)
                {
                    Console.WriteLine("缓存查询区域");
                    ZrCache.Helper.Set(ZrCache.Domain.Long, cachekey, tlp, 60 * 30);
                }
                else
                {
                     Console.WriteLine("查询区域没有数据，不缓存");
                }
			}
        }
	
		private void addControl(TableLayoutPanel tlp, List<UserQueryWhereControlInfo> list, int parentWidth)
		{
            Console.WriteLine("addControl");
			if (list == null || list.Count == 0)
			{
				tlp.Height = 0;
				return;
			}

             Console.WriteLine("addControl,count:" +  list.Count.ToString());
            
            List<Control> cls = new List<Control>();
			//根据面板宽度，决定每行几组 Label 文本框
			int nf = parentWidth / 250;
			if (nf < 1)
				nf = 1;
			int count = 0;
			foreach (var item in list)
			{
				Label label = new Label();
				label.AutoSize = false;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                label.Text = item.LabelText;
				TextBox tbox = new TextBox();
				// Tag keeps the source table and column so the text box's value can be mapped back
				// to its filter.
				tbox.Tag = item;
				cls.Add(label);
				cls.Add(tbox);
				count++;
			}

			// Ceiling division: 7 items with 3 per row gives 7/3 + 1 = 3 rows.
			int rowcount = count % nf == 0 ? count / nf : count / nf + 1;
            Console.WriteLine("rowcount:" + rowcount.ToString());
			int rowheight = 30;
			List<int> widths = new List<int>();
			// Two 130-pixel columns per pair plus a trailing 10-pixel column; 3 pairs give 7
			// widths.
			for (int i = 0; i < nf; i++)
			{
				widths.Add(130);
				widths.Add(130);
			}
			widths.Add(10);

			var tlph = new BRARITOR.Base.CommonFunctions.TableLayoutPanelHelper(tlp);
			tlph.InitTableRowAndColumns(widths.ToArray(), 30, rowcount);
			// cls alternates label and text box, so the pairs go in in list order.
			tlph.TableInsertControlByList(cls, true);
			// 3 rows give 90; CreateControl copies this value to the parent panel.
			tlp.Height = rowcount * rowheight;
            Console.WriteLine("tlp.Height:" + tlp.Height.ToString());
        }

		public void RemoveControl(Panel parent)
		{
			// Detaches any TableLayoutPanel already in the parent, so only the newly attached
			// panel stays docked there.
			foreach (var item in parent.Controls)
			{
				if (item is TableLayoutPanel)
				{
					(item as Control).Parent = null;
					parent.Controls.Remove(item as Control);
				}

			}
		}

	}
}
