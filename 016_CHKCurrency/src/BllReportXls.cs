/*
 * Picks an Excel report template for a sample and resolves template cell annotations to values.
 * GetReportXlsFile reads the enabled templates for a code, FC and report type in OrderNumber
 * order. It tests each UseWhere condition against the sample and writes the first matching
 * template's bytes to a new file. getDataFromDic and getSplitCellValue turn an annotation into
 * text; the second uses bookmark rows, control descriptions and the BookmarkGetValue helper built
 * in the constructor. GetMachineValue rewrites func_getMachine(a,b) placeholders with entries from
 * an instrument text block and tidies leftover punctuation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BRARITOR.Model;
using BRARITOR.Sample;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrCHKFormBase;
using ZrDbHelper;
using ZrReport;
using ZrReportCommon;
using ZrSampleFlowCommon;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;

namespace CHK_Currency
{
    public class BllReportXls
    {
        private BookmarkGetValue BookmarkGetValue;
        private string nowAgeDay;
        private string zrCode;
        /// <summary>
        /// Builds the bookmark helper for ZrCode under the current FC once, so all later lookups on
        /// this instance share it.
        /// </summary>
        public BllReportXls(string NowAgeDay, string ZrCode)
        {
            this.nowAgeDay = NowAgeDay;
            this.zrCode = ZrCode;
            this.BookmarkGetValue = new BookmarkGetValue(ZrCode, ZrApplicationMap.ApplicationData.FC1);
        }

        /// <summary>
        /// Returns the path of a fresh copy of the first matching template, or an empty string when
        /// no template row exists or no condition holds. It filters by its own zrCode argument, not
        /// the one given to the constructor.
        /// </summary>
        public string GetReportXlsFile(string sampleId, string trustId, string ageDay, string zrCode, string reportType)
        {
            //集合中的其中一个满足就返回文件，（只有一组时需要自拟用途条件，没写记录，默认第一个满足）
            string sql = string.Format("select SampleCount,ModelGuid,ModelFile,UseWhere from T_RP_ReportModelXls where zrCode='{0}' AND FC='{1}' and isdel=0 and status=1 and ModelType='{2}' order by OrderNumber", escapeSql(zrCode), ZrApplicationMap.ApplicationData.FC1, escapeSql(reportType));
            // Each row carries the template binary in ModelFile; because rows are ordered by
            // OrderNumber, that order decides which template wins when several conditions hold.
            DataTable tableReportModel = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (tableReportModel == null || tableReportModel.Rows.Count == 0)
            {
                return "";
            }
            else
            {
                //检测项目数据表名
                string tableName = BllReportDataBase.GetTableName(zrCode, ZrApplicationMap.ApplicationData.FC1);

                // Rows are tried in order and the method returns on the first hit; a row with an
                // empty UseWhere matches unconditionally, so rows after it are never reached.
                for (int i = 0; i < tableReportModel.Rows.Count; i++)
                {
                    string useWhere = tableReportModel.Rows[i]["UseWhere"].ToString();
                    if (!string.IsNullOrEmpty(useWhere))
                    {
                        // The age day is wrapped in single quotes first, e.g. 28 becomes '28', so
                        // it enters the condition as a quoted literal.
                        useWhere = BllReportDataBase.UseWhereReplace(useWhere, ("'" + ageDay + "'"), false);
                        bool isOk = BllReportDataBase.ExcuteWhere(tableName, useWhere, sampleId, ZrApplicationMap.ApplicationData.FC1);
                        //如果条件满足
                        if (isOk)
                        {
                            // ModelFile must hold a byte array here; a DBNull value would make the
                            // cast throw.
                            return    convertToFile((byte[])tableReportModel.Rows[i]["ModelFile"]);
                        }
                    }
                    else
                    {
                        return convertToFile((byte[])tableReportModel.Rows[i]["ModelFile"]);
                    }
                }

                return "";
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Asks ReportTool for a new path and writes the bytes there; File.WriteAllBytes replaces
        /// any file already at that path, and the caller owns the file afterwards.
        /// </summary>
        private string convertToFile(byte[] fileData)
        {
            string filePath = ReportTool.GetNewExcelXlsxFilePath(null);
            File.WriteAllBytes(filePath, fileData);
            return filePath;
        }

        /// <summary>
        /// （报告内部文档数据）批注替换
        /// </summary>
        /// <param name="DicValue">UI与参数值字典之和</param>
        /// <param name="oneNote">批注</param>
        /// <returns></returns>
        public Tuple<bool, string> getDataFromDic(Dictionary<string, string> DicValue, string oneNote, int SheetIndex, int PageCount)
        {

            // 页码 gives the one-based sheet number (SheetIndex 0 gives 1) and 页数 gives PageCount;
            // otherwise the dictionary value is used. Item1 is false with an empty value only for
            // an unknown annotation, and DicValue must not be null because ContainsKey is called
            // on it.
            if (oneNote == "页码")
            {
                return new Tuple<bool, string>(true, (SheetIndex + 1).ToString());
            }
            else if (oneNote == "页数")
            {
                return new Tuple<bool, string>(true, PageCount.ToString());
            }
            else if (DicValue.ContainsKey(oneNote))
            {
                return new Tuple<bool, string>(true, DicValue[oneNote]);
            }
            else
            {
                return new Tuple<bool, string>(false, "");
            }
        }

        /// <summary>
        /// Builds a new dictionary in which UI entries win: UI {A:1} and params {A:2, B:3} give
        /// {A:1, B:3}. Either argument may be null, and two nulls give an empty dictionary.
        /// </summary>
        public Dictionary<string, string> MergeDictionary(Dictionary<string, string> dicUI, Dictionary<string, string> dicParam)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (dicUI != null)
            {
                foreach (string s in dicUI.Keys)
                {
                    if (!dic.ContainsKey(s)) 
                        dic.Add(s, dicUI[s]);
                }
            }
            if (dicParam != null)
            {
                foreach (string s in dicParam.Keys)
                {
                    if (!dic.ContainsKey(s))
                        dic.Add(s , dicParam[s]);
                }
            }
            return dic;
        }

        /// <summary>
        /// （电子报告文档专用）通过批注获取对应值
        /// </summary>
        /// <param name="DictAllCustomCtrlItem"></param>
        /// <param name="dtSampleData"></param>
        /// <param name="reportBookMark"></param>
        /// <param name="note"></param>
        /// <param name="allSampleCount">检测组数</param>
        /// <param name="SheetIndex"></param>
        /// <param name="PageCount"></param>
        /// <param name="isExistField"></param>
        /// <returns>String.IsNullOrEmpty(val)时，不赋值
        /// string.IsNullOrEmpty(getField)时，取得默认的空值（none）
        /// </returns>
        public Tuple<bool,string> getSplitCellValue(Dictionary<string, CtrlItem> DictAllCustomCtrlItem, DataTable dtSampleData, DataTable reportBookMark, string note, int allSampleCount, int SheetIndex, int PageCount,out bool isExistField)
        {
            // Fixed names are answered directly: page number, page count, group count and age day.
            // Otherwise the field is taken from the bookmark table, then overridden by a matching
            // custom control, and BookmarkGetValue reads it from the first sample row.
            // isExistField and Item1 are false only when the lookup reports the field missing.
            string realNote = note;
            isExistField = true;
            if (note == "页码")
            {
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

            string getField = realNote;//取数字段
            // Stays "0" unless a bookmark row for the annotation supplies its own tag type.
            string TagType="0";//标签类型
            // None of the format values is changed below, so all of them reach GetValue as empty
            // strings.
            string FormatType = "";//格式类型
            string FormatDes = "";//格式类型
            string FormatSplitBegin = "";//格式开始字
            string FormatSplitEnd = "";//格式结束字

            string dataType = "";
            if (realNote == "龄期")
            {
                return new Tuple<bool,string>(true,this.nowAgeDay); 
            }

            DataRow[] drs;
            // Only the first matching bookmark row is used. Its GetField names the data field,
            // with @Day expanded, e.g. R@Day with age day 28 becomes R28.
            drs = reportBookMark.Select("TagName='" + realNote + "'");//可能会出现不是唯一的情况（先这样）
            if (drs != null && drs.Count() > 0)
            {
                getField = drs[0]["GetField"].ObjectToString();

                TagType = drs[0]["TagType"].ObjectToString();
                if (getField.Contains("@Day"))
                {
                    getField = getField.Replace("@Day", nowAgeDay);
                }
            }
            else
            {
                getField = realNote;
            }
            // A control whose description equals the annotation overrides the bookmark field. A
            // name of the form C plus digits, e.g. C12, falls back to the description text; any
            // other name is used directly, and @Day is expanded again.
            var one = DictAllCustomCtrlItem.Values.Where(b => b.FieldText == realNote).FirstOrDefault();
            if (one != null)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(one.FieldName, "^C\\d+$"))
                    getField = one.FieldText;
                else
                    getField = one.FieldName;
                if (getField.Contains("@Day"))
                {
                    getField = getField.Replace("@Day", nowAgeDay);
                }

                dataType = one.DataFormat.ObjectToString();
            }
            bool isMarkValue = false;
            // Rows[0] is indexed directly, so dtSampleData needs at least one row or this throws.
            string Value = this.BookmarkGetValue.GetValue(dtSampleData.Rows[0], note, TagType, getField, FormatType, FormatDes, FormatSplitBegin, FormatSplitEnd,
                out isMarkValue,"",ZrApplicationMap.ApplicationData.FC1);

             // This exact text is the lookup's signal for a missing field.
             if(Value == "不存在字段")
             {
                isExistField = false;
                return new Tuple<bool, string>(false, this.BookmarkGetValue.GetNullValue(""));
             }
           
            // A null or empty value still counts as resolved (Item1 true) but is swapped for
            // GetNullValue's result.
            if (string.IsNullOrEmpty(Value))
            {
                return new Tuple<bool, string>(true, this.BookmarkGetValue.GetNullValue("")); //空的批注置空并设置底色为none
            }
            else//正常批注内容
                return new Tuple<bool, string>(true, Value);//正常批注内容
        }

        /// <summary>
        /// 仪器设备/主要计量器具/主要检测（试验）设备 标签特殊处理 
        /// </summary>
        /// <param name="origialValue"></param>
        /// <param name="note"></param>
        /// <returns></returns>
        public string GetMachineValue(string origialValue, string note)
        {
            //func_getMachine(个数参数,序号)
            string pattern = @"func_getMachine\(\d{1,2},\d\)";
            // Each func_getMachine(a,b) is replaced by entry b of instrument block a, with a of
            // one or two digits and b of one digit. Then empty ASCII and full-width bracket pairs
            // are removed, runs of 、 collapse, and 、 is trimmed at both ends. E.g.
            // func_getMachine(1,1)、func_getMachine(2,1) with only block 1 present becomes X、 and
            // then X; an empty result becomes GetNullValue's result.
            MatchCollection mc = Regex.Matches(note, pattern);
            for (int i = 0; i < mc.Count; i++)
            {
                string valueSplit = getMachineValueSplit(origialValue, mc[i].Groups[0].Value);
                note = note.Replace(mc[i].Groups[0].Value, valueSplit);
            }

            //清理空的括号
            string parter1 = @"\(\)";
            // This runs after substitution, so brackets around a placeholder that resolved to
            // nothing, e.g. (func_getMachine(3,2)), disappear.
            if (Regex.IsMatch(note, parter1))
            {
                note = Regex.Replace(note, parter1, "");
            }
            //清理空的括号
            string parter2 = @"\（\）";
            if (Regex.IsMatch(note, parter2))
            {
                note = Regex.Replace(note, parter2, "");
            }
            //清理多余的顿号
            string parter3 = @"(、{2,})";
            // Consecutive 、 left by empty entries collapse to one, e.g. A、、B becomes A、B.
            if (Regex.IsMatch(note, parter3))
            {
                note = Regex.Replace(note,parter3,"、");
            }

            note = note.Trim('、');

            if (string.IsNullOrEmpty(note))
            {
                return this.BookmarkGetValue.GetNullValue("");
            }
            else
                return note;
        }

        /// <summary>
        /// 仪器设备/主要计量器具/主要检测（试验）设备  特殊处理
        /// </summary>
        /// <param name="origialValue"></param>
        /// <param name="formatDes"></param>
        /// <returns></returns>
        private string getMachineValueSplit(string origialValue, string formatDes)
        {
            //func_getMachine(序号参数,3)
            string pattern = @"func_getMachine\((\d{1,2}),(\d)\)";
            // Returns entry b from the line 试验仪器a： in origialValue, or an empty string when a is
            // 0, the line is absent, or b falls outside 1 to the entry count.
            string regIndexStr = Regex.Match(formatDes.ToString(), pattern).Groups[1].Value;
            int regIndex = regIndexStr.ToInt();
            if (regIndex == 0) return string.Empty;

            int TakeIndex = Convert.ToInt32(Regex.Match(formatDes.ToString(), pattern).Groups[2].Value);

            //"试验仪器1：301天然大理石抗弯强度试验机试验设备编号： J-WH-08-12"
            string parternTest = @"试验仪器" + regIndexStr + @"：([^\n]*)";
            string strTest = origialValue;
            // The full-width colon must follow the number directly, so block 1 does not match the
            // line of block 11.
            if (Regex.IsMatch(strTest, parternTest))
            {
                string strMachines = Regex.Match(strTest, parternTest).Groups[1].Value.TrimEnd('\r');
                // Double spaces are turned into commas before splitting, so "M1  M2" gives [M1,
                // M2], and b = 2 returns M2.
                string[] strMachineArray = strMachines.Replace("  ", ",").Split(',');
                if (TakeIndex < 1 || TakeIndex > strMachineArray.Length)
                    return "";
                return strMachineArray[TakeIndex-1];
            }
            else
                return "";

        }


    }
}
