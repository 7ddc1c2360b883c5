/*
 * Takes samples out of storage or shows their storage status, depending on the constructor
 * argument. On Load it creates the BllStroage, fills the left tree with the ZrCodes that have
 * matching samples, and wires the events. Clicking a tree node sets _currentZrCode. That code plus
 * the sample ID and barcode boxes feed a paged query into winFormPager1, whose current page is
 * bound to dgvData. The out, edit and return actions read the ZrCode and 样品编号 cells of the current
 * row, call BllStroage with the current user and FC1, then refresh the pager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorvoVel;
using ZrUserFormBase;
using ZrApplicationMap;
using ZrLog;
using BRARITOR.Base.CommonFunctions;
using Helper = ZrUserFormBase.Helper;

namespace ZrSampleManage
{
    /// <summary>
    /// 样品出库（"0"）和样品状态查询（"1"）：出库只列已入库、返库的样品，状态查询列全部已入库过的样品
    /// </summary>
    public partial class FormStroage : FormListBase
    {
        /// <summary>
        /// Created in init on Load, so it is null until the form has loaded.
        /// </summary>
        BllStroage bllStroage;

        /// <summary>
        /// Null until a tree node is clicked, so searching before that passes a null ZrCode to the
        /// query.
        /// </summary>
        string _currentZrCode;

        // "0" 出库：只列可出库的样品（已入库、返库）；"1" 状态查询：列全部
        bool _isDoOut;

        public FormStroage(string type)
        {
            InitializeComponent();

            // Any value other than "0" opens status query mode.
            _isDoOut = type == "0";

            this.Text = _isDoOut ? "样品出库" : "样品状态查询";

            // The database work runs when the form loads, not in the constructor.
            this.Load += (s, e) =>
            {
                init();

            };
        }

        private void init()
        {
            bllStroage = new BllStroage();

            initTree();

            initEvent();
        }

        private void initTree()
        {
            // The tree shows only ZrCodes with samples that can go out in out mode, and every
            // stored ZrCode in status mode.
            lorvoVel1.Init(_isDoOut ? bllStroage.GetCanOutZrCode(ApplicationData.FC1) : bllStroage.GetStorageZrCode(ApplicationData.FC1), 0);
            lorvoVel1.Font = this.Font;
            lorvoVel1.CKTreeClickEvent += (checkClassOut) =>
            {
                _currentZrCode = checkClassOut.ZrCode;

                showData();
            };
        }

        private void showData()
        {
            // Initial replaces the pager's query with the current filters, and bindPage then shows
            // its current page.
            winFormPager1.Initial(bllStroage.GetAllStoregPage(_currentZrCode, txbSampleID.Text.Trim(), txbBarcode.Text.Trim(), _isDoOut, ApplicationData.FC1));

            bindPage();
        }

        private void bindPage()
        {
            // The zrcode column is hidden after each bind because setting DataSource rebuilds the
            // columns. The row actions still read the value through Cells["ZrCode"].
            dgvData.DataSource = winFormPager1.GetPageData();

            Helper.HideDataGridViewColumns(dgvData, "zrcode");
        }

        private void initEvent()
        {
            btnSerach.Click += (s, e) => { showData(); };

            // Changing the page only rebinds; the query is not rebuilt.
            winFormPager1.PageIndexChanged += (s, e) => { bindPage(); };

            txbSampleID.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    showData();
                }

            };

            txbBarcode.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    showData();
                }

            };

            // 状态列存的是 Enum_SampleStroageStatus 的值，显示其名称
            dgvData.CellFormatting += (s, e) =>
            {
                // A stored value such as 1 is shown as the matching Enum_SampleStroageStatus name.
                // A value with no named member shows as its number.
                if (dgvData.Columns[e.ColumnIndex].Name == "状态" && e.Value != null && e.Value != DBNull.Value)
                {
                    e.Value = ((Enum_SampleStroageStatus)Convert.ToInt32(e.Value)).ToString();
                    e.FormattingApplied = true;
                }
            };
        }

        /// <summary>
        /// 当前行，没有数据时提示并返回 null
        /// </summary>
        private DataGridViewRow getCurrentRow()
        {
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgError("没有可操作的数据。", "系统消息");

                return null;
            }

            // Falls back to the first row when the grid has no current row.
            return this.dgvData.CurrentRow == null ? dgvData.Rows[0] : this.dgvData.CurrentRow;
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            Helper.HideShowCKTree(sender, splitContainer1);
        }

        private void btnOutStroage_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = getCurrentRow();

            if (dr == null)
                return;

            string sampleID = dr.Cells["样品编号"].Value.ToString();

            // On success the action is logged and the current page reloaded. On failure only a
            // message is shown and nothing is logged.
            if (bllStroage.SetOutStroage(dr.Cells["ZrCode"].Value.ToString(), sampleID, ApplicationData.CurrentUserName, ApplicationData.FC1))
            {
                ZrLogFactory.SaveOperationLog(LogTypeEnum.其他, "样品出库：" + sampleID, ApplicationData.FC1);

                MsgTips.Show("操作成功.");

                winFormPager1.RefreshData();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            var formBatchScan = new FormBatchScan("出库");

            // The whole query is rerun only when the batch scan dialog reports success.
            if (formBatchScan.MyShowDialog())
            {
                showData();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = getCurrentRow();

            if (dr == null)
                return;

            // The storage record is read fresh from the database rather than from the grid cells.
            T_CK_SampleStorage modelSampleStroage = bllStroage.GetModel(dr.Cells["ZrCode"].Value.ToString(), dr.Cells["样品编号"].Value.ToString(), ApplicationData.FC1);

            if (modelSampleStroage == null)
            {
                MsgShow.MsgError("没有可操作的数据。", "系统消息");

                return;
            }

            var f = new FormInStroageInfoEdit(modelSampleStroage, FormInStroageInfoEdit.FormOperateType.UpdateIn);

            f.ShowDialog();

            // The edit form sets Tag only after a successful save.
            if (f.Tag != null)
                winFormPager1.RefreshData();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = getCurrentRow();

            if (dr == null)
                return;

            string sampleID = dr.Cells["样品编号"].Value.ToString();

            // Same flow as taking a sample out, but it returns the sample and writes a 样品退库 log
            // entry.
            if (bllStroage.SetBackStroage(dr.Cells["ZrCode"].Value.ToString(), sampleID, ApplicationData.CurrentUserName, ApplicationData.FC1))
            {
                ZrLogFactory.SaveOperationLog(LogTypeEnum.其他, "样品退库：" + sampleID, ApplicationData.FC1);

                MsgTips.Show("操作成功.");

                winFormPager1.RefreshData();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
    }
}
