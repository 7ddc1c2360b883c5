/*
 * Resolves the text, or the path of a saved image, that fills one report bookmark from a data row.
 * GetValue picks one route. If formatDes starts with "p_", it runs a stored procedure with
 * parameters taken from the row. Tags that CommonBookmark recognises are handed to it. A tagType
 * of "1" saves the field's bytes as an image file. Everything else goes through GetFormat, which
 * applies prefix, suffix, date and number formats, instrument-line extraction or scientific
 * notation. The constructor reads a null placeholder from configuration, "/" unless configured.
 * GetValue, GetFormat and GetNullValue all share it as the text for empty data.
 */
using System;
using System.Text.RegularExpressions;
using BRARITOR.SystemExtendFunction;
using System.Collections.Generic;
using System.Linq;
using ZR.Runtime;
using System.Data;
using System.IO;
using System.Drawing;
using ZrSystemSet;
using ZrLog4Net;
using ZrReportCommon;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using File = ZrLog4Net.File;

namespace ZrReport
{
    public class BookmarkGetValue
    {
        readonly CommonBookmark commonBookmark;
        private string myZrCode = "";

        /// <summary>
        /// Fallback text for empty values; it stays "/" unless the configuration lookup in the
        /// constructor returns a non-empty string.
        /// </summary>
        private string bookmarkNullValue = "/";
        public BookmarkGetValue(string MyZrCode, string fc)
        {
            commonBookmark = new CommonBookmark(fc);
            myZrCode = MyZrCode;
            // The lookup is scoped by fc; a null or empty result keeps the built-in "/".
            string tempValue = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.书签空值默认值, null, null, fc);
            if (!string.IsNullOrEmpty(tempValue))
            {
                bookmarkNullValue = tempValue;
            }
            File.WriteLine(string.Format("ZrReport.BookmarkGetValue.ctor,MyZrCode:{0},fc:{1},tempValue:{2},bookmarkNullValue:{3}",MyZrCode,fc, tempValue, bookmarkNullValue));
            File.WriteLine(string.Format("ZrSystemSet.ConfigKey.书签空值默认值.ToString():{0}", ZrSystemSet.ConfigKey.书签空值默认值.ToString()));
        }
        public string GetValue(DataRow dataRow, string tagName, string tagType, string getField, string prefix, string suffix, string defaultValue, string formatDes, out bool isImage, string ageDay,string fc)
        {
            // An empty defaultValue becomes the placeholder, so every fallback below returns at
            // least that text.
            defaultValue = string.IsNullOrEmpty(defaultValue) ? bookmarkNullValue : defaultValue;

            // The check ignores case, so "P_" and "p_" both take the procedure route.
            if (formatDes.ToString().ToLower().StartsWith("p_"))
            {
                isImage = false;
                try
                {
                    // getField is a comma-separated parameter list. "@P_Day" becomes ageDay, a
                    // column name becomes that row's value, and any other item is passed
                    // literally. For example, "SampleID,@P_Day,1" gives [row SampleID, ageDay,
                    // "1"].
                    List<string> selParas = getField.Split(',').ToList();
                    List<string> execParas = new List<string>();
                    for (int i = 0; i < selParas.Count; i++)
                    {
                        if (selParas[i]=="@P_Day")
                        {
                            execParas.Add(ageDay);
                        }
                        else
                        {
                            if (dataRow.Table.Columns.Contains(selParas[i]))
                            {
                                object obj = dataRow[selParas[i]];
                                // DateTime values are formatted with ToZrDateTime19 rather than
                                // ObjectToString, and continue skips the generic Add below.
                                if (obj.GetType().FullName ==("System.DateTime"))
                                {
                                    execParas.Add(((DateTime)obj).ToZrDateTime19());
                                    continue;
                                }
                                execParas.Add(obj.ObjectToString());
                            }
                            else
                            {
                                execParas.Add(selParas[i]);
                            } 
                        } 
                    }
                    string result = null;
                    // Only the exact, case-sensitive name "P_TrustIDSubstring" goes through
                    // ExecuteProcedure with the list. Every other procedure is run as EXEC text
                    // with each parameter quoted and its single quotes doubled. For example,
                    // ["a'b","7"] becomes EXEC name 'a''b','7'.
                    if (formatDes == "P_TrustIDSubstring")
                    {
                        result = SQLObbeVik.ExecuteProcedure(formatDes.ToString(), execParas).ObjectToString();
                    }
                    else
                    {
                        string sXml = string.Format("EXEC {0} '{1}'",formatDes,string.Join("','", execParas.Select(p => (p ?? "").Replace("'", "''"))));
                        DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sXml);
                        // Only the first cell of the first row is used; with no rows the result
                        // stays null.
                        if (dt.HasRows()) result = dt.Rows[0][0].ObjectToString();
                    }
                    return result;
                }
                catch (Exception ex)
                {
                    // After a failure is logged, control falls through to the ordinary routes
                    // below, so the tag is still resolved as if formatDes were an ordinary format.
                    File.WriteLine(ex.Message + ex.StackTrace);
                }

            }

