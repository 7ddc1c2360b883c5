/*
 * Collects a report-modification request: read-only identity fields, the reason text and category,
 * the modify mode, an optional charge amount, an optional attachment, and a grid of bookmark name
 * and value pairs. Load creates bllApply and fills the mode list. Both constructors defer filling
 * the controls to Shown, which fires after Load, so that order must hold. A new request seeds the
 * grid from the newest request's MoreData or from the template's bookmarks; an edit reloads a
 * saved request by guid. btnPost_Click turns the grid into a dictionary and passes everything to
 * SaveApply.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCommon.F11;
using ZrUserFormBase;

namespace FenmeFen.ReportModify {
    /// <summary>
    /// 修改报告 窗体 - 申请
    /// </summary>
    public partial class FormApply : FormEditBase {
        /// <summary>
        /// Created only in FormApply_Load; the Shown handlers and every button handler depend on
        /// Load having run first.
        /// </summary>
        BllApply bllApply;

        /// <summary>
        /// Stays null under the new-request constructor and is passed to SaveApply unchanged.
        /// </summary>
        private readonly string _applyGuid;

        /// <summary>
        /// 【申请】
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="zrCodeName"></param>
        /// <param name="trustID"></param>
        /// <param name="reportID"></param>
        /// <param name="trustORG"></param>
        /// <param name="projectName"></param>
        public FormApply(string zrCode, string zrCodeName, string trustID, string reportID, string trustORG, string projectName) {
            InitializeComponent();
            // The mode list is empty until Load runs, so setting SelectedIndex here in the
            // constructor would throw; Shown comes later. The ZR code is kept in the Tag, and
            // setModifyMode and SaveApply read it from there.
            Shown += (s, e) => {
                txbZrCodeName.Text = zrCodeName; txbZrCodeName.Tag = zrCode;
                txbTrustID.Text = trustID;
                txbReportID.Text = reportID;
                txbTrustOGR.Text = trustORG;
                txbProjectName.Text = projectName;
                cmbModifyMode.SelectedIndex = 0;
                setModifyMode();
                setApplyTemplateInfo();
            };
        }
        /// <summary>
        /// 【修改】
        /// </summary>
        /// <param name="applyGuid"></param>
        /// <param name="isModify"></param>
        public FormApply(string applyGuid, bool isModify) {
            InitializeComponent();
            // With isModify false the form only displays the request: posting, re-reading
            // bookmarks and uploading are all disabled.
            btnPost.Enabled = isModify;
            btnReGetBookMark.Enabled = btnPost.Enabled;
            btnUploadAtta.Enabled = btnPost.Enabled;

            _applyGuid = applyGuid;
            Shown += (s, e) => {
                DataTable tb = bllApply.GetApplyInfo(applyGuid);
                //判断是否有值
                if (tb == null || tb.Rows.Count == 0)
                    throw new Exception("没有找到对应的数据");

                txbZrCodeName.Text = tb.Rows[0]["Name"].ToString();
                txbZrCodeName.Tag = tb.Rows[0]["ZRCode"].ToString();

                txbTrustID.Text = tb.Rows[0]["TrustID"].ToString();
                txbReportID.Text = tb.Rows[0]["ReportID"].ToString();
                txbTrustOGR.Text = tb.Rows[0]["TrustDepartmentName"].ToString();
                txbModifyReason.Text = tb.Rows[0]["ReasonAndContent"].ToString();
                lblAttaName.Text = tb.Rows[0]["AttaFileName"].ToString();
                cmbReasonClassify.Text = tb.Rows[0]["ReasonClassify"].ToString();
                // The stored number is used directly as an index into the enum names that Load
                // added in order.
                cmbModifyMode.SelectedIndex = tb.Rows[0]["ModifyMode"].ObjectToInt();
                txbProjectName.Text = tb.Rows[0]["ProjectName"].ToString();
                txbAmount.Text = tb.Rows[0]["Amount"].ToString();
                ckbIsCharge.Checked = tb.Rows[0]["IsCharge"].ObjectToBool();

                // MoreData holds a JSON object of bookmark name to value, so saved values come
                // back as they were, unlike a new request, where values are reset to defaults.
                if (tb.Rows[0]["MoreData"].ToString().IsNotBlank()) {
                    Dictionary<string, string> bookMarkDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(tb.Rows[0]["MoreData"].ToString());
                    foreach (var item in bookMarkDictionary) {
                        int index = dataGridView1.Rows.Add();
                        dataGridView1.Rows[index].Cells[0].Value = item.Key;
                        dataGridView1.Rows[index].Cells[1].Value = item.Value;
                    }
                }
                // Runs after the stored mode is applied, so it can override it by cutting the list
                // down to one entry.
                setModifyMode();
            };
        }

        private void setModifyMode() {
            // When this check is true for the trust ID, the ZR code and FC1, the only mode offered
            // is 覆盖原报告.
            bool isShow = BRARITOR.Sample.Extend.Extend.IsJalleLorForTrustID(txbTrustID.Text, txbZrCodeName.Tag.ToString(), ApplicationData.FC1);
            if (isShow) {
                cmbModifyMode.Items.Clear();
                cmbModifyMode.Items.Add(ModifyModeEnum.覆盖原报告.ToString());
                cmbModifyMode.SelectedIndex = 0;
            }
        }

        private void FormApply_Load(object sender, EventArgs e) {
            bllApply = new BllApply();

            // btnPost_Click turns the selected name back into its value with Enum.Parse.
            Enum.GetNames(typeof(ModifyModeEnum)).ToList().ForEach(item => cmbModifyMode.Items.Add(item));

            //限制输入
            AboutFormControls.AddTextBoxLength(txbModifyReason, 1000);
            txbAmount.SetAcceptFloat();

            //数据字典
            HelperF11.FillAndSetF11(cmbReasonClassify, PublicKeyEnum.报告修改原因类别.ToString(), "ALL", null, true);
        }
        private void btnUploadAtta_Click(object sender, EventArgs e) {
            string file = Helper.SelectAttachment();
            if (string.IsNullOrEmpty(file)) return;
            // The full path lives in the Tag and only the file name is shown; the Tag stays null
            // unless a file is picked in this session.
            lblAttaName.Tag = file;
            lblAttaName.Text = Path.GetFileName(file);
        }
        private void btnPost_Click(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(txbModifyReason.Text.Trim())) {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgError("请输入修改原因及内容。", "系统消息");
                return;
            }

            // Pushes any cell still being edited into its Value; otherwise the last typed text
            // would be missed.
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // Bookmark names become keys, so a repeated name in column 0 makes Add throw.
            Dictionary<string, string> bookMarkDictionary = new Dictionary<string, string>(dataGridView1.Rows.Count);
            for (int i = 0; i < dataGridView1.Rows.Count; i++) {
                bookMarkDictionary.Add(dataGridView1.Rows[i].Cells[0].Value.ToString(),dataGridView1.Rows[i].Cells[1].Value.ObjectToString());
            }

            // The list is a DropDownList, so its Text is always one of the names added, and Parse
            // gets a known name.
            object modifyMode = Enum.Parse(typeof(ModifyModeEnum), cmbModifyMode.Text);
            var entity = bllApply.SaveApply(_applyGuid,
                txbZrCodeName.Tag.ToString(),
                txbTrustID.Text,
                txbReportID.Text,
                txbModifyReason.Text.Trim(),
                lblAttaName.Tag == null ? null : lblAttaName.Tag.ToString(),
                ApplicationData.FC1,
                cmbReasonClassify.Text,
                (int)modifyMode,
                ckbIsCharge.Checked,
                txbAmount.Text.ToDecimal(),
                bookMarkDictionary);

            // A non-blank Error keeps the form open; success sets DialogResult, which closes the
            // form when it was shown as a dialog.
            if (entity.Error.IsNotBlank()) {
                MsgShow.MsgError(entity.Error, "系统消息");
                return;
            }
            DialogResult = DialogResult.OK;
        }
        private void btnReGetBookMark_Click(object sender, EventArgs e) {
            // Passes isShowError true, so a template with no bookmarks gives a warning here, while
            // the automatic call stays silent.
            if (!MsgShow.MsgOK("确定重新操作么？", "系统消息")) return;
            string filePath = bllApply.GetApplyTemplate();
            if (!File.Exists(filePath)) {
                MsgShow.MsgWarm("没有上传模板。", "系统消息");
                return;
            }
            setApplyTemplateInfo(filePath, true);
        }
        private void setApplyTemplateInfo() {
            //获取最新的申请单数据信息
            string moreData = bllApply.GetNewestApplyMoreData(ApplicationData.FC1);
            //以下逻辑优先级
            //1.最新的申请单存在moreData信息，则使用moreData中的书签
            //2.如果模板存在，则读取模板的书签
            if (moreData.IsBlank()) {
                string filePath = bllApply.GetApplyTemplate();
                if (File.Exists(filePath)) {
                    setApplyTemplateInfo(filePath, false);
                }
                return;
            }

            // Only the keys are reused; each value is reset by getDefaultValue rather than copied
            // from the earlier request.
            Dictionary<string, string> textBookmarkDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(moreData);
            foreach (var item in textBookmarkDictionary) {
                int index = dataGridView1.Rows.Add();
                dataGridView1.Rows[index].Cells[0].Value = item.Key;
                dataGridView1.Rows[index].Cells[1].Value = getDefaultValue(item.Key);
            }
        }
        /// <summary>
        /// Merges the template's bookmarks into the grid. Rows whose names are still bookmarks keep
        /// their values. New names are appended with defaults, and rows whose names are not in the
        /// template are removed. Example: rows A(0), B(1), C(2) and bookmarks B, D: D is appended
        /// at 3, B leaves the map, and A→0 and C→2 get deleted.
        /// </summary>
        private void setApplyTemplateInfo(string file, bool isShowError) {
            Aspose.Words.Document template = new Aspose.Words.Document(file);
            if (template.Range.Bookmarks.Count == 0) {
                if (isShowError) {
                    MsgShow.MsgWarm("模板没有读取到有效书签。", "系统消息");
                }
                return;
            }
            //记录有变换的书签
            List<string> modifyKeyList = new List<string>(template.Range.Bookmarks.Count);

            // Maps each row name to its row index; duplicate names here would make Add throw.
            Dictionary<string, int> bookNameIndexDictionary = new Dictionary<string, int>(dataGridView1.Rows.Count);
            for (int i = 0; i < dataGridView1.Rows.Count; i++) {
                bookNameIndexDictionary.Add(dataGridView1.Rows[i].Cells[0].Value.ToString(), i);
            }

            foreach (Aspose.Words.Bookmark item in template.Range.Bookmarks) {
                int index = bookNameIndexDictionary.ContainsKey(item.Name) ? bookNameIndexDictionary[item.Name] : -1;
                if (index == -1) {
                    int i = dataGridView1.Rows.Add();
                    modifyKeyList.Add(item.Name);
                    dataGridView1.Rows[i].Cells[0].Value = item.Name;
                    dataGridView1.Rows[i].Cells[1].Value = getDefaultValue(item.Name);
                    continue;
                }
                bookNameIndexDictionary.Remove(item.Name);
            }
            //删除没有的
            foreach (var item in bookNameIndexDictionary.OrderByDescending(x => x.Value)) {
                dataGridView1.Rows.RemoveAt(item.Value);
            }
        }
        /// <summary>
        /// 获取默认值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string getDefaultValue(string key) {
            // Matches by suffix: a key ending in 报告编号 gets the report number shown, one ending in
            // 份数 gets "1", and anything else is empty.
            if (key.EndsWith("报告编号"))
                return txbReportID.Text;
            else if (key.EndsWith("份数"))
                return "1";
            else
                return string.Empty;
        }

        /// <summary>
        /// Unchecking disables the amount and sets it to "0", so a free request posts zero through
        /// ToDecimal.
        /// </summary>
        private void ckbIsCharge_CheckedChanged(object sender, EventArgs e) {
            txbAmount.Enabled = ckbIsCharge.Checked;
            if (!ckbIsCharge.Checked)
                txbAmount.Text = "0";
        }
    }
}
