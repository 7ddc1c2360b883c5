/*
 * Window for creating a new report-delay request, or for viewing and resubmitting an existing one,
 * through BllCheckWorkTimeOut. The first constructor fills the fields from its arguments and
 * leaves _applyGuid null, so saving inserts a new request. The second loads the stored request by
 * GUID and keeps that GUID, so saving updates the row. Fields are filled in the Shown handler,
 * which runs after Load has filled cmbReasonClassify, so the stored category text is set on an
 * already-populated list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using ZrUserFormBase;
using ZrCommon.F11;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using System.Linq;

namespace NorleVia.CheckWorkTimeOut
{
    public partial class FormCheckWorkTimeOutApplyEdit : FormEditBase
    {
        BllCheckWorkTimeOut bllCheckWorkTimeOut;
        /// <summary>
        /// Null for a new request; SaveCheckWorkTimeOutApply uses that to choose insert over
        /// update.
        /// </summary>
        private readonly string _applyGuid;

        public FormCheckWorkTimeOutApplyEdit(string zrCode, string zrCodeName, string trustID, string reportID, string trustORG, string projectName)
        {
            InitializeComponent();
            this.bllCheckWorkTimeOut = new BllCheckWorkTimeOut();
            this.Shown += (s, e) =>
            {
                txbZrCodeName.Text = zrCodeName;
                txbZrCodeName.Tag = zrCode;
                txbTrustID.Text = trustID;
                txbReportID.Text = reportID;
                txbTrustOGR.Text = trustORG;
                txbProjectName.Text = projectName;
            };

            //填充龄期combox
          var  listFlow= bllCheckWorkTimeOut.getCheckAllFlow(trustID, ApplicationData.FC1);
            // getCheckAllFlow returns null when there is no flow data, leaving the list empty;
            // otherwise a blank first entry allows choosing no value.
            if (listFlow != null)
            {
                cmbReportAge.Items.AddRange(listFlow.ToArray());
                cmbReportAge.Items.Insert(0, string.Empty);
            }
        }

        public FormCheckWorkTimeOutApplyEdit(string applyGuid,bool isModify)
        {
            InitializeComponent();
            this.bllCheckWorkTimeOut = new BllCheckWorkTimeOut();
            // Post stays disabled in view-only mode, so the form only displays the request.
            this.btnPost.Enabled = isModify;
            _applyGuid = applyGuid;
            this.Shown += (s, e) =>
             {
                 DataTable dtInfo = bllCheckWorkTimeOut.GetCheckWorkTimeOutApplyInfo(applyGuid);
                 if (dtInfo == null || dtInfo.Rows.Count == 0)
                     throw new Exception("没有找到对应的数据");
                 txbZrCodeName.Text = dtInfo.Rows[0]["Name"].ToString();
                 txbZrCodeName.Tag = dtInfo.Rows[0]["ZRCode"].ToString();
                 txbTrustID.Text = dtInfo.Rows[0]["TrustID"].ToString();
                 txbReportID.Text = dtInfo.Rows[0]["ReportID"].ToString();
                 txbTrustOGR.Text = dtInfo.Rows[0]["TrustDepartmentName"].ToString();
                 txbModifyReason.Text = dtInfo.Rows[0]["ReasonAndContent"].ToString();
                 cmbReasonClassify.Text= dtInfo.Rows[0]["ReasonClassify"].ToString();
                 txbProjectName.Text = dtInfo.Rows[0]["ProjectName"].ToString();
                 dtpDelayDate.Value = dtInfo.Rows[0]["DelayDate"].ObjectToDate();
             };
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            // The reason is required, and the trimmed text is also what gets saved.
            if (string.IsNullOrEmpty(txbModifyReason.Text.Trim()))
            {
                MsgShow.MsgError("请输入修改原因及内容。", "系统消息");
                return;
            }
            // txbZrCodeName.Tag holds the item code set in Shown; FC always comes from
            // ApplicationData.FC1.
            var ret = bllCheckWorkTimeOut.SaveCheckWorkTimeOutApply(this._applyGuid, this.txbZrCodeName.Tag.ToString(), this.txbTrustID.Text, this.txbReportID.Text, this.txbModifyReason.Text.Trim(), ApplicationData.FC1,this.cmbReasonClassify.Text,this.dtpDelayDate.Value);
            if (ret.Error.IsNotBlank())
            {
                MsgShow.MsgError(ret.Error, "系统消息");
                return;
            }
            Helper.ShowOperateResult(true);
            Close();
        }

        /// <summary>
        /// Runs before Shown: passes 1000 as the length for the reason box and fills
        /// cmbReasonClassify with the F11 entries for 报告延迟原因类别.
        /// </summary>
        private void FormCheckWorkTimeOutApplyEdit_Load(object sender, EventArgs e)
        {
            AboutFormControls.AddTextBoxLength(this.txbModifyReason, 1000);
            HelperF11.FillAndSetF11(this.cmbReasonClassify, PublicKeyEnum.报告延迟原因类别.ToString(), "ALL",null,true,false);
        }
    }
}
