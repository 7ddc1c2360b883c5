/*
 * Loads Excel report and record templates, their sheet definitions and saved report files from
 * database tables, and prepares the statement that saves a filled report back. Template and
 * saved-report bytes are written to new temporary files and handed back as paths inside
 * ReportXlsFileInfo objects. GetReportXlsFile picks a template by evaluating each row's UseWhere
 * condition for one sample, then getSheetInfo applies the same kind of condition to that
 * template's sheets; GetSampleReportFile instead rebuilds the sheet list from the JSON stored with
 * the saved report. The remaining public methods are helpers for note placeholders, value
 * dictionaries and cell-format settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ZR.Runtime;
using ZrXlsControl;
using System.Text.RegularExpressions;
using FarPoint.Win.Spread.Model;
using System.IO;
using BRARITOR.SystemExtendFunction;
using ZrLog4Net;
using ZrCHKFormBase;
using ZrReportCommon;
using Newtonsoft.Json;
using ZrApplicationMap;
using Properties = ZrCHKCommonXls.Properties;
using Aspose.Cells;
namespace ZrCHKCommonXls.BLL
{
    public class BllReportXls
    {
        /// <summary>
        /// 获取受检人员的报告Excel模板
        /// </summary>
        /// <param name="sampleId"></param>
        /// <param name="trustId"></param>
        /// <param name="ageDay"></param>
        /// <param name="zrCode"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        public ReportXlsFileInfo GetReportXlsFile(string sampleId,string trustId,string ageDay,string zrCode,string reportType)
        {
            // All templates are read in OrderNumber order, and the loop below takes the first
            // one whose condition holds for this sample.
            string sqlFileInfo = string.Format(@"select SampleCount,ModelGuid,ModelFile,UseWhere,MaxRowCount,MaxColumnCount from T_RP_ReportModelXls where zrCode='{0}' AND FC='{1}' and isdel=0 and status=1 and ModelType='{2}' order by OrderNumber",toSqlText(zrCode),ApplicationData.FC1,toSqlText(reportType));

            // The full query is logged before it runs.
            ZrLog4Net.File.WriteLine("T_RP_ReportModelXls:"+sqlFileInfo);


            DataTable dtFileInfo = SQLObbeVik.QueryTableWithArrayByte(sqlFileInfo);

            // null when the dictionary code has no active, non-deleted template of this type.
            if (dtFileInfo == null || dtFileInfo.Rows.Count==0)
                return null;

            string name = "";

            ReportXlsFileInfo oneReportXlsFileInfo = null;

            for (int j = 0; j < dtFileInfo.Rows.Count; j++)
            {

                string userWhere =dtFileInfo.Rows[j]["UseWhere"].ToString();

                if (!string.IsNullOrEmpty(userWhere))
                {
                    // ageDay, wrapped in single quotes, is substituted into the stored condition,
                    // which ExcuteWhere then evaluates for this sample; a true result selects this
                    // template and ends the loop.
                    userWhere =  BllReportDataBase.UseWhereReplace(userWhere, "'"+ageDay+"'", false);
                    bool b = BllReportDataBase.ExcuteWhere(name, userWhere, sampleId, ApplicationData.FC1);

                    if (b)
                    {
                        ReportXlsFileInfo tempReportXlsFileInfo = new ReportXlsFileInfo();
                        // The template bytes go to a new temp file through convertToFile; the
                        // caller receives that path, not the bytes.
                        tempReportXlsFileInfo.FilePath = convertToFile((byte[])dtFileInfo.Rows[j]["ModelFile"]);
                        tempReportXlsFileInfo.SampleCount = Extend.ObjectToInt(dtFileInfo.Rows[j]["SampleCount"]);


                        tempReportXlsFileInfo.ModelGuid = Extend.ObjectToString(dtFileInfo.Rows[j]["ModelGuid"]);

                        tempReportXlsFileInfo.MaxRowCount = Extend.ObjectToInt(dtFileInfo.Rows[j]["MaxRowCount"]);
                        tempReportXlsFileInfo.MaxColumnCount = Extend.ObjectToInt(dtFileInfo.Rows[j]["MaxColumnCount"]);

                        // Sheets are filtered for the same sample, age and composite code;
                        // ListSheet is null when the template has no active sheet rows.
                        tempReportXlsFileInfo.ListSheet= getSheetInfo(tempReportXlsFileInfo.SampleCount, sampleId, trustId, zrCode,ApplicationData.FC1, Extend.ObjectToString(dtFileInfo.Rows[j]["ModelGuid"]),ageDay, name
                            );
                        oneReportXlsFileInfo = tempReportXlsFileInfo;

                        break;
                    }
                }
                else
                {
                    // A template with no condition matches any sample, so it is taken at once and
                    // later rows are never examined.
                    ReportXlsFileInfo tempReportXlsFileInfo = new ReportXlsFileInfo();
                    tempReportXlsFileInfo.FilePath = convertToFile((byte[])dtFileInfo.Rows[j]["ModelFile"]);
                    tempReportXlsFileInfo.SampleCount = Extend.ObjectToInt(dtFileInfo.Rows[j]["SampleCount"]);
                    tempReportXlsFileInfo.ModelGuid = Extend.ObjectToString(dtFileInfo.Rows[j]["ModelGuid"]);
                    tempReportXlsFileInfo.MaxRowCount = Extend.ObjectToInt(dtFileInfo.Rows[j]["MaxRowCount"]);
                    tempReportXlsFileInfo.MaxColumnCount = Extend.ObjectToInt(dtFileInfo.Rows[j]["MaxColumnCount"]);
                    tempReportXlsFileInfo.ListSheet = getSheetInfo(tempReportXlsFileInfo.SampleCount,sampleId, trustId, zrCode, ApplicationData.FC1, Extend.ObjectToString(dtFileInfo.Rows[j]["ModelGuid"]),ageDay, name
                        );
                    oneReportXlsFileInfo = tempReportXlsFileInfo;

                    break;
                }

            }

            // null when every row had a condition and none of them held.
            return oneReportXlsFileInfo;
        }


        /// <summary>
        /// 根据委托ID和天龄获取已保存的报告文件
        /// </summary>
        /// <param name="TrustId">委托ID</param>
        /// <param name="days">委托天龄</param>
        /// <param name="zrCode">字典编码</param>
        public ReportXlsFileInfo GetSampleReportFile(string TrustId, string days,string zrCode,bool isReport)
        {
            // isReport selects the saved 报告 row, otherwise the 记录表 row; at most one row is read.
            string sql = string.Format(@"select top 1 ReportFile,SheetNames,SheetGuidsJson,ModelGuid
from T_RP_SampleReportDataXls  where zrCode='{0}' and TrustId='{1}' and Days='{2}'  AND FC='{3}' 
            and isdel=0 and ReportType='{4}'", toSqlText(zrCode), toSqlText(TrustId), toSqlText(days), ApplicationData.FC1,isReport?"报告":"记录表");

            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);


           if (dt == null || dt.Rows.Count == 0)
               return null;

           ReportXlsFileInfo oneReportXlsFileInfo = new ReportXlsFileInfo();

           // The saved workbook is written to a new temp file whose path becomes FilePath.
           oneReportXlsFileInfo.FilePath = convertToFile((byte[])dt.Rows[0]["ReportFile"])
               ;
           oneReportXlsFileInfo.ModelGuid = Extend.ObjectToString(dt.Rows[0]["ModelGuid"]);


           // SheetGuidsJson holds the sheet list stored when the report was saved; its order
           // becomes each sheet's SheetGuidIndex.
           List<SheetGuidsJson> listSheetGuidsJson= JsonConvert.DeserializeObject<List<SheetGuidsJson>>(Extend.ObjectToString(dt.Rows[0]["SheetGuidsJson"]));

           oneReportXlsFileInfo.ListSheet = getRepostSheetsBySheetGuids(listSheetGuidsJson, ApplicationData.FC1);

            return oneReportXlsFileInfo;
        }

        /// <summary>
        /// 根据报告Excel模板ID（ModelGuid）获取报告Excel文件
        /// </summary>
        /// <param name="ModelGuid"></param>
        /// <param name="fc"></param>
        /// <param name="ModelType"></param>
        /// <returns></returns>
        public string ExportReportModelExcel(string ModelGuid, string fc,string ModelType)
        {
            // Looks the template up by GUID, composite code and type, without the Status filter
            // that GetReportXlsFile applies, so inactive templates can be exported too.
            string sqlFileInfo = string.Format(@"select top 1 ModelGuid,ModelFile from T_RP_ReportModelXls where ModelGuid='{0}'  AND FC='{1}' and isdel=0 and ModelType='{2}'",toSqlText(ModelGuid),toSqlText(fc),toSqlText(ModelType));


            DataTable dtFileInfo = SQLObbeVik.QueryTableWithArrayByte(sqlFileInfo);

            if (dtFileInfo == null || dtFileInfo.Rows.Count == 0)
                return null;
            try
            {
                // The path comes from GetNewExcelFilePath rather than the one convertToFile uses,
                // and any failure while writing returns null instead of throwing.
                string tempPath = ReportTool.GetNewExcelFilePath(null);
                ZrLog4Net.File.WriteLine("GetReportFile tempPath:" + tempPath);
                System.IO.File.WriteAllBytes(tempPath, (byte[])dtFileInfo.Rows[0]["ModelFile"]);
                return tempPath;
            }
            catch
            {
                return null;
            }
        }

        private string convertToFile(byte[] fileData)
        {
             
            // Each call writes to a new path from ReportTool, logs it and returns it; nothing here
            // deletes the file afterwards.
            string tempPath = ReportTool.GetNewExcelXlsxFilePath(null);
            ZrLog4Net.File.WriteLine("convertToFile tempPath:" + tempPath);
            System.IO.File.WriteAllBytes(tempPath, fileData);

            return tempPath;

        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string toSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取Sheet信息
        /// </summary>
        /// <param name="SampleCount"></param>
        /// <param name="sampleId"></param>
        /// <param name="trustId"></param>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <param name="modelGuid"></param>
        /// <param name="ageDay"></param>
        /// <returns></returns>
        private List<ReportSheetInfo> getSheetInfo(int SampleCount,string sampleId, string trustId, string zrCode, string fc, string modelGuid,string ageDay,string tableName)
        {
            // Only active, non-deleted sheets of this template are read.
            string sqlSheetInfo = string.Format(@"select SheetGuid,SheetName,UseWhere,ControlSetting,SampleCount from T_RP_ReportModelXlsSheet
        where  isdel=0 and Status=1 and ModelGuid='{0}'  AND FC='{1}'",toSqlText(modelGuid),toSqlText(fc));


            DataTable dtSheetInfo = SQLObbeVik.QueryTable(sqlSheetInfo);

            if (dtSheetInfo   == null || dtSheetInfo.Rows.Count == 0)
            {
               
                return null;
            }

            List<ReportSheetInfo> listReportSheetInfo = new List<ReportSheetInfo>();


            // Sheets whose condition is false are left out of the list altogether rather than
            // hidden, and every sheet that is added is marked visible.
            for (int i = 0; i < dtSheetInfo.Rows.Count; i++)
            {

                string userWhere = Extend.ObjectToString(dtSheetInfo.Rows[i]["UseWhere"]);

                if (!string.IsNullOrEmpty(userWhere))
                {
                    // Same quoting and evaluation as for templates in GetReportXlsFile, with
                    // tableName passed on to ExcuteWhere.
                    userWhere = BllReportDataBase.UseWhereReplace(userWhere, "'" + ageDay + "'", false);
                    bool b = BllReportDataBase.ExcuteWhere( tableName, userWhere, sampleId, ApplicationData.FC1);

                    if (b)
                    {
                        ReportSheetInfo tempReportSheetInfo = new ReportSheetInfo();
                        tempReportSheetInfo.SampleCount = SampleCount;
                        tempReportSheetInfo.SheetGuid = Extend.ObjectToString(dtSheetInfo.Rows[i]["SheetGuid"]);
                        tempReportSheetInfo.SampleCount = Extend.ObjectToInt(dtSheetInfo.Rows[i]["SampleCount"]);
                        tempReportSheetInfo.SheetVisible =true;
                        tempReportSheetInfo.SheetName = Extend.ObjectToString(dtSheetInfo.Rows[i]["SheetName"]);
                        tempReportSheetInfo.RealSheetName = tempReportSheetInfo.SheetName;
                        tempReportSheetInfo.SheetControlSetting = Extend.ObjectToString(dtSheetInfo.Rows[i]["ControlSetting"]);
                        // ControlSetting is parsed as a JSON list of CellItem and kept both as
                        // text and as objects.
                        tempReportSheetInfo.ListCellItem = JsonConvert.DeserializeObject<List<CellItem>>(tempReportSheetInfo.SheetControlSetting);

                        listReportSheetInfo.Add(tempReportSheetInfo);
                    }
                }
                else
                {
                    ReportSheetInfo tempReportSheetInfo = new ReportSheetInfo();
                    tempReportSheetInfo.SampleCount = SampleCount;
                    tempReportSheetInfo.SheetVisible = true;
                    tempReportSheetInfo.SheetGuid = Extend.ObjectToString(dtSheetInfo.Rows[i]["SheetGuid"]);
                    tempReportSheetInfo.SheetName = Extend.ObjectToString(dtSheetInfo.Rows[i]["SheetName"]);
                    tempReportSheetInfo.RealSheetName = tempReportSheetInfo.SheetName;
                    tempReportSheetInfo.SampleCount = Extend.ObjectToInt(dtSheetInfo.Rows[i]["SampleCount"]);
                    tempReportSheetInfo.SheetControlSetting = Extend.ObjectToString(dtSheetInfo.Rows[i]["ControlSetting"]);
                    tempReportSheetInfo.ListCellItem = JsonConvert.DeserializeObject<List<CellItem>>(tempReportSheetInfo.SheetControlSetting);

                    listReportSheetInfo.Add(tempReportSheetInfo);
                }

            }
            

            // An empty list when sheet rows exist but none pass, in contrast to null when there
            // were no sheet rows at all.
            return listReportSheetInfo;
            
        }

        /// <summary>
        /// 获取报告Sheet信息
        /// </summary>
        /// <param name="listSheetGuidsJson"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        private List<ReportSheetInfo> getRepostSheetsBySheetGuids(List<SheetGuidsJson> listSheetGuidsJson,string fc)
        {
            // A null list gives null, not an empty list.
            if (listSheetGuidsJson == null ) return null;

            List<ReportSheetInfo> listReportSheetInfo = new List<ReportSheetInfo>();


            for (int i = 0; i < listSheetGuidsJson.Count; i++)
            {
                ReportSheetInfo tempReportSheetInfo = new ReportSheetInfo();
                tempReportSheetInfo.SheetGuid = listSheetGuidsJson[i].SheetGuid;
                tempReportSheetInfo.SheetName = listSheetGuidsJson[i].SheetName;
                tempReportSheetInfo.RealSheetName = listSheetGuidsJson[i].RealSheetName;
                // Position in the saved list; covertIndexToNote multiplies it by SampleCount to
                // shift a note's index into this sheet's range.
                tempReportSheetInfo.SheetGuidIndex = i;
                tempReportSheetInfo.SheetVisible = true;
                tempReportSheetInfo.SampleCount = listSheetGuidsJson[i].SampleCount;
                tempReportSheetInfo.SheetControlSetting = listSheetGuidsJson[i].SheetControlSetting;



                // Blank settings give an empty CellItem list, so ListCellItem is never null for a
                // sheet built here.
                if (tempReportSheetInfo.SheetControlSetting.IsNotBlank())
                {
                    tempReportSheetInfo.ListCellItem = JsonConvert.DeserializeObject<List<CellItem>>(tempReportSheetInfo.SheetControlSetting);
                }
                else
                {
                    tempReportSheetInfo.ListCellItem = new List<CellItem>();
                }

                listReportSheetInfo.Add(tempReportSheetInfo);




            }
            return listReportSheetInfo;


              
        }

         

        /// <summary>
        /// 获取报告Sheet集合SQL(用于保存)
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="listSheetGuidsJson"></param>
        /// <param name="TrustID"></param>
        /// <param name="NowAgeDay"></param>
        /// <param name="ZrCode"></param>
        /// <returns></returns>
        public List<string> GetSampleReportDataXlsSql(string FilePath, List<SheetGuidsJson> listSheetGuidsJson,bool isNeedAdd,
            string TrustID, string NowAgeDay, string ZrCode, string sheetNames, string ModelGuid,ref List<List<SqlParameter>> ListSqlParams,bool isReport)
        {


            List<string> listSql = new List<string>();
   List<SqlParameter>  sqlParams = new List<SqlParameter>();
            string SheetGuidsJson = JsonConvert.SerializeObject(listSheetGuidsJson);
          

            // One upsert: a live row with the same trust, dictionary code, days, FC and report
            // type is updated in place, otherwise a new row is inserted with IsDel 0;
            // CreateDateTime is set only on insert.
            string sql = "IF EXISTS(SELECT 1 FROM T_RP_SampleReportDataXls WHERE TrustId=@TrustId and ZrCode=@ZrCode and Days=@Days and IsDel=0 and FC=@FC and ReportType=@ReportType) update T_RP_SampleReportDataXls set ReportFile=@ReportFile,UpdateTime=getdate(),SheetNames=@SheetNames,SheetGuidsJson=@SheetGuidsJson,ModelGuid=@ModelGuid where TrustId=@TrustId and ZrCode=@ZrCode and Days=@Days and IsDel=0 and FC=@FC and ReportType=@ReportType ELSE Insert into T_RP_SampleReportDataXls(TrustID,ReportFile,ReportType,Days,UpdateTime,ZrCode,IsDel,CreateDateTime,FC,SheetNames,SheetGuidsJson,ModelGuid) values(@TrustId,@ReportFile,@ReportType,@Days,getdate(),@ZrCode,0,getdate(),@FC,@SheetNames,@SheetGuidsJson,@ModelGuid)";



            // Values travel as SqlParameter objects instead of being formatted into the SQL text.
            sqlParams.Add(new SqlParameter("@TrustId", TrustID));
            sqlParams.Add(new SqlParameter("@ZrCode", ZrCode));
            sqlParams.Add(new SqlParameter("@Days", NowAgeDay));
            sqlParams.Add(new SqlParameter("@SheetNames", sheetNames));
            sqlParams.Add(new SqlParameter("@SheetGuidsJson", SheetGuidsJson));
            sqlParams.Add(new SqlParameter("@ModelGuid", ModelGuid));
            sqlParams.Add(new SqlParameter("@FC", 
                ApplicationData.FC1));
            sqlParams.Add(new SqlParameter("@ReportType", isReport?"报告":"记录表"));





            // The file's bytes are read at call time, or null is passed when no file exists at
            // FilePath.
            sqlParams.Add(new SqlParameter("@ReportFile", System.IO.File.Exists(FilePath) ? System.IO.File.ReadAllBytes(FilePath) : null));


            
            listSql.Add(sql);


            // The parameter set is appended to the caller's ListSqlParams while the statement goes
            // into the returned list, one of each per call.
            ListSqlParams.Add(sqlParams);



            return listSql;

            



        }

        
        /// <summary>
        /// 将当前样品的数据分析结果替换有备注中
        /// </summary>
        /// <param name="currentDataIndex"></param>
        /// <param name="SheetGuidIndex"></param>
        /// <param name="SampleCount"></param>
        /// <param name="note"></param>
        /// <returns></returns>
        public string covertIndexToNote(int currentDataIndex, int SheetGuidIndex, int SampleCount, string note)
        {
            int index = currentDataIndex;

             
            // Only the first @@ followed by digits is rewritten: with note @@2, SheetGuidIndex 1
            // and SampleCount 3, index = 1*3+2 = 5 and the note becomes @@5. A note without such a
            // marker comes back unchanged.
            string pattern = @"@@(\d+)";
            if (Regex.IsMatch(note, pattern))
            {
                int j = Convert.ToInt32(Regex.Match(note, pattern).Groups[1].Value); ;
                index = SheetGuidIndex * SampleCount + Convert.ToInt32(j);

                return note.Replace("@@" + j, "@@" + index);

            }
            else
            {
                return note;
            }






        }

        /// <summary>
        /// 元素与字典参数
        /// </summary>
        /// <param name="dicUI"></param>
        /// <param name="dicParam"></param>
        /// <returns></returns>
        public Dictionary<string, string> MergeDictionary(Dictionary<string, string> dicUI, Dictionary<string, string> dicParam)
        {
            Dictionary<string, string> dicTemp = new Dictionary<string, string>();//建立个中间数组。来重组新的dictionary

            // dicUI is copied first, so on a shared key its value wins: {a:1} merged with {a:2,
            // b:3} gives {a:1, b:3}. A null dictionary is skipped, and the result is always a new
            // dictionary.
            if (dicUI != null)
            {
                foreach (string oneNote in dicUI.Keys)
                {
                    if (!dicTemp.ContainsKey(oneNote)) dicTemp.Add(oneNote, dicUI[oneNote]);
                }
            }

            if (dicParam != null)
            {
                foreach (string oneNote in dicParam.Keys)
                {
                    if (!dicTemp.ContainsKey(oneNote)) dicTemp.Add(oneNote, dicParam[oneNote]);
                }
            }



            return dicTemp;
        }



        /// <summary>
        /// 根据备注从字典中获取对应的值
        /// </summary>
        /// <param name="DicValue"></param>
        /// <param name="oneNote"></param>
        /// <returns></returns>
        public Tuple<bool, string> getDataFromDic(Dictionary<string, string> DicValue, string oneNote)
        {
            // A missing key yields false with an empty string, so callers can tell an absent key
            // from a stored empty value by the first item.
            if (DicValue.ContainsKey(oneNote))
            {
                return new Tuple<bool, string>(true, DicValue[oneNote]);
            }
            else
            {
                return new Tuple<bool, string>(false, "");

            }
        }


        /// <summary>
        /// 记录表是否可以引用报告Sheet内容
        /// </summary>
        /// <param name="Note"></param>
        /// <returns></returns>
        public bool IsCanQuotesFromRecord(string Note)
        {
            List<string> list = new List<string>();
            list.Add("页码");
            list.Add("页数");
             



            // False when the note contains 页码 or 页数 anywhere, true otherwise.
            string noteContent = list.Find(n => Note.Contains(n));

            return noteContent == null;




        }

        /// <summary>
        /// 获取格式化Excel格式字典
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="isOpenRecord"></param>
        /// <returns></returns>
        public Dictionary<string, List<CellFormatItem>> GetCellFormat(string zrCode, bool isOpenRecord)
        {
            Dictionary<string, List<CellFormatItem>> dicCellFormat = new Dictionary<string, List<CellFormatItem>>();
            string sqlCellFormat="";

            // The 报告 entry always exists, even when the format table has no rows.
            dicCellFormat.Add("报告", new List<CellFormatItem>());


            // With isOpenRecord, rows of every model type are read and a 记录表 entry is added;
            // otherwise only 报告 rows are queried.
            if (isOpenRecord)
            {
                dicCellFormat.Add("记录表", new List<CellFormatItem>());
                sqlCellFormat = string.Format(@"select * from T_RP_ReportModelXlsCellFormat where ZrCode='"+toSqlText(zrCode)+"' and fc='"+ApplicationData.FC1 + "'");
            }
            else
            {
                sqlCellFormat = string.Format(@"select * from T_RP_ReportModelXlsCellFormat where ZrCode='" + toSqlText(zrCode) + "' and fc='" + ApplicationData.FC1 + "' and ModelType='报告'");
            }

           

            DataTable dtCellFormat = SQLObbeVik.QueryTable(sqlCellFormat);

            if (dtCellFormat == null || dtCellFormat.Rows.Count == 0)
                return dicCellFormat;

            string modelType = "";

            for (int i = 0; i < dtCellFormat.Rows.Count; i++)
            {
                modelType = Extend.ObjectToString(dtCellFormat.Rows[i]["ModelType"]);

                List<CellFormatItem> listCellFormatItem = JsonConvert.DeserializeObject<List<CellFormatItem>>(Extend.ObjectToString(dtCellFormat.Rows[i]["FormatSetting"]));
                // Assignment rather than Add: a later row of the same ModelType replaces an
                // earlier one, and a row of any other ModelType adds a new key.
                dicCellFormat[modelType] = listCellFormatItem;
            }
        
            return dicCellFormat;


        }
    

    }
}
