/*
 * Fills the report and record spreadsheets of a test from data. Bracketed tags in cell notes, such
 * as [name] or [name@@2], are resolved against sample rows, bookmark definitions, custom control
 * items and cell formats, and the resulting text is written into cell values. LoadSpreadData walks
 * one sheet and calls getSplitCellValue for each tag. ShowValueChange re-applies UI values for one
 * sample using the ReportSheetInfo kept in each sheet's Tag. writeNote and readNote snapshot and
 * restore notes, getDataFromRecord copies tagged values from the record workbook to the report,
 * and getSaveSqlAddition saves the workbook and collects its SQL.
 */
using ZrCHKCommonXls.BLL;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrCheckParameterTable;
using ZrReport;
using ZrReportCommon;
using ZrUserFormBase;
using ZrXlsControl;

namespace ZrCHKCommonXls
{
    public class BllProcessUI
    {
        private string zrCode, sampleCode, nowAgeDay, trustID;
        /// <summary>
        /// Built from zrCode in the constructor; it supplies field values and the placeholder text
        /// returned when a tag has no value.
        /// </summary>
        private BookmarkGetValue BookmarkGetValue;
        /// <summary>
        /// Replaced by the constructor argument, which may be null; getSplitCellValue checks for
        /// null before reading the "报告" or "记录表" entry.
        /// </summary>
        private Dictionary<string, List<CellFormatItem>> dicCellFormat = new Dictionary<string, List<CellFormatItem>>();

        private BllReportXls BllReportXls = new BllReportXls();

        public BllProcessUI(string TrustID, string ZrCode, string SampleCode, string NowAgeDay, Dictionary<string, List<CellFormatItem>> DicCellFormat)
        {
            trustID = TrustID;
            zrCode = ZrCode;
            sampleCode = SampleCode;
            nowAgeDay = NowAgeDay;
            BookmarkGetValue = new BookmarkGetValue(zrCode, ApplicationData.FC1);
            dicCellFormat = DicCellFormat;
        }


