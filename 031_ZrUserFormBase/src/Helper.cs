/*
 * Static WinForms helpers for list forms: file pick and save dialogs, Excel export and import
 * through ExcelImportExport, and DataGridView setup that hooks grid events for row numbers, row
 * colors, date formatting, selection, copying, header-click order state and column widths kept in
 * INI or JSON files. The export methods share one flow: warn and stop when there is no data, ask
 * for a target path with GetExcelFileNameToExport, stop on cancel, write the file, then show a
 * short tip. ExportForPageinfo reruns a form's paged query as one large page, reshapes the table
 * to match the grid with SetDataTableOrdinalAndRemoveHiddenColumn, and exports it. Shared static
 * state is limited to the window-tracking dictionaries and the set of grids whose saved widths
 * were already applied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrDbComponent;
using ZrUserFormBase.DGV_Index;
using BRARITOR.Model;
using ZrApplicationMap;
using Elephant.FormUtils;
using Newtonsoft.Json;
using System.Text;

namespace ZrUserFormBase
{
    public static class Helper
    {
        /// <summary>
        /// Win32 lookup of a top-level window by class name and/or title; CloseMaxWindows passes
        /// only the title and gets IntPtr.Zero when nothing matches.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// Win32 SendMessage, used by CloseMaxWindows to post a close request to a window handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hwnd, uint wMsg, int wParam, int lParam);

        /// <summary>
        /// Windows keyed by handle; within this class it is only cleared, at the end of
        /// CloseMaxWindows.
        /// </summary>
        internal static Dictionary<IntPtr, bool> kvMaxWindows = new Dictionary<IntPtr, bool>();
        /// <summary>
        /// Windows keyed by title text; an entry whose value is true is closed by CloseMaxWindows,
        /// while false entries are skipped.
        /// </summary>
        internal static Dictionary<string, bool> kvMaxWindowsText = new Dictionary<string, bool>();

        #region 导出
        public static void ExportDoneAndOpenFolder(string filename)
        {
            // Explorer opens only when the user confirms the prompt; otherwise nothing else
            // happens.
            if (MsgShow.MsgOK("导出完成。是否打开导出目录？", "系统消息"))
            {
                Process p = new Process();
                p.StartInfo.FileName = "explorer";
                // The /select switch makes Explorer open the containing folder with the exported
                // file highlighted, rather than opening the file itself.
                p.StartInfo.Arguments = "/select," + filename;
                p.Start();
            }
        }
        public static void OpenFolder(string folder)
        {
            Process.Start("explorer.exe", folder);
        }
        /// <summary>
        /// Exports the grid as displayed; the flags pass straight through to ExcelImportExport to
        /// control background colors and whether formatted values are written instead of raw
        /// values.
        /// </summary>
        public static void ExportGridViewToExcel(DataGridView dgv, bool isDisplayBackgroundColor = false, string defaultFileName = null, bool isUsingFormattedValuer = false)
        {
            if (dgv.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有数据。", "系统消息");
                return;
            }
            // A null defaultFileName makes the dialog propose a GUID as the name; a blank result
            // means the user cancelled, so no file is written and no tip is shown.
            string filename = GetExcelFileNameToExport(defaultFileName);
            if (filename.IsBlank()) return;

            ExcelImportExport excel = new ExcelImportExport();
            excel.ExportDataGridView(dgv, filename, isDisplayBackgroundColor, isUsingFormattedValuer);
            // The count reported is every row in the grid, including any that the export might
            // treat differently.
            string msg = string.Format("操作成功，导出数据：{0} 条.", dgv.Rows.Count);
            MsgTips.Show(msg, 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
        }
        /// <summary>
        /// Same flow as the grid export, but the source is a DataTable, so column order and
        /// visibility come from the table itself.
        /// </summary>
        public static void ExportDataTableToExcel(DataTable dt, string defaultFileName = null)
        {
            if (dt.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有数据。", "系统消息");
                return;
            }
            string filename = GetExcelFileNameToExport(defaultFileName);
            if (filename.IsBlank()) return;
            var excel = new ExcelImportExport();
            excel.ExportDataTable(dt, filename);

            string msg = $"操作成功，导出数据：{dt.Rows.Count} 条.";
            MsgTips.Show(msg, 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
        }
        /// <summary>
        /// 导出单个Excel，可以执行在 Excel 上执行一些操作。
        /// </summary>
        public static void ExportDataTableToExcel(DataTable dt, Action<int, int, Aspose.Cells.Workbook> exportDoneEvent, string defaultFileName = null)
        {
            if (dt.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有数据。", "系统消息");
                return;
            }
            string filename = GetExcelFileNameToExport(defaultFileName);
            if (filename.IsBlank()) return;
            var excel = new ExcelImportExport();
            excel.ExportDataTable(dt, filename, exportDoneEvent);

            string msg = $"操作成功，导出数据：{dt.Rows.Count} 条.";
            MsgTips.Show(msg, 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
        }
        /// <summary>
        /// Writes several tables into one workbook; the empty check counts tables, not rows, so a
        /// dictionary holding only empty tables is still exported.
        /// </summary>
        public static void ExportDataTableToExcel(Dictionary<string, DataTable> dictDateTable)
        {
            if (dictDateTable.Count == 0)
            {
                MsgShow.MsgWarm("没有数据。", "系统消息");
                return;
            }
            // No default name is passed, so the save dialog always proposes a GUID.
            string filename = GetExcelFileNameToExport();
            if (filename.IsBlank()) return;
            var excel = new ExcelImportExport();
            excel.ExportMulDataTable(dictDateTable, filename);

            string msg = $"操作成功，导出数据.";
            MsgTips.Show(msg, 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
        }
        #endregion

        #region 导入
        /// <summary>
        /// Returns null when the user cancels; otherwise whatever ExcelImportExport.ImportExcels
        /// reads from the chosen .xls or .xlsx file.
        /// </summary>
        public static Dictionary<string, DataTable> ImportDataTableFromExcel()
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "excel文件|*.xls;*.xlsx";
            if (fd.ShowDialog() != DialogResult.OK) return null;

            ExcelImportExport excel = new ExcelImportExport();
            return excel.ImportExcels(fd.FileName);
        }
        #endregion

        #region 成功失败显示
        /// <summary>
        /// Extension on bool so a call result can be reported directly, as in
        /// someCall().ShowOperateResult(); true shows a short success tip, false the shared failure
        /// message.
        /// </summary>
        public static void ShowOperateResult(this bool operateResult)
        {
            if (operateResult)
            {
                MsgTips.Show("操作成功.", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        #endregion

        #region 显示客户端树形结构

        /// <summary>
        /// Toggles the left panel of the split container and flips the button caption between 显示
        /// and 隐藏 to match; sender must be a ToolStripButton, since the cast result is used without
        /// a null check.
        /// </summary>
        public static void HideShowCKTree(object sender, SplitContainer sc)
        {
            if (sender == null) return;

            sc.Panel1Collapsed = !sc.Panel1Collapsed;
            (sender as ToolStripButton).Text = (sender as ToolStripButton).Text == "显示" ? "隐藏" : "显示";
        }
        #endregion

        #region 编辑 DataGridView Display Index
        /// <summary>
        /// The button opens FormSort modally on the grid; the DataBindingComplete hook calls
        /// GetDisplayIndex after every rebinding, when columns may have been recreated.
        /// </summary>
        public static void BingDataGridViewColumnsSort(ToolStripButton btn, DataGridView dgv)
        {
            btn.Click += (s, e) =>
            {
                FormSort form = new FormSort(dgv);
                form.ShowDialog();
            };
            dgv.DataBindingComplete += (s, e) =>
            {
                DGV_Index.Helper.GetDisplayIndex(dgv);
            };
        }
        #endregion

        #region 转换无符号位到指定的文字
        /// <summary>
        /// 转换DataTable中的bit无符号类型
        /// </summary>
        /// <param name="dt">转换的DataTable</param>
        /// <param name="newName">无法位转换后的列名</param>
        /// <param name="bitColumnName">无符号位列名</param>
        public static void ProcessDateTable_ChangeBitColumn(DataTable dt, string newName, string bitColumnName)
        {
            // Returns quietly when the table is null, has no columns, or lacks the bit column, so
            // callers need not check first.
            if (dt == null || dt.Columns.Count == 0) return;
            int index = dt.Columns.IndexOf(bitColumnName);
            if (index == -1) return;
            // The new string column is inserted at the bit column's ordinal, pushing the bit
            // column one place right; for [ID, Flag, Name] with Flag as the bit column this gives
            // [ID, New, Flag, Name], and after the removal below [ID, New, Name].
            dt.Columns.Add(newName, typeof(string)).SetOrdinal(index);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each cell is cast straight to bool, so the column must hold booleans in every
                // row; a DBNull value makes the cast throw.
                dt.Rows[i][newName] = (bool)dt.Rows[i][bitColumnName] ? "是" : "否";
            }
            dt.Columns.Remove(bitColumnName);
        }
        #endregion

        #region 选择附件
        /// <summary>
        /// All Select* methods below show an OpenFileDialog with a fixed filter and return the
        /// chosen path, or null when the user cancels.
        /// </summary>
        public static string SelectAttachment()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = $"附件文件|*.jpg;*.bmp;*.png;*.pdf;*.doc;*.docx;*.xls;*.xlsx";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }

        public static string SelectImage()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = $"图片文件|*.jpg;*.bmp;*.png";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }
        public static string SelectImagePng()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = $"png图片文件|*.png";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }
        /// <summary>
        /// Multi-select variant: returns null on cancel, otherwise a new list holding every chosen
        /// path in dialog order.
        /// </summary>
        public static List<string> SelectImages()
        {
            var dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.Filter = $"图片文件|*.jpg;*.bmp;*.png";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            var list = new List<string>();
            foreach (var item in dlg.FileNames)
            {
                list.Add(item);
            }
            return list;
        }

        public static string SelectWordFile()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = $"Word 文件|*.doc;*.docx";
            dlg.Title = $"请选择文件";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }

        public static string SelectDllFile()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = $"动态链接库|*.dll;";
            dlg.Title = $"请选择文件";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }

        public static string SelectExcelFile()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = $"Excel 文件|*.xls;*.xlsx";
            dlg.Multiselect = false;
            dlg.Title = $"请选择文件";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }
        /// <summary>
        /// Instead of the chosen file, returns a copy placed in tempFolder under a fresh GUID name
        /// with the same extension, so later reads use the copy and leave the chosen file
        /// untouched.
        /// </summary>
        public static string SelectExcelFileCopy(string tempFolder)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = $"Excel 文件|*.xls;*.xlsx";
            dlg.Multiselect = false;
            dlg.Title = $"请选择文件";
            if (dlg.ShowDialog() != DialogResult.OK) return null;

            string sourceFileName = Path.Combine(tempFolder, Guid.NewGuid().ToString() + Path.GetExtension(dlg.FileName));
            // Overwrite is allowed, although a GUID name is not expected to exist already.
            File.Copy(dlg.FileName, sourceFileName, true);

            // Keeps the UI responsive with DoEvents while waiting in 500 ms steps until the copy
            // is visible; the existence check runs only after the first wait, so this method
            // returns at least half a second after the copy.
            while (true)
            {
                Application.DoEvents();
                Thread.Sleep(500);
                if (File.Exists(sourceFileName)) break;
            }
            return sourceFileName;
        }

        public static string SelectExcelXlsxFile()
        {
            var dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Filter = $"Excel 文件|*.xls;*.xlsx";
            dlg.Title = $"请选择文件";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }

        public static string SelectJsonFile()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "Json 文件|*.json;";
            dlg.Title = $"请选择文件";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }

        /// <summary>
        /// With a name, the dialog proposes name.json; with null it proposes a bare GUID without an
        /// extension.
        /// </summary>
        public static string GetJsonFileNameToExport(string defaultFileName = null)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = defaultFileName == null ? Guid.NewGuid().ToString() : $"{defaultFileName}.json";
            dlg.Filter = $"Json文档 | *.json;";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            var filename = dlg.FileName;
            return filename;
        }

        public static string SelectPdfFile()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = $"Pdf 文件|*.Pdf;";
            dlg.Title = $"请选择文件";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }
        public static string SelectOfficeFile()
        {
            var dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            // Three filter entries, one per document family, so the user picks the type in the
            // dialog's type drop-down.
            dlg.Filter = $"Pdf 文件|*.Pdf|Word 文件|*.doc;*.docx|Excel 文件|*.xls;*.xlsx";
            dlg.Title = $"请选择文件";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            return dlg.FileName;
        }
        #endregion

        #region 获取导出文件的名称
        /// <summary>
        /// 获取导出文件完成的路径
        /// </summary>
        /// <param name="defaultFileName">导出的文件名</param>
        public static string GetFileNameToExport(string defaultFileName)
        {
            // The filter is built from the extension of defaultFileName: report.pdf gives the
            // filter 文件 | *.pdf; a name without an extension yields *., which matches almost
            // nothing.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = defaultFileName;
            dlg.Filter = string.Format("文件 | *.{0}", Path.GetExtension(defaultFileName)?.TrimStart('.'));
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            var filename = dlg.FileName;
            return filename;
        }

        /// <summary>
        /// 获取Excel导出文件的路径.
        /// </summary>
        /// <param name="defaultFileName">导出的文件名，不包括扩展名</param>
        public static string GetExcelFileNameToExport(string defaultFileName = null)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // A supplied name gets the application's configured Excel extension appended, so
            // callers pass the name without an extension; null proposes a GUID.
            dlg.FileName = defaultFileName == null ? Guid.NewGuid().ToString() : defaultFileName + ApplicationData.ExportExcelDefaultExtensionName;
            dlg.Filter = "Excel文档 | *.xlsx; *.xls";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            var filename = dlg.FileName;
            return filename;
        }

        /// <summary>
        /// 获取图片导出文件的路径.
        /// </summary>
        /// <param name="defaultFileName">导出的文件名</param>
        public static string GetImageFileNameToExport(string defaultFileName)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = defaultFileName;
            // Same construction as GetFileNameToExport: photo.png produces the filter 图片文件 |
            // *.png.
            dlg.Filter = string.Format("图片文件 | *.{0}", Path.GetExtension(defaultFileName)?.TrimStart('.'));
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            var filename = dlg.FileName;
            return filename;
        }
        /// <summary>
        /// 选择一个路径
        /// </summary>
        public static string SelectAPath()
        {
            // The using block disposes the dialog on both the OK and the cancel path; cancel
            // returns null.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    return fbd.SelectedPath;
                }
                return null;
            }
        }
        #endregion

        #region 窗口布局

        /// <summary>
        /// 关闭所有标记为最大化的窗口
        /// </summary>
        public static void CloseMaxWindows()
        {
            // Each entry is matched by its window title, so only windows whose title still equals
            // the stored key are found; entries with a false value or with no matching window are
            // skipped.
            if (kvMaxWindowsText.Count == 0) return;

            foreach (var item in kvMaxWindowsText)
            {
                if (!item.Value) continue;
                IntPtr hwnd = FindWindow(null, item.Key);
                if (hwnd == IntPtr.Zero)
                {
                    continue;
                }
                // 0x0010 is the Win32 WM_CLOSE message, which asks the window to close as if the
                // user clicked its close box.
                SendMessage(hwnd, 0x0010, 0, 0);
            }
            kvMaxWindows.Clear();
        }
        #endregion
        /// <summary>
        /// 将dt中的列重新按照与dgv相同的排列
        /// </summary>
        public static void SetDataTableOrdinalAndRemoveHiddenColumn(DataTable dt, DataGridView dgv)
        {
            // Reorders dt in place to the grid's display order and drops columns hidden in the
            // grid; it returns untouched when either side has no columns.
            if (dt.Columns.Count == 0 || dgv.Columns.Count == 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Hidden grid columns are matched to table columns by HeaderText here, while the
                // ordering pass below matches by column Name.
                if (!dgv.Columns[i].Visible && dt.Columns.Contains(dgv.Columns[i].HeaderText)) dt.Columns.Remove(dgv.Columns[i].HeaderText);
            }
            // Table columns unknown to the grid are given keys from the column count upward, so
            // they sort after all grid-ordered columns.
            int dtMax = dt.Columns.Count;
            // Maps target ordinal to column name; the SortedDictionary makes SetOrdinal run from
            // the lowest target up, so earlier moves are not undone by later ones.
            SortedDictionary<int, string> headerTexts = new SortedDictionary<int, string>();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dgv.Columns.Contains(dt.Columns[i].ColumnName))
                {
                    if (dgv.Columns[dt.Columns[i].ColumnName].Visible)
                    {
                        int key = dgv.Columns[dt.Columns[i].ColumnName].DisplayIndex;
                        // When two visible columns share a display index, only the first keeps it;
                        // the other gets no entry and stays where it is.
                        if (headerTexts.ContainsKey(key)) continue;
                        headerTexts.Add(key, dt.Columns[i].ColumnName);
                    }
                }
                else
                {
                    if (headerTexts.ContainsKey(dtMax)) dtMax++;
                    headerTexts.Add(dtMax, dt.Columns[i].ColumnName);
                }
            }
            // Example: dt [A, B, C], grid has A at DisplayIndex 2 and B at 0, no C; keys are 0→B,
            // 2→A, 3→C. Applying in order: B to 0 gives [B, A, C], A to 2 gives [B, C, A], C's key
            // 3 is past the end so it moves to the last place, giving [B, A, C].
            foreach (var item in headerTexts)
            {
                if (item.Key < dt.Columns.Count) dt.Columns[item.Value].SetOrdinal(item.Key);
                else dt.Columns[item.Value].SetOrdinal(dt.Columns.Count - 1);
            }
        }

        #region 绑定回车事件
        /// <summary>
        /// Wires one search action to many filter controls; the kind of event depends on the
        /// control, and control types not listed here are ignored.
        /// </summary>
        public static void BindingEnterEvent(Action action, params Control[] controls)
        {
            foreach (Control c in controls)
            {
                if (c is TextBox)
                {
                    (c as TextBox).KeyDown += (s, e) =>
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            action();
                        }
                    };
                }
                else if (c is ComboBox)
                {
                    // A DropDownList combo cannot be typed into, so the action runs on every
                    // selection change instead of on Enter; the style is read once, when binding.
                    if ((c as ComboBox).DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        (c as ComboBox).SelectedIndexChanged += (s, e) =>
                        {
                            action();
                        };
                    }
                    else
                    {
                        (c as ComboBox).KeyDown += (s, e) =>
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                action();
                            }
                        };
                    }
                }
                else if (c is DateTimePicker)
                {
                    (c as DateTimePicker).ValueChanged += (s, e) =>
                    {
                        action();
                    };
                }

            }
        }
        #endregion


        #region 导出DataGridView

        /// <summary>
        /// Extended grid export that also passes row fore colors and text wrapping through to
        /// ExcelImportExport; the rest of the flow matches the shorter overload.
        /// </summary>
        public static void ExportGridViewToExcel(DataGridView dgv, bool isDisplayBackgroundColor, bool isUsingFormattedValuer, bool isDisplayRowForeColor, bool isTextWrapped, string defaultFileName = null)
        {
            if (dgv.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有数据。", "系统消息");
                return;
            }
            string filename = GetExcelFileNameToExport(defaultFileName);
            if (filename.IsBlank()) return;

            ExcelImportExport excel = new ExcelImportExport();
            excel.ExportDataGridView(dgv, filename, isDisplayBackgroundColor, isUsingFormattedValuer, isDisplayRowForeColor, isTextWrapped);
            string msg = string.Format("操作成功，导出数据：{0} 条.", dgv.Rows.Count);
            MsgTips.Show(msg, 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
        }
        #endregion

        #region 隐藏DataGridView列
        /// <summary>
        /// Compares header text case-insensitively, scanning from the last column and hiding only
        /// the first match found, that is the right-most one.
        /// </summary>
        public static void DGV_HideColumn(DataGridView dgv, string columnName = "zrcode")
        {
            for (int i = dgv.ColumnCount - 1; i >= 0; i--)
            {
                if (dgv.Columns[i].HeaderText.ToLower() == columnName.ToLower())
                {
                    dgv.Columns[i].Visible = false;
                    return;
                }
            }
        }
        [Obsolete("请调用 DGV_HideColumn")]
        public static void HideDataGridViewColumns(DataGridView dgv, string columnName = "zrcode")
        {
            DGV_HideColumn(dgv, columnName);
        }
        [Obsolete("请调用 DGV_HideColumns")]
        public static void HideDataGridViewColumns(DataGridView dgv, params string[] hidelist)
        {
            DGV_HideColumns(dgv, hidelist);
        }
        /// <summary>
        /// Exact, case-sensitive HeaderText match against the list; every matching column is
        /// hidden, not just the first.
        /// </summary>
        public static void HideColumns(this DataGridView dgv, params string[] hidelist)
        {
            for (int i = dgv.ColumnCount - 1; i >= 0; i--)
            {
                if (Array.IndexOf<string>(hidelist, dgv.Columns[i].HeaderText) > -1) //隐藏不显示的列名称
                {
                    dgv.Columns[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets read-only on the grid and on each existing column; columns added later are not
        /// covered.
        /// </summary>
        public static void DataGridView_SetReadOnly(DataGridView dgv)
        {
            dgv.ReadOnly = true;
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                dgv.Columns[i].ReadOnly = true;
            }
        }

        public static void DGV_BindingCellFormattingForDate(DataGridView dgv)
        {
            // Formatting is chosen by the column Name suffix: 日期 uses ToZrDate and 时间 uses
            // ToZrDateTime19; null and blank values are left as they are.
            dgv.CellFormatting += (s1, e1) =>
            {
                if (e1.Value == null || e1.Value.ToString().IsBlank()) return;
                if (dgv.Columns[e1.ColumnIndex].Name.EndsWith("日期"))
                {
                    // The value is cast directly to DateTime, so such a column must carry DateTime
                    // values; any other type makes the cast throw during painting.
                    e1.Value = ((DateTime)e1.Value).ToZrDate();
                }
                else if (dgv.Columns[e1.ColumnIndex].Name.EndsWith("时间"))
                {
                    e1.Value = ((DateTime)e1.Value).ToZrDateTime19();
                }
            };
        }

        public static void DGV_HideColumns(this DataGridView dgv,params string[] hidelist)
        {
            for (int i = dgv.ColumnCount - 1; i >= 0; i--)
            {
                if (Array.IndexOf<string>(hidelist, dgv.Columns[i].HeaderText) > -1) //隐藏不显示的列名称
                {
                    dgv.Columns[i].Visible = false;
                }
            }
        }
        #endregion

        #region 显示DataGridView行号
        public static void DGV_ShowRowNumber(DataGridView dgv)
        {
            // Drawing happens after each row paints, so the numbers follow scrolling and rebinding
            // without any extra state.
            dgv.RowPostPaint += (s, e) =>
            {
                // The text box covers the row header, 4 pixels narrower than the header width so
                // the right-aligned number does not touch the grid line.
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(e.RowBounds.Location.X,
                    e.RowBounds.Location.Y,
                    dgv.RowHeadersWidth - 4,
                    e.RowBounds.Height);
                // Numbers are 1-based: row index 0 is drawn as 1.
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                    dgv.RowHeadersDefaultCellStyle.Font,
                    rectangle,
                    dgv.RowHeadersDefaultCellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            };
        }
        [Obsolete("请调用 DGV_ShowRowNumber")]
        public static void SetDataGridViewRowNumber(DataGridView dgv)
        {
            DGV_ShowRowNumber(dgv);
        }
        #endregion



        #region 设置行背景颜色

        public static void DGV_RowBackColor(DataGridView dgv)
        {
            // Reapplied after each data binding: rows 0, 2, 4 and so on, the first, third and
            // fifth visible lines, get a light gray background.
            dgv.DataBindingComplete += (s, e) =>
            {
                System.Drawing.Color color = System.Drawing.Color.LightGray;
                for (int i = 0; i < dgv.Rows.Count; i += 2)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = color;
                }
            };
        }

        /// <summary>
        /// After each binding, rows flagged in the first column named 是否退回 or IsBack get the given
        /// text color; grids with neither column are left alone.
        /// </summary>
        public static void DGV_RowForeColorStepBack(DataGridView dgv, string backColor)
        {
            dgv.DataBindingComplete += (s, e) =>
            {
                //是否退回,如果是需要退回的文件，所在的行文字颜色设置为指定颜色
                var keyNames = new List<string>() { "是否退回", "IsBack" };
                string findKeyName = string.Empty;
                // Columns are scanned in grid order, so if both names exist the one placed first
                // wins.
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    var name = keyNames.Where(x => x == dgv.Columns[i].Name).FirstOrDefault();
                    if (name != null)
                    {
                        findKeyName = name;
                        break;
                    }
                }
                if (string.IsNullOrEmpty(findKeyName)) return;

                foreach (DataGridViewRow line in dgv.Rows)
                {
                    if (line.Cells[findKeyName].Value.ObjectToBool())
                    {
                        // backColor goes through ColorTranslator.FromHtml, which accepts color
                        // names or #RRGGBB; empty falls back to black.
                        line.DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(string.IsNullOrEmpty(backColor)?"black": backColor.ToLower());
                    }
                }
            };
        }
        [Obsolete("请调用 DGV_RowBackColor")]
        public static void SetDataGridViewRowBackColor(DataGridView dgv)
        {
            DGV_RowBackColor(dgv);
        }
        #endregion

        /// <summary>
        /// 保存或读取 DataGridView 列宽度配置到文件
        /// </summary>
        /// <param name="isSave">true:保存配置文件; false:加载配置文件</param>
        /// <param name="selection">保存的节</param>
        /// <param name="key">保存的key</param>
        public static void DefaultDataGridViewWidth(bool isSave, DataGridView dgv, string selection, string key)
        {
            // Widths are stored positionally as a comma list in FormDefault.ini beside the
            // executable, under the given section and key; loading without the file is a no-op.
            string path = ApplicationData.StartupPath + "\\FormDefault.ini";
            if (!File.Exists(path) && !isSave) return;
            var init = new InitHelper(path);
            if (isSave)
            {
                List<int> widths = new List<int>(dgv.Columns.Count);
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    widths.Add(dgv.Columns[i].Width);
                }
                // Example: three columns 80, 120, 60 wide are saved as 80,120,60, hidden columns
                // included, so positions line up on reload.
                init.WriteKey(selection, key, string.Join(",", widths));
            }
            else
            {
                string width = init.ReadKey(selection, key);
                if (string.IsNullOrEmpty(width)) return;
                var wlist = width.Split(new char[] { ',' }).ToList();
                // Stops at whichever is shorter, saved list or column count; hidden columns keep
                // their current width, and an entry that does not parse leaves w at 0, which is
                // then assigned.
                for (int i = 0; i < wlist.Count; i++)
                {
                    if (i == dgv.Columns.Count)
                    {
                        break;
                    }
                    if (!dgv.Columns[i].Visible) continue;
                    int w = 0;
                    int.TryParse(wlist[i], out w);
                    dgv.Columns[i].Width = w;
                }
            }
        }

        #region 添加DataGridViewCheckBoxAllColumn
        public static void DGV_AddColumnSelect(this DataGridView dgv, int width = 30, bool defaultSelected = false)
        {
            // The checkbox column is inserted only once, always at index 0; the loop below still
            // runs on repeat calls.
            if (!dgv.Columns.Contains("选择"))
            {
                DataGridViewCheckBoxAllColumn dc = new DataGridViewCheckBoxAllColumn();
                dc.Name = "选择";
                dc.HeaderText = " ";
                dgv.Columns.Insert(0, dc);
                dgv.Columns["选择"].Width = width;
                dgv.Columns["选择"].ReadOnly = false;
                if (defaultSelected)
                {
                    // Pre-ticks only rows that exist now; rows bound later start unticked.
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        dgv.Rows[i].Cells[0].Value = true;
                    }
                }
            }
            // Every column after the checkbox is made read-only so only the tick box can be
            // edited; this assumes the select column is at index 0.
            for (int i = 1; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].ReadOnly = true;
            }
        }
        [Obsolete("请调用 DGV_AddColumnSelect")]
        public static void AddColumnSelect(DataGridView dgv, int width = 30, bool defaultSelected = false)
        {
            DGV_AddColumnSelect(dgv, width, defaultSelected);
        }
        //获取选定的行
        public static List<int> DGV_GetSelectedRowIDs(DataGridView dgvData, bool isUsingDefaultSelectedStyle = false)
        {
            // RowID is required and its absence throws; an empty grid returns null rather than an
            // empty list.
            if (!dgvData.Columns.Contains("RowID")) throw new Exception("DataGridView 没有包含 RowID 列.");
            if (dgvData.Rows.Count == 0) return null;
            List<int> idList = new List<int>();
            // Either the grid's own row selection is used, or rows are taken from the 选择 checkbox
            // column, which must then exist.
            if (isUsingDefaultSelectedStyle)
            {
                for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                {
                    idList.Add((dgvData.SelectedRows[i].Cells["RowID"].Value.ObjectToInt()));
                }
            }
            else
            {
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    // EditedFormattedValue includes a tick the user has just clicked but not yet
                    // committed, so the current edit is counted.
                    if (((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue))
                    {
                        idList.Add(dgvData.Rows[i].Cells["RowID"].Value.ObjectToInt());
                    }
                }
            }

            // When nothing is ticked, the first selected row is used. A grid re-bound under Mono
            // has no selected row (.NET selects the first): the list stays empty, nothing chosen.
            if (idList.Count == 0 && dgvData.SelectedRows.Count > 0)
            {
                idList.Add(dgvData.SelectedRows[0].Cells["RowID"].Value.ObjectToInt());
            }
            return idList;
        }

        //获取选定的所有行
        public static List<DataGridViewRow> DGV_GetSelectedRows(DataGridView dgvData)
        {
            // Rows are taken from the checkbox at column index 0, as added by DGV_AddColumnSelect;
            // an empty grid returns null.
            if (dgvData.Rows.Count == 0) return null;
            List<DataGridViewRow> idList = new List<DataGridViewRow>();
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if (((bool)dgvData.Rows[i].Cells[0].EditedFormattedValue))
                {
                    idList.Add(dgvData.Rows[i]);
                }
            }

            // With nothing ticked the current row is returned instead; if there is no current row,
            // the list holds a single null.
            if (idList.Count == 0)
            {
                idList.Add(dgvData.CurrentRow);
            }
            return idList;
        }
        #endregion

        #region DataGridView 禁止列头排序
        /// <summary>
        /// Turns off header-click sorting on all existing columns, leaving ordering to the caller.
        /// </summary>
        public static void DGV_NotSortable(DataGridView dgvData)
        {
            for (int i = 0; i < dgvData.Columns.Count; i++)
            {
                dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

        }
        #endregion

        #region 绑定表头单击事件DataGridView Cell MouseClick
        /// <summary>
        /// Only records the requested order in the shared DataGridViewOrderColumn; nothing here
        /// sorts the grid, so whoever reads that object must requery or sort.
        /// </summary>
        public static void DGV_BindingColumnHeaderMouseClick(DataGridView dgv, DataGridViewOrderColumn dataGridViewOrderColumn)
        {
            // A new data source resets the state to no column, ascending.
            dgv.DataSourceChanged += (s, e) =>
            {
                dataGridViewOrderColumn.ColumnName = "";
                dataGridViewOrderColumn.OrderBy = "ASC";
            };
            dgv.ColumnHeaderMouseClick += (s, e) =>
            {
                // Clicks on unnamed columns and on the 选择 checkbox column do not change the order.
                if (dgv.Columns[e.ColumnIndex].Name.IsBlank() || dgv.Columns[e.ColumnIndex].Name == "选择") return;

                // Example: first click on A sets A ASC, a second click on A gives DESC, a third
                // ASC again; clicking B then sets B ASC.
                if (dataGridViewOrderColumn.ColumnName == dgv.Columns[e.ColumnIndex].Name)
                {
                    if (dataGridViewOrderColumn.OrderBy == "DESC")
                        dataGridViewOrderColumn.OrderBy = "ASC";
                    else
                        dataGridViewOrderColumn.OrderBy = "DESC";
                }
                else
                {
                    dataGridViewOrderColumn.OrderBy = "ASC";
                    dataGridViewOrderColumn.ColumnName = dgv.Columns[e.ColumnIndex].Name;
                }
            };
        }

        public static void DGV_AddContextMenuStrip(DataGridView dgvData)
        {
            // MultiSelect is turned off so a right-click leaves exactly one selected row and the
            // copy acts on one cell.
            dgvData.MultiSelect = false;
            // One menu is shared by the grid; the handler finds the target through SourceControl,
            // so the grid that opened the menu is the one copied from.
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            var copyMenu = new ToolStripMenuItem("复制");
            contextMenuStrip.Items.Add(copyMenu);
            copyMenu.Click += (s, e) =>
            {
                if (contextMenuStrip.SourceControl == null) return;
                DataGridView dgv = contextMenuStrip.SourceControl as DataGridView;
                if (dgv == null) return;

                // Copies the cell's formatted text, as the user sees it, not its raw value.
                Clipboard.SetDataObject(dgv.CurrentCell.FormattedValue.ObjectToString());
                MsgTips.Show($"已复制", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
            };
            dgvData.CellMouseDown += (s, e) =>
            {
                // Only right-clicks on data rows from column 1 onward open the menu; headers and
                // column 0, where the checkbox column is inserted, are ignored.
                if (!(e.Button == MouseButtons.Right && e.RowIndex >= 0)
                    || e.ColumnIndex < 1) return;

                DataGridView dgv = s as DataGridView;
                if (!dgv.Rows[e.RowIndex].Selected)
                {
                    dgv.Rows[e.RowIndex].Selected = true;
                }
                // The clicked cell becomes current before the menu opens, so Copy takes the cell
                // under the mouse.
                if (dgv.SelectedRows.Count == 1)
                {
                    dgv.CurrentCell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                // The menu is not shown for a blank cell, so there is never an empty copy.
                if (dgv.CurrentCell.Value.ObjectToString().IsBlank()) return;
                var pointClick = dgv.PointToClient(Control.MousePosition);
                contextMenuStrip.Show(dgv, pointClick);
            };
        }

        #endregion

        #region 保存，加载DataGridView列宽

        public static void DGV_LoadSaveColumnWidth(DataGridView dgvData)
        {
            // The grid must sit on a form, since the form's closing event saves the widths and its
            // type name forms the file name; otherwise this throws.
            var form = dgvData.GetOwnerForm();
            if (form == null) throw new Exception("不支持的调用.");
            // Auto-size is switched off because fixed widths would otherwise be overridden by
            // automatic sizing.
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            if (dgvData.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.None) return;
            // One JSON file per form type and grid name in the user config folder, for example
            // MyApp.FormX.dgvData.Json.
            var file = Path.Combine(ApplicationData.PathConfigUser, $"{form.GetType().FullName}.{dgvData.Name}.Json");
            form.FormClosing += (s, e) =>
            {
                // Widths are keyed by header text of visible columns; header texts must be unique,
                // because a repeated key makes Dictionary.Add throw while the form closes.
                Dictionary<string, int> kv = new Dictionary<string, int>();
                for (int i = 0; i < dgvData.Columns.Count; i++)
                {
                    if (!dgvData.Columns[i].Visible || dgvData.Columns[i].HeaderText.IsBlank()) continue;
                    kv.Add(dgvData.Columns[i].HeaderText, dgvData.Columns[i].Width);
                }
                // The file is written only when at least one width was collected, so an empty grid
                // does not wipe a saved layout.
                if (kv.HasItem()) //大于0才写文件.
                {
                    File.WriteAllText(file, JsonConvert.SerializeObject(kv), Encoding.UTF8);
                }
            };

            // Loading is set up only if a saved file exists when this method runs; a file first
            // written at closing is used the next time this is called.
            if (!File.Exists(file)) return;
            if (alreadyLoadConfig == null) alreadyLoadConfig = new Dictionary<int, bool>();

            // Widths are applied on the first DataBindingComplete for this grid's hash code only;
            // later rebinding keeps any widths the user changed.
            dgvData.DataBindingComplete += (s, e) =>
            {
                if (alreadyLoadConfig.ContainsKey(dgvData.GetHashCode())) return;
                alreadyLoadConfig.Add(dgvData.GetHashCode(), true);
                loadColumnsWidthConfig(dgvData, file);
            };
        }

        /// <summary>
        /// Hash codes of grids whose saved widths were already applied; static, so it lasts for the
        /// whole process and is created on first use.
        /// </summary>
        private static Dictionary<int, bool> alreadyLoadConfig;
        /// <summary>
        /// Reads the JSON map and applies each saved width to the visible column with the same
        /// header text; headers missing from the file keep their width.
        /// </summary>
        private static void loadColumnsWidthConfig(DataGridView dgvData, string file)
        {
            Dictionary<string, int> dic = null;
            var content = File.ReadAllText(file, Encoding.UTF8);
            // An empty file, or invalid JSON, which is logged and swallowed, leaves the grid
            // untouched.
            if (content.IsBlank()) return;
            try
            {
                dic = JsonConvert.DeserializeObject<Dictionary<string, int>>(content);
            }
            catch (Exception e)
            {
                ZrLog4Net.File.WriteException(e);
                return;
            }
            for (int i = 0; i < dgvData.Columns.Count; i++)
            {
                if (!dgvData.Columns[i].Visible || dgvData.Columns[i].HeaderText.IsBlank()) continue;
                if (dic.ContainsKey(dgvData.Columns[i].HeaderText)) dgvData.Columns[i].Width = dic[dgvData.Columns[i].HeaderText];
            }
        }
        #endregion

        #region 导出 DataGridView ExportForPageinfo

        /// <summary>
        /// Binds the button so each click runs the paged export for this form and grid, with prefix
        /// as the start of the file name.
        /// </summary>
        public static void BindingExportEvent(FormListBase form, ToolStripItem btn, DataGridView dgv, string prefix)
        {
            btn.Click += (s, e) => ExportForPageinfo(form, dgv, prefix);
        }

        /// <summary>
        /// Walks up the parent chain to the nearest FormListBase, returning null when none is
        /// found.
        /// </summary>
        private static FormListBase getForm(Control c)
        {
            if (c.Parent == null) return null;
            if (c.Parent is FormListBase) return c.Parent as FormListBase;
            return getForm(c.Parent);
        }
        /// <summary>
        /// 导出数据，对查询条件 PageInfo 没有进行克隆操作，
        /// 必须在 PageInfo OnePageCount 被设置为较大值后调用此方法。
        /// 导出 excel 行数限制：2003 为 65536,2007、2010 为 1048576
        /// </summary>
        /// <param name="form">FormListBase</param>
        /// <param name="dgv">DataGridView</param>
        /// <param name="prefix">导出文件的前缀</param>
        public static void ExportForPageinfo(FormListBase form, DataGridView dgv, string prefix)
        {
            // Missing form or grid throws; an empty grid only warns, so a query must have been run
            // first.
            if (form == null) throw new Exception("未知调用 ExportForPageinfo");
            if (dgv == null) throw new Exception($"{form.GetType().FullName} 调用 ExportForPageinfo 没有 DataGridView");
            if (dgv.Rows.Count == 0)
            {
                MsgShow.MsgWarm("请先查询数据。", "系统消息");
                return;
            }

            IQueryPaging pagingForm = form as IQueryPaging;
            if (pagingForm == null) throw new Exception($"{form.GetType().FullName} 没有实现接口 IQueryPaging");
            PageInfo pageInfo = pagingForm.GetPageInfo();
            if (pageInfo == null) return;
            // When the user has chosen an order by header click, it replaces the query's order so
            // the export matches the screen.
            if (form.DataGridViewOrderColumnInfo != null && form.DataGridViewOrderColumnInfo.ColumnName.IsNotBlank()) pageInfo.OrderByFields = form.DataGridViewOrderColumnInfo.ToString();

            DbPage dbPage = new DbPage();
            // The full result is counted first; more than 65536 rows is refused before any data is
            // loaded.
            int total = dbPage.GetCountTotal(pageInfo);
            if (total > 65536)
            {
                MsgShow.MsgWarm("很抱歉，当前查询数据结果太多，系统允许导出最大行数为 65536，请缩小查询范围后再导出。", "系统消息");
                return;
            }

            // Since the count fits in 65536, one page of that size returns the whole result; the
            // caller's PageInfo is changed in place.
            pageInfo.OnePageCount = 65536;
            var dt = dbPage.GetDataTable(pageInfo);

            if (dt.NotHasRows())
            {
                MsgShow.MsgWarm("没有数据。", "系统消息");
                return;
            }

            // Forms implementing IExportExcelProcessColumn may reshape the table, for example
            // renaming or converting columns, before it is aligned with the grid.
            if (form is IExportExcelProcessColumn)
            {
                (form as IExportExcelProcessColumn).ExportExcelProcessColumn(dt);
            }

            SetDataTableOrdinalAndRemoveHiddenColumn(dt, dgv);
            // If the table's default view is sorted, that sorted copy is exported instead of the
            // raw row order.
            if (dt.DefaultView.Sort.IsNotBlank()) dt = dt.DefaultView.ToTable();
            string defaultName = $"{prefix}-{DateTime.Now.ToZryyyyMMdd_HHmmss()}";
            // One form type, identified by its full type name, whose data has a groupid column,
            // gets the custom merged layout; all others use the plain export.
            if (form.GetType().FullName == "FenmeFen.Charge.FormCharge" && dt.Columns.Contains("groupid"))
                ExportForPageinfoForCharge(dt, defaultName);
            else
                ExportDataTableToExcel(dt, defaultName);
        }
        /// <summary>
        /// 导出界面：结算.结算管理 的数据(自定义导出)
        /// </summary>
        private static void ExportForPageinfoForCharge(DataTable dt, string defaultFileName)
        {
            //将检测参数数量和检测参数单价放到"检测参数"后面
            int index = dt.Columns.IndexOf("检测参数");
            // These two columns must exist, or the indexer returns null and the call throws; they
            // are placed right after 检测参数, in that order.
            dt.Columns["检测参数数量"].SetOrdinal(index + 1);
            dt.Columns["检测参数单价"].SetOrdinal(index + 2);
            // ToTable takes a fresh copy in the current view order for the export.
            DataTable dtNew = dt.DefaultView.ToTable();


            ExportDataTableToExcel(dtNew, (rowCount, columnCount, book) =>
            {
                // Freezes panes at the first row and column, keeping the header row and first
                // column visible while scrolling.
                book.Worksheets[0].FreezePanes(1, 1, 1, columnCount);

                //基本检查，个别检查项目
                List<int> lstColIndex = new List<int>();
                // Columns that vary within a group stay unmerged; every other column index, up to
                // the value of columnCount, is merged per group.
                for (int i = 0; i <= columnCount; i++)
                {
                    string header = book.Worksheets[0].Cells[0, i].Value.ToString();
                    if (header == "检测参数单价" || header == "检测参数数量" || header == "检测参数" || header == "GroupID")
                        continue;
                    lstColIndex.Add(i);
                }


                // Maps a group's first row to its row count, filled only for groups of two or more
                // rows.
                Dictionary<int, int> dicRowIndex = new Dictionary<int, int>();
                for (int i = 1; i <= rowCount; i++)
                {
                    //获取CspCode
                    string cspCode = book.Worksheets[0].Cells[i, columnCount].Value.ObjectToString();
                    // The value in column index columnCount is the grouping key; the first blank
                    // key ends the scan.
                    if (cspCode.IsBlank()) break;
                    int mergeCount = 1;//需要合并的行数
                    int sourceIndex = i;//合并起点行

                    // Example: keys in rows 1 to 4 are A, A, A, B; from row 1 the loop advances to
                    // row 3, mergeCount becomes 3 and entry 1→3 is stored; i is set to 3 and the
                    // for step moves on to row 4.
                    while (i < rowCount && cspCode == book.Worksheets[0].Cells[i + 1, columnCount].Value.ObjectToString())
                    {
                        i++;
                        mergeCount++;
                    }
                    if (mergeCount > 1)
                        dicRowIndex.Add(sourceIndex, mergeCount);
                    System.Diagnostics.Debug.WriteLine(cspCode);
                    i = sourceIndex + mergeCount - 1;
                }
                // A copy of the first cell's style, centered vertically and wrapped, is applied to
                // each merged block so the shared value sits in the middle.
                var style = book.Worksheets[0].Cells[0, 0].GetStyle();
                style.VerticalAlignment = Aspose.Cells.TextAlignmentType.Center;
                style.IsTextWrapped = true;

                foreach (var item in dicRowIndex)
                {
                    foreach (var colIndex in lstColIndex)
                    {
                        // Merges the group's rows in one column at a time, leaving the excluded
                        // columns cell by cell.
                        book.Worksheets[0].Cells.Merge(item.Key, colIndex, item.Value, 1);
                        book.Worksheets[0].Cells[item.Key, colIndex].SetStyle(style);
                    }
                }

                // The grouping key column is deleted only after all merges, since the scan above
                // reads it.
                book.Worksheets[0].Cells.DeleteColumn(columnCount);
            }, defaultFileName);
        }
        #endregion


    }



}
