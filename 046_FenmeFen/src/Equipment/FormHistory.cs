/*
 * Shows the equipment usage history. The query button turns the filter controls into an SQL
 * fragment, fetches rows through BllEquipment and expands each row into one grid row per
 * instrument line. A selection dialog fills the check item filter, and the export button writes
 * the grid to Excel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using System.Text;
using ZrUserFormBase;

namespace FenmeFen.Equipment
{
    public partial class FormHistory : ZrUserFormBase.FormListBase
    {
        private readonly BllEquipment bllEquipment;
        public FormHistory()
        {
            InitializeComponent();
            this.bllEquipment = new BllEquipment();
            this.Shown += (s, e) =>
            {
                // Sets the default start date to the first day of the current month once the form
                // is shown.
                dtp委托From.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            };
            this.dgvData.CellFormatting += (s1, e1) =>
            {
                // Columns whose name ends in 日期 display their DateTime value through ToZrDate;
                // empty values are left unchanged.
                if (this.dgvData.Columns[e1.ColumnIndex].Name.EndsWith("日期") && !string.IsNullOrEmpty(e1.Value.ToString()))
                {
                    e1.Value = ((DateTime)e1.Value).ToZrDate();
                }
            };
        }


        private void btnQuery_Click(object sender, EventArgs e)
        {
            var dt = bllEquipment.GetHistory(getWhere(), ZrApplicationMap.ApplicationData.FC1);
            if (dt == null || dt.Rows.Count == 0)
            {
                dgvData.DataSource = null;
            }
            else
            {
                BRARITOR.Base.CommonFunctions.Loading loading = new BRARITOR.Base.CommonFunctions.Loading(this.Handle);
                // dt1 copies only the column layout, and rows are then added to it one per
                // instrument line.
                var dt1 = dt.Clone();
                foreach (DataRow dr in dt.Rows)
                {
                    // Splits on CR and LF separately, so the char(10) separators from the query
                    // produce pieces; e.g. A, LF, B, LF gives A, B and an empty piece that is
                    // skipped below.
                    var arr = dr["使用仪器"].ToString().Split(Environment.NewLine.ToCharArray());
                    foreach (var item in arr)
                    {
                        if (string.IsNullOrWhiteSpace(item))
                        {
                            continue;
                        }
                        var dr1 = dt1.NewRow();
                        dr1["样品名称"] = dr["样品名称"];
                        dr1["样品编号"] = dr["样品编号"];
                        dr1["检测项目"] = dr["检测项目"];
                        dr1["检测日期"] = dr["检测日期"];
                        // Only the text before the first half-width or full-width space is kept;
                        // e.g. 名称：ABC 123 gives 名称：ABC, which the colon split then reduces to ABC.
                        var arr1 = item.Split(new char[] { ' ', '　' });
                        // The value after the full-width colon is taken; a line without that colon
                        // keeps its first piece as it is.
                        var parts = arr1[0].Split('：');
                        var v = parts.Length > 1 ? parts[1] : arr1[0];
                        dr1["使用仪器"] = v;
                        dt1.Rows.Add(dr1);
                    }
                }
                dgvData.DataSource = dt1;
                loading.HideLoading();
            }
        }

        /// <summary>
        /// Each fragment starts with AND so it can follow the fixed WHERE in GetHistory; an empty
        /// string means no extra filter.
        /// </summary>
        private string getWhere()
        {
            StringBuilder sbSql = new StringBuilder();
            // Tag holds the ZRCode key chosen in the selection dialog; null means no check item
            // filter.
            if (txbCheckClass.Tag != null) sbSql.AppendFormat(" AND a.ZRCode='{0}'", txbCheckClass.Tag.ToString().Replace("'", "''"));
            if (!string.IsNullOrEmpty(txbSampleID.Text.Trim()))
                sbSql.AppendFormat(" AND a.SampleID LIKE '%{0}%'", txbSampleID.Text.Trim().Replace("'", "''"));
            if (dtp委托From.Checked)
                sbSql.AppendFormat(" AND a.TrustDate>='{0} 00:00:00'", dtp委托From.Value.ToZrDate());
            if (dtp委托To.Checked)
                sbSql.AppendFormat(" AND a.TrustDate<='{0} 23:59:59'", dtp委托To.Value.ToZrDate());
            return sbSql.ToString();
        }

        private void btnViewReport_Click(object sender, EventArgs e)
        {
            Helper.ExportGridViewToExcel(dgvData);
        }

        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dict = null;
            LorvoVel.FormTreeForUser frm = new LorvoVel.FormTreeForUser(false);
            frm.GetSelectEvent += (Dictionary<string, string> result) =>
            {
                dict = result;
            };
            frm.ShowDialog();

            // The previous choice is cleared before the result is applied, so closing the dialog
            // with no selection, or an empty one, leaves no filter.
            txbCheckClass.Tag = null;
            txbCheckClass.Text = "";
            if (dict != null)
            {
                if (dict.Count == 0) return;
                // Only the first entry is used: its key goes to Tag for the query, and its value
                // is shown as the text.
                var key = dict.Keys.ToList()[0];
                txbCheckClass.Tag = key;
                txbCheckClass.Text = dict[key];
            }
        }
    }
}
