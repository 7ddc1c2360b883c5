/*
 * Lists samples for printing, filtered by the class tree on the left and the search fields above
 * the grid. The constructor loads the tree and wires its click event and the pager. A tree check
 * or the search button calls bindingData. bindingData validates the date ranges, picks the code
 * list, rebuilds the shared where clause through getWhere, initialises the pager, binds the first
 * page and adds the checkbox column. Paging only re-reads pages from the pager. The print button
 * turns checked rows, or else the selected row, into ReportItems and opens FormOtherPrint modally.
 */
using Elephant.FormUtils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrProcessInterface;
using ZrUserFormBase;

namespace FenmeFen
{
    /// <summary>
    /// 报告打印列表界面
    /// </summary>
    public partial class FormOtherPrintListBySampleID : FormListBase
    {
        /// <summary>
        /// Supplies the tree's codes, the recent recipient names and the paged query info, all for
        /// ApplicationData.FC1.
        /// </summary>
        private Trust.BllQueryTrust bllQueryTrust = new Trust.BllQueryTrust();

        BllQuery bllQuery = new BllQuery();
        /// <summary>
        /// Print type from the constructor; it goes into the page query, the printed-record
        /// subquery, the window title and the label-count rule.
        /// </summary>
        string printType;
        /// <summary>
        /// Empty means no single class is checked, so bindingData falls back to every code the tree
        /// exposes.
        /// </summary>
        private string currentZrCode = "";
        List<string> listZrCode = new List<string>();

