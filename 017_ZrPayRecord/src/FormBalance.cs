using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrPayRecord
{
    /// <summary>
    /// 收费对账：按检测项目树、委托单位、工程名称和日期列出检测收费、其它收费和包干合同三类数据，
    /// 对照是否已收费，可导出当前页的数据
    /// </summary>
    public partial class FormBalance : FormListBase
    {
        private BllBalance bllBalance = new BllBalance();

        /// <summary>
        /// 树上选中的检测项目，空表示全部
        /// </summary>
        private string currentZrCode = "";

        public FormBalance()
        {
            InitializeComponent();
            cmbQueryType.DataSource = Enum.GetNames(typeof(QueryType));
            dtpBegin.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dtpEnd.Value = DateTime.Today;
            lorvoVel1.Init(null, 0, null);
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
            // A catalog node raises only the list event; it shows all classes again.
            lorvoVel1.CKTreeClickZRCodesEvent += zrCodes =>
            {
                currentZrCode = "";
                SerachData();
            };
            formatDate(dgvCheck);
            formatDate(dgvOther);
            formatDate(dgvPackage);
            BindingEnterEvent(new System.Collections.Generic.List<Control> { txbTrustOrg, txbProjectName });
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

        /// <summary>
        /// A check-class node limits the check charges to that class.
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            currentZrCode = checkClassOut.ZrCode;
            SerachData();
        }

        protected override void SerachData()
        {
            if (dtpBegin.Value.Date > dtpEnd.Value.Date)
            {
                MsgShow.MsgError("开始日期不能大于结束日期", "系统消息");
                return;
            }
            string trustOrg = txbTrustOrg.Text.Trim();
            string projectName = txbProjectName.Text.Trim();
            QueryType queryType = (QueryType)Enum.Parse(typeof(QueryType), cmbQueryType.Text);
            // Back to the first column, as 052 FormSampleList: Mono's grid paints a result without
            // rows (a table without columns) from the column it was scrolled to, and throws.
            foreach (DataGridView dgv in new DataGridView[] { dgvCheck, dgvOther, dgvPackage })
                if (dgv.RowCount > 0) dgv.CurrentCell = dgv[0, 0];
            dgvCheck.DataSource = bllBalance.GetCheckData(currentZrCode, trustOrg, projectName, queryType,
                dtpBegin.Value, dtpEnd.Value, ApplicationData.FC1);
            dgvOther.DataSource = bllBalance.GetOtherData(trustOrg, projectName, dtpBegin.Value, dtpEnd.Value, ApplicationData.FC1);
            dgvPackage.DataSource = bllBalance.GetPackageData(trustOrg, projectName, dtpBegin.Value, dtpEnd.Value, ApplicationData.FC1);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            SerachData();
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            Helper.HideShowCKTree(sender, splitContainer1);
        }

        /// <summary>
        /// Exports the grid of the tab being shown.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            DataGridView dgv = tabControl1.SelectedTab == tpOther ? dgvOther : tabControl1.SelectedTab == tpPackage ? dgvPackage : dgvCheck;
            Helper.ExportGridViewToExcel(dgv, false, "收费对账-" + tabControl1.SelectedTab.Text);
        }
    }
}
