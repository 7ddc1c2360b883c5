/*
 * Copies settings rows from one company code (FC) to a chosen target code by building a list of
 * SQL statements and running them in one ExecuteSqlTran call. The two select buttons fill the
 * shared fields toFC, toName and fromFC, and the source button also loads the item tree. Both OK
 * handlers first check those fields through isCanDo. Most tables follow one pattern: the target's
 * live rows (IsDel=0) are marked deleted, then the source's live rows are inserted again with FC
 * set to the target. btnOK1 limits most copies to the codes ticked in the tree, btnOK2 copies
 * whole tables and can also add a registration code and an admin user, and each successful run
 * ends in saveLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrSuperAdminTool.Uc
{
    public partial class UcInitFilialeData : UserControl, ITool
    {
        public UcInitFilialeData()
        {
            InitializeComponent();
        }

        bool ITool.IsOpen
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A fixed value handed to the ITool host; it does not depend on any state.
        /// </summary>
        int ITool.Index
        {
            get
            {
                return 13;
            }
        }

        string ITool.GetName()
        {
            return "集团子分公司数据初始化";
        }

        UserControl ITool.GetUserControl()
        {
            return this;
        }

        /// <summary>
        /// toFC and toName are set only by the target button and fromFC only by the source button.
        /// All three are null until chosen and keep their last values across runs. toName is not
        /// checked by isCanDo, so the code that uses it falls back to an empty string.
        /// </summary>
        string toFC, toName, fromFC;
        /// <summary>
        /// Both codes must be non-empty. Otherwise it warns and returns false, and the handler
        /// returns before building any SQL.
        /// </summary>
        private bool isCanDo()
        {
            if (string.IsNullOrEmpty(toFC)|| string.IsNullOrEmpty(fromFC))
            {
                MsgShow.MsgWarm("必须子分公司。");
                return false;
            }
            return true;
        }
        /// <summary>
        /// These names are removed from generated column lists. FC is written as the target literal
        /// instead, and the other three are not copied, so new rows get whatever the database gives
        /// omitted columns. Except compares names case-sensitively and also drops duplicate names.
        /// </summary>
        List<string> list_no_insert = new List<string>()
        {
            "RowID","IsDel","CreateDateTime","FC"
        };

        /// <summary>
        /// Adds the soft delete before the copy, so it touches only rows that existed before.
        /// Example: table P with columns RowID, Name, IsDel, FC, target B and source A gives
        /// "INSERT INTO P(FC,Name) SELECT 'B',Name FROM P WHERE IsDel=0 AND FC='A'".
        /// </summary>
        private void getSql(string table, List<string> listSql)
        {
            listSql.Add(string.Format("UPDATE {0} SET IsDel=1 WHERE IsDel=0 AND FC='{1}'", table, toFC));
            List<string> tableColumns = Tables.GetTableAllColumns(table);
            tableColumns = tableColumns.Except(list_no_insert).ToList();
            listSql.Add(string.Format("INSERT INTO {0}(FC,{1}) SELECT '{2}',{1} FROM {0} WHERE IsDel=0 AND FC='{3}'"
                , table, string.Join(",", tableColumns), toFC, fromFC));
        }

        /// <summary>
        /// Statements are added in the order of the checks below. The registration and admin checks
        /// return before anything runs, so a failed check executes none of the statements already
        /// built.
        /// </summary>
        private void btnOK2_Click(object sender, EventArgs e)
        {
            if (!isCanDo())
                return;

            List<string> listSql = new List<string>();

            if (ckbMenu.Checked)
            {
                // The menu copy names its columns itself: it sets IsDel to 0 and CreateTime to the
                // current time instead of leaving them out as getSql does.
                listSql.Add(string.Format("UPDATE T_SYS_Menu SET IsDel=1 WHERE IsDel=0 AND FC='{0}'", toFC));
                listSql.Add(string.Format(@"INSERT INTO T_SYS_Menu(MenuCode,MenuName,MenuImage,FrmName,FrmNameSapce,MenuParamter,DllName,ParentMenuCode,OrderId,Status,IsDel,MenuButton,CreateTime,FC)
                SELECT MenuCode,MenuName,MenuImage,FrmName,FrmNameSapce,MenuParamter,DllName,ParentMenuCode,OrderId,Status,0,MenuButton,getdate(),'{0}' FROM T_SYS_Menu
                WHERE IsDel=0 AND FC='{1}'",toFC,fromFC));
            }
            if (ckbProject.Checked)
            {
                getSql("T_SYS_Project", listSql);
            }
            if (ckbStep.Checked)
            {
                getSql("T_CM_CheckStepSet", listSql);
                getSql("T_CM_CheckFlowNextStep", listSql);
            }
            if (ckbTrustID.Checked)
            {
                getSql("T_CK_TrustIDSetting", listSql);
            }
            if (ckbCommonBookmark.Checked)
            {
                getSql("T_RP_CommonBookMark", listSql);
            }

            // Registration rows for the target are removed with a real DELETE, not marked deleted.
            // The empty check reads the text untrimmed, so text made only of spaces passes.
            if (ckbRC.Checked)
            {
                if (string.IsNullOrEmpty(txbRC.Text))
                {
                    MsgShow.MsgWarm("请输入注册码。");
                    return;
                }
                listSql.Add(string.Format("DELETE FROM T_DC_Registration WHERE FC='{0}'", toFC));
                listSql.Add(string.Format(@"INSERT INTO T_DC_Registration(RegistCode,CompanyName,UpdateTime,FC) 
                VALUES('{0}','{1}',getdate(),'{2}')",txbRC.Text.Replace("'", "''"),(toName ?? string.Empty).Replace("'", "''"),toFC));
            }
            if (ckbConfig.Checked)
            {
                listSql.Add(string.Format("UPDATE T_SYS_SystemConfig SET IsDel=1 WHERE IsDel=0 AND FC='{0}'", toFC));
                listSql.Add(string.Format(@"INSERT INTO T_SYS_SystemConfig(ConfigKey,ConfigValue,Tag,Classify,Remark,FC)
                SELECT ConfigKey,ConfigValue,Tag,Classify,Remark,'{0}' FROM T_SYS_SystemConfig
                WHERE IsDel=0 AND FC='{1}'",toFC,fromFC));
                // This must come after the INSERT above so that it rewrites the freshly copied
                // company-name row with the target's name.
                listSql.Add(string.Format("UPDATE T_SYS_SystemConfig SET ConfigValue='{0}' WHERE IsDel=0 AND ConfigKey='公司名称' AND FC='{1}'", (toName ?? string.Empty).Replace("'", "''"), toFC));
            }
            if (ckbRole.Checked)
            {
                listSql.Add(string.Format("UPDATE T_SYS_RoleInfo SET IsDel=1 WHERE IsDel=0 AND FC='{0}'", toFC));
                // lower(newid()) gives each copied role a new RoleGuid, so target roles never
                // share a GUID with the source. The role lookup after execution depends on this.
                listSql.Add(string.Format(@"INSERT INTO T_SYS_RoleInfo(RoleName,RoleMeo,FC,RoleGuid)
                SELECT RoleName,RoleMeo,'{0}',Lower(newid()) FROM T_SYS_RoleInfo WHERE IsDel=0 AND FC='{1}'",
                toFC,fromFC));
            }

            if (ckbTheme.Checked)
            {
                getSql("T_SYS_Theme", listSql);
                getSql("T_SYS_ThemeImage", listSql);
            }

            // The admin is validated first: account and password must be non-empty after trimming,
            // and the account must not already exist according to BllUserInfo.
            if (ckbAdminUser.Checked)
            {
                if(string.IsNullOrEmpty(txbAdminPwd.Text.Trim()) ||
                    string.IsNullOrEmpty(txbAdminUser.Text.Trim()))
                {
                    MsgShow.MsgWarm("管理员账号密码不能为空。");
                    return;
                }

                ZrSystemManage.BLL.BllUserInfo bll_userinfo = new ZrSystemManage.BLL.BllUserInfo();
                if(bll_userinfo.CheckExistUserCode(txbAdminUser.Text.Trim()))
                {
                    MsgShow.MsgWarm("所输入的账号已经存在，请重新输入。");
                    return;
                }

                // The stored hash covers the trimmed account followed by the trimmed password. For
                // account "admin" and password "123", the hashed string is "admin123".
                string userpwd = Hash.GetSHA256HashFromString(txbAdminUser.Text.Trim() + txbAdminPwd.Text.Trim());
                listSql.Add(string.Format(@"INSERT INTO T_SYS_UserInfo(UserCode,PassWord,UserName,FC,Status)VALUES('{0}','{1}','{2}','{3}','1')"
                    , txbAdminUser.Text.Trim().Replace("'", "''"), userpwd, txbAdminName.Text.Trim().Replace("'", "''"), toFC));
            }

            // Reached when no option is ticked.
            if (listSql.Count==0)
            {
                MsgShow.MsgInfo("没有获得操作脚本。");
                return;
            }
            try
            {
                // res holds the count returned by the first run. The role step below adds its own
                // count to it.
                int res = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);

                //为新建的管理员分配管理员角色及菜单权限
                if (ckbAdminUser.Checked)
                {
                    listSql.Clear();
                    // The lookup gives an empty value when no live role named 管理员 exists for the target. In
                    // that case the user stays inserted but gets no role, because the first
                    // transaction is already committed.
                    string RoleGuid = BRARITOR.SystemExtendFunction.Extend.ObjectToString(
                        BRARITOR.Runtime.SQLObbeVik.GetSingle(string.Format("SELECT RoleGuid FROM T_SYS_RoleInfo WHERE isdel=0 and fc='{0}' AND RoleName='管理员'", toFC)));
                    if (string.IsNullOrEmpty(RoleGuid))
                    {
                        MsgShow.MsgInfo("没有找到管理员角色，未能完成权限分配。");
                    }
                    else
                    {
                        // Matches the new user by trimmed account within the target.
                        listSql.Add(string.Format("UPDATE T_SYS_UserInfo SET RoleGuid='{0}' WHERE IsDel=0 AND FC='{1}' AND UserCode='{2}'"
                            , RoleGuid, toFC, txbAdminUser.Text.Trim().Replace("'", "''")));
                        // Grants the role every live menu of the target. When menu data was ticked
                        // in the same run, these are the menus just copied.
                        listSql.Add(string.Format("INSERT INTO T_SYS_Role_Menu(RoleGuid,FC,MenuID,MenuButton) SELECT '{0}','{1}',MenuID,MenuButton FROM T_SYS_Menu WHERE IsDel=0 AND FC='{1}'"
                            , RoleGuid, toFC));
                        res += BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);
                    }
                }

                MsgShow.MsgInfo(string.Format("影响数量：{0}", res));
                // The log is written only when no exception was raised. Any error is shown as its
                // message.
                saveLog(sender);
                    
            }
            catch (Exception ex)
            {
                MsgShow.MsgError(ex.Message);
            }
        }

        /// <summary>
        /// GetFiliale returns null when nothing is chosen. Then the earlier target stays in place.
        /// </summary>
        private void btnSelectTargetFC_Click(object sender, EventArgs e)
        {
            ZrSystemManage.Model.T_SYS_Filiale fil = new ZrSystemManage.Helpers.Filiale().GetFiliale();
            if (fil == null)
            {
                MsgShow.MsgWarm("必须选择一个需要初始化的目标。");
                return;
            }

            lblToFC.Text = "需要初始化数据的公司：" + fil.Name;
            toFC = fil.FC;
            toName = fil.Name;
        }

        /// <summary>
        /// Besides setting fromFC, this reloads the tree for the source company and turns on its
        /// check boxes. btnOK1 reads its ticks from this tree, so the source must be chosen first.
        /// </summary>
        private void btnSelectSourceFC_Click(object sender, EventArgs e)
        {
            ZrSystemManage.Model.T_SYS_Filiale fil = new ZrSystemManage.Helpers.Filiale().GetFiliale();
            if (fil == null)
            {
                MsgShow.MsgWarm("必须选择一个数据来源。");
                return;
            }

            lblFromFC.Text = "数据来源：" + fil.Name;
            fromFC = fil.FC;
            checkClassTreeForUser1.Init(null, 0, fromFC);
            checkClassTreeForUser1.IsUserDefinitionClickEvent = true;
            checkClassTreeForUser1.SetCheckBox(true);
        }

        private void btnOK1_Click(object sender, EventArgs e)
        {
            if (!isCanDo())
                return;

            // A non-empty Item1 is an error text. The keys of Item2 are used as ZRCode values in
            // the INSERTs below.
            Tuple<string, Dictionary<string, string>> select_value = checkClassTreeForUser1.GetCheckedResult(true);
            if (!string.IsNullOrEmpty(select_value.Item1))
            {
                MsgShow.MsgError(select_value.Item1);
                return;
            }
            if (select_value.Item2.Count == 0)
            {
                MsgShow.MsgWarm("请选择项目");
                return;
            }

            List<string> listSql = new List<string>();
          
            // Emits one soft delete for the whole target table, then one INSERT per ticked code.
            // For example, two ticked codes give one UPDATE and two INSERTs per table. Target rows
            // whose codes are not ticked are marked deleted but not copied again.
            Action<string> actTable = table =>
            {
                listSql.Add(string.Format("UPDATE {0} SET IsDel=1 WHERE IsDel=0 AND FC='{1}'", table, toFC));
                List<string> tableColumns = Tables.GetTableAllColumns(table);
                tableColumns = tableColumns.Except(list_no_insert).ToList();

                foreach(var pro in select_value.Item2)
                {
                    listSql.Add(string.Format("INSERT INTO {0}(FC,{1}) SELECT '{2}',{1} FROM {0} WHERE IsDel=0 AND FC='{3}' AND ZRCode='{4}'"
                    , table, string.Join(",", tableColumns), toFC, fromFC,pro.Key));
                }
                
            };

            // Tree rows are copied by Code from the catalog result, not by ZRCode. An empty result
            // returns before anything runs.
            if (ckbT_Base_JCTreeForUser.Checked)
            {
                List<LorvoVel.ClassTreeOut> list_class = checkClassTreeForUser1.GetCheckedResultWithCatalog();
                if (list_class.Count == 0)
                {
                    MsgShow.MsgError("请选择项目");
                    return;
                }
                listSql.Add(string.Format("UPDATE T_Base_JCTreeForUser SET IsDel=1 WHERE IsDel=0 AND FC='{0}'", toFC));
                List<string> tableColumns = Tables.GetTableAllColumns("T_Base_JCTreeForUser");
                tableColumns = tableColumns.Except(list_no_insert).ToList();

                foreach (var pro in list_class)
                {
                    listSql.Add(string.Format("INSERT INTO T_Base_JCTreeForUser(FC,{0}) SELECT '{1}',{0} FROM T_Base_JCTreeForUser WHERE IsDel=0 AND FC='{2}' AND Code='{3}'"
                    , string.Join(",", tableColumns), toFC, fromFC, pro.Code));
                }
            }

            if (ckbT_CK_CheckClass.Checked)
            {
                actTable("T_CK_CheckClass");           
            }

            if (ckbT_CK_CheckItem.Checked)
            {
                actTable("T_CK_CheckItem");
                actTable("T_CK_RecordIDSetting");
                actTable("T_CK_TrustIDSetting");
            }

            if (ckbResult.Checked)
            {
                actTable("T_CK_CheckConclusionModeSet");
                actTable("T_CK_CheckConclusionFormatSet");
                // getSql here and for T_CM_QuerySampleSet copies the whole table, not only the
                // ticked codes.
                getSql("T_CK_CheckConclusionCommonFormatSet", listSql);
            }

            if (ckbReport.Checked)
            {
                actTable("T_RP_ReportModel");
                actTable("T_RP_ReportDataModel");
            }

            if (ckbParamTables.Checked)
            {
                actTable("T_CM_CheckParameterSet");
                actTable("T_CM_CheckParameterTable");
                actTable("T_CM_CheckParameterValue");
            }

            if (ckbT_CK_WorkingHours.Checked)
            {
                actTable("T_CK_WorkingHours");
            }
            if (ckbAutoTrial.Checked)
            {
                actTable("T_CM_AutoCheckClassSet");
                actTable("T_CM_AutoCheckClassTaskFieldSet");
            }

            if (ckbSampleQuery.Checked)
            {
                actTable("T_CM_QuerySampleList");
                getSql("T_CM_QuerySampleSet", listSql);
            }

            if (listSql.Count == 0)
            {
                MsgShow.MsgInfo("没有获得操作脚本。");
                return;
            }
            // The loading indicator is hidden in finally, so it hides on errors too. res starts at
            // -1, so after a failure no count is shown and no log is written.
            var loading = new Loading(this.Handle);
            int res = -1;
            try
            {
                res = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);
            }
            catch (Exception ex)
            {
                MsgShow.MsgError(ex.Message);
            }
            finally
            {
                loading.HideLoading();
            }
            if (res > -1)
            {
                MsgShow.MsgInfo(string.Format("影响数量：{0}", res));
                saveLog(sender);

            }
        }

        private void saveLog(object sender)
        {
            // Scans only the direct children of the clicked button's parent, so the log lists the
            // ticked options of that tab alone. The log text names the source code and is filed
            // under the target code.
            Control con = (sender as Button).Parent;
            List<string> checkeds = new List<string>();
            foreach (Control child in con.Controls)
            {
                if (child is CheckBox)
                {
                    if ((child as CheckBox).Checked)
                        checkeds.Add((child as CheckBox).Text);
                }
            }
            ZrLog.ZrLogFactory.SaveOperationLog(ZrLog.LogTypeEnum.维护日志, string.Format("初始化子分公司数据：{0}，数据源：{1}", string.Join(",",checkeds),fromFC),toFC);
        }
    }
}
