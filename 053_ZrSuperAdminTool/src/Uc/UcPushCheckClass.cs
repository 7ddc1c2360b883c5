/*
 * Pushes test-class configuration from the current database into a target database picked in the
 * database config control, rewriting every copied row's FC to the branch chosen in the FC combo.
 * The user first loads the target's branch list with the fetch button, then ticks classes in the
 * tree and picks a mode. The confirm button gathers the selected ZrCodes and runs each ticked step
 * against the target, collecting failures in one error list that is shown at the end. The
 * tree-push button replaces the target's whole T_Base_JCTree, and table structures are rebuilt on
 * the target through a temporary linked server that points back at the source server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using ZR.Runtime.Enum;
using ZrApplicationMap;
using LorvoVel;
using ZrLog4Net;

namespace ZrSuperAdminTool.Uc
{
    public partial class UcPushCheckClass : UserControl, ITool
    {
        /// <summary>
        /// The designer's combo items are replaced with the names of TreeSelectedModelForPush,
        /// because getZrCodeListForDelete compares the combo text with an enum name; index 0
        /// selects the first name as the default mode.
        /// </summary>
        public UcPushCheckClass()
        {
            InitializeComponent();
            cmbDeleteMode.Items.Clear();
            cmbDeleteMode.Items.AddRange(Enum.GetNames(typeof(TreeSelectedModelForPush)));
            cmbDeleteMode.SelectedIndex = 0;
            btnOk.Image = ZrResources.Properties.Icon48.Checked48;
            initTree();
        }

        /// <summary>
        /// Tool registration: always available, placed at index 5, titled with the push caption,
        /// and the control itself serves as its page.
        /// </summary>
        bool ITool.IsOpen { get => true; }
        int ITool.Index { get => 5; }
        string ITool.GetName() => "项目推送";
        UserControl ITool.GetUserControl() => this;

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string sqlEscape(string value)
        {
            // Doubles single quotes so a value stays inside a T-SQL string literal, e.g. A'B
            // becomes A''B; null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 确认推送
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedValue is only non-null once btnGetFC has bound the combo with ValueMember
            // FC; text typed without fetching yields null and stops here.
            var targetFC = txbTargetFC.SelectedValue?.ToString();
            if (string.IsNullOrEmpty(targetFC))
            {
                MsgShow.MsgWarm("请输入目标库的 FC", "系统消息");
                return;
            }

            if (!MsgShow.MsgOK("此操作不可撤销，请谨慎操作。", "系统消息"))
                return;

            DBConnString dbcs = ucDataBaseConfig1.GetDBConnString();
            if (!string.IsNullOrEmpty(dbcs.Error))
            {
                MsgShow.MsgError(dbcs.Error, "系统消息");
                return;
            }
            // Blocks pushing into the database the tool is connected to, since push deletes target
            // rows by ZrCode and FC before copying the same rows back in.
            if (dbcs.Server == ApplicationData.Server && dbcs.DataBase == ApplicationData.DataBase)
            {
                MsgShow.MsgError("目标库与当前库相同，禁止操作。", "系统消息");
                return;
            }
            // Splitting on ';' and '=' leaves keys at even and values at odd positions; element 3
            // is used as the source database name in the linked-server query, and 1, 5 and 7 as
            // server, user and password, so the connection string must keep that key order.
            var User_Address_Array = BRARITOR.Runtime.DBConnInfo.DBAddress.Split(';', '=');
            List<string> listError = new List<string>();
            //推送的主表
            var list_push_zrcode = getZrCodeListForDelete();
            if (list_push_zrcode.Count == 0)
            {
                MsgShow.MsgWarm("没有匹配到所选的项目.", "系统消息");
                return;
            }
            Loading load = new Loading(this.Handle);
            // Each ticked step runs independently; a failing step only adds to listError, and
            // later steps still run.
            if (ckbCKSet.Checked)
            {
                //检测项目设置
                push(dbcs.ToString(), "T_CK_CheckClass", list_push_zrcode, listError, targetFC);
            }
            if (ckbCKItemSet.Checked)
            {
                //T_CK_CheckItem
                push(dbcs.ToString(), "T_CK_CheckItem", list_push_zrcode, listError, targetFC);
            }
            if (ckbCKParma.Checked)
            {
                //T_CM_CheckParameterTable
                push(dbcs.ToString(), "T_CM_CheckParameterTable", list_push_zrcode, listError, targetFC);
                // Parameter values are pushed right after the parameter tables, under the same
                // checkbox.
                push(dbcs.ToString(), "T_CM_CheckParameterValue", list_push_zrcode, listError, targetFC);
                //T_CM_CheckParameterValue
            }
            if (ckbCKReportModel.Checked)
            {//报告设置
                // Report templates and sample query settings are handed to helper classes given
                // the target connection and target FC.
                var prs = new PushReportSetting(dbcs.ToString(), targetFC);
                prs.Do(list_push_zrcode, "", listError);
            }
            if (ckbCKSampleQuery.Checked)
            {
                var pqs = new PushQuerySampleSetting(dbcs.ToString(), targetFC);
                pqs.Do(list_push_zrcode, listError);
            }
            if (ckbCKTable.Checked)
            {
                //数据库 表推送
                DataTable dtTL = SQLObbeVik.QueryTable(string.Format("SELECT TableNames FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode IN('{0}')", string.Join("','", list_push_zrcode.Select(sqlEscape))));
                List<string> listTL = dtTL.AsEnumerable().Select(d => d.Field<string>("TableNames")).ToList();
                var strTableNames = string.Join(",", listTL);
                var arr = strTableNames.Split(',');
                if (arr.Count() > 0)
                {
                    List<string> listsql = new List<string>();
                    foreach (var tablename in arr)
                    {
                        //创建项目 的表结构
                        if (string.IsNullOrEmpty(tablename))
                            continue;
                        //创建表结构
                        listsql.Add(string.Format("IF object_id(N'{0}',N'U') IS NOT NULL DROP TABLE {0} SELECT * INTO {1}.dbo.{0} FROM bratalin_link.{2}.dbo.{0} WHERE 1=2;"
                            , tablename, dbcs.DataBase, User_Address_Array[3]));
                        //列加一个自增
                        listsql.Add(string.Format("IF columnproperty(object_id('{0}'),'RowID','IsIdentity')<>1 BEGIN ALTER TABLE {0} drop column RowID;ALTER TABLE {0} ADD RowID INT IDENTITY(1,1) PRIMARY KEY NOT NULL END;",
                            tablename));
                        //表中间自定义的表 增加默认值
                        DataTable dt = Tables.GetTableAllDefault(tablename);
                        if (dt == null || dt.Rows.Count == 0) continue;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // NAME is the column and TEXT the default expression; a millisecond
                            // timestamp is appended so constraint names differ between runs.
                            listsql.Add(string.Format("ALTER TABLE {0} ADD CONSTRAINT bratalin_dvc_{1}{3} DEFAULT ({2}) FOR {1};",
                                tablename, dt.Rows[i]["NAME"].ToString(), dt.Rows[i]["TEXT"].ToString(), DateTime.Now.ToString("yyyyMMddHHmmssfff")));
                        }

                    }

                    // The linked server is only set up when at least one table produced
                    // statements.
                    if (listsql.Count > 0)
                        copyCKTable(dbcs.ToString(), User_Address_Array[1], User_Address_Array[5], User_Address_Array[7], listsql, listError);
                }
            }

            load.HideLoading();
            if (listError.Count == 0)
                MsgShow.MsgInfo("操作完成。", "系统消息");
            else
                MsgShow.MsgError(string.Join(Environment.NewLine, listError), "系统消息");
        }

        /// <summary>
        /// 推送中润树
        /// </summary>
        /// <param name="target_connstring"></param>
        /// <param name="listError"></param>
        private void pushT_Base_JCTree(string target_connstring, List<string> listError)
        {
            // Reads only the current branch's live tree rows (FC1); processFC then rewrites their
            // FC before the bulk copy into the target.
            string sql = string.Format("SELECT * FROM T_Base_JCTree WHERE IsDel=0 AND FC='{0}'", sqlEscape(ApplicationData.FC1));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            processFC(dt);
            if (!SQLObbeVik.DoSqlBulkCopy(target_connstring, "T_Base_JCTree", dt))
                listError.Add("T_Base_JCTree数据推送失败。");
        }

        /// <summary>
        /// 推送表数据
        /// </summary>
        /// <param name="target_connstring"></param>
        /// <param name="table">表名</param>
        /// <param name="list_push_zrcode">要推送的项目</param>
        /// <param name="listError"></param>
        private void push(string target_connstring, string table, List<String> list_push_zrcode, List<string> listError, string targetFC)
        {
            // An empty table name makes the call a no-op.
            if (string.IsNullOrEmpty(table))
                return;
            List<string> listsql = new List<string>();
            //删除目标表中对应的数据
            List<string> list_ZrCode = new List<string>();
            // Tables with an IsDel column are soft-deleted and the rest hard-deleted, in both
            // cases limited to the target FC so other branches' rows survive.
            bool hasIsDel = Tables.CheckTableHasField_Isdel(table);
            foreach (var s in list_push_zrcode)
            {
                if (hasIsDel)
                    listsql.Add(string.Format("UPDATE {0} SET IsDel=1 WHERE IsDel=0 AND ZrCode='{1}' AND FC='{2}'", table, sqlEscape(s), sqlEscape(targetFC)));
                else
                    listsql.Add(string.Format("DELETE FROM {0} WHERE ZrCode='{1}' AND FC='{2}'", table, sqlEscape(s), sqlEscape(targetFC)));
                // Quoted codes are collected for the IN list of the source query below.
                list_ZrCode.Add(string.Format("'{0}'", sqlEscape(s)));
            }

            // All deletions run in one transaction on the target; a negative result stops the step
            // before anything is copied.
            var ret = SQLObbeVik.ExecuteSqlTranForConnstring(target_connstring, listsql);
            if (ret < 0)
            {
                listError.Add(table + "数据删除失败。");
                return;
            }
            // For codes A and B on an IsDel table this gives "... WHERE  IsDel=0 AND  ZrCode
            // in('A','B') AND FC='<current FC1>'", so only live source rows are read.
            string sql = string.Format("SELECT * FROM {0} WHERE {1} ZrCode in({2}) AND FC='{3}'",
                table, hasIsDel ? " IsDel=0 AND " : "", string.Join(",", list_ZrCode), sqlEscape(ApplicationData.FC1));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            processFC(dt);

            // A failed bulk copy is reported, but the deletions from the earlier transaction stay
            // committed.
            var b = SQLObbeVik.DoSqlBulkCopy(target_connstring, table, dt);
            if (!b)
            {
                listError.Add(table + "数据推送失败。");
                return;
            }
        }
        /// <summary>
        /// 替换目标库的 FC
        /// </summary>
        /// <param name="dt">要替换FC的表</param>
        private void processFC(DataTable dt)
        {
            // Tables without an FC column are copied unchanged. SelectedValue is read without a
            // null check, so callers must have validated it first, as both push handlers do.
            if (dt.Columns.Contains("FC"))
            {
                var fc = txbTargetFC.SelectedValue.ToString();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["FC"] = fc;
                }
            }
        }
        /// <summary>
        /// 获取要删除的 项目  项目ZrCode
        /// </summary>
        /// <returns></returns>
        private List<string> getZrCodeListForDelete()
        {
            List<string> result = new List<string>();
            // When the combo text equals the 选中的推送 enum name, ticked nodes are collected;
            // otherwise unticked ones are. Every node's Tag must be a TestItem.
            bool getCheckedState = cmbDeleteMode.Text == TreeSelectedModelForPush.选中的推送.ToString();
            foreach (TreeNode tn in checkClassTreeForUser1.TVCheckClass.Nodes)
            {
                // Only nodes flagged IsCheckClass contribute codes; grouping nodes are skipped,
                // but their children are still visited.
                if (tn.Checked == getCheckedState && (tn.Tag as TestItem).IsCheckClass)
                {
                    result.Add((tn.Tag as TestItem).ZRCode);
                }
                if (tn.Nodes.Count > 0)
                    getChildZrCode(tn, ref result, getCheckedState);
            }

            return result;
        }
        /// <summary>
        /// 获取子节点数据
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="result"></param>
        /// <param name="getCheckedState">true:获取已选中项目  false:获取未选中项目</param>
        private void getChildZrCode(TreeNode tn, ref List<string> result, bool getCheckedState)
        {
            // Depth-first walk that adds each matching node before descending into its children.
            foreach (TreeNode item in tn.Nodes)
            {
                if (item.Checked == getCheckedState && (item.Tag as TestItem).IsCheckClass)
                    result.Add((item.Tag as TestItem).ZRCode);

                getChildZrCode(item, ref result, getCheckedState);
            }
        }
        #region 推送其他设置

        /// <summary>
        /// 初始化检测项目树
        /// </summary>
        private void initTree()
        {
            // After Init the tree handles its own click events and shows checkboxes, which the
            // AfterCheck handler below relies on.
            checkClassTreeForUser1.Init(null, 1, null);
            checkClassTreeForUser1.IsUserDefinitionClickEvent = true;
            checkClassTreeForUser1.TVCheckClass.CheckBoxes = true;
            checkClassTreeForUser1.TVCheckClass.AfterCheck += (s, e) =>
            {
                // Only mouse clicks propagate. Checked values set in code raise AfterCheck with a
                // non-mouse action, so the helpers below do not re-enter this handler.
                if (e.Action == TreeViewAction.ByMouse)
                {
                    // Any click, tick or untick, ticks every ancestor, and then all descendants
                    // copy the clicked node's state; unticking a child therefore leaves its
                    // parents ticked.
                    setParentCheckedState(e.Node, true);
                    setChildCheckState(e.Node);
                }
            };
        }

        /// <summary>
        /// 设置父节点checkbox状态
        /// </summary>
        private void setParentCheckedState(TreeNode tn, bool check)
        {
            // Walks up one parent per call until the root, whose Parent is null.
            if (tn.Parent != null)
            {
                tn.Parent.Checked = check;
                setParentCheckedState(tn.Parent, check);
            }
        }

        private void setChildCheckState(TreeNode tn)
        {
            // Recurses through the whole subtree, giving every descendant the state of tn.
            foreach (TreeNode item in tn.Nodes)
            {
                item.Checked = tn.Checked;
                setChildCheckState(item);
            }
        }
        #endregion

        /// <summary>
        /// Uses the same FC, confirmation and same-database checks as the confirm button.
        /// </summary>
        private void btnPushZRTree_Click(object sender, EventArgs e)
        {
            var targetFC = txbTargetFC.SelectedValue?.ToString();
            if (string.IsNullOrEmpty(targetFC))
            {
                MsgShow.MsgWarm("请输入目标库的 FC", "系统消息");
                return;
            }

            if (!MsgShow.MsgOK("当前勾选了推送中润树，此操作将删除目标库中的中润树数据，操作不可撤销，是否确认操作？", "系统消息"))
                return;
            DBConnString dbcs = ucDataBaseConfig1.GetDBConnString();
            if (!string.IsNullOrEmpty(dbcs.Error))
            {
                MsgShow.MsgError(dbcs.Error, "系统消息");
                return;
            }
            if (dbcs.Server == ApplicationData.Server && dbcs.DataBase == ApplicationData.DataBase)
            {
                MsgShow.MsgError("目标库与当前库相同，禁止操作。", "系统消息");
                return;
            }
            //删除中润树
            var ret = SQLObbeVik.ExecuteSqlForConnstring(dbcs.ToString(), "DELETE FROM T_Base_JCTree");
            if (ret < 0)
            {
                MsgShow.MsgError("目标库，中润树数据删除失败。", "系统消息");
                return;
            }
            List<string> listError = new List<string>();
            //推送中润树
            pushT_Base_JCTree(dbcs.ToString(), listError);
            if (listError.Count == 0)
                MsgShow.MsgInfo("操作完成。", "系统消息");
            else
                MsgShow.MsgError(string.Join(Environment.NewLine, listError), "系统消息");
        }

        /// <summary>
        /// Registers the linked server bratalin_link on the target, pointing at the source server
        /// with the given login; the result of this registration is not checked.
        /// </summary>
        private void copyCKTable(string connstring
            , string targrt_server, string targrt_user, string targrt_pwd, List<string> list, List<string> listError)
        {
            StringBuilder sql_str = new StringBuilder();
            sql_str.Append(string.Format(@"EXEC master.dbo.sp_addlinkedserver @server = N'bratalin_link', @srvproduct=N'bratalin_link', @provider=N'SQLOLEDB', @datasrc=N'{0}';"
                , sqlEscape(targrt_server)));
            sql_str.Append(string.Format(@"EXEC master.dbo.sp_addlinkedsrvlogin @rmtsrvname = N'bratalin_link', @locallogin=NULL , @useself = N'False', @rmtuser = N'{0}', @rmtpassword = N'{1}';"
                , sqlEscape(targrt_user), sqlEscape(targrt_pwd)));
            var ret = SQLObbeVik.ExecuteSqlForConnstring(connstring, string.Join("", sql_str));
            List<string> listsql = new List<string>();
            foreach (var item in list)
            {
                listsql.Add(item);
            }
            // All DDL statements run in one transaction; on an exception the message is recorded
            // and the statements are written out by File.WriteLine.
            try
            {
                SQLObbeVik.ExecuteSqlTranForConnstring(connstring, listsql);
            }
            catch (Exception ex)
            {
                listError.Add("推送项目表出错，错误信息" + ex.Message);
                File.WriteLine(string.Join(Environment.NewLine, listsql));
            }
            finally
            {
                // Drops the linked server and its logins even after a failure, so the same name
                // can be registered on the next run.
                SQLObbeVik.ExecuteSqlForConnstring(connstring, "EXEC sp_dropserver 'bratalin_link','droplogins';");
            }
        }

        /// <summary>
        /// Handler of the hidden, disabled test button: for each object whose name matches '%_TL',
        /// drops and re-adds IsDel and CreateDateTime as NOT NULL with defaults, one transaction
        /// per table, ignoring failures.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string targetConnstring = "";
            DataTable dtSource = SQLObbeVik.QueryTable(string.Format("SELECT name FROM sys.objects WHERE NAME LIKE '%_TL'"));
            List<string> list = dtSource.AsEnumerable().Select(d => d.Field<string>("name")).ToList();

            List<string> listsql = new List<string>();
            foreach (var strTable in list)
            {
                listsql.Clear();
                listsql.Add(string.Format(@"ALTER TABLE {0} drop column IsDel;ALTER TABLE {0} ADD IsDel bit default(0) NOT NULL", strTable));
                listsql.Add(string.Format(@"ALTER TABLE {0} drop column CreateDateTime;ALTER TABLE {0} ADD CreateDateTime datetime default(getdate()) NOT NULL", strTable));
                try
                {
                    SQLObbeVik.ExecuteSqlTranForConnstring(targetConnstring, listsql);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs the same validation as the push buttons, then lists the target's live branches by
        /// name.
        /// </summary>
        private void btnGetFC_Click(object sender, EventArgs e)
        {
            DBConnString dbcs = ucDataBaseConfig1.GetDBConnString();
            if (!string.IsNullOrEmpty(dbcs.Error))
            {
                MsgShow.MsgError(dbcs.Error, "系统消息");
                return;
            }
            if (dbcs.Server == ApplicationData.Server && dbcs.DataBase == ApplicationData.DataBase)
            {
                MsgShow.MsgError("目标库与当前库相同，禁止操作。", "系统消息");
                return;
            }

            string sql = string.Format("SELECT FC,Name FROM T_SYS_Filiale WHERE IsDel=0 ORDER BY Name");
            DataTable dt = SQLObbeVik.QueryTableForConnstring(dbcs.ToString(), sql);
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgShow.MsgWarm("目标库无数据。", "系统消息");
                return;
            }
            // Binding with ValueMember FC and selecting index 0 makes SelectedValue non-null,
            // which both push handlers and processFC rely on.
            txbTargetFC.DataSource = dt;
            txbTargetFC.DisplayMember = "Name";
            txbTargetFC.ValueMember = "FC";
            txbTargetFC.SelectedIndex = 0;
        }
    }
}
