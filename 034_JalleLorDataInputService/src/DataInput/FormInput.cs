/*
 * Shows one grid row per check item, prefilled from the rows stored for the first sample ID, and
 * turns the filled rows into SQL statements for the caller to run. Init must be called after
 * construction to build the rows. GetSaveSqls only reads the grid and never touches the database
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZR.Runtime;

namespace JalleLor.DataInputService
{
    /// <summary>
    /// 福建监管试验数据录入（T_IFC_FJSampleTrialData）：每个检测项目一行，填写试验结果与试验日期
    /// </summary>
    public class FormInput : Form, IFormInput
    {
        private readonly OpenInputParams paramData;
        private readonly DataGridView dgvData = new DataGridView
        {
            Name = "dgvData",
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public FormInput(OpenInputParams paramData)
        {
            this.paramData = paramData;
            Text = "监管数据录入 " + paramData.ZrCodeName;
            dgvData.Columns.Add("paramName", "检测项目");
            dgvData.Columns.Add("trialResult", "试验结果");
            dgvData.Columns.Add("trialDate", "试验日期");
            dgvData.Columns[0].ReadOnly = true;
            Controls.Add(dgvData);
        }

        public void Init(bool isReadOnly)
        {
            dgvData.Rows.Clear();
            var saved = new Dictionary<string, DataRow>();
            if (paramData.SampleIds.Length > 0)
            {
                try
                {
                    // Saved rows are keyed by parameter name, so with ORDER BY RowID a later row
                    // for the same name replaces an earlier one.
                    DataTable dt = SQLObbeVik.QueryTable("SELECT paramName,trialResult,trialDate FROM T_IFC_FJSampleTrialData WHERE sampleId='" + sqlText(paramData.SampleIds[0]) + "' ORDER BY RowID");
                    if (dt != null)
                        foreach (DataRow row in dt.Rows) saved[row["paramName"].ToString()] = row;
                }
                catch (Exception ex)
                {
                    // A failed query is only logged; the grid is still built with empty results
                    // and dates.
                    ZrLog4Net.File.WriteLine(ex.ToString(), GetType());
                }
            }
            // A null CheckItems gives an empty grid, and items without a saved row get empty
            // cells.
            foreach (var item in paramData.CheckItems ?? new string[0])
            {
                DataRow row;
                saved.TryGetValue(item, out row);
                dgvData.Rows.Add(item, row == null ? "" : row["trialResult"].ToString(),
                    row == null || row["trialDate"] == DBNull.Value ? "" : Convert.ToDateTime(row["trialDate"]).ToString("yyyy-MM-dd"));
            }
            dgvData.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// 每个试样、每个填了结果的检测项目一条；DeleteExistsDataBeforeSave 时先删除这些试样原有的数据
        /// </summary>
        public List<string> GetSaveSqls()
        {
            var list = new List<string>();
            var rows = dgvData.Rows.Cast<DataGridViewRow>()
                .Where(r => !string.IsNullOrWhiteSpace(Convert.ToString(r.Cells["trialResult"].Value))).ToList();
            // No statement at all, not even the delete, is returned when no result is filled in or
            // there is no sample ID.
            if (rows.Count == 0 || paramData.SampleIds.Length == 0) return list;
            string ids = string.Join("','", paramData.SampleIds.Select(sqlText));
            if (paramData.DeleteExistsDataBeforeSave)
                list.Add("DELETE FROM T_IFC_FJSampleTrialData WHERE sampleId IN('" + ids + "')");
            // Every filled row is written for every sample ID: two IDs and three filled rows give
            // six inserts after the optional delete.
            foreach (var sampleId in paramData.SampleIds)
            {
                foreach (var r in rows)
                {
                    string name = Convert.ToString(r.Cells["paramName"].Value);
                    DateTime date;
                    // An empty or unreadable date is saved as today.
                    if (!DateTime.TryParse(Convert.ToString(r.Cells["trialDate"].Value), out date)) date = DateTime.Today;
                    // The parameter name fills both paramCode and paramName.
                    list.Add(string.Format("INSERT INTO T_IFC_FJSampleTrialData(sampleId,paramCode,paramName,trialResult,trialDate) VALUES('{0}','{1}','{1}','{2}','{3:yyyy-MM-dd}')",
                        sqlText(sampleId), sqlText(name), sqlText(Convert.ToString(r.Cells["trialResult"].Value)), date));
                }
            }
            return list;
        }

        /// <summary>
        /// Doubles single quotes so the value sits inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string sqlText(string s)
        {
            return (s ?? "").Replace("'", "''");
        }
    }
}
