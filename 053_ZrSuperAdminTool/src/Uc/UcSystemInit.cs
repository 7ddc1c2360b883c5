/*
 * Runs a one-way wipe of the system's data from a form of check boxes and a check-class tree. The
 * OK handler first checks the "允许系统初始化" config flag and asks for confirmation. It then turns the
 * tree selection into a list of ZrCodes and builds one list of SQL statements from the checked
 * boxes, queuing DLL paths in pendingDllFiles along the way. The statements run in a single
 * ExecuteSqlTran call. Only after it succeeds are the queued files deleted on worker threads, the
 * action logged and the config flag switched back to "否".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using ZrApplicationMap;
using LorvoVel;
using ZrLog;
using Exception = System.Exception;
using ZrLog4Net;
using ZrResources.Properties;
using ZrSystemSet;

namespace ZrSuperAdminTool.Uc
{
    public partial class UcSystemInit : UserControl, ITool
    {
        /// <summary>
        /// The designer's two combo items are replaced by the enum names, so the mode text can
        /// later be compared against TreeSelectedModelForDelete.选中的删除.
        /// </summary>
        public UcSystemInit()
        {
            InitializeComponent();
            // Clearing first keeps the designer's items from mixing with the enum names.
            cmbDeleteMode.Items.Clear();
            cmbDeleteMode.Items.AddRange(Enum.GetNames(typeof(TreeSelectedModelForDelete)));
            // Index 0 is the first enum name, which is the default mode.
            cmbDeleteMode.SelectedIndex = 0;
            btnOk.Image = ZrResources.Properties.Button.Delete48;
            initTree();
        }

        #region 工具配置

        bool ITool.IsOpen
        {
            get { return true; }
        }

        int ITool.Index
        {
            // This position value is what ITool exposes to whatever orders the tools; this tool
            // reports 8.
            get { return 8; }
        }

        string ITool.GetName()
        {
            return "系统初始化";
        }

        UserControl ITool.GetUserControl()
        {
            return this;
        }

        #endregion 工具配置

        /// <summary>
        /// SQL is built in a fixed order: receiving data, project, witness, contract, machine,
        /// department, UI, users, IsDel rows, dropped tables, report models and F11 defaults. Any
        /// item that needs ZrCodes is skipped when the tree yields none.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The flag is read on every click, and done() resets it after a successful run, so
            // each initialization needs the flag set to "是" again.
            if (!isCando())
            {
                MsgShow.MsgError("当前系统参数不允许系统初始化，如需操作请手动修改配置项：允许系统初始化。", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK("此操作不可撤销，请谨慎操作。", "系统消息"))
            {
                return;
            }
            List<string> listZrCode = getZrCodeListForDelete();
            if (listZrCode.Count == 0)
            {
                // With an empty code list only the code-independent boxes still add SQL.
                if (!MsgShow.MsgOK("没有匹配到所选的项目。是否只清除其他数据（前9项目勾选的数据）？", "系统消息"))
                {
                    return;
                }
            }
            Loading loadding = new Loading(Handle);
            List<string> listSql = new List<string>();
            // The list is cleared so that paths queued by an earlier failed run are not deleted by
            // this one.
            pendingDllFiles.Clear();
            //清除收样数据
            if (ckbTrustData.Checked && listZrCode.Count > 0)
            {
                // Item1 carries an error message and Item2 the statements; a non-empty message
                // aborts before anything runs.
                var tupSql = Tables.GetClearTrustDataSQL(listZrCode, ckb_all_CHK_tables.Checked, ckb_without_no_zrcode.Checked, ckbF11.Checked);
                if (!string.IsNullOrEmpty(tupSql.Item1))
                {
                    loadding.HideLoading();
                    BRARITOR.Base.CommonFunctions.MsgShow.MsgError(tupSql.Item1, "系统消息");
                    return;
                }
                listSql.AddRange(tupSql.Item2);
            }

            if (ckbProject.Checked)
            {
                listSql.Add("DELETE FROM T_SYS_Project".ToString());
            }
            if (ckbWintess.Checked)
            {
                listSql.Add("DELETE FROM T_SYS_Witness".ToString());
            }
            if (ckbContract.Checked)
            {
                listSql.Add("DELETE FROM T_SYS_Contract".ToString());
            }
            if (ckbMachine.Checked)
            {
                listSql.Add("DELETE FROM T_CK_CheckMachineInfo".ToString());
                listSql.Add("DELETE FROM T_MachineParams".ToString());
                listSql.Add("DELETE FROM T_SYS_CheckClassMachine".ToString());
            }
            if (ckbDepartment.Checked)
            {
                listSql.Add("DELETE FROM T_SYS_Department".ToString());
            }
            if (ckbUI.Checked)
            {
                listSql.Add("DELETE FROM T_CM_CheckCommonInfoControlAdded".ToString());
                listSql.Add("DELETE FROM T_CM_CheckCommonInfoControlSet".ToString());
                listSql.Add("DELETE FROM T_CM_CheckCommonInfoFieldSet".ToString());
                listSql.Add("DELETE FROM T_CM_CheckCommonInfoButtonSet".ToString());
                listSql.Add("DELETE FROM T_CM_CheckCommonInfoControlSetWeb".ToString());
                listSql.Add("DELETE FROM T_CM_CheckCommonInfoFieldSetWeb".ToString());
            }
            if (ckbUser.Checked)
            {
                // Every user row except UserCode 'admin' is removed.
                listSql.Add(string.Format("DELETE FROM T_SYS_UserInfo WHERE UserCode<>'admin'"));
            }

            if (ckbIsDelEq1.Checked)
            {
                listSql.AddRange(delete_AllData_Where_IsDel_eq1());
            }

            if (ckbTable.Checked && listZrCode.Count > 0)
            {
                #region 中润编码对应数据库表

                listSql.AddRange(get_delete_ZrCodeTable(listZrCode));

                #endregion 中润编码对应数据库表
            }

            if (ckbReportModel.Checked && listZrCode.Count > 0)
            {
                listSql.AddRange(get_delete_ZrCodeReportModel_sql(listZrCode));
            }

            if (ckbF11.Checked && listZrCode.Count > 0)
            {
                listSql.AddRange(get_delete_ZrCodeF11_sql(listZrCode));
            }
            // This is reached when, for example, the code list is empty and all nine
            // code-independent boxes are unchecked.
            if (listSql == null || listSql.Count == 0)
            {
                loadding.HideLoading();
                MsgShow.MsgWarm("没有获得执行脚本。", "系统消息");
                return;
            }
            try
            {
                // The returned count is only shown in the message and written to the log.
                var i = SQLObbeVik.ExecuteSqlTran(listSql);
                // Files are deleted only here, after the SQL succeeded, so a failed run leaves the
                // DLLs in place.
                foreach (string dllFile in pendingDllFiles)
                {
                    new Thread(delete_file).Start(dllFile);
                }
                string st = string.Format("执行系统初始化，操作影响数据：{0}", i);
                ZrLog.ZrLogFactory.SaveOperationLog(LogTypeEnum.维护日志, st, ApplicationData.FC1);
                // This resets the permission flag; it is skipped on failure, so a failed run can
                // be retried without re-enabling it.
                done();
                loadding.HideLoading();
                MsgShow.MsgInfo(st, "系统消息");
            }
            catch (Exception ex)
            {
                loadding.HideLoading();
                // The full statement list is written with the error so the failed batch can be
                // inspected.
                File.WriteLine(string.Format("{0} {1}", ex.Message, string.Join(Environment.NewLine, listSql)));
                MsgShow.MsgError(ex.Message, "系统消息");
                return;
            }
        }

        /// <summary>
        /// Filled by get_delete_ZrCodeTable and drained by btnOk_Click after execution; cleared at
        /// the start of each run.
        /// </summary>
        private readonly List<string> pendingDllFiles = new List<string>();

        private List<string> get_delete_trust_data_sql()
        {
            return null;
        }

        /// <summary>
        /// The catalog query lists user tables that have an IsDel column, sorted by name, and one
        /// DELETE is emitted per table. For example, tables A and B give "DELETE FROM A WHERE
        /// IsDel=1" and the same for B.
        /// </summary>
        private List<string> delete_AllData_Where_IsDel_eq1()
        {
            List<string> listSql = new List<string>();
            DataTable dtTable = SQLObbeVik.QueryTable("SELECT name FROM sys.objects WHERE OBJECT_ID IN (SELECT OBJECT_ID FROM sys.columns  WHERE name='IsDel' AND type='U') ORDER BY name");
            //清除删除数据
            foreach (DataRow item in dtTable.Rows)
            {
                listSql.Add(string.Format("DELETE FROM {0} WHERE IsDel=1", item["name"].ToString()));
            }
            return listSql;
        }

        /// <summary>
        /// Looks up each code in the non-deleted T_CK_CheckClass rows and emits DROP TABLE for its
        /// comma-separated TableNames. When the DLL box is checked, the code's DLL path is also
        /// queued for deletion.
        /// </summary>
        private List<string> get_delete_ZrCodeTable(List<string> listZrCode)
        {
            if (listZrCode == null || listZrCode.Count == 0) return null;
            List<string> listSql = new List<string>();
            DataTable dtCheckClass = SQLObbeVik.QueryTable("SELECT ZrCode,TableNames,DllFileName FROM T_CK_CheckClass WHERE IsDel=0");
            foreach (string zrcode in listZrCode)
            {
                File.WriteLine(zrcode, GetType(), Level.Info);
                // Quotes are doubled because DataTable.Select filters use the same quoting as SQL;
                // only the first matching row is used.
                DataRow[] drs = dtCheckClass.Select(string.Format("ZrCode='{0}'", escapeSqlValue(zrcode)));
                if (drs == null || drs.Length == 0) continue;
                //公用项目表[T_CK_CheckCurrencyCommonInfo]
                if (drs[0]["TableNames"].ToString().ToLower() == "t_ck_checkcurrencycommoninfo")
                {
                    continue;
                }
                // Empty entries are skipped, so "T_A,,T_B" gives two DROP statements.
                string[] tableNames = drs[0]["TableNames"].ToString().Split(',');
                foreach (string item in tableNames)
                {
                    if (string.IsNullOrEmpty(item))
                    {
                        continue;
                    }
                    listSql.Add(string.Format("DROP TABLE {0}", item, zrcode));
                }
                File.WriteLine(string.Format("删除中润编码：{0}", zrcode), GetType(), Level.Info);
                //删除dll
                if (ckbDll.Checked && !string.IsNullOrEmpty(drs[0]["DllFileName"].ToString()) && drs[0]["DllFileName"].ToString().ToLower() != ("chk_currency.dll"))
                {
                    string filePath = string.Format(@"{0}\{1}", ApplicationData.StartupPath, drs[0]["DllFileName"].ToString());
                    if (System.IO.File.Exists(filePath))
                    {
                        File.WriteLine(string.Format("删除中润编码：{0},对应的文件：{1}", zrcode, filePath), GetType(), Level.Info);
                        // The file is queued here and deleted on its own thread only after the
                        // transaction has run successfully.
                        pendingDllFiles.Add(filePath);
                    }
                }
            }
            return listSql;
        }

        /// <summary>
        /// The object parameter fits Thread.Start(object); a failed delete is logged and not
        /// rethrown, so it cannot bring down the process from the worker thread.
        /// </summary>
        private void delete_file(object file)
        {
            try
            {
                System.IO.File.Delete(file.ToString());
            }
            catch (Exception ex)
            {
                File.WriteLine(string.Format("{0} {1}", ex.Message, file));
            }
        }

        /// <summary>
        /// Two statements are emitted per code, so three codes give six DELETEs.
        /// </summary>
        private List<string> get_delete_ZrCodeReportModel_sql(List<string> listZrCode)
        {
            if (listZrCode == null || listZrCode.Count == 0) return null;
            List<string> listSql = new List<string>();
            foreach (var item in listZrCode)
            {
                File.WriteLine(string.Format("删除报告配置，ZrCode:{0}", item), GetType(), Level.Info);
                listSql.Add(string.Format("DELETE FROM T_RP_ReportDataModel WHERE ZrCode='{0}'", escapeSqlValue(item)));
                listSql.Add(string.Format("DELETE FROM T_RP_ReportModel WHERE ZrCode='{0}'", escapeSqlValue(item)));
            }
            return listSql;
        }

        private List<string> get_delete_ZrCodeF11_sql(List<string> listZrCode)
        {
            if (listZrCode == null || listZrCode.Count == 0) return null;
            List<string> listSql = new List<string>();
            foreach (var item in listZrCode)
            {
                File.WriteLine(string.Format("删除F11配置，ZrCode:{0}", item), GetType(), Level.Info);
                listSql.Add(string.Format("DELETE FROM T_DC_DefaultValue WHERE ZrCode='{0}'", escapeSqlValue(item)));
            }
            return listSql;
        }

        /// <summary>
        /// Doubles single quotes for SQL literals: O'Brien becomes O''Brien. Null passes through
        /// unchanged.
        /// </summary>
        private static string escapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private bool isCando()
        {
            // Only the exact value "是" permits the run; any other value, including an empty one,
            // blocks it.
            var canDo = GetValue.Get(ConfigKey.允许系统初始化);
            return canDo == ("是");
        }

        private void done()
        {
            new SetValue().Set("允许系统初始化", "否", ApplicationData.FC1);
        }

        /// <summary>
        /// In delete mode the checked nodes are collected, and in the other mode the unchecked
        /// ones. For example, in keep mode with A checked and B unchecked, only B's code is
        /// returned. Only nodes whose Tag is a TestItem with IsCheckClass contribute.
        /// </summary>
        private List<string> getZrCodeListForDelete()
        {
            bool isChecked = (cmbDeleteMode.Text == (TreeSelectedModelForDelete.选中的删除.ToString()) ? true : false);
            List<string> listResult = new List<string>();
            foreach (TreeNode item in checkClassTreeForUser1.TVCheckClass.Nodes)
            {
                if (item.Checked == isChecked && (item.Tag as LorvoVel.TestItem).IsCheckClass)
                {
                    listResult.Add((item.Tag as LorvoVel.TestItem).ZRCode);
                }
                if (item.Nodes.Count > 0)
                    getChildZrCode(item, ref listResult, isChecked);
            }
            return listResult;
        }

        /// <summary>
        /// Depth-first walk below a root node, using the same match rule as getZrCodeListForDelete,
        /// at any depth.
        /// </summary>
        private void getChildZrCode(TreeNode tn, ref List<string> result, bool getCheckedState)
        {
            foreach (TreeNode item in tn.Nodes)
            {
                if (item.Checked == getCheckedState && (item.Tag as LorvoVel.TestItem).IsCheckClass)
                {
                    result.Add((item.Tag as LorvoVel.TestItem).ZRCode);
                }
                getChildZrCode(item, ref result, getCheckedState);
            }
        }

        /// <summary>
        /// Init runs first, then the tree is switched to its custom click handling and given check
        /// boxes.
        /// </summary>
        private void initTree()
        {
            this.checkClassTreeForUser1.Init();
            this.checkClassTreeForUser1.IsUserDefinitionClickEvent = true;
            this.checkClassTreeForUser1.SetCheckBox(true);
        }

        /// <summary>
        /// Both the table and DLL boxes call this handler, so the DLL box follows the table box;
        /// clicking the DLL box alone returns it to the table box's state.
        /// </summary>
        private void ckbData_CheckedChanged(object sender, EventArgs e)
        {
            ckbDll.Checked = ckbTable.Checked;
        }
    }
}
