/*
 * Paged sample picker used when filling a storage-in order. MyShowDialog stores the order ID,
 * loads the first page and shows the dialog modally. bindingData asks for the item codes to show,
 * adds an optional sample-number filter, starts the pager and binds the current page with a
 * selection column. OK turns each checked row into a T_CK_SampleInOrderDetail. It then tries to
 * fill the storage fields from that item's storage config query. Only the list built by OK is
 * returned, so any other way of closing gives null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;
using ZrDbComponent;
using ObraTo.SmpStorage.InStorage.Entity;
using ObraTo.SmpStorage.InStorage.Query.BLL;
using ObraTo.SmpStorage.InStorage.Query.Entity;
using ObraTo.SmpStorage.Setting.BLL;

namespace ObraTo.SmpStorage.InStorage.Query
{
    /// <summary>
    /// 入库样品查询：勾选要入库的样品，按入库配置取样品种类、规格型号等值
    /// </summary>
    public class FormInStorageSmpQuery : Form
    {
        private TextBox txbSampleID;
        private Button btnSearch;
        private DataGridView dgv;
        private WinFormPager winFormPager1;
        private Button btnOK;
        private Button btnCancel;
        private string inOrderID = "";
        /// <summary>
        /// Stays null unless OK collects at least one row, which is why cancelling returns null.
        /// </summary>
        private List<T_CK_SampleInOrderDetail> results = null;
        private BLLInStorageSmpQuery bllQuery = new BLLInStorageSmpQuery();
        private BLLStorageConfig bllStorageConfig = new BLLStorageConfig();

        public FormInStorageSmpQuery()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
            Label lbl = new Label { Text = "样品编号", AutoSize = true, Location = new Point(8, 9) };
            txbSampleID = new TextBox { Name = "txbSampleID", Location = new Point(66, 5), Size = new Size(150, 21) };
            btnSearch = new Button { Name = "btnSearch", Text = "查询", Location = new Point(224, 4), Size = new Size(75, 23) };
            top.Controls.AddRange(new Control[] { lbl, txbSampleID, btnSearch });
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            btnOK = new Button { Name = "btnOK", Text = "确定", Size = new Size(75, 23) };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Size = new Size(75, 23) };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOK });
            winFormPager1 = new WinFormPager { Dock = DockStyle.Bottom };
            dgv = new DataGridView { Name = "dgv", Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            // Docked controls are laid out from the last one added back to the first. So the top
            // bar docks first, then the button bar at the bottom, then the pager above it, and the
            // grid fills what remains.
            Controls.Add(dgv);
            Controls.Add(winFormPager1);
            Controls.Add(bottom);
            Controls.Add(top);
            Name = "FormInStorageSmpQuery";
            Text = "入库样品查询";
            ClientSize = new Size(704, 420);
            StartPosition = FormStartPosition.CenterParent;
            btnSearch.Click += (s, e) => bindingData();
            // Binding a new page replaces the grid's columns, so the selection column is added
            // again. ZrCode is hidden only in bindingData.
            winFormPager1.PageIndexChanged += (s, e) => { dgv.DataSource = winFormPager1.GetPageData(); ZrUserFormBase.Helper.DGV_AddColumnSelect(dgv); };
            btnOK.Click += btnOK_Click;
            btnCancel.Click += (s, e) => Close();
        }

        /// <summary>
        /// 打开查询界面
        /// </summary>
        /// <param name="inOrderID">入库单号（新增时为空，保存时再填）</param>
        /// <returns>勾选的样品明细，取消时为null</returns>
        public List<T_CK_SampleInOrderDetail> MyShowDialog(string inOrderID)
        {
            this.inOrderID = inOrderID;
            bindingData();
            ShowDialog();
            return results;
        }

        private void bindingData()
        {
            // A null code list is treated as empty and passed on as an empty list.
            List<string> listZrCode = bllQuery.GetNeedShowZrCodes(ApplicationData.FC1) ?? new List<string>();
            // Single quotes are doubled to keep the text inside the SQL literal: input A'1 gives
            // a.SampleID LIKE '%A''1%'. Blank input means no filter. Any % or _ typed by the user
            // still act as LIKE wildcards.
            string where = string.IsNullOrEmpty(txbSampleID.Text.Trim()) ? "" : string.Format("a.SampleID LIKE '%{0}%'", txbSampleID.Text.Trim().Replace("'", "''"));
            winFormPager1.Initial(bllQuery.GetPageInfo(listZrCode, where, ApplicationData.FC1));
            dgv.DataSource = winFormPager1.GetPageData();
            ZrUserFormBase.Helper.DGV_AddColumnSelect(dgv);
            // ZrCode is hidden but kept, because btnOK_Click reads it from each row.
            if (dgv.Columns.Contains("ZrCode")) dgv.Columns["ZrCode"].Visible = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<T_CK_SampleInOrderDetail> list = new List<T_CK_SampleInOrderDetail>();
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                // EditedFormattedValue counts a box the user ticked but has not yet committed. The
                // cast needs the "选择" column to be present and to format as bool.
                if (!(bool)dr.Cells["选择"].EditedFormattedValue) continue;
                // The ZrCode, 样品名称 and 样品编号 cells must hold values, because ToString is called on
                // each of them.
                T_CK_SampleInOrderDetail detail = new T_CK_SampleInOrderDetail
                {
                    InOrdeFKID = inOrderID,
                    ZrCode = dr.Cells["ZrCode"].Value.ToString(),
                    ZrCodeName = dr.Cells["样品名称"].Value.ToString(),
                    SampleID = dr.Cells["样品编号"].Value.ToString(),
                    FC = ApplicationData.FC1
                };
                fillByStorageConfig(detail);
                list.Add(detail);
            }
            // With nothing checked, a prompt is shown and the dialog stays open, so results is not
            // overwritten.
            if (list.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            results = list;
            Close();
        }

        /// <summary>
        /// 按检测项目的入库配置，从样品所在表取样品种类、规格型号、强度等级、数量、单位
        /// </summary>
        private void fillByStorageConfig(T_CK_SampleInOrderDetail detail)
        {
            // Returns early, leaving only the basic fields filled, when the item has no storage
            // config SQL or no table. Otherwise it queries only the first table and copies only
            // the first row's values.
            string customSql = bllStorageConfig.GetStorageConfigSql(detail.ZrCode, detail.FC);
            List<string> tables = detail.ZrCode.TableNames(detail.FC);
            if (string.IsNullOrEmpty(customSql) || tables == null || tables.Count == 0) return;
            DataTable dt = bllQuery.GetSmpQueryReturnSet(customSql, tables[0], detail.SampleID, detail.FC);
            if (dt == null || dt.Rows.Count == 0) return;
            // set[0] assumes the mapper yields one item per row, which the row-count check above
            // makes non-empty.
            List<StorageSmpQueryReturnSet> set = new DTOAutoMapper<StorageSmpQueryReturnSet>().FillModel(dt);
            detail.SampleSpecies = set[0].SampleSpecies;
            detail.SpecificationModel = set[0].SpecificationModel;
            detail.StrengthGrade = set[0].StrengthGrade;
            detail.OrderSum = set[0].OrderSum;
            detail.OrderCompany = set[0].OrderCompany;
        }
    }
}
