/*
 * A dialog that scans barcodes of the form ZrCode@SampleID and then stores in or takes out all
 * suitable scanned samples in one batch, depending on the operation text passed to the constructor
 * (入库 or 出库). Each Enter in the text box looks the sample up with BllStroage.GetDataBySampleID,
 * adds a grid row with its status, and records the sample number when that status fits the
 * operation. Saving rebuilds models from the grid rows whose status fits, calls BatchInData or
 * BatchOutStroage, and closes on success. MyShowDialog reports whether that save succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
namespace ZrSampleManage
{
    /// <summary>
    /// 批量扫描
    /// </summary>
    public partial class FormBatchScan : ZrUserFormBase.FormEditBase
    {
        private BllStroage bllStroage = new BllStroage();
        /// <summary>
        /// Compared with the literals 入库 and 出库. Any other text leaves every row non-operable, so
        /// saving only shows 没有可操作的数据.
        /// </summary>
        private string operateType;
        // 记录已扫描的样品编号
        private List<string> listSampleID = new List<string>();
        /// <summary>
        /// Set from the save result and returned by MyShowDialog once the dialog closes.
        /// </summary>
        private bool isSuccess = false;
        /// <param name="OperateType">操作类型：入库，出库</param>
        public FormBatchScan(string OperateType)
        {
            InitializeComponent();
            txbCode.KeyPress += new KeyPressEventHandler(txbCode_KeyPress);
            operateType = OperateType;
            this.Text = this.Text + operateType;
            txbCode.Focus();
        }
        private void txbCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on Enter; until then the text box simply accumulates the typed characters.
            if (e.KeyChar == '\r')
            {
                string str = txbCode.Text.Replace("\r", "").Replace("\n", "");
                // The pattern needs non-blank text on both sides of an @ and no whitespace.
                // Because \S also matches @, greedy grouping splits A@B@C into ZrCode A@B and
                // sample C. Text that does not match stays in the box.
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(str, @"^([\S]+)@([\S]+)$");
                if (match.Success)
                {
                    string zrcode = match.Groups[1].Value.ToString();
                    string sampleid = match.Groups[2].Value.ToString();
                    txbCode.Text = "";
                    // Only operable samples are kept in listSampleID, so this check skips repeats
                    // of those. Rescanning a non-operable sample adds another grid row.
                    if (listSampleID.Contains(sampleid))
                    {                        
                        return;
                    }
                    // 查询数据                    
                    DataTable dt = bllStroage.GetDataBySampleID(zrcode, sampleid, ZrApplicationMap.ApplicationData.FC1);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        MsgShow.MsgError(string.Format("找不到样品编号为{0}的样品", sampleid));
                        return;
                    }
                    int index = dgvData.Rows.Add();
                    dgvData.Rows[index].Cells["ZrCode"].Value = zrcode;
                    dgvData.Rows[index].Cells["样品名称"].Value = dt.Rows[0]["样品名称"];
                    dgvData.Rows[index].Cells["样品编号"].Value = dt.Rows[0]["SampleID"];
                    dgvData.Rows[index].Cells["委托编号"].Value = dt.Rows[0]["TrustID"];
                    dgvData.Rows[index].Cells["委托单位"].Value = dt.Rows[0]["TrustDepartmentName"];
                    dgvData.Rows[index].Cells["委托日期"].Value = dt.Rows[0]["TrustDate"];
                    // When no storage row exists, Status converts to an empty string and becomes
                    // 未入库. The values 0 and 1 get their names, and any other value, such as 2,
                    // stays as the raw digit.
                    string statusStr = dt.Rows[0]["Status"].ObjectToString();
                    if (string.IsNullOrEmpty(statusStr))
                    {
                        statusStr = "未入库";
                    }
                    else
                    {
                        if (statusStr == "0")
                        {
                            statusStr = "已入库";
                        }
                        else if (statusStr == "1")
                        {
                            statusStr = "已出库";
                        }
                    }                    
                    dgvData.Rows[index].Cells["当前状态"].Value = statusStr;
                    // These operation and status pairs must match the ones in btnSave_Click, which
                    // filters the grid rows by the same status text.
                    if (operateType == "入库" && statusStr == "未入库")
                    {
                        listSampleID.Add(dt.Rows[0]["SampleID"].ToString());                        
                    }
                    else if (operateType == "出库" && statusStr == "已入库")
                    {
                        listSampleID.Add(dt.Rows[0]["SampleID"].ToString());                        
                    }                    
                    refreshLabel();                    
                    txbCode.Focus();
                }
            }
        }
        // 刷新已扫描状态情况
        private void refreshLabel()
        {
            // The scanned count is the number of grid rows, and the operable count is the number
            // of recorded sample numbers.
            lblRemark.Text = string.Format("当前：已扫描{0}组，其中可操作{1}组",
                dgvData.Rows.Count, listSampleID.Count);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dgvData.Rows.Count == 0)
            {
                return;
            }
            // 构建入库实体
            List<T_CK_SampleStorage> listInfo = new List<T_CK_SampleStorage>();
            // Models are rebuilt from the grid cells rather than from listSampleID, with each
            // barcode recomposed as ZrCode@SampleID.
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                T_CK_SampleStorage model = new T_CK_SampleStorage();
                model.SampleID = dgvData.Rows[i].Cells["样品编号"].Value.ToString();
                model.ZrCode = dgvData.Rows[i].Cells["ZrCode"].Value.ToString();
                model.Barcode = model.ZrCode + "@" + model.SampleID;   // 条码默认为zrcode与样品编号组合
                model.FC = ZrApplicationMap.ApplicationData.FC1;
                string statusStr = dgvData.Rows[i].Cells["当前状态"].Value.ToString();
                if (operateType == "入库" && statusStr == "未入库")
                {
                    listInfo.Add(model);
                }
                else if (operateType == "出库" && statusStr == "已入库")
                {
                    listInfo.Add(model);
                }
            }
            bool isOk = false;
            if (listInfo.Count == 0)
            {
                MsgShow.MsgInfo("没有可操作的数据", "系统消息");
                return;
            }
            if (operateType == "入库")
            {
                isOk = bllStroage.BatchInData(listInfo);

            }
            else
            {
                isOk = bllStroage.BatchOutStroage(listInfo);
            }
            isSuccess = isOk;
            if (isOk)
            {
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
                // Closing here ends ShowDialog, so MyShowDialog then returns true.
                this.Close();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
        /// <summary>
        /// Blocks until the form closes, then returns whether the last save succeeded. Closing
        /// through 取消 without a successful save leaves it false.
        /// </summary>
        public bool MyShowDialog()
        {
            this.ShowDialog();
            return isSuccess;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