        /// <summary>
        /// Saves the current workbook as OOXML into the temporary folder, named item + "报告"
        /// (report) or "记录表" (record sheet) + reportID. It then lets the user pick a destination
        /// and copies the file there. Example: item "X", report, ID "R1" gives "X报告R1.xlsx" when
        /// the temporary path ends in .xlsx.
        /// </summary>
        public void downloadReport(bool isReport, UCExcel ucExcel, string currentItem, string reportID)
        {
            string fileType = isReport ? "报告" : "记录表";
            string tempPath = ReportTool.GetNewExcelXlsxFilePath(null);
            // Only the file name changes; the folder and extension of the generated temporary path
            // are kept.
            tempPath = Path.Combine(System.IO.Path.GetDirectoryName(tempPath), currentItem + fileType + reportID + Path.GetExtension(tempPath));
            ucExcel.FpSpread1.SaveExcel(tempPath, ExcelSaveFlags.UseOOXMLFormat);
            if (string.IsNullOrEmpty(tempPath))
            {
                MsgShow.MsgWarm("没有获取到文件，请确认已经上传过文件，否则请联系管理员。", "系统消息");
            }
            else
            {
                var saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = Path.GetFileName(tempPath);
                saveFileDialog.Filter = fileType + "附件|" + Path.GetExtension(tempPath);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The copy overwrites any existing file with that name, and the temporary file
                    // stays where it is.
                    File.Copy(tempPath, saveFileDialog.FileName, true);
                    Helper.ExportDoneAndOpenFolder(saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Maps each parameter key to its input value for the current test and sample. On duplicate
        /// keys the first entry wins, and a null or empty list gives an empty dictionary.
        /// </summary>
        public Dictionary<string, string> getCheckParameterData()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            List<CheckParameterDTO> list = ZrCheckParameterTableFactory.CreateInstace().GetCheckParameterValueBySampleCode(zrCode, sampleCode, ApplicationData.FC1);
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    if (!dic.ContainsKey(item.ParameterKey))
                    {
                        dic.Add(item.ParameterKey, item.InputValue);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// Lets the user pick sheets by name and removes every sheet not picked; cancelling or a
        /// null selection leaves the workbook unchanged.
        /// </summary>
        public void selectSheet(UCExcel ucExcel)
        {
            List<string> ListAllSheetName = new List<string>();
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                ListAllSheetName.Add(ucExcel.FpSpread1.Sheets[i].SheetName);
            }
            FormSelectExcelSheet frm = new FormSelectExcelSheet(ListAllSheetName);
            var result = frm.ShowDialog();
            if (result == DialogResult.Cancel) return;

            if (frm.ListSelect == null) return;
            // Removes sheets from the last index down, so that removing one does not shift the
            // indexes still to be visited.
            for (int i = ucExcel.FpSpread1.Sheets.Count - 1; i >= 0; i--)
            {
                if (!frm.ListSelect.Contains(ucExcel.FpSpread1.Sheets[i].SheetName))
                {
                    ucExcel.FpSpread1.Sheets.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Resolves one tag text, without its brackets, to display text. Item1 tells the caller
        /// whether to substitute Item2 into the note. isExistField turns false only when the
        /// bookmark helper reports the field as missing. Fixed tags for page number, page count and
        /// sample group count are answered first.
        /// </summary>
        public Tuple<bool, string> getSplitCellValue(int currentDataIndex, Dictionary<string, CtrlItem> DictAllCustomCtrlItem, DataTable dtAllSampleData, DataTable reportBookMark, string note, int SheetIndex, int SheetGuidIndex, int allSampleCount, int SampleCount, int PageCount, bool isReport, out bool isExistField)
        {
            isExistField = true;
            #region 标签类型

            /*死数据，此功能有限使用*/
            if (note == "页码")
            {
                // Page numbers are 1-based: sheet index 0 prints 1.
                return new Tuple<bool, string>(true, (SheetIndex + 1).ToString());
            }
            else if (note == "页数")
            {
                return new Tuple<bool, string>(true, PageCount.ToString());
            }
            else if (note == "样品组数")
            {
                return new Tuple<bool, string>(true, allSampleCount.ToString());
            }

            /*动态数据*/
            string realNote = note;
            string GetFieldNote = realNote;
            string tagType = "0";
            string subString = "";
            string startString = "";
            string endString = "";
            string fullMark = "";
            int rowIndex = currentDataIndex;
            // A trailing "@@n" selects sample n of this sheet's group: rowIndex = SheetGuidIndex *
            // SampleCount + n - 1. For example, SheetGuidIndex 2, SampleCount 3 and "@@2" give row
            // 7. A non-numeric suffix keeps currentDataIndex as the row and leaves the suffix in
            // realNote.
            if (note.Contains("@@"))
            {
                int splitIndex = note.IndexOf("@@");
                string strNote = note.Substring(splitIndex, note.Length - splitIndex).Replace("@@", "");
                if (Regex.IsMatch(strNote, @"^\d*$"))
                {
                    rowIndex = SheetGuidIndex * SampleCount + Convert.ToInt32(strNote) - 1;
                    realNote = note.Replace("@@" + strNote, "");
                }
            }
            else
            {
                // Tags without "@@" always read the first sample row.
                rowIndex = 0;
            }

            // A row past the end of the data yields the placeholder with Item1 false, so the tag
            // is left unreplaced.
            if (!(rowIndex < dtAllSampleData.Rows.Count))
            {
                return new Tuple<bool, string>(false, BookmarkGetValue.GetNullValue(tagType));
            }
            else
            {
                // The age tag "龄期" returns nowAgeDay directly, without any data lookup.
                if (realNote == "龄期")
                {
                    return new Tuple<bool, string>(true, nowAgeDay);
                }
                else
                {
                    // Single quotes are doubled so the tag name stays a valid string literal in
                    // the DataTable.Select filter.
                    DataRow[] dataArr = reportBookMark.Select("TagName='" + realNote.Replace("'", "''") + "'");
                    if (dataArr != null && dataArr.Count() > 0)
                    {
                        // The first matching bookmark row supplies the source field and tag type;
                        // without a match, the tag name itself is used as the field.
                        GetFieldNote = Extend.ObjectToString(dataArr[0]["GetField"]);
                        tagType = Extend.ObjectToString(dataArr[0]["TagType"]);
                        if (GetFieldNote.Contains("@Day"))
                        {
                            GetFieldNote = GetFieldNote.Replace("@Day", nowAgeDay);
                        }
                    }
                    else
                    {
                        GetFieldNote = realNote;
                    }
                    // A custom control whose display text equals the tag overrides the bookmark
                    // field. Controls named C plus digits are read by their text, others by their
                    // name, and the control's format becomes the default format.
                    CtrlItem ci = DictAllCustomCtrlItem.Values.Where(i => i.FieldText == realNote).FirstOrDefault();
                    if (ci != null)
                    {
                        //此方式只可用于单页只有一组数据的报告
                        if (Regex.IsMatch(ci.FieldName, @"^C\d+$"))
                        {
                            GetFieldNote = ci.FieldText;
                        }
                        else
                        {
                            GetFieldNote = ci.FieldName;
                        }
                        if (GetFieldNote.Contains("@Day"))
                        {
                            GetFieldNote = GetFieldNote.Replace("@Day", nowAgeDay);
                        }
                        fullMark = Extend.ObjectToString(ci.DataFormat);
                    }
                    // A cell-format entry for the report or record sheet takes precedence over the
                    // control's format. It is matched on the full bracketed note, including any @@
                    // suffix.
                    if (dicCellFormat != null)
                    {
                        string tmpStr = isReport ? "报告" : "记录表";
                        if (dicCellFormat.ContainsKey(tmpStr))
                        {
                            var cellFormat = dicCellFormat[tmpStr].Where(n => n.FieldName == "[" + note + "]").FirstOrDefault();
                            if (cellFormat != null)
                            {
                                fullMark = cellFormat.DataFormat;
                            }
                        }
                    }
                    bool isNeedReFillBlank = false;
                    // subString, startString and endString are always empty here.
                    string valueTxt = BookmarkGetValue.GetValue(dtAllSampleData.Rows[rowIndex], realNote, tagType, GetFieldNote, subString, startString, endString, fullMark, out isNeedReFillBlank, nowAgeDay, ApplicationData.FC1);
                    // The helper signals a missing column with the text "不存在字段"; that case reports
                    // Item1 false and clears isExistField.
                    if (valueTxt == "不存在字段")
                    {
                        isExistField = false;
                        return new Tuple<bool, string>(false, BookmarkGetValue.GetNullValue(tagType));
                    }

                    // An empty value still counts as resolved, so the cell shows the placeholder
                    // instead of the tag.
                    if (string.IsNullOrEmpty(valueTxt))
                    {
                        return new Tuple<bool, string>(true, BookmarkGetValue.GetNullValue(tagType));
                    }
                    else
                    {
                        return new Tuple<bool, string>(true, valueTxt);
                    }
                }
            }
            #endregion
        }



        /// <summary>
        /// Pushes values from DicValue into the cells whose notes carry matching tags;
        /// dicAllUIValue is used only in the empty check. With currentDataIndex 0, every tagged
        /// sheet is processed. Otherwise only sheets whose ListSampleIndex holds that index are
        /// processed, and only notes containing "@@". Only cell values change; notes stay as they
        /// were, so the tags remain for later calls.
        /// </summary>
        public void ShowValueChange(int currentDataIndex, Dictionary<string, string> DicValue, Dictionary<string, string> dicAllUIValue, UCExcel ucExcel)
        {
            if (DicValue == null || dicAllUIValue.Count == 0) return;
            if (ucExcel == null) return;

            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {

                ReportSheetInfo datainfo = ucExcel.FpSpread1.Sheets[i].Tag as ReportSheetInfo;
                if (datainfo == null)
                {
                    continue;
                }
                if (currentDataIndex != 0 && !datainfo.ListSampleIndex.Contains(currentDataIndex))
                {
                    continue;
                }

                for (int j = 0; j < ucExcel.FpSpread1.Sheets[i].NonEmptyRowCount; j++)
                {
                    for (int k = 0; k < ucExcel.FpSpread1.Sheets[i].NonEmptyColumnCount; k++)
                    {
                        string note = Extend.NoteText(ucExcel.FpSpread1.Sheets[i].Cells[j, k]);

                        if (!string.IsNullOrEmpty(note))
                        {
                            if (currentDataIndex != 0 && !note.Contains("@@"))
                            {
                                continue;
                            }
                            Regex reg = new Regex(@"\[([\s\S]+?)\]");
                            // Equipment tags are filled from the "试验仪器" entry when DicValue has
                            // it; without that key, the note falls through to ordinary tag
                            // handling.
                            if (Regex.IsMatch(note, @"func_getMachine\(\d,\d\)") && DicValue.ContainsKey("试验仪器"))
                            {
                                ucExcel.FpSpread1.Sheets[i].Cells[j, k].Value = getMachineValue(DicValue["试验仪器"], note);
                            }
                            else
                            {
                                #region
                                if (i == 0)
                                {
                                    // These first-sheet tags are written to the log file whenever
                                    // they are met.
                                    if (note == "[样品编号@@1]" || note == "[样品编号@@2]" || note == "[接头型式@@1]" || note == "[接头型式@@2]" || note == "[样品组数]" || note == "[开始试验日期@@1]")
                                    {
                                        ZrLog4Net.File.WriteLine(note);
                                    }
                                }
                                #endregion
                                MatchCollection mc = reg.Matches(note);
                                if (mc.Count > 0)
                                {
                                    bool isNeedUpdateValue = false;
                                    for (int k2 = 0; k2 < mc.Count; k2++)
                                    {
                                        string tagText = mc[k2].Groups[0].Value;
                                        string tagName = mc[k2].Groups[1].Value;
                                        //如果是第一个数据，则将"@@1"去掉
                                        if (currentDataIndex == 0 && tagName.EndsWith("@@1") && datainfo.ListSampleIndex.Contains(currentDataIndex))
                                        {
                                            tagName = tagName.Replace("@@1", "");
                                        }
                                        //处理多数据信息标签替换
                                        else if (currentDataIndex != 0 && tagName.Contains("@@"))
                                        {
                                            for (int sheetSelIndex = 0; sheetSelIndex < datainfo.ListSampleIndex.Count; sheetSelIndex++)
                                            {
                                                if (datainfo.ListSampleIndex[sheetSelIndex] == currentDataIndex)
                                                {
                                                    if (tagName.EndsWith("@@" + (sheetSelIndex + 1)))
                                                    {
                                                        tagName = tagName.Replace("@@" + (sheetSelIndex + 1), "");
                                                    }
                                                }
                                            }
                                        }
                                        //这里要做数据替换
                                        if (!tagName.Contains("@@"))
                                        {
                                            Tuple<bool, string> sampleInfo = BllReportXls.getDataFromDic(DicValue, tagName);
                                            if (sampleInfo.Item1)
                                            {
                                                string val = sampleInfo.Item2;
                                                note = note.Replace(tagText, val);
                                                isNeedUpdateValue = true;
                                            }
                                        }
                                    }
                                    // The cell is written only if at least one tag was replaced;
                                    // an empty result becomes the placeholder text.
                                    if (isNeedUpdateValue)
                                    {
                                        if (string.IsNullOrEmpty(note))
                                        {
                                            note = BookmarkGetValue.GetNullValue("");
                                        }
                                        ucExcel.FpSpread1.Sheets[i].Cells[j, k].Value = note;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Prepares the workbook for storage and appends its save statements to SbSqlFront, with
        /// the matching parameter lists going to ListSqlParam, index by index. Light gray
        /// backgrounds become white and combo box cells become text cells before the workbook is
        /// saved to a temporary xlsx, so the stored file carries those changes. Always returns
        /// true.
        /// </summary>
        public bool getSaveSqlAddition(bool isReport, UCExcel ucExcel, ref List<string> SbSqlFront, ref List<List<SqlParameter>> ListSqlParam, string modelGuid, bool isNeedAdd)
        {
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                for (int j = 0; j < ucExcel.FpSpread1.Sheets[i].NonEmptyRowCount; j++)
                {
                    for (int k = 0; k < ucExcel.FpSpread1.Sheets[i].NonEmptyColumnCount; k++)
                    {
                        if (ucExcel.FpSpread1.Sheets[i].Cells[j, k].BackColor == Color.LightGray)
                        {
                            ucExcel.FpSpread1.Sheets[i].Cells[j, k].BackColor = Color.White;
                        }
                        //防止存入数据库是保错
                        if (ucExcel.FpSpread1.Sheets[i].Cells[j, k].CellType != null && ucExcel.FpSpread1.Sheets[i].Cells[j, k].CellType.ToString() == "ComboBoxCellType")
                        {
                            ucExcel.FpSpread1.Sheets[i].Cells[j, k].CellType = new TextCellType();
                        }
                    }
                }
            }



            string tempPath = ReportTool.GetNewExcelXlsxFilePath(null);
            ucExcel.FpSpread1.SaveExcel(tempPath, ExcelSaveFlags.UseOOXMLFormat);

            string sheetName = "";
            List<SheetGuidsJson> SheetGuids = new List<SheetGuidsJson>();
            // Builds one SheetGuidsJson per sheet. Sheets without a ReportSheetInfo tag get empty
            // names and settings and a sample count of 1; SheetGuid is not set here.
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                ReportSheetInfo info = ucExcel.FpSpread1.Sheets[i].Tag as ReportSheetInfo;
                SheetGuidsJson S = new SheetGuidsJson();
                S.SheetName = ucExcel.FpSpread1.Sheets[i].SheetName;
                S.RealSheetName = info == null ? "" : info.RealSheetName;
                S.SheetControlSetting = info == null ? "" : info.SheetControlSetting;
                S.SampleCount = info == null ? 1 : info.SampleCount;
                sheetName += "、" + ucExcel.FpSpread1.Sheets[i].SheetName;
                SheetGuids.Add(S);

            }
            // Names are joined with "、": sheets A and B give "、A、B", which is trimmed to "A、B".
            sheetName = sheetName.Trim('、');

            List<List<SqlParameter>> ListAllUpdateParam = new List<List<SqlParameter>>();
            List<string> list = BllReportXls.GetSampleReportDataXlsSql(tempPath, SheetGuids, isNeedAdd, trustID, nowAgeDay, zrCode, sheetName, modelGuid, ref ListAllUpdateParam, isReport);
            // The i-th statement is paired with the i-th parameter list returned through
            // ListAllUpdateParam.
            for (int i = 0; i < list.Count; i++)
            {
                SbSqlFront.Add(list[i]);
                ListSqlParam.Add(ListAllUpdateParam[i]);
            }

            return true;
        }

        /// <summary>
        /// Snapshots the note of every cell in each sheet's non-empty range, empty notes included.
        /// Notes are keyed by sheet name and then "row&amp;col", so row 3, column 5 gives
        /// "3&amp;5". Returns null when ucExcel is null. readNote uses the same keys to put the
        /// notes back.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> writeNote(UCExcel ucExcel)
        {
            Dictionary<string, Dictionary<string, string>> dicNote = new Dictionary<string, Dictionary<string, string>>();
            if (ucExcel == null) return null;

            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                for (int j = 0; j < ucExcel.FpSpread1.Sheets[i].NonEmptyRowCount; j++)
                {
                    for (int k = 0; k < ucExcel.FpSpread1.Sheets[i].NonEmptyColumnCount; k++)
                    {
                        string note = Extend.NoteText(ucExcel.FpSpread1.Sheets[i].Cells[j, k]);
                        string sheetName = ucExcel.FpSpread1.Sheets[i].SheetName;
                        if (!dicNote.ContainsKey(sheetName))
                        {
                            Dictionary<string, string> pos = new Dictionary<string, string>();
                            pos.Add(j + "&" + k, note);
                            dicNote.Add(sheetName, pos);
                        }
                        else
                        {
                            dicNote[sheetName].Add(j + "&" + k, note);
                        }
                    }
                }
            }
            return dicNote;
        }

        /// <summary>
        /// Restores notes captured by writeNote onto cells with the same sheet name and position,
        /// within the current non-empty range only. Positions without a stored entry keep their
        /// note.
        /// </summary>
        public void readNote(UCExcel ucExcel, Dictionary<string, Dictionary<string, string>> dicNote)
        {
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                for (int j = 0; j < ucExcel.FpSpread1.Sheets[i].NonEmptyRowCount; j++)
                {
                    for (int k = 0; k < ucExcel.FpSpread1.Sheets[i].NonEmptyColumnCount; k++)
                    {
                        string note = Extend.NoteText(ucExcel.FpSpread1.Sheets[i].Cells[j, k]);
                        string sheetName = ucExcel.FpSpread1.Sheets[i].SheetName;
                        string pos = j + "&" + k;
                        if (dicNote.ContainsKey(sheetName) && dicNote[sheetName].ContainsKey(pos))
                        {
                            Dictionary<string, string> dic = dicNote[sheetName];
                            ucExcel.FpSpread1.Sheets[i].Cells[j, k].Note = dic[pos];
                        }
                    }
                }
            }
        }

        #region 添加标签功能
        /// <summary>
        /// Copies values from the record workbook into the report workbook by matching cell notes.
        /// Notes already present in dicUIValue are skipped on both sides, and record notes must
        /// also pass IsCanQuotesFromRecord. Notes with "@@" are converted for currentDataIndex,
        /// using each sheet's group index and sample count, before matching.
        /// </summary>
        public void getDataFromRecord(UCExcel ucExcelRecord, UCExcel ucExcelReport, Dictionary<string, string> dicUIValue, int currentDataIndex)
        {
            Dictionary<string, string> dicTmp = new Dictionary<string, string>();

            UCExcel ucExcel = ucExcelRecord;
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                ReportSheetInfo datainfo = ucExcel.FpSpread1.Sheets[i].Tag as ReportSheetInfo;
                for (int j = 0; j < ucExcel.FpSpread1.Sheets[i].NonEmptyRowCount; j++)
                {
                    for (int k = 0; k < ucExcel.FpSpread1.Sheets[i].NonEmptyColumnCount; k++)
                    {
                        string note = Extend.NoteText(ucExcel.FpSpread1.Sheets[i].Cells[j, k]);
                        if (!string.IsNullOrEmpty(note) && !dicUIValue.ContainsKey(note) && BllReportXls.IsCanQuotesFromRecord(note))
                        {
                            if (note.Contains("@@") && datainfo != null)
                            {
                                note = BllReportXls.covertIndexToNote(currentDataIndex, datainfo.SheetGuidIndex, datainfo.SampleCount, note);
                            }
                            string val = Extend.ObjectToString(ucExcel.FpSpread1.Sheets[i].Cells[j, k].Value);
                            // When a note appears in several record cells, the first cell visited
                            // supplies the value.
                            if (!dicTmp.ContainsKey(note))
                            {
                                dicTmp.Add(note, Extend.ObjectToString(ucExcel.FpSpread1.Sheets[i].Cells[j, k].Value));
                            }
                        }
                    }
                }
            }

            ucExcel = ucExcelReport;
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                ReportSheetInfo datainfo = ucExcel.FpSpread1.Sheets[i].Tag as ReportSheetInfo;
                for (int j = 0; j < ucExcel.FpSpread1.Sheets[i].NonEmptyRowCount; j++)
                {
                    for (int k = 0; k < ucExcel.FpSpread1.Sheets[i].NonEmptyColumnCount; k++)
                    {
                        string note = Extend.NoteText(ucExcel.FpSpread1.Sheets[i].Cells[j, k]);
                        if (!string.IsNullOrEmpty(note) && !dicUIValue.ContainsKey(note))
                        {
                            if (note.Contains("@@") && datainfo != null)
                            {
                                note = BllReportXls.covertIndexToNote(currentDataIndex, datainfo.SheetGuidIndex, datainfo.SampleCount, note);
                            }
                            if (dicTmp.ContainsKey(note))
                            {
                                ucExcel.FpSpread1.Sheets[i].Cells[j, k].Value = dicTmp[note];
                            }
                        }
                    }
                }
            }
        }




        #endregion

        #region 解析标签数据

        /// <summary>
        /// Fills one sheet from the sample data by resolving the tags in each cell note. A
        /// maxRowCount or maxColumnCount of 0 falls back to the sheet's non-empty counts. The
        /// sheet's Tag must hold a ReportSheetInfo, whose group index and sample count are read for
        /// tag resolution. The page count passed on is the number of sheets in the workbook.
        /// </summary>
        public void LoadSpreadData(int sheetIndex, DataTable reportBookmark, bool isReport, UCExcel ucExcel, int sampleCount, DataTable allSampleData, int currentDataIndex, Dictionary<string, CtrlItem> DictAllCustomCtrlItem, Dictionary<string, List<CellFormatItem>> DicCellFormat, int maxRowCount, int maxColumnCount)
        {
            ReportSheetInfo datainfo = ucExcel.FpSpread1.Sheets[sheetIndex].Tag as ReportSheetInfo;
            if (maxRowCount == 0)
                maxRowCount = ucExcel.FpSpread1.Sheets[sheetIndex].NonEmptyRowCount;
            if (maxColumnCount == 0)
                maxColumnCount = ucExcel.FpSpread1.Sheets[sheetIndex].NonEmptyColumnCount;
            for (int j = 0; j < maxRowCount; j++)
            {
                for (int k = 0; k < maxColumnCount; k++)
                {
                    string note = Extend.NoteText(ucExcel.FpSpread1.Sheets[sheetIndex].Cells[j, k]);
                    if (!Extend.IsBlank(note))
                    {
                        //样品编号赋值
                        Regex regIndex = new Regex(@"^\[index(\d+)\]$");
                        // [indexN] is matched case-insensitively and numbers the sample as
                        // SampleCount * sheetIndex + N. For example, sample count 3, sheet 1 and
                        // [index2] give 5. The number is written only if it does not exceed the
                        // total sampleCount.
                        Match matchIndex = regIndex.Match(note.ToLower());
                        if (matchIndex != null && matchIndex.Success)
                        {
                            int indexSampleIndex = datainfo.SampleCount * sheetIndex + Extend.ObjectToInt(matchIndex.Groups[1].Value);
                            if (indexSampleIndex <= sampleCount)
                            {
                                ucExcel.FpSpread1.Sheets[sheetIndex].Cells[j, k].Value = indexSampleIndex;
                            }
                        }
                        else if (Regex.IsMatch(note, @"func_getMachine\(\d,\d\)"))
                        {
                            // Equipment text comes from the first data row's column
                            // "EquipmentInfo" followed by nowAgeDay.
                            ucExcel.FpSpread1.Sheets[sheetIndex].Cells[j, k].Value = getMachineValue(Extend.ObjectToString(allSampleData.Rows[0]["EquipmentInfo" + nowAgeDay]), note);
                        }
                        else
                        {
                            Regex reg = new Regex(@"\[[\s\S]+?\]");
                            MatchCollection mc = reg.Matches(note);
                            if (mc.Count > 0)
                            {
                                bool isRefreshCell = true;
                                for (int k2 = 0; k2 < mc.Count; k2++)
                                {
                                    string result = mc[k2].Groups[0].Value;
                                    if (note == "[结构部位@@1]" || note == "[开始试验日期@@1]" || note == "[成型日期@@1]" || note == "[成型日期@@2]" || note == "[样品组数]")
                                    {
                                        ZrLog4Net.File.WriteLine(note);
                                    }
                                    string content = result.Replace("[", "").Replace("]", "");
                                    // The out value is overwritten on the next line by Item1, so
                                    // isRefreshCell ends up holding the result of the last tag in
                                    // the note. The cell is written only when that last tag
                                    // resolved.
                                    Tuple<bool, string> sampleInfo = getSplitCellValue(currentDataIndex, DictAllCustomCtrlItem, allSampleData, reportBookmark, content, sheetIndex, datainfo.SheetGuidIndex, sampleCount, datainfo.SampleCount, ucExcel.FpSpread1.Sheets.Count, isReport, out isRefreshCell);
                                    if (sampleInfo.Item1) note = note.Replace(result, sampleInfo.Item2);
                                    isRefreshCell = sampleInfo.Item1;
                                    //替换数据
                                }
                                if (isRefreshCell)
                                {
                                    ucExcel.FpSpread1.Sheets[sheetIndex].Cells[j, k].Value = note;
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Replaces each func_getMachine(d,d) call in the note with the selected instrument entry,
        /// then tidies the text. Empty ASCII or full-width bracket pairs are removed, runs of "、"
        /// collapse to one, and leading or trailing "、" are trimmed. Example: "A（）、、B" becomes
        /// "A、B". An empty result becomes the placeholder text.
        /// </summary>
        private string getMachineValue(string origialValue, string note)
        {
            string setReg = @"func_getMachine\(\d,\d\)";
            MatchCollection set = Regex.Matches(note, setReg);
            for (int k2 = 0; k2 < set.Count; k2++)
            {
                string replaceContent = getMachineValueSplit(origialValue, set[k2].Groups[0].Value);
                note = note.Replace(set[k2].Groups[0].Value, replaceContent);
            }

            #region 规范文本内容
            string regBrackets = @"\(\)";
            if (Regex.IsMatch(note, regBrackets))
            {
                note = Regex.Replace(note, regBrackets, "");
            }
            string regBrackets2 = @"\（\）";
            if (Regex.IsMatch(note, regBrackets2))
            {
                note = Regex.Replace(note, regBrackets2, "");
            }
            string regMulSplit = @"(、{2,})";
            if (Regex.IsMatch(note, regMulSplit))
            {
                note = Regex.Replace(note, regMulSplit, "、");
            }
            note = note.Trim('、');
            #endregion
            if (string.IsNullOrEmpty(note))
            {
                return BookmarkGetValue.GetNullValue("");
            }
            return note;
        }

        /// <summary>
        /// Reads one item from the equipment text. The first digit picks the text after the first
        /// occurrence of "试验仪器" plus that digit and a full-width colon, up to the line end. The
        /// second digit is the 1-based position in that list, and double spaces count as commas.
        /// Example: "试验仪器1：A  B,C" with (1,2) becomes "A,B,C" and returns "B". A position of 0, a
        /// position past the list, or no such line gives an empty string.
        /// </summary>
        private string getMachineValueSplit(string origialValue, string formatDes)
        {
            string regex = @"func_getMachine\((\d),(\d)\)";
            string eq = Regex.Match(formatDes.ToString(), regex).Groups[1].Value;//得到截取器
            int pos = Convert.ToInt32(Regex.Match(formatDes.ToString(), regex).Groups[2].Value);//得到具体位置
            string strParttern = "试验仪器" + eq + "：([^\\n]*)";
            string str = origialValue;

            if (Regex.IsMatch(str, strParttern))//从字符串中得到需要提取的仪器信息
            {
                // Only the first match is used, and a trailing \r left by Windows line endings is
                // removed.
                string GetParamterSet = Regex.Match(str, strParttern).Groups[1].Value.TrimEnd('\r');
                string[] splitString = GetParamterSet.Replace("  ", @",").Split(',');
                return pos >= 1 && pos <= splitString.Length ? splitString[pos - 1] : "";
            }

            return "";
        }

        /// <summary>
        /// Collapses any two adjacent characters from ( ) （ ） , / into a single "/", repeating
        /// until no such pair remains. For example, "a(((b" becomes "a/(b" and then "a/b". An empty
        /// value becomes the placeholder text.
        /// </summary>
        private string getStandardText(string value)
        {
            string patternMatch = @"[()（）,/]";
            Regex reg = new Regex(patternMatch + patternMatch);
            if (reg.IsMatch(value))
            {
                value = reg.Replace(value, "/");
                if (reg.IsMatch(value))
                {
                    value = getStandardText(value);
                }
            }
            if (string.IsNullOrEmpty(value))
            {
                return BookmarkGetValue.GetNullValue("");
            }
            else
            {
                return value;
            }
        }

        #endregion

    }








    /*2023年8月2日,生成报告时，每个sheet后保存标签信息，供包含多页时使用*/
    [Serializable]

    public class ReportSheetInfo
    {
        /// <summary>
        /// Read back from a sheet's Tag by ShowValueChange, getDataFromRecord, LoadSpreadData and
        /// getSaveSqlAddition.
        /// </summary>
        public string SheetName;
        public string RealSheetName;
        public bool SheetVisible;
        public string SheetGuid;
        public int SheetGuidIndex;
        /// <summary>
        /// Sample indexes on this sheet in slot order; position p corresponds to the tag suffix
        /// "@@" followed by p + 1.
        /// </summary>
        public List<int> ListSampleIndex = new List<int>();
        public int NewSheetIndex;
        /// <summary>
        /// Number of sample slots per sheet; sheets without this info are stored with 1.
        /// </summary>
        public int SampleCount;
        public bool IsCopy = false;
        public int CopyCount;
        public List<CellItem> ListCellItem = new List<CellItem>();
        public string SheetControlSetting;




        public ReportSheetInfo()
        {
        }
    }
    /// <summary>
    /// Serializable description of a generated workbook file together with the information for each
    /// of its sheets.
    /// </summary>
    [Serializable]
    public class ReportXlsFileInfo
    {
        public string FilePath;
        public int SampleCount;
        public string ModelGuid;
        public int MaxRowCount;
        public int MaxColumnCount;
        public List<ReportSheetInfo> ListSheet = new List<ReportSheetInfo>();
        public ReportXlsFileInfo()
        {
        }
    }
    /// <summary>
    /// Per-sheet entry passed to GetSampleReportDataXlsSql by getSaveSqlAddition, which leaves
    /// SheetGuid, SheetVisible and PageIndex at their defaults.
    /// </summary>
    public class SheetGuidsJson
    {
        public string SheetGuid;
        public string SheetName;
        public string RealSheetName;
        public bool SheetVisible = false;
        public int SampleCount;
        public int PageIndex;
        public string SheetControlSetting;
    }
}