            isImage = false;
            string tempValue = string.Empty;
            // 获取固定标签值
            if (commonBookmark.IsCommon(tagName))
            {
                // An empty or unknown getField passes "" as the field value. The row must have a
                // TrustID column in either case, or the indexer throws.
                if (string.IsNullOrEmpty(getField) || !dataRow.Table.Columns.Contains(getField))
                {
                    tempValue = commonBookmark.GetCommonBookmark(tagName, "",myZrCode,fc, dataRow["TrustID"].ToString());
                }
                else
                {
                    // The common result counts as an image when it names a file that exists on
                    // disk.
                    tempValue = commonBookmark.GetCommonBookmark(tagName, dataRow[getField], myZrCode,fc, dataRow["TrustID"].ToString());
                }
                // tempValue 是否为图片
                isImage = System.IO.File.Exists(tempValue);
                return tempValue;
            }

            // 附属字段不存在
            else if (string.IsNullOrEmpty(getField))
                return defaultValue;

            // 字段不存在
            else if (!dataRow.Table.Columns.Contains(getField))
                return "不存在字段";

            // 取图片地址
            else if (tagType == "1")
            {
                // GetImage returns "" on failure, so isImage is true only when the bitmap was
                // actually written.
                string imgPath = GetImage(dataRow, getField);
                isImage = System.IO.File.Exists(imgPath);
                return imgPath;
            }
            else
            {
                // Only reached when the column exists and the tag is not an image; an empty
                // getField already returned defaultValue, and a missing column returned the
                // literal "不存在字段".
                return GetFormat(prefix, suffix, dataRow, getField, formatDes, defaultValue);
            }
        }

        /// <summary>
        /// 格式化 prefix + formatStr(format)+suffix, 若存在则执行funcStr函数
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="suffix"></param>
        /// <param name="dataRow"></param>
        /// <param name="getField"></param>
        /// <param name="formatDes"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private string GetFormat(string prefix, string suffix, DataRow dataRow, string getField, string formatDes, string defaultValue)
        {

            // When this path is reached from GetValue, defaultValue is already non-empty, so DV
            // equals it. When formatDes contains "func_getNullBookmark" anywhere, DV becomes ""
            // and empty data prints nothing.
            string DV = string.IsNullOrEmpty(defaultValue) ? bookmarkNullValue : defaultValue;
            if (formatDes.Contains("func_getNullBookmark"))
            {
                DV = "";
            }
            // DBNull, a missing column, an empty getField or an empty string all return DV without
            // prefix or suffix.
            if (dataRow != null && !string.IsNullOrEmpty(getField) && dataRow.Table.Columns.Contains(getField) && dataRow[getField] != DBNull.Value && !string.IsNullOrEmpty(dataRow[getField].ToString()))
            {
                // prefix + formatStr(format)+suffix
                if (string.IsNullOrEmpty(formatDes)) {
                    return prefix + dataRow[getField].ToString() + suffix;
                }
               // Chooses date, numeric or other handling. A value with no '.' that converts to
               // DateTime is treated as a date whatever the column type, so a text column holding
               // a date-like string is formatted as a date. Values with '.', such as "12.5", skip
               // that test and keep the column type.
               Func<string, string> funcFormatvalue = delegate (string dataFormat)
              {
                  string str = "";
                  Type type = dataRow.Table.Columns[getField].DataType;
                  try
                  {
                      if (!dataRow[getField].ToString().Contains('.'))
                      {
                          DateTime getdatetime = Convert.ToDateTime(dataRow[getField]);
                          type = typeof(DateTime);
                      }
                  }
                  catch (Exception ex)
                  {
                      // A failed date conversion is only logged; type keeps the column's DataType.
                      File.WriteLine(string.Format("{0}.getFormat.funcFormatvalue exception:{1},getField:{2},value:{3}", this.GetType().FullName, ex.ToString(), getField, dataRow[getField].ObjectToString()));
                  }
                  if (type == typeof(DateTime))
                  {
                      //若为日期类型日期往往采用0：yyyy年MM月dd日
                      DateTime dt = Convert.ToDateTime(dataRow[getField]);
                      // dataFormat is used as a .NET DateTime format string; an empty result falls
                      // back to DV.
                      var s = formatDes != null ? dt.ToString(dataFormat) : dt.ToString();
                      s = string.IsNullOrEmpty(s) ? DV : s;
                      str = s;
                  }
                  else if (type == typeof(decimal) || type == typeof(double) || type == typeof(float) || type == typeof(short) || type == typeof(int) || type == typeof(long))
                  {

                      // A numeric value is rounded only when dataFormat itself parses as a number
                      // per IsCan2Double; otherwise the raw text is kept.
                      if (formatDes == null || !dataFormat.IsCan2Double())
                      {
                          str = dataRow[getField].ToString();
                      }
                      else
                      {
                          str = RoundingOff.Rounding(dataRow[getField].ToString(), dataFormat);
                      }
                  }
                  else
                  {
                      //非时间和数值类型若带"d"表示保留小数点位数
                      if (dataFormat.EndsWith("d"))
                      {
                          // For non-date, non-numeric columns, a format ending in "d" asks
                          // RoundingOff.Rounding for a given number of decimals.
                          str = RoundingOff.Rounding(dataRow[getField].ToString(), dataFormat);
                      }
                      else
                      {
                          str = dataRow[getField].ToString();
                      }
                  }
                  // Trailing whitespace is removed from every formatted result.
                  return str.TrimEnd();
              };
                string value = null;
                //1 处理此类科学计数,但是aspose无法正常打印的数据
                if (formatDes.ToLower().StartsWith("func_kexuejishu"))
                {
                    value = kexuejishu(dataRow[getField].ObjectToString(), formatDes);
                }
                //2 处理根据机器编号选取相应的字段
                else if (formatDes.ToString().StartsWith("func_getMachine"))
                {
                    //func_getMachine(1,2)
                    string formatStr = @"func_getMachine\((\d),(\d)\)";
                    // The regex takes single digits only. For example, with
                    // "func_getMachine(1,2)", the field text "试验仪器1：A  B  C" yields "A  B  C".
                    // Double spaces become commas, giving [A,B,C], and index 2 picks "B". Single
                    // spaces do not split.
                    if (Regex.IsMatch(formatDes.ToString(), formatStr))
                    {
                        //1 获取机器编号
                        string SN = Regex.Match(formatDes.ToString(), formatStr).Groups[1].Value;
                        //2 获取机器属性值，第几个
                        int index = Convert.ToInt32(Regex.Match(formatDes.ToString(), formatStr).Groups[2].Value);
                        //3 正则表达式提取试验仪器1所在行值
                        string pattern = "试验仪器" + SN + "：([^\\n]*)";
                        string instrumentData = dataRow[getField].ToString();
                        //如果找到了匹配，则输出该匹配
                        if (Regex.IsMatch(instrumentData, pattern))
                        {
                            // The trailing '\r' is removed so CRLF text does not leave a carriage
                            // return on the last item.
                            string GetThisLineResult = Regex.Match(instrumentData, pattern).Groups[1].Value.TrimEnd('\r');
                            //4 获取该行第几个属性
                            string[] dx = GetThisLineResult.Replace("  ", ",").Split(',');
                            // An index outside 1..count leaves value null, so DV is returned.
                            if (index >= 1 && index <= dx.Length)
                            {
                                value = dx[index - 1];
                            }
                        }
                    }

                }
                else
                {
                    // Any "P_" inside formatDes runs that whole string as a procedure with the
                    // field value as its only parameter. The result is returned without prefix or
                    // suffix, and any failure returns the raw field text.
                    if (formatDes.ToString().Contains("P_"))
                    {
                        try
                        {
                            List<string> paras = new List<string>();
                            paras.Add(dataRow[getField].ToString());
                            var getResult = SQLObbeVik.ExecuteProcedure(formatDes.ToString(), paras);
                            return getResult.ToString();
                        }
                        catch
                        {
                            return dataRow[getField].ToString();
                        }
                    }
                    //3 处理空值
                    if (formatDes.ToString().ToLower() == "func_getnullbookmark")
                    {
                        // With func_getnullbookmark the raw value is kept; together with DV = ""
                        // above, empty data prints nothing.
                        value = dataRow[getField].ObjectToString();
                    }
                    else if (!formatDes.ToString().ToLower().Contains("format"))
                    {
                        // Any other format, including an empty string, goes through the date or
                        // number formatter above.
                        value = funcFormatvalue(formatDes.ToString());
                    }
                }


                //构建结果
                if (string.IsNullOrEmpty(value))
                {
                    // An empty result returns DV alone; prefix and suffix are only added around a
                    // real value.
                    return DV;
                }
                else
                {
                    return  prefix + value + suffix;
                }
            }
            else
            {
                return DV;
            }

        }

        /// <summary>
        /// Saves a byte-array field as a BMP at a fresh path from ReportTool.GetNewImageFilePath. A
        /// null value or any failure (for example DBNull, where the cast throws) returns "".
        /// </summary>
        private string GetImage(DataRow row, string FieldName)
        {
            string imagePath = ReportTool.GetNewImageFilePath();
            try
            {
                byte[] image = (byte[])row[FieldName];
                if (image == null) { return ""; }

                MemoryStream ms = new MemoryStream(image);
                Image photo = Image.FromStream(ms);
                photo.Save(imagePath, System.Drawing.Imaging.ImageFormat.Bmp);
                ms.Close();

                return imagePath;
            }
            catch (Exception ex)
            {
                File.WriteLine(ex.Message + ex.StackTrace);
                return "";
            }
        }

        /// <summary>
        /// Static formatter for a string value. An empty value returns DefVal, or "" when DefVal is
        /// empty, and an empty format returns the value unchanged. A value without '.' is first
        /// tried as a date. Otherwise a format containing "1d" asks RoundingOff.Rounding, and
        /// anything else is returned as is.
        /// </summary>
        public static string GetFormatValue(string value, string format, string DefVal)
        {
            string DV = string.IsNullOrEmpty(DefVal) ? "" : DefVal;
            if (string.IsNullOrEmpty(value))
            {
                return DV;
            }
            else if (string.IsNullOrEmpty(format))
            {
                return value;
            }
            else
            {
                try
                {
                    if (!value.ToString().Contains('.'))
                    {
                        return Convert.ToDateTime(value).ToString(format);
                    }
                }
                catch (Exception ex)
                {
                    // A value that is not a date is only logged, and handling continues with the
                    // rounding check.
                    File.WriteLine(string.Format("GetFormatValue exception:{0},value:{1},format:{2}", ex.ToString(), value, format));
                }
                if (format.ToString().Contains("1d"))
                {
                    return RoundingOff.Rounding(value, format);
                }
                return value;
            }
        }
        /// <summary>
        /// Gives the text for an empty bookmark: "" when FormatDes contains "func_getNullBookmark",
        /// else the configured placeholder.
        /// </summary>
        public string GetNullValue(string FormatDes)
        {
            if (FormatDes.ToString().Contains("func_getNullBookmark"))
            {
                return "";
            }
            return bookmarkNullValue;
        }

        /// <summary>
        /// 处理形如1.23E-6类似的科学计数法
        /// </summary>
        /// <returns></returns>
        private string kexuejishu(string value,string formatDes)
        {
            // Rewrites a number as mantissa × 10 to the power n, with n taken from formatDes;
            // blank input is returned unchanged.
            if (!value.IsNotBlank()) return value;
            // "func_kexuejishu(-3)" becomes "-3" here; a minus sign selects a negative exponent
            // and n = 3.
            string sn = formatDes.ToLower().Replace("func_kexuejishu", "").Replace("(", "").Replace(")", "");
            bool subFlag = sn.Contains("-");
            if (subFlag)
            {
                sn = sn.Replace("-", "");
            }
            if (!int.TryParse(sn, out var n)) return value;
            // Only exponents 0..9 are handled; other values, and non-numeric n, return the input
            // unchanged.
            if (n < 0 || n > 9) return value;
            if (double.TryParse(value, out var num))
            {
                if (subFlag)
                {
                    // For example, "0.00123" with (-3) gives 1.23, which is printed as "1.23×10⁻"
                    // followed by the entry for index 3 of ApplicationData.SuperScriptNumber.
                    double path = num * Math.Pow(10, n);
                    // Counts the characters after the decimal point so that f-formatting keeps
                    // every digit. If there is no '.', the count is zero.
                    var text = path.ToString("G15");
                    var count = text.IndexOf('.') < 0 ? 0 : text.Length - (text.IndexOf('.') + 1);
                    return string.Format("{0}×10⁻{1}", path.ToString(string.Format("f{0}", count)), ApplicationData.SuperScriptNumber[n]);
                }
                else
                {
                    // For example, "12300" with (4) gives 1.23 and "1.23×10" followed by the entry
                    // for index 4 of ApplicationData.SuperScriptNumber.
                    double path = num / Math.Pow(10, n);
                    return string.Format("{0}×10{1}", path, ApplicationData.SuperScriptNumber[n]);
                }
            }
            // A value that does not parse as a double is returned unchanged.
            return value;
        }
    }
}
