/*
 * Converts WinForms DataGridView contents and DataTables into Aspose.Cells workbooks, reads Excel
 * files back into DataTables, and fills two fixed report layouts. Each export builds a workbook in
 * memory through a toWorkbook overload, createWorkbook or ReportWorkbook, then saves it to the
 * given path. Most layouts put headers in sheet row 0 and data from row 1 on, and the public
 * export methods return true once Save returns. Cell values mostly pass through toOutputString,
 * which turns booleans into "是"/"否" and empty values into empty strings. Imports treat row 0 of a
 * sheet as column names and the rows below it as data.
 */
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
namespace BRARITOR.Base.CommonFunctions
{
    public class ExcelImportExport //Excel文件导入导出类
    {
        /// <summary>
        /// Used only by columnIndexToChar to turn letter codes into column letters.
        /// </summary>
        System.Text.ASCIIEncoding asciiEncoding;
        public ExcelImportExport()
        {
            asciiEncoding = new System.Text.ASCIIEncoding();
        }
        /// <summary>
        /// Writes the grid to fileName in the format Aspose picks from the path's extension. It
        /// uses the four-argument toWorkbook, which can colour row backgrounds but not fonts, and
        /// does not wrap text.
        /// </summary>
        public bool ExportDataGridView(DataGridView dgv, string fileName, bool IsDisplayBackgroundColor, bool isUsingFormattedValuer = false)//从datagridview导出文件
        {
            int lastRow;
            Workbook workbook = toWorkbook(dgv, out lastRow, IsDisplayBackgroundColor, isUsingFormattedValuer);
            workbook.Save(fileName);
            return true;
        }

        /// <summary>
        /// This variant can also copy each cell's fore colour and turn on text wrapping for every
        /// data cell.
        /// </summary>
        public bool ExportDataGridView(DataGridView dgv, string fileName, bool IsDisplayBackgroundColor, bool isUsingFormattedValuer, bool isDisplayRowForeColor, bool isTextWrapped)//从datagridview导出文件
        {
            int lastRow;
            Workbook workbook = toWorkbook(dgv, out lastRow, IsDisplayBackgroundColor, isUsingFormattedValuer, isDisplayRowForeColor, isTextWrapped);
            workbook.Save(fileName);
            return true;
        }

        /// <summary>
        /// Writes each table to its own sheet, named by its key, in the dictionary's enumeration
        /// order. The first table goes into the workbook's default sheet. Each later table goes
        /// into a sheet added just before it is filled, because the DataTable overload always
        /// writes to the last sheet. An empty dictionary throws at names[0].
        /// </summary>
        public bool ExportMulDataTable(Dictionary<string, DataTable> DicDt, string fileName)//导出多个Table进sheet
        {
            List<string> names = new List<string>(DicDt.Keys);
            int lastRow0;
            Workbook workbook = new Workbook();
            toWorkbook(workbook, DicDt[names[0]], names[0], out lastRow0);
            if (DicDt.Count > 1)
            {
                for (int i = 1; i < names.Count; i++)
                {
                    workbook.Worksheets.Add(names[i]);
                    var worksheet = toWorkbook(workbook, DicDt[names[i]], names[i], out lastRow0);
                }
            }
            workbook.Save(fileName);
            return true;
        }

        /// <summary>
        /// Exports the grid, then adds one formula per dictionary entry below the data. Each key is
        /// a zero-based sheet column index counted after hidden columns are dropped, and each value
        /// is a function name. Entries keyed -1 are skipped.
        /// </summary>
        public bool ExportDataGridViewWithFormula(DataGridView dgv, string fileName, Dictionary<int, string> formula)//从datagridview导出文件
        {
            int lastRow;
            Workbook workbook = toWorkbook(dgv, out lastRow);
            if (formula != null && formula.Count > 0)
            {
                foreach (KeyValuePair<int, string> d in formula)
                {
                    if (d.Key == -1) continue;
                    // Key 27 gives "AB" (see columnIndexToChar).
                    string c = columnIndexToChar(d.Key);
                    // Writes one total row under the data, e.g. key 2, value "SUM", lastRow 11
                    // puts "SUM(C2:C11)" into C12. The colon makes this a range covering every data
                    // cell.
                    workbook.Worksheets[0].Cells[string.Format("{0}{1}", c, lastRow + 1)].Formula = string.Format("{0}({1}{2}:{1}{3})", d.Value, c, 2, lastRow);
                }
            }
            workbook.Save(fileName);
            return true;
        }

