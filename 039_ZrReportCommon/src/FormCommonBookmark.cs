/*
 * Edits the shared report bookmarks in a grid, where each row holds a name, a text-or-image type,
 * a source field, a format and an image size. The constructor hands the grid to the base list form
 * with dataGridFormat as the display converter, then loads data. Query reloads the grid using the
 * name and status filters. Save inserts or updates one row at a time, and Validate only colors bad
 * cells. The enable/disable and delete buttons act on the first selected row. The hidden RowID
 * column links a row to its stored record, and 0 there means the row is not yet saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using ZrUserFormBase;
using ZrControl;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using System.Text.RegularExpressions;
using ZrApplicationMap;
using BRARITOR.Base.ZrLog;

namespace ZrReportCommon
{
    public partial class FormCommonBookmark : FormListBase
    {
        public FormCommonBookmark()
        {
            InitializeComponent();
            // Attached before the first dataBinding call, so it is already active when rows are
            // first added.
            this.dgvData.RowsAdded += DgvData_RowsAdded;
            this.dgvData.Columns["Status"].ReadOnly = true;
            this.dgvData.Columns["Status"].DefaultCellStyle.BackColor = Color.LightGray;
            base.SetDataGridViewBinding(this.dgvData, dataGridFormat);
            this.dgvData.AllowUserToDeleteRows = false;
            dataBinding();
        }

        private void DgvData_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.dgvData.Rows[e.RowIndex].Cells["TagType"].Value = "文本";
        }
        private void dataBinding()
        {
            this.dgvData.Rows.Clear();
            // The name box and the status combo's text act as filters; the combo text is "全部",
            // "可用" or "禁用", or empty before any choice.
            DataTable dataTable = BllCommonBookmark.GetAllCommonTag(this.txbModelName.Text, this.cmbStatus.Text, ApplicationData.FC1);
            base.DataGridViewBinding(this.dgvData, dataTable, true);
        }
        /// <summary>
        /// Maps raw values to display text. Status 1 gives "可用" (enabled), while DBNull or any
        /// other number gives "禁用". TagType 0 or DBNull gives "文本" (text), and any other number
        /// gives "图片" (image). Other columns pass through unchanged.
        /// </summary>
        private Object dataGridFormat(string ColumnName, Object Value)
        {
            if (ColumnName == "Status")
            {
                if (Value == DBNull.Value)
                    return "禁用";
                else
                    return Convert.ToInt32(Value) == 1 ? "可用" : "禁用";
            }
            else if (ColumnName == "TagType")
            {
                if (Value == DBNull.Value)
                    return "文本";
                else
                    return Convert.ToInt32(Value) == 0 ? "文本" : "图片";
            }
            else
                return Value;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its value is part of the save.
            this.dgvData.EndEdit();

            // Stops one short of Rows.Count, so the last grid row is never saved; when the grid
            // allows adding rows, that row is the empty new-row entry.
            for (int i = 0; i < this.dgvData.Rows.Count - 1; i++)
            {
                // A nameless row only raises a warning and is skipped; later rows are still saved
                // and the success tip still shows.
                if (Extend.IsBlank(Extend.ObjectToString(this.dgvData.Rows[i].Cells["TagName"].Value)))
                {
                    MsgShow.MsgWarm("书签名称是必填项.", "系统消息");
                    continue;
                }
                int Rowid = Extend.ObjectToInt(this.dgvData.Rows[i].Cells["RowID"].Value);
                string TagName = Extend.ObjectToString(this.dgvData.Rows[i].Cells["TagName"].Value);
                string TagType = Extend.ObjectToString(this.dgvData.Rows[i].Cells["TagType"].Value);
                string GetField = Extend.ObjectToString(this.dgvData.Rows[i].Cells["GetField"].Value);
                string DefaultValue = Extend.ObjectToString(this.dgvData.Rows[i].Cells["DefaultValue"].Value);
                string FormatDes = Extend.ObjectToString(this.dgvData.Rows[i].Cells["FormatDes"].Value);
                string ImagSize = Extend.ObjectToString(this.dgvData.Rows[i].Cells["ImageSize"].Value);
                if (Rowid > 0)
                {
                    BllCommonBookmark.UpdateReportModel(Rowid, TagName, TagType, GetField, DefaultValue, FormatDes, ImagSize, ApplicationData.FC1);
                }
                else
                {
                    int id = BllCommonBookmark.AddReportData(TagName, TagType, GetField, DefaultValue, FormatDes, ImagSize, ApplicationData.FC1);
                    // Writing the new id back means a second Save updates this row instead of
                    // inserting it again.
                    this.dgvData.Rows[i].Cells["RowID"].Value = id;
                }
            }
            MsgTips.Show("保存成功！", 2, ContentAlignment.MiddleCenter, 300);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择标签数据", "系统消息");
                return;
            }
            int reportModelId = Convert.ToInt32(this.dgvData.SelectedRows[0].Cells["RowID"].Value);
            string Status = Extend.ObjectToString(this.dgvData.SelectedRows[0].Cells["Status"].Value);
            // Toggles the status. A row showing "可用" is sent 0 and then shows "禁用"; any other text
            // is sent 1 and then shows "可用". This matches dataGridFormat, where 1 means enabled.
            int intStatus = Status == "可用" ? 0 : 1;
            bool isok = BllCommonBookmark.UpdateReportModelStatus(reportModelId, intStatus, ApplicationData.FC1);
            string statusStr = Status == "可用" ? "禁用成功" : "启用成功";
            if (isok == true)
            {
                MsgShow.MsgInfo(statusStr, "系统消息");
                this.dgvData.SelectedRows[0].Cells["Status"].Value = intStatus == 0 ? "禁用" : "可用";
            }
            else
            {
                MsgShow.MsgError("操作失败", "系统消息");
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            string text = "";
            for (int i = 0; i < this.dgvData.Rows.Count - 1; i++)
            {
                string tagName = StringTool.GetNullValueForEmpty(this.dgvData.Rows[i].Cells["TagName"].Value);
                int rowid = Convert.ToInt32(this.dgvData.Rows[i].Cells["RowID"].Value);
                string imagsize = StringTool.GetNullValueForEmpty(this.dgvData.Rows[i].Cells["ImageSize"].Value);

                if (string.IsNullOrEmpty(tagName))
                {
                    this.dgvData.Rows[i].Cells["TagName"].Style.BackColor = Color.DarkOrange;
                    text = "书签名称不能为空，请重新输入！";
                }
                else
                {
                    this.dgvData.Rows[i].Cells["TagName"].Style.BackColor = Color.White;
                }
                // An empty size passes. Otherwise it must be digits, an asterisk, then digits
                // (width*height): "200*100" passes, while "200x100" fails. Passing cells are reset
                // to white, so older highlights clear.
                if (string.IsNullOrEmpty(imagsize) == false &&
                    Regex.IsMatch(imagsize, @"^\d*\*\d*$") == false)
                {
                    this.dgvData.Rows[i].Cells["ImageSize"].Style.BackColor = Color.DarkOrange;
                    text = "书签：【" + tagName + "】的图片大小字段【" + imagsize + "】不符合输入规范，请重新输入！";
                }
                else
                {
                    this.dgvData.Rows[i].Cells["ImageSize"].Style.BackColor = Color.White;
                }
            }
            // text keeps only the last problem found and acts just as a flag; the orange cells
            // show where the errors are.
            if (!string.IsNullOrEmpty(text))
            {
                MsgShow.MsgInfo("验证未通过，请输入正确的信息", "系统消息");
                return;
            }
            else
            {
                MsgShow.MsgInfo("验证成功！", "系统消息");
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.dataBinding();
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择标签数据", "系统消息");
                return;
            }
            int reportModelId = Convert.ToInt32(this.dgvData.SelectedRows[0].Cells["RowID"].Value);
            // RowID 0 means the row was never stored, so it is only removed from the grid, and the
            // new-row entry is left in place.
            if (reportModelId == 0)
            {
                if (!this.dgvData.SelectedRows[0].IsNewRow)
                    this.dgvData.Rows.Remove(this.dgvData.SelectedRows[0]);
                return;
            }
            bool isok = BllCommonBookmark.DeleteCommonBookmark(reportModelId, ApplicationData.FC1);
            if (isok == true)
            {
                // The grid row is removed only after the database delete reports success.
                this.dgvData.Rows.Remove(this.dgvData.SelectedRows[0]);
            }
            else
            {
                MsgShow.MsgError("操作失败", "系统消息");
            }
        }
    }


}
