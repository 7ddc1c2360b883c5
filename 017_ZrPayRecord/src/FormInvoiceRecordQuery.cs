/*
 * Lists invoices that match the filter boxes, one pager page at a time, and loads the payments of
 * the current invoice into the lower grid. A query runs SerachData, then hands the result to the
 * pager, then bindingPage, then bindingDetail. Page changes and row selection changes re-enter the
 * same chain, so the payment grid always follows dgvData's current row. A successful delete reruns
 * the whole query, so both grids are rebuilt.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrPayRecord.Bll;
using ZrUserFormBase;

namespace ZrPayRecord
{
    /// <summary>
    /// 开票记录：分页列出发票，选中一张时下方显示它所开的缴费记录，可删除发票（删除后缴费记录的
    /// 已开票金额恢复）
    /// </summary>
    public partial class FormInvoiceRecordQuery : FormListBase
    {
        /// <summary>
        /// The one business object used for the query, the payment details and the delete.
        /// </summary>
        private BllInvoice bllInvoice = new BllInvoice();

        public FormInvoiceRecordQuery()
        {
            InitializeComponent();
            // Automatic columns are off, so each grid shows only the columns already set on it,
            // bound by DataPropertyName, and not every field the query returns.
            dgvData.AutoGenerateColumns = false;
            dgvPayRecord.AutoGenerateColumns = false;
            winFormPager1.PageIndexChanged += (s, e) => bindingPage();
            dgvData.SelectionChanged += (s, e) => bindingDetail();
            formatDate(dgvData);
            formatDate(dgvPayRecord);
            BindingEnterEvent(new System.Collections.Generic.List<Control> { txbInvoiceNumber, txbTrustOrg, txbPayOrg, txbInvoiceOrg, txbInvoicer });
            // The first query runs on Load, with whatever the filter boxes hold at that moment.
            this.Load += (s, e) => SerachData();
        }

        /// <summary>
        /// Shows the columns named with 日期 as dates; empty values are left as they are.
        /// </summary>
        private static void formatDate(DataGridView dgv)
        {
            dgv.CellFormatting += (s, e) =>
            {
                // The match is on the column's Name, not its header text.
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
            // The date range applies only while 开票日期 is checked.
            object beginTime = null;
            object endTime = null;
            if (chkInvoicDate.Checked)
            {
                // Only the date parts are compared, so two pickers on the same day pass even when
                // the begin time is later than the end time.
                if (dtpBegin.Value.Date > dtpEnd.Value.Date)
                {
                    MsgShow.MsgError("开始日期不能大于结束日期", "系统消息");
                    return;
                }
                beginTime = dtpBegin.Value;
                endTime = dtpEnd.Value;
            }
            // Filter texts are trimmed so that stray spaces do not change the match; the pager
            // receives the whole result and bindingPage shows its current page.
            winFormPager1.Initial(bllInvoice.QueryPayInvoice(txbInvoiceNumber.Text.Trim(), txbTrustOrg.Text.Trim(), txbPayOrg.Text.Trim(),
                txbInvoiceOrg.Text.Trim(), txbInvoicer.Text.Trim(), beginTime, endTime, ApplicationData.FC1));
            bindingPage();
        }

        private void bindingPage()
        {
            dgvData.DataSource = winFormPager1.GetPageData();
            // The details must be rebound after the page changes, because the current row may now
            // be another invoice or none at all.
            bindingDetail();
        }

        /// <summary>
        /// Shows the payments the current invoice was made out for; with no current row the list
        /// is emptied.
        /// </summary>
        private void bindingDetail()
        {
            string guid = dgvData.CurrentRow == null ? null : dgvData.CurrentRow.Cells["InvoiceRecordGuid"].Value.ObjectToString();
            dgvPayRecord.DataSource = string.IsNullOrEmpty(guid) ? null : bllInvoice.GetPayRecordByInvoice(guid, ApplicationData.FC1);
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
            if (!MsgShow.MsgOK("确定要删除选中的发票吗？", "系统消息")) return;
            string guid = dgvData.CurrentRow.Cells["InvoiceRecordGuid"].Value.ObjectToString();
            // The guid comes from the hidden InvoiceRecordGuid cell of the row that was current
            // when the user confirmed.
            if (bllInvoice.DeleteInvoice(guid, ApplicationData.FC1))
            {
                MsgTips.Show("操作成功.");
                // Rerunning the query rebinds the page and the payment grid, so the deleted
                // invoice and its payments disappear from view.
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