        /// <summary>
        /// Unlike the toWorkbook overloads, this writes raw DataTable values, so numbers and dates
        /// stay typed and the number formats below apply. Decimal columns get two decimals.
        /// DateTime columns get a date format, with the time added when the column Caption ends
        /// with "时间". Both dictionaries serve as lookup sets of column indexes, and the bool in
        /// date records which of the two formats to use.
        /// </summary>
        private Workbook createWorkbook(DataTable dt)
        {
            Workbook workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets[0];
            sheet.Cells.StandardHeight = 22;
            Dictionary<int, bool> money = new Dictionary<int, bool>();
            Dictionary<int, bool> date = new Dictionary<int, bool>();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                sheet.Cells[0, i].Value = dt.Columns[i].ColumnName;
                if (dt.Columns[i].DataType == typeof(decimal))
                    money.Add(i, false);
                else if (dt.Columns[i].DataType == typeof(DateTime))
                    date.Add(i, dt.Columns[i].Caption.EndsWith("时间"));
            }
            // Sheet row i holds table row i - 1, because row 0 holds the column names.
            for (int i = 1; i < dt.Rows.Count + 1; i++)
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    sheet.Cells[i, j].Value = dt.Rows[i - 1][j];
                    if (money.ContainsKey(j))
                    {
                        Style style = sheet.Cells[i, j].GetStyle();
                        style.Custom = "#0.00";
                        sheet.Cells[i, j].SetStyle(style);
                    }
                    else if (date.ContainsKey(j))
                    {
                        var style = sheet.Cells[i, j].GetStyle();
                        if (date[j])
                        { style.Custom = "yyyy-MM-dd HH:mm:sss"; }
                        else { style.Custom = "yyyy-MM-dd"; }
                        sheet.Cells[i, j].SetStyle(style);
                    }
                }
            return workbook;
        }
        /// <summary>
        /// Saves the typed export built by createWorkbook.
        /// </summary>
        public bool ExportDataTable(DataTable dt, string fileName)//从DataTable导出文件
        {
            Workbook workbook = createWorkbook(dt);
            workbook.Save(fileName);
            return true;
        }
        /// <summary>
        /// The callback runs before saving, so it can still change the workbook. It receives the
        /// last used row and column indexes: 10 data rows and 4 columns give 10 and 3. A null
        /// callback throws NullReferenceException.
        /// </summary>
        public bool ExportDataTable(DataTable dt, string fileName, Action<int, int, Workbook> exportDoneEvent)//从DataTable导出文件
        {
            Workbook workbook = createWorkbook(dt);
            exportDoneEvent.Invoke(workbook.Worksheets[0].Cells.MaxRow, workbook.Worksheets[0].Cells.MaxColumn, workbook);
            workbook.Save(fileName);
            return true;
        }
        /// <summary>
        /// Builds one sheet from the grid. Hidden columns, and a first column named "选择", are left
        /// out, and the rest are packed left with currCol so the sheet columns have no gaps.
        /// lastRowIndex ends as the grid row count plus one, which is the last data row as a
        /// 1-based Excel row number; the formula export relies on this.
        /// </summary>
        private Workbook toWorkbook(DataGridView dgv, out int lastRowIndex, bool isDisplayBackgroundColor, bool isUsingFormattedValuer, bool isDisplayRowForeColor, bool isTextWrapped)
        {
            Workbook workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets[0];
            sheet.Cells.StandardHeight = 22;
            int currCol = 0;
            int i;
            for (i = 0; i < dgv.Columns.Count; i++)
            {
                if (!dgv.Columns[i].Visible || (dgv.Columns[i].Index == 0 && dgv.Columns[i].Name == "选择"))
                    continue;
                sheet.Cells[0, currCol].Value = dgv.Columns[i].HeaderText;
                currCol++;
            }
            i = 1;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                currCol = 0;
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (!dgv.Columns[j].Visible || (dgv.Columns[j].Index == 0 && dgv.Columns[j].Name == "选择"))
                        continue;
                    // FormattedValue writes what the grid displays; otherwise the raw value goes
                    // through toOutputString.
                    if (isUsingFormattedValuer)
                        sheet.Cells[i, currCol].Value = dgv.Rows[i - 1].Cells[j].FormattedValue;
                    else
                        sheet.Cells[i, currCol].Value = toOutputString(dgv.Rows[i - 1].Cells[j].Value);
                    if (isTextWrapped)
                    {
                        Style style = sheet.Cells[i, currCol].GetStyle();
                        style.IsTextWrapped = true;
                        sheet.Cells[i, currCol].SetStyle(style);
                    }
                    if (isDisplayBackgroundColor)
                    {
                        // Rows with no back colour set are skipped, since an unset Color reports
                        // the name "0".
                        if (row.DefaultCellStyle.BackColor.Name != "0")
                        {
                            Style style = sheet.Cells[i, currCol].GetStyle();
                            style.Pattern = BackgroundType.Solid;
                            style.ForegroundColor = row.DefaultCellStyle.BackColor;
                            sheet.Cells[i, currCol].SetStyle(style);
                        }
                    }
                    if (isDisplayRowForeColor)
                    {
                        // Cells with no fore colour set are skipped for the same reason.
                        if (row.Cells[j].Style.ForeColor.Name != "0")
                        {
                            Style style = sheet.Cells[i, currCol].GetStyle();
                            style.Font.Color = row.Cells[j].Style.ForeColor;
                            sheet.Cells[i, currCol].SetStyle(style);
                        }
                    }
                    currCol++;
                }
                i++;
            }
            lastRowIndex = i;
            return workbook;
        }

        /// <summary>
        /// Same layout and lastRowIndex as the six-argument overload, without fore colour or
        /// wrapping.
        /// </summary>
        private Workbook toWorkbook(DataGridView dgv, out int lastRowIndex, bool isDisplayBackgroundColor = false, bool isUsingFormattedValuer = false)
        {
            Workbook workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets[0];
            sheet.Cells.StandardHeight = 22;
            int currCol = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (!dgv.Columns[i].Visible || (dgv.Columns[i].Index == 0 && dgv.Columns[i].Name == "选择"))
                    continue;
                sheet.Cells[0, currCol].Value = dgv.Columns[i].HeaderText;
                currCol++;
            }
            int rowIndex = 1;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                currCol = 0;
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (!dgv.Columns[j].Visible || (dgv.Columns[j].Index == 0 && dgv.Columns[j].Name == "选择"))
                        continue;
                    if (isUsingFormattedValuer)
                        sheet.Cells[rowIndex, currCol].Value = dgv.Rows[rowIndex - 1].Cells[j].FormattedValue;
                    else
                        sheet.Cells[rowIndex, currCol].Value = toOutputString(dgv.Rows[rowIndex - 1].Cells[j].Value);
                    if (isDisplayBackgroundColor)
                    {
                        if (row.DefaultCellStyle.BackColor.Name != "0")
                        {
                            Style style = sheet.Cells[rowIndex, currCol].GetStyle();
                            style.Pattern = BackgroundType.Solid;
                            style.ForegroundColor = row.DefaultCellStyle.BackColor;
                            sheet.Cells[rowIndex, currCol].SetStyle(style);
                        }
                    }
                    currCol++;
                }
                rowIndex++;
            }
            lastRowIndex = rowIndex;
            return workbook;
        }
        /// <summary>
        /// Writes every column of the table, with headers in row 0 and values below them through
        /// toOutputString. lastRowIndex is the row count plus one.
        /// </summary>
        private Workbook toWorkbook(DataTable dt, out int lastRowIndex)
        {
            Workbook workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets[0];
            sheet.Cells.StandardHeight = 22;
            int currCol = 0;
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                sheet.Cells[0, currCol].Value = dt.Columns[j].ColumnName;
                currCol++;
            }
            int rowIndex = 1;
            foreach (DataRow row in dt.Rows)
            {
                currCol = 0;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    sheet.Cells[rowIndex, currCol].Value = toOutputString(dt.Rows[rowIndex - 1][j]);
                    currCol++;
                }
                rowIndex++;
            }
            lastRowIndex = rowIndex;
            return workbook;
        }

        /// <summary>
        /// Fills the last sheet of an existing workbook from the grid, skipping only hidden
        /// columns, and returns that sheet.
        /// </summary>
        private Worksheet toWorkbook(Workbook workbook, DataGridView dgv, out int lastRowIndex)
        {
            Worksheet sheet = workbook.Worksheets[workbook.Worksheets.Count - 1];
            sheet.Cells.StandardHeight = 22;
            int currCol = 0;
            int i;
            for (i = 0; i < dgv.Columns.Count; i++)
            {
                if (!dgv.Columns[i].Visible)
                    continue;
                sheet.Cells[0, currCol].Value = dgv.Columns[i].HeaderText;
                currCol++;
            }
            i = 1;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                currCol = 0;
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (!dgv.Columns[j].Visible)
                        continue;
                    sheet.Cells[i, currCol].Value = toOutputString(dgv.Rows[i - 1].Cells[j].Value);
                    currCol++;
                }
                i++;
            }
            lastRowIndex = i;
            return sheet;
        }

        /// <summary>
        /// Fills the workbook's last sheet, renames it to SheetName, and sets a standard row height
        /// of 22 and width of 20. Callers must add the target sheet before calling.
        /// </summary>
        private Worksheet toWorkbook(Workbook workbook, DataTable dt, string SheetName, out int lastRowIndex)
        {
            Worksheet sheet = workbook.Worksheets[workbook.Worksheets.Count - 1];
            sheet.Cells.StandardHeight = 22;
            sheet.Cells.StandardWidth = 20;
            sheet.Name = SheetName;
            int currCol = 0;
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                sheet.Cells[0, currCol].Value = dt.Columns[j].ColumnName;
                currCol++;
            }
            int rowIndex = 1;
            foreach (DataRow row in dt.Rows)
            {
                currCol = 0;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    sheet.Cells[rowIndex, currCol].Value = toOutputString(dt.Rows[rowIndex - 1][j]);
                    currCol++;
                }
                rowIndex++;
            }
            lastRowIndex = rowIndex;
            return sheet;
        }
        /// <summary>
        /// Null values and anything whose text is empty, DBNull included, become "". Booleans
        /// become "是" or "否". DateTime goes through ObjectToDateString, int through ObjectToInt,
        /// and double or decimal through ObjectToDecimal. Everything else becomes its ToString
        /// text.
        /// </summary>
        private object toOutputString(object obj)
        {
            if (obj == null || string.IsNullOrEmpty(obj.ToString())) return "";
            else if (obj is bool)
            {
                return obj.ToString().ToLower() == "true" ? "是" : "否";
            }
            else if (obj is DateTime)
            {
                return Extend.ObjectToDateString(obj);
            }
            else if (obj is int) return Extend.ObjectToInt(obj);
            else if (obj is double || obj is decimal)
            {
                return Extend.ObjectToDecimal(obj);
            }
            return obj.ToString();
        }
        /// <summary>
        /// Turns a zero-based column index into letters: 0 to 25 give A to Z, and 26 to 701 give
        /// two letters. For example, 27 gives first 1 and second 1, so "AB", and 701 gives "ZZ".
        /// Larger indexes return the text "超出范围" instead of letters.
        /// </summary>
        private string columnIndexToChar(int columnIndex)
        {
            if (columnIndex > 701)
                return "超出范围";
            if (columnIndex < 26)
                return asciiEncoding.GetString(new byte[] { (byte)(columnIndex + 65) });
            else
            {
                //先转成26进制
                int first = columnIndex / 26;
                int second = columnIndex - first * 26;
                // first is at least 1 here, so subtracting 1 maps 1 to A; 26 gives "AA".
                string f = asciiEncoding.GetString(new byte[] { (byte)(first + 65 - 1) });
                return string.Format("{0}{1}", f, asciiEncoding.GetString(new byte[] { (byte)(second + 65) }));
            }
        }

        /// <summary>
        /// Excel导入
        /// </summary>
        /// <param name="fileName"></param>
        public DataTable ImportExcel(string fileName)
        {
            // Reads only the first sheet; a workbook with no sheets gives null.
            Workbook wk = new Workbook(fileName);
            if (wk.Worksheets.Count == 0)
            {
                return null;
            }
            Aspose.Cells.Cells cells = wk.Worksheets[0].Cells;
            // Exports MaxDataRow rows starting at sheet row 1, which covers rows 1 to MaxDataRow.
            // MaxColumn + 1 is the column count because MaxColumn is zero-based. Row 0 is left out
            // of the data and supplies the names below.
            DataTable myTable = cells.ExportDataTable(1, 0, cells.MaxDataRow, cells.MaxColumn + 1);
            // Non-blank header texts, trimmed, replace the default column names; blank headers
            // keep the default. Two equal header texts make the rename throw
            // DuplicateNameException.
            for (int i = 0; i < myTable.Columns.Count; i++)
            {
                if (!string.IsNullOrEmpty(cells[0, i].StringValue))
                    myTable.Columns[i].ColumnName = cells[0, i].StringValue.Trim();
            }
            return myTable;
        }

        /// <summary>
        /// Reads every sheet into a table keyed by sheet name, in sheet order, with the same header
        /// handling as ImportExcel. Sheets with no data are left out, so the result can be empty.
        /// It is null only when the workbook has no sheets.
        /// </summary>
        public Dictionary<string, DataTable> ImportExcels(string fileName)
        {
            string sname = null;
            try
            {
                Workbook wk = new Workbook(fileName);
                if (wk.Worksheets.Count == 0) return null;
                var collect = new Dictionary<string, DataTable>();
                for (int i = 0; i < wk.Worksheets.Count; i++)
                {
                    // Set before each sheet is read, so the message below names the sheet that
                    // failed.
                    sname = wk.Worksheets[i].Name;
                    Aspose.Cells.Cells cells = wk.Worksheets[i].Cells;
                    if (cells.MaxDataRow == -1 || cells.MaxColumn == -1) continue;
                    DataTable myTable = cells.ExportDataTable(1, 0, cells.MaxDataRow, cells.MaxColumn + 1);
                    for (int j = 0; j < myTable.Columns.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(cells[0, j].StringValue))
                            myTable.Columns[j].ColumnName = cells[0, j].StringValue.Trim();
                    }
                    collect.Add(wk.Worksheets[i].Name, myTable);
                }
                return collect;
            }
            catch (Exception ex)
            {
                // Shows a message box naming the sheet, then rethrows, so callers still receive
                // the exception.
                MessageBox.Show("页:" + sname + "读取异常");
                throw ex;
            }
        }

        /// <summary>
        ///报告类excel导出
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ExportReport(DataGridView dgv, string sourceName, string fileName)
        {
            // Builds the fixed ledger layout from the grid and saves it to fileName.
            int lastRow;
            Workbook workbook = ReportWorkbook(dgv, out lastRow, sourceName);
            workbook.Save(fileName);
            return true;
        }
        /// <summary>
        ///excel 列宽自适应
        /// </summary>
        private void setColumnWithAuto(Worksheet sheet)
        {
            // Fits each used column to its content over rows 0 to MaxRow, then widens each by 30
            // pixels as padding.
            Aspose.Cells.Cells cell = sheet.Cells;
            int columnCnt = cell.MaxColumn;//得到列总数
            int rowCnt = cell.MaxRow;//得到行总数
            for (int i = 0; i <= columnCnt; i++)
            {
                sheet.AutoFitColumn(i, 0, rowCnt);

            }
            for (int j = 0; j <= columnCnt; j++)
            {
                int width = cell.GetColumnWidthPixel(j) + 30;
                cell.SetColumnWidthPixel(j, width);
            }
        }
        /// <summary>
        /// Lays out a fixed seven-column ledger. Row 0 is a merged, bold, centred title across
        /// columns 0 to 6, row 1 holds the column titles, and data starts at row 2. Grid cells are
        /// read by fixed index (6, 4, 8, 3, 5 and 18 into sheet columns 0 to 4 and 6), so the grid
        /// needs at least 19 columns, and sheet column 5 stays empty. lastRowIndex is the grid row
        /// count, not a sheet row.
        /// </summary>
        private Workbook ReportWorkbook(DataGridView dgv, out int lastRowIndex, string fileName)
        {
            Workbook workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets[0];
            //合并第一行的前7列
            sheet.Cells.Merge(0, 0, 1, 7);
            // A height of 50 leaves room for the two-line title.
            sheet.Cells.SetRowHeight(0, 50);
            //实例化一个样式对象
            Style style1 = workbook.CreateStyle();
            //设置单元格内容水平居中
            style1.HorizontalAlignment = TextAlignmentType.Center;

            //设置字体名称
            style1.Font.Name = "宋体";
            //设置字体高度
            style1.Font.Size = 14;
            //设置粗体字
            style1.Font.IsBold = true;

            //取消边框
            style1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.None;
            style1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.None;
            style1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.None;
            style1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.None;

            // The style is applied to all seven merged cells so the whole title area shares the
            // font and has no borders.
            for (int j = 0; j < 7; j++)
            {
                sheet.Cells[0, j].SetStyle(style1);
            }
            // 样式设置完毕---------------------------------------------
            sheet.Cells[0, 0].Value = "星   河   实   验   室 \r\n 委  托  检  测  台  帐";
            for (int rowIndex = 0; rowIndex < 8; rowIndex++)
            {
                sheet.Cells[1, 0].Value = "工程名称";
                sheet.Cells[1, 1].Value = "委托单位";
                sheet.Cells[1, 2].Value = "报告编号";
                sheet.Cells[1, 3].Value = "委托日期";
                sheet.Cells[1, 4].Value = "委托人";
                sheet.Cells[1, 5].Value = "收件人";
                sheet.Cells[1, 6].Value = "领取日期";
            }
            int rowIndexs = 0;
            for (; rowIndexs < dgv.Rows.Count; rowIndexs++)
            {
                sheet.Cells[2 + rowIndexs, 0].Value = toOutputString(dgv.Rows[rowIndexs].Cells[6].Value);
                sheet.Cells[2 + rowIndexs, 1].Value = toOutputString(dgv.Rows[rowIndexs].Cells[4].Value);
                sheet.Cells[2 + rowIndexs, 2].Value = toOutputString(dgv.Rows[rowIndexs].Cells[8].Value);
                sheet.Cells[2 + rowIndexs, 3].Value = toOutputString(dgv.Rows[rowIndexs].Cells[3].Value);
                sheet.Cells[2 + rowIndexs, 4].Value = toOutputString(dgv.Rows[rowIndexs].Cells[5].Value);
                sheet.Cells[2 + rowIndexs, 6].Value = toOutputString(dgv.Rows[rowIndexs].Cells[18].Value);
            }
            lastRowIndex = rowIndexs;

            setColumnWithAuto(sheet);

            return workbook;
        }

        /// <summary>
        /// Fills the template at fileName in place. Only the first worksheet is written, because
        /// the loop breaks after it, starting at row 3 (the fourth row). Each table row gives the
        /// 报告编号 value, the 报告日期 value, the first four characters of that date text, and a fixed
        /// "是". The table needs both columns, and a date text shorter than four characters throws
        /// in Substring. An empty table leaves the file's content unchanged.
        /// </summary>
        public void ExportTestReportModule(DataTable dt, string fileName)
        {
            using (Workbook workbook = new Workbook(fileName))
            {
                foreach (Worksheet worksheet in workbook.Worksheets)
                {
                    int row = 3;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        worksheet.Cells[row, 0].Value = dt.Rows[i]["报告编号"].ToString();
                        worksheet.Cells[row, 1].Value = dt.Rows[i]["报告日期"].ToString();
                        worksheet.Cells[row, 2].Value = dt.Rows[i]["报告日期"].ToString().Substring(0, 4);
                        worksheet.Cells[row, 3].Value = "是";
                        row++;
                    }
                    break;
                }
                workbook.Save(fileName);
            }
        }

    }
}
