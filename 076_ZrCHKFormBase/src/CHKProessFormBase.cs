/*
 * Builds the check-item tabs of a test form and turns each result selection into a coded value.
 * After the base form lays out its controls, IntialAllCheckItem rebuilds the "tcTest" tab control
 * in the database order of check items for ZrCode and ApplicationData.FC1, then appends an
 * attachment page when one applies. Once sample data is present, DataInitialAddtionBefore keeps
 * only the tabs for the sample's chosen items and relabels them with their aliases. Derived forms
 * call CheckItemResultChange for each result combo/textbox pair. Any change of a registered
 * textbox raises ConclusionChanged with one CheckItemResult per textbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrControl;
using ZrCurve;
using ZrLog4Net;
using ZrApplicationMap;



namespace ZrCHKFormBase
{
    public partial class CHKProessFormBase : CHKFormBase
    {
        #region "共用资源"
        /// <summary>
        /// 检测样品编号
        /// </summary>
        private string sampleID;


        public string CurveSampeID;

        /// <summary>
        /// 当前选中的检测参数
        /// </summary>
        private Dictionary<string, string> selectCheckItems = new Dictionary<string, string>();
        private Dictionary<string, string> selectCheckItems_Custom = new Dictionary<string, string>();
        /// <summary>
        /// Check item name mapped to the database IsAuto flag; CheckItemResultChange reads it by
        /// the same keys as selectCheckItems and disables the result combo for auto items.
        /// </summary>
        private Dictionary<string, bool> selectCheckItemsIsAuto = new Dictionary<string, bool>();

        /// <summary>
        /// 检测参数试验结果控件
        /// </summary>
        private Dictionary<string, List<TextBox>> dicTestResultControls = new Dictionary<string, List<TextBox>>();

        /// <summary>
        /// Source of the check-item rows read by both initialCheckItem and IntialAllCheckItem.
        /// </summary>
        BllProcess bllProcess = new BllProcess();
        /// <summary>
        /// Set to true only at the end of DataInitialAddtionBefore, after the tabs have been
        /// filtered for the sample.
        /// </summary>
        public bool IsCalculateOpen = false;

        // 曲线类型
        public CurveTypeEnum CurveType = CurveTypeEnum.Other;

        /// <summary>
        /// Set by addAttachmentPage; DataInitialAddtionBefore uses it so loadCheckItemPage does not
        /// remove the attachment tab.
        /// </summary>
        private bool isHaveAttachment = false;
        #endregion

        public CHKProessFormBase()
        {
            InitializeComponent();
        }

        public delegate void ConclusionChangedHander(List<CheckItemResult> checkItemResults);

        /// <summary>
        /// 检测结论修改回调
        /// </summary>
        public event ConclusionChangedHander ConclusionChanged;


        /// <summary>
        /// 根据选择的检测参数加载检测参数
        /// </summary>
        private void loadCheckItemPage(Dictionary<string, string> dicSelectCheckItem)
        {
            // Find with true searches nested containers, so tcTest may sit inside panels; only the
            // first match is used.
            Control[] controls = this.Controls.Find("tcTest", true);
            if (controls != null && controls.Count() > 0)
            {
                TabControl tabControl = controls[0] as TabControl;
                TabControl.TabPageCollection tabPages = tabControl.TabPages;

                //连续操作时清除之前的检测参数
                foreach (var item in tabPages.Cast<TabPage>().ToArray())
                {
                    TabPage v = item as TabPage;
                    // Pages flagged ZrIsFixedShow are never renamed or removed.
                    if (v is ZrTabPage && (v as ZrTabPage).ZrIsFixedShow)
                    {
                    }
                    else
                    {
                        // Tab text is still the check item name here, so the lookup is by name and
                        // the page is relabelled with the alias; e.g. a tab named after the first
                        // real item takes the first user-facing name.
                        if (dicSelectCheckItem.ContainsKey(v.Text))
                        {
                            v.Text = dicSelectCheckItem[v.Text];
                        }
                        else
                        {
                            // Iterating over a copied array lets pages be removed without
                            // disturbing the enumeration.
                            tabPages.Remove(v);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检测试验结果改变，重新生成结论
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txb_TextChanged(object sender, EventArgs e)
        {
            // 重新生成结论
            List<CheckItemResult> checkItemResults = new List<CheckItemResult>();
            // Builds one entry per registered textbox, so a key holding two textboxes gives two
            // entries with the same CheckItemName.
            foreach (var key in dicTestResultControls.Keys)
            {
                foreach (var TestResultControl in dicTestResultControls[key])
                {
                    CheckItemResult checkItemResult = new CheckItemResult();
                    checkItemResult.CheckItemName = key;
                    checkItemResult.CheckItemResultValue = TestResultControl.Text;
                    checkItemResults.Add(checkItemResult);
                }
            }

            // With no subscriber, the rebuilt list is discarded.
            if (ConclusionChanged != null)
            {
                ConclusionChanged(checkItemResults);
            }
        }

        /// <summary>
        /// 获取选择的检测项目
        /// <para>从数据库里提取检测项目的默认值</para>
        /// </summary>
        /// <param name="checkItemsReal"></param>
        /// <param name="checkItemsUser"></param>
        private void initialCheckItem(string checkItemsReal, string checkItemsUser)
        {
            // Fresh dictionaries on each call, so a repeated initialisation does not carry items
            // over from an earlier sample.
            selectCheckItems = new Dictionary<string, string>();
            selectCheckItemsIsAuto = new Dictionary<string, bool>();
            // Both strings are split on '、' and matched by position; e.g. real "A、B" with user
            // "X、Y" maps B to Y.
            List<string> checkItemsReals = checkItemsReal.Split('、').ToList();
            List<string> checkItemsUsers = checkItemsUser.Split('、').ToList();
            // A count mismatch is logged and thrown, which stops DataInitialAddtionBefore before
            // any tab is filtered.
            if (checkItemsReals.Count != checkItemsUsers.Count)
            {
                File.WriteLine(string.Format("{0} 检测参数数量不匹配 checkItemsReals:{1},checkItemsUsers:{2}.", SampleID, checkItemsReals, checkItemsUsers));
                throw new Exception(string.Format("{0} 检测参数数量不匹配，请联系管理员。", SampleID));
            }

            DataTable tmp_CheckItems = bllProcess.GetCheckItems(ZrCode, ApplicationData.FC1);
            if (tmp_CheckItems != null && tmp_CheckItems.Rows.Count > 0)
            {
                for (int i = 0; i < tmp_CheckItems.Rows.Count; i++)
                {
                    string checkItemName = tmp_CheckItems.Rows[i]["CheckItemName"].ToString();
                    // The position in the real list picks the user alias; items absent from it
                    // fall back to the database alias, but the check below then leaves them out.
                    var currentIndexOfCheckItems = checkItemsReals.IndexOf(checkItemName);
                    string checkItemAlias = null;
                    if (currentIndexOfCheckItems > -1)
                    {
                        checkItemAlias = checkItemsUsers[currentIndexOfCheckItems];
                    }
                    else
                    {
                        checkItemAlias = tmp_CheckItems.Rows[i]["CheckItemAlias"].ToString();
                    }

                    // IsAuto comes from the database row, not from the sample strings.
                    bool IsAuto = tmp_CheckItems.Rows[i]["IsAuto"].ToString().ToBool();
                    if (checkItemsReals.Contains(checkItemName))
                    {
                        // Entries follow the database row order; a name appearing in two rows
                        // would make Add throw.
                        selectCheckItems.Add(checkItemName, checkItemAlias);
                        selectCheckItemsIsAuto.Add(checkItemName, IsAuto);
                    }

                }
            }
        }

        /// <summary>
        /// 初始化检查项目
        /// </summary>
        private void IntialAllCheckItem()
        {
            List<string> checkItems = new List<string>();
            DataTable tmp_CheckItems = bllProcess.GetCheckItems(ZrCode, ApplicationData.FC1);
            // With no configured items, the tab control is left exactly as designed, with no
            // attachment page.
            if (tmp_CheckItems == null || tmp_CheckItems.Rows.Count == 0) return;

            for (int i = 0; i < tmp_CheckItems.Rows.Count; i++)
            {
                checkItems.Add(tmp_CheckItems.Rows[i]["CheckItemName"].ToString());
            }

            Dictionary<string, TabPage> dicTabPage = new Dictionary<string, TabPage>();

            Control[] controls = this.Controls.Find("tcTest", true);
            if (controls != null && controls.Count() > 0)
            {
                var tabControl = controls[0] as TabControl;
                TabControl.TabPageCollection tabPages = tabControl.TabPages;

                foreach (var item in tabPages.Cast<TabPage>().ToArray())
                {
                    TabPage v = item as TabPage;
                    // Fixed pages stay in place, so they keep their position ahead of the pages
                    // re-added below.
                    if (v is ZrTabPage && (v as ZrTabPage).ZrIsFixedShow)
                    {
                    }
                    else
                    {
                        // Existing pages are indexed by their text so they can be reused; two
                        // non-fixed pages with the same text would make Add throw.
                        dicTabPage.Add(v.Text, v);
                        tabControl.TabPages.Remove(v);
                    }
                }

                // Re-adds pages in database order; a designed page whose text is not a configured
                // item is dropped, and a missing one is created empty.
                for (int i = 0; i < checkItems.Count; i++)
                {
                    if (dicTabPage.ContainsKey(checkItems[i]))
                    {
                        dicTabPage[checkItems[i]].AutoScroll = true;
                        tabControl.TabPages.Add(dicTabPage[checkItems[i]]);
                    }
                    else
                    {
                        TabPage tmpTabPage = new TabPage();
                        tmpTabPage.AutoScroll = true;
                        // Generated pages are named "tp" plus the item name, while their text is
                        // the bare item name, which loadCheckItemPage later matches.
                        tmpTabPage.Name = "tp" + checkItems[i];
                        tmpTabPage.Text = checkItems[i];
                        tabControl.TabPages.Add(tmpTabPage);
                    }
                }
                // Added last, so the attachment page follows every check-item page.
                addAttachmentPage(tabControl);
            }
            else
            {
                File.WriteLine("没有找到控件：tcTest");
            }
        }


        private void addAttachmentPage(TabControl tabControl)
        {
            // Running vertical offset for stacking upload controls on the page.
            int top = 0;
            var TabPage = new TabPage();
            TabPage.AutoScroll = true;
            TabPage.Text = "其它附件上传";
            // The upload control is created only when the record-upload setting is on for this
            // ZrCode and FC1.
            if (BRARITOR.Sample.Extend.Extend.IsUploadRecord(ZrCode, ApplicationData.FC1))
            {
                UcUploadPicture ucUpload = new UcUploadPicture();
                // The last argument is whether OperationType still holds its enum default value.
                ucUpload.Initial(SampleID, this.NowAgeDay, ZrCode, "记录表", OperationType == default(OperationTypeEnum));
                ucUpload.Top = top;
                ucUpload.Left = 10;
                TabPage.Controls.Add(ucUpload);
                top += ucUpload.Height;
            }
            // An empty page is never added, so isHaveAttachment stays false unless an upload
            // control exists.
            if (TabPage.Controls.Count > 0)
            {
                tabControl.TabPages.Add(TabPage);
                isHaveAttachment = true;
            }
        }


        /// <summary>
        /// Lets the base form finish its layout first, then rebuilds the check-item tabs over the
        /// resulting controls.
        /// </summary>
        public override void ControlAllAfter()
        {
            base.ControlAll();
            base.ControlAllAfter();
            IntialAllCheckItem();
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        public override void DataInitialAddtionBefore()
        {
            // Opened without a sample (the drag modes), every check item's page stays.
            if (CurrentSampleIDData == null) return;
            // 初始化所需检测项目
            string checkItemsReal = CurrentSampleIDData.Rows[0]["CheckItemsReal"].ToString();
            string checkItemsUser = CurrentSampleIDData.Rows[0]["CheckItems"].ToString();
            // Can throw when the two item lists differ in count.
            initialCheckItem(checkItemsReal, checkItemsUser);
            if (isHaveAttachment)
            {
                // The attachment tab's text is added as both key and value, so loadCheckItemPage
                // keeps it under the same label.
                selectCheckItems.Add("其它附件上传", "其它附件上传");
            }
            loadCheckItemPage(selectCheckItems);
            IsCalculateOpen = true;
        }

        #region 记录试验数据提取

        /// <summary>
        /// 查询主机数据
        /// </summary>
        /// <param name="SampleID"></param>
        /// <returns></returns>
        public DataTable GetAutoMachineData(string SampleID)
        {
            // Matches any SampleID that contains the given one; single quotes are doubled before
            // formatting, and rows come ordered by SampleID then SerialNo.
            string strSql = string.Format("select * from T_TempData where SampleID like '%{0}%' and FC='{1}' order by SampleID,SerialNo", SampleID?.Replace("'", "''"), ApplicationData.FC1);
            return SQLObbeVik.QueryTable(strSql);
        }

        public Tuple<string, string, DateTime?> GetCheckDataFromMachine()
        {
            // DESC applies only to SerialNo, so TOP 1 picks the highest SerialNo within the lowest
            // matching SampleID.
            string strSql = string.Format("SELECT TOP 1 CheckPersonnal,CheckDate FROM T_TempData where SampleID like '%{0}%' and FC='{1}' order by SampleID,SerialNo DESC", SampleID?.Replace("'", "''"), ApplicationData.FC1);
            DataTable CheckDataFromMachine = SQLObbeVik.QueryTable(strSql);
            // Tuple is (message, personnel, date); the message is set only when no row is found.
            if (CheckDataFromMachine.NotHasRows()) return new Tuple<string, string, DateTime?>("没有试验数据", null, null);

            // An unparseable CheckDate gives personnel with a null date rather than an error.
            var Tuple_date = CheckDataFromMachine.Rows[0][1].ObjectToString().IfTypeOfDateTime();
            if (Tuple_date.Item1) return new Tuple<string, string, DateTime?>(null, CheckDataFromMachine.Rows[0][0].ObjectToString(), Tuple_date.Item2);
            else return new Tuple<string, string, DateTime?>(null, CheckDataFromMachine.Rows[0][0].ObjectToString(), null);
        }

        /// <summary>
        /// 查询主机数据
        /// </summary>
        /// <returns></returns>
        public virtual bool SetAutoMachineData()
        {
            // Default hook; returns false unless a derived form supplies machine data.
            return false;
        }

        /// <summary>
        /// 加载主机试验数据，在加载页面前执行
        /// </summary>
        /// <param name="DicData"></param>
        /// <returns></returns>
        public virtual void LoadAutoMachineData(Dictionary<string, List<List<TrialResultCalcFormulaEntity>>> DicData)
        {
        }

        /// <summary>
        /// 保存时额外处理方法
        /// </summary>
        /// <param name="SbSqlFront"></param>
        /// <param name="ListSqlParam"></param>
        /// <returns></returns>
        public virtual BaseResult SaveSqlAddition(out List<string> SbSqlFront, out List<List<SqlParameter>> ListSqlParam)
        {
            // Callers receive null lists from this default, not empty ones.
            SbSqlFront = null;
            ListSqlParam = null;
            return BaseResultInstance.Ok(result: null);
        }
        #endregion


        /// <summary>
        /// 检测试验结果改变
        /// </summary>
        /// <param name="TestResultControl"></param>
        public void CheckItemResultChange(ComboBox CmbResultControl, TextBox TestResultControl, TabPage TabPage, bool IsNeedReview = false)
        {

            // Matches on either name or alias, so this works whether or not the tab has already
            // been relabelled; a tab outside the selection is skipped with nothing registered.
            KeyValuePair<string, string> temp = selectCheckItems.Where(i => i.Key == TabPage.Text || i.Value == TabPage.Text).FirstOrDefault();
            if (string.IsNullOrEmpty(temp.Key))
            {
                return;
            }
            bool isAuto = selectCheckItemsIsAuto[temp.Key];
            // The textbox must be a ZrDynamicTextBox, or the ZrField access fails.
            var zrField = (TestResultControl as ZrDynamicTextBox).ZrField;
            var dictionaryKey = TabPage.Text;
            // Detects fields ending in digits followed by 'd' or 'h' (the class also admits a
            // comma), e.g. "7d" or "24h".
            var isMatch7d = System.Text.RegularExpressions.Regex.IsMatch(zrField, @"\d+[d,h]$");
            if (isMatch7d)
            {
                var description = (TestResultControl as ZrDynamicTextBox).ZrDescription;
                // Age-suffixed fields are grouped under their description when one is set,
                // otherwise under the tab text.
                if (!string.IsNullOrEmpty(description)) dictionaryKey = description;
                if (dicTestResultControls.ContainsKey(dictionaryKey))
                {
                    dicTestResultControls[dictionaryKey].Add(TestResultControl);
                }
                else
                {
                    dicTestResultControls.Add(dictionaryKey, new List<TextBox> { TestResultControl });
                }
            }
            else
            {
                if (dicTestResultControls.ContainsKey(TabPage.Text))
                {
                    dicTestResultControls[TabPage.Text].Add(TestResultControl);
                }
                else
                {
                    dicTestResultControls.Add(TabPage.Text, new List<TextBox> { TestResultControl });
                }
            }

            // Saved first because the style change and item refill below can clear the displayed
            // text.
            var oldText = CmbResultControl.Text;

            if (CmbResultControl.DropDownStyle != ComboBoxStyle.DropDownList)
                CmbResultControl.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are filled only when the list is empty, so a combo prepared in the designer
            // keeps its own choices.
            if (CmbResultControl.Items == null || CmbResultControl.Items.Count == 0)
            {
                CmbResultControl.Items.Clear();
                CmbResultControl.Items.AddRange(new object[] {
                    "合格",
                    "不合格",
                    "不做判定",
                    "低于强度等级",
                    "符合设计要求",
                    "不符合设计要求",
                });
                if (IsNeedReview)
                {
                    CmbResultControl.Items.Add("需复检确认");
                }
                // The trailing empty item lets the user clear the result, which writes an empty
                // code.
                CmbResultControl.Items.Add("");
            }


            // Restoring the text reselects a matching item; text not in the list cannot be shown
            // in DropDownList style.
            CmbResultControl.Text = oldText;
            // Auto items are locked so their result is not picked by hand.
            if (isAuto)
            {
                CmbResultControl.Enabled = false;
            }
            // The textbox only receives codes through the combo, never typed input.
            TestResultControl.ReadOnly = true;
            // Maps each choice to a single-letter code (合格 to A through 不符合设计要求 to G); any other
            // text, including the empty item, writes an empty string.
            CmbResultControl.SelectedIndexChanged += (e, o) =>
            {
                switch (CmbResultControl.Text)
                {
                    case "合格":
                        TestResultControl.Text = "A";
                        break;
                    case "不合格":
                        TestResultControl.Text = "B";
                        break;
                    case "不做判定":
                        TestResultControl.Text = "C";
                        break;
                    case "低于强度等级":
                        TestResultControl.Text = "D";
                        break;
                    case "需复检确认":
                        TestResultControl.Text = "E";
                        break;
                    case "符合设计要求":
                        TestResultControl.Text = "F";
                        break;
                    case "不符合设计要求":
                        TestResultControl.Text = "G";
                        break;
                    default:
                        TestResultControl.Text = "";
                        break;
                }

            };
            // Each code change rebuilds and raises the full result list through txb_TextChanged.
            TestResultControl.TextChanged += new EventHandler(this.txb_TextChanged);
        }

        /// <summary>
        /// 获取检测项目试验结果
        /// </summary>
        /// <returns></returns>
        public List<CheckItemResult> GetCheckItemResult()
        {
            // Same list txb_TextChanged builds, returned without raising ConclusionChanged.
            List<CheckItemResult> rlt = new List<CheckItemResult>();
            foreach (var key in dicTestResultControls.Keys)
            {
                foreach (TextBox v in dicTestResultControls[key])
                {
                    CheckItemResult item = new CheckItemResult();
                    item.CheckItemName = key;
                    item.CheckItemResultValue = v.Text;
                    rlt.Add(item);
                }
            }
            return rlt;
        }

        public void CreateConclusion()
        {
            // Raises ConclusionChanged on demand, e.g. after loading saved results; null arguments
            // suffice because txb_TextChanged ignores them.
            txb_TextChanged(null, null);
        }

    }
}
