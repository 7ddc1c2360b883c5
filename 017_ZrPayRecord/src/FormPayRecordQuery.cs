/*
 * Lists payments that match the filter boxes, one pager page at a time. For the current payment
 * row it fills three detail grids, one per tab: check, other and contract charges. A query goes
 * from SerachData to the pager's Initial, then bindingPage, then bindingDetail. Pager page changes
 * and dgvData selection changes re-enter bindingPage or bindingDetail, so the tabs always belong
 * to the current row. Deleting a payment reruns the whole query with the present filter, which
 * rebuilds the list and all three tabs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrPayRecord.Bll;
using ZrUserFormBase;

namespace ZrPayRecord
{
    /// <summary>
    /// 用户缴费查询：分页列出未开完票的缴费记录，选中一条时下方显示它的检测、其它收费和包干合同明细，
    /// 可删除缴费记录（删除后对应的收费重新变为未支付）
    /// </summary>
    public partial class FormPayRecordQuery : FormListBase
    {
        /// <summary>
        /// The one business object shared by the list query, the three detail loads and the delete.
        /// </summary>
        private BllPayRecord bllPayRecord = new BllPayRecord();

        public FormPayRecordQuery()
        {
            InitializeComponent();
            // Only dgvData turns automatic columns off; the three detail grids have no columns
            // set, so they show whatever fields their queries return.
            dgvData.AutoGenerateColumns = false;
            winFormPager1.PageIndexChanged += (s, e) => bindingPage();
            dgvData.SelectionChanged += (s, e) => bindingDetail();
            // Each of the four grids gets its own date formatting handler, because the handler
            // looks up column names on the grid it was given.
            formatDate(dgvData);
            formatDate(dgvCheck);
            formatDate(dgvOther);
            formatDate(dgvContract);
            BindingEnterEvent(new System.Collections.Generic.List<Control> { txbTrustOrg, txbPayOrg, txbPayee, txbPayer });
            // The first query runs on Load, so the list is filled with the initial filter values
            // as soon as the form opens.
            this.Load += (s, e) => SerachData();
        }

        /// <summary>
        /// Shows the columns named with 日期 as dates; empty values are left as they are.
        /// </summary>
        private static void formatDate(DataGridView dgv)
        {
            dgv.CellFormatting += (s, e) =>
            {
                if (dgv.Columns[e.ColumnIndex].Name.Contains("日期") &&
                    !string.IsNullOrEmpty(e.Value.ObjectToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
        }

        #region 查询

        protected override void SerachData()
        {
            // The date range applies only while 付款日期 is checked; an unchecked box passes null
            // for both ends, so every date matches.
            object beginTime = null;
            object endTime = null;
            if (chkPayDate.Checked)
            {
                // Only the date parts are compared: equal days pass whatever their times, and a
                // later begin day stops the query before the pager is touched.
                if (dtpBegin.Value.Date > dtpEnd.Value.Date)
                {
                    MsgShow.MsgError("开始日期不能大于结束日期", "系统消息");
                    return;
                }
                beginTime = dtpBegin.Value;
                endTime = dtpEnd.Value;
            }
            // The untrimmed picker values are passed through with their times; how they bound the
            // range is left to QueryPayRecord.
            winFormPager1.Initial(bllPayRecord.QueryPayRecord(txbTrustOrg.Text.Trim(), txbPayOrg.Text.Trim(),
                txbPayee.Text.Trim(), txbPayer.Text.Trim(), beginTime, endTime, ApplicationData.FC1));
            bindingPage();
        }

        private void bindingPage()
        {
            dgvData.DataSource = winFormPager1.GetPageData();
            // The details are reloaded after every page bind, since the current row may now be a
            // different payment or none.
            bindingDetail();
        }

        /// <summary>
        /// Shows the three detail lists of the current payment; with no current row they are
        /// emptied.
        /// </summary>
        private void bindingDetail()
        {
            string guid = dgvData.CurrentRow == null ? null : dgvData.CurrentRow.Cells["PayRecordGuid"].Value.ObjectToString();
            // Without a guid, all three tabs are cleared and no detail query runs.
            if (string.IsNullOrEmpty(guid))
            {
                dgvCheck.DataSource = null;
                dgvOther.DataSource = null;
                dgvContract.DataSource = null;
                return;
            }
            // All three tabs load together on every row change, whichever tab is showing.
            dgvCheck.DataSource = bllPayRecord.GetPayCheckItemRecord(guid, ApplicationData.FC1);
            dgvOther.DataSource = bllPayRecord.GetPayOhterRecord(guid, ApplicationData.FC1);
            dgvContract.DataSource = bllPayRecord.GetPayContractRecord(guid, ApplicationData.FC1);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            SerachData();
        }

        #endregion

        #region 删除

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.CurrentRow == null)
            {
                MsgShow.MsgInfo("请选择一条数据", "系统消息");
                return;
            }
            // Cancelling the confirmation leaves the list and the detail tabs unchanged.
            if (!MsgShow.MsgOK("确定要删除选中的缴费记录吗？", "系统消息")) return;
            string guid = dgvData.CurrentRow.Cells["PayRecordGuid"].Value.ObjectToString();
            if (bllPayRecord.DeletePayRecord(guid, ApplicationData.FC1))
            {
                MsgTips.Show("操作成功.");
                // On success the list is requeried; on failure nothing is reloaded and the row
                // stays selected.
                SerachData();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        #endregion
    }
}