        /// <summary>
        /// 是公共还是财二打印
        /// </summary>
        bool isCommon;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="PrintType">打印类型：报告单，台账</param>
        public FormOtherPrintListBySampleID(string PrintType,string IsCommon)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            lorvoVel1.Init(bllQueryTrust.GetNeedShowZrCodes(ApplicationData.FC1), 0, null);
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            // Turns off the read-only setting from the grid's setup so the checkbox column can be
            // edited; addColumn then locks every other column.
            dgvData.ReadOnly = false;
            // True only when the argument is exactly "公共"; any other text gives false.
            isCommon = IsCommon == "公共";
            printType = PrintType;
            this.Text = printType + "打印列表";
            // Index 0 is "未打印", so the first search excludes rows already printed for this print
            // type.
            cmbIsReportPrinted.SelectedIndex = 0;
            Helper.DGV_BindingCellFormattingForDate(dgvData);
            this.Shown += FormOtherPrintListBySampleID_Shown;
        }
        private void FormOtherPrintListBySampleID_Shown(object sender, EventArgs e)
        {
            // Recipient names are added only when HasItem reports entries, leaving the combo empty
            // otherwise.
            var registPersons = bllQueryTrust.GetTop20RegistPerson(ApplicationData.FC1);
            if (registPersons.HasItem()) cmbRegistPerson.Items.AddRange(registPersons);
        }

        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            // Checking a class narrows the search to it and reloads at once. Unchecking only
            // clears the code, so the grid keeps its rows until the next search uses the tree's
            // full list.
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                bindingData();
            }
            else
            {
                currentZrCode = "";
            }
        }
        /// <summary>
        /// 帅选页码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Reads the requested page from the pager's stored query. The where clause is not
            // rebuilt, so edited filters take effect only after a new search.
            System.Data.DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
        }
        private void bindingData()
        {
            // Compares dates only, so a start of 10:00 and an end of 09:00 on the same day pass;
            // each failed range aborts before any query runs.
            if (chb委托.Checked && dtp委托From.Value.Date > dtp委托Tooo.Value.Date)
            {
                MsgShow.MsgWarm("委托日期开始日期不能大于结束日期。");
                return;
            }
            if (ckbReportDate.Checked && dtpReportDateStart.Value.Date > dtpReportDateEnd.Value.Date)
            {
                MsgShow.MsgWarm("报告日期开始日期不能大于结束日期。");
                return;
            }
            if (ckbCheckStartDate.Checked && dtpCheckStartDateStart.Value.Date > dtpCheckStartDateEnd.Value.Date)
            {
                MsgShow.MsgWarm("试验日期开始日期不能大于结束日期。");
                return;
            }
            // Uses the tree's ListZrCode list itself, not a copy.
            if (string.IsNullOrEmpty(currentZrCode))
            {
                listZrCode = lorvoVel1.ListZrCode;
            }
            else
            {
                listZrCode = new List<string>();
                listZrCode.Add(currentZrCode);
            }
            // Must precede GetPageInfo, because it refills the shared where builder that the query
            // reads.
            getWhere();
            var pageInfo = bllQueryTrust.GetPageInfo(listZrCode, printType, where, ApplicationData.FC1);
            winFormPager1.Initial(pageInfo);
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
            // Runs after binding because a new DataSource can rebuild the columns; the zrcode
            // column is then hidden from view.
            addColumn();
            Helper.DGV_HideColumn(dgvData, "zrcode");
        }

        /// <summary>
        /// Shared across searches; getWhere clears it before appending, so no old conditions carry
        /// over.
        /// </summary>
        private System.Text.StringBuilder where = new System.Text.StringBuilder();
        /// <summary>
        /// Builds the filter from fixed conditions on IsDel, FC and TrustTag, then adds one LIKE or
        /// date condition per field, using alias a for trust fields and c for the recipient and
        /// check date.
        /// </summary>
        private void getWhere()
        {
            where.Clear().AppendFormat(" WHERE a.IsDel=0 AND a.FC='{0}'", ApplicationData.FC1)
                .Append(" AND a.TrustTag=2")//添加加原始导入过滤条件。
            .AppendSqlWhereLike(txbTrustID, "a", "TrustID")
            .AppendSqlWhereLike(txbSampleID, "a", "SampleID")
            .AppendSqlWhereLike(txbReportID, "a", "ReportID")
            .AppendSqlWhereLike(txb工程代码, "a", "ProjectCode")
            .AppendSqlWhereLike(txb工程名称, "a", "ProjectName")
            .AppendSqlWhereLike(txb施工单位, "a", "ConstructDepartmentName")
            .AppendSqlWhereLike(txb委托单位, "a", "TrustDepartmentName")
            .AppendSqlWhereLike(cmbRegistPerson, "c", "RegistPerson")//收样人员
            .AppendSqlWhereDateCheckBox(chb委托, this.dtp委托From, this.dtp委托Tooo, "a", "TrustDate")//委托日期
            .AppendSqlWhereDateCheckBox(ckbCheckStartDate, dtpCheckStartDateStart, dtpCheckStartDateEnd, "c", "CheckDateStart");//检验日期
            // Index 0 keeps samples with no T_CK_ReportPrint row matching SampleID, ZRCode, FC and
            // this print type. Index 1 keeps only samples that have one. Index 2, "全部", adds no
            // condition.
            if (cmbIsReportPrinted.SelectedIndex == 0)
            {
                //只查询未打印报告。
                where.AppendFormat(" AND not exists(SELECT 1 FROM T_CK_ReportPrint WHERE T_CK_ReportPrint.SampleID=a.SampleID AND T_CK_ReportPrint.ZRCode=a.ZRCode AND T_CK_ReportPrint.FC=a.FC AND T_CK_ReportPrint.PrintType='{0}')", printType);

            }
            else if (cmbIsReportPrinted.SelectedIndex == 1)
            {
                //只查询已打印报告。
                where.AppendFormat(" AND exists(SELECT 1 FROM T_CK_ReportPrint WHERE T_CK_ReportPrint.SampleID=a.SampleID AND T_CK_ReportPrint.ZRCode=a.ZRCode AND T_CK_ReportPrint.FC=a.FC AND T_CK_ReportPrint.PrintType='{0}')", printType);
            }
            // The report-date column comes from a helper keyed on the current flow. The range runs
            // from the start day's zero hour to the end day's 23 hour, so both ends are inclusive.
            if (ckbReportDate.Checked)
            {
                where.Append(" AND ").Append(BRARITOR.Sample.Helper.GetReportDateFiledForWhere("c", "CurrentFlow"))
                        .AppendFormat(" BETWEEN '{0}' AND '{1}'", dtpReportDateStart.Value.ToZrDateTime0Hour(), dtpReportDateEnd.Value.ToZrDateTime23Hour());
            }
        }
        /// <summary>
        /// 加复选列
        /// </summary>
        private void addColumn()
        {
            // The name check stops a second checkbox column being added on repeat searches.
            if (!dgvData.Columns.Contains("选择"))
            {
                DataGridViewCheckBoxAllColumn checkSelect = new DataGridViewCheckBoxAllColumn();
                checkSelect.Name = "选择";
                checkSelect.HeaderText = " ";
                dgvData.Columns.Insert(0, checkSelect);
                dgvData.Columns["选择"].Width = 50;
                dgvData.Columns["选择"].ReadOnly = false;
                // Starts at 1 because column 0 is now the checkbox column, which must stay
                // editable.
                for (int i = 1; i < dgvData.Columns.Count; i++)
                {
                    dgvData.Columns[i].ReadOnly = true;
                }
            }
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // Shows or hides the tree side of splitContainer1.
            Helper.HideShowCKTree(sender, splitContainer1);
        }

        /// <summary>
        /// 委托日期是否可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            dtp委托From.Enabled = chb委托.Checked;
            dtp委托Tooo.Enabled = chb委托.Checked;
        }

        private void btnViewReport_Click(object sender, EventArgs e)
        {
            // Gives 1 copy unless the label-count setting is on, the type is "样签" and a 样品数量
            // column exists. Otherwise it returns that cell as an int: 3 gives 3, 0 gives 0, and
            // -2 falls back to 1.
            Func<DataGridViewRow, int> getPrintCount = (dgvr) =>
            {
                if (!ApplicationData.IsSampleLabelPrintCountBySampleCount) return 1;
                if (printType != "样签") return 1;
                if (!dgvData.Columns.Contains("样品数量")) return 1;
                var i=dgvr.Cells["样品数量"].Value.ObjectToInt();
                return i >= 0? i: 1;
            };
            List<ReportItem> list = new List<ReportItem>();
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // EditedFormattedValue includes a tick still being edited, so a box just clicked
                // counts even before the edit is committed.
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    string sampleID = dgvData.Rows[i].Cells["样品编号"].Value.ToString();
                    string reportID = dgvData.Rows[i].Cells["报告编号"].Value.ToString();
                    string agedays = dgvData.Rows[i].Cells["当前天数"].Value.ObjectToString();
                    string proV = dgvData.Rows[i].Cells["当前阶段"].Value.ToString();//后一个检测项目还得当前流程
                    string trustID = dgvData.Rows[i].Cells["委托编号"].Value.ToString();//理论上信用不是委托编号,所以不应该有委托编号这个字段
                    string zrcode = dgvData.Rows[i].Cells["ZrCode"].Value.ToString();
                    ReportItem reportItem = new ReportItem();
                    reportItem.SampleId = sampleID;
                    reportItem.AgeDay = agedays;//已检时间
                    reportItem.ReportID = reportID;
                    reportItem.TrustID = trustID;
                    reportItem.ZrCode = zrcode;
                    reportItem.PrintCount = getPrintCount(dgvData.Rows[i]);
                    list.Add(reportItem);
                }
            }

            // Nothing ticked and no row selected means there is nothing to print.
            if (list.Count == 0 && dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要打印的行");
                return;
            }
            // With no ticks, the first selected row is printed; MultiSelect is off, so at most one
            // row is selected.
            if (list.Count==0)
            {
                //默认选择当前行的报告打印
                string sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
                string reportID = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
                string agedays = dgvData.SelectedRows[0].Cells["当前天数"].Value.ObjectToString();
                string proV = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();//后一个检测项目还得当前流程
                string trustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();//理论上信用不是委托编号,所以不应该有委托编号这个字段
                string zrcode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
                {
                    
                    ReportItem reportItem = new ReportItem();
                    reportItem.SampleId = sampleID;
                    reportItem.AgeDay = agedays;//已检时间
                    reportItem.ReportID = reportID;
                    reportItem.TrustID = trustID;
                    reportItem.ZrCode = zrcode;
                    reportItem.PrintCount = getPrintCount(dgvData.SelectedRows[0]);
                    list.Add(reportItem);
                }
            }
            {
                // Shown modally, so this list stays blocked until the print window closes.
                FormOtherPrint viewReport = new FormOtherPrint(list, printType, isCommon, PrintDataTypeEnum.BySampleID);
                viewReport.ShowDialog();
            }

        }

        /// <summary>
        /// For the 委托日期 column, DBNull becomes an empty string and any other value a short date;
        /// other columns pass through unchanged.
        /// </summary>
        private object dataGridFormat(string ColumnName, object Value)
        {
            if (ColumnName == "委托日期")
            {
                return Value == System.DBNull.Value ? "" : Convert.ToDateTime(Value).ToShortDateString();
            }
            else
                return Value;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void ckbReportDate_CheckedChanged(object sender, EventArgs e)
        {
            // The report-date pickers are usable only while their checkbox is ticked, matching
            // when getWhere applies that range.
            dtpReportDateStart.Enabled = ckbReportDate.Checked;
            dtpReportDateEnd.Enabled = ckbReportDate.Checked;
        }

        private void ckbCheckStartDate_CheckedChanged(object sender, EventArgs e)
        {
            // Same pairing for the check-date pickers used by the CheckDateStart filter.
            dtpCheckStartDateStart.Enabled = ckbCheckStartDate.Checked;
            dtpCheckStartDateEnd.Enabled = ckbCheckStartDate.Checked;
        }
    }
}
