/*
 * Imports numbering rules from an Excel workbook for four kinds of identifier: sample, report,
 * trust and record numbers. The constructor reads every sheet into a dictionary of DataTables
 * keyed by sheet name. Each Import method then picks its sheet by enum name, checks the required
 * columns, and walks the rows in order. For each row it makes sure a base record exists for the
 * code, maps the cells onto an entity, and saves it through BllCheckClass. Failures do not throw;
 * they are added to ListErrorLog, which keeps growing across calls so the caller can read it after
 * running any mix of imports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// The workbook is loaded once, in the constructor, so one instance can run several Import
    /// methods against the same file.
    /// </summary>
    public class Import_SRTR_ID_Setting
    {
        private BllCheckClass bllCheckClass;
        /// <summary>
        /// Messages from every Import call made on this instance, in the order they happened; it is
        /// never cleared.
        /// </summary>
        public List<string> ListErrorLog;

        /// <summary>
        /// Keyed by sheet name; getSetting looks sheets up by the IDClassifyCNEnum member's
        /// ToString(), so sheet names must equal those member names.
        /// </summary>
        Dictionary<string, DataTable> dictTable;
        public Import_SRTR_ID_Setting(string file)
        {
            bllCheckClass = new BllCheckClass();
            ListErrorLog = new List<string>();
            ExcelImportExport excelImportExport = new ExcelImportExport();
            // The file is read here rather than in each Import method, so a missing or unreadable
            // workbook shows up only later, when getSetting finds dictTable null or empty.
            dictTable = excelImportExport.ImportExcels(file);
        }


        #region 导入编号配置
        /// <summary>
        /// 检查数据是否符合表的格式定义
        /// </summary>
        private bool check_data(bratalinEnum.IDClassifyCNEnum tableName, DataTable dt)
        {
            // Columns shared by all four identifier kinds. A trust-number sheet needs only these,
            // since the switch below adds no column for it.
            List<string> columns = new List<string>
            {
                "中润编码",
                "前缀",
                "包含年份",
                "年份位数",
                "年分隔符",
                "包含月份",
                "月分隔符",
                "包含日期",
                "日分隔符",
                "流水号方式",
                "流水号位数",
                "重新计数",
                "流水号初始值",
                "后缀",
            };
            switch (tableName)
            {
                case bratalinEnum.IDClassifyCNEnum.样品编号类:
                    columns.Add("样品编号生成方式");
                    break;
                case bratalinEnum.IDClassifyCNEnum.报告编号类:
                    columns.Add("报告编号生成方式");
                    break;
                case bratalinEnum.IDClassifyCNEnum.记录编号类:
                    columns.Add("记录编号生成方式");
                    break;
            }
            // Every column is checked rather than stopping at the first gap, so one bad sheet logs
            // all its missing columns in a single pass.
            bool Result = true;
            foreach (string k in columns)
            {
                if (!dt.Columns.Contains(k))
                {
                    ListErrorLog.Add(string.Format("{0}文档数据不正确，没有包含列：{1}，将不会导入此编号设置。", tableName.ToString(), k));
                    Result = false;
                }
            }
            return Result;
        }

        /// <summary>
        /// 通过字典名获得提交的DataTable
        /// </summary>
        private DataTable getSetting(bratalinEnum.IDClassifyCNEnum tableName)
        {
            // A null or empty dictionary is logged on every call, so running all four imports on
            // an empty workbook adds this message four times.
            if (dictTable == null || dictTable.Count == 0)
            {
                ListErrorLog.Add("没有数据，或者数据无效。");
                return null;
            }
            if (!dictTable.ContainsKey(tableName.ToString()))
            {
                ListErrorLog.Add("没有找到" + tableName + "配置的表，请检查工作簿 Sheet 名称是否有误。");
                return null;
            }
            // A sheet found here may still have no rows; the callers treat that as nothing to
            // import and log nothing.
            return dictTable[tableName.ToString()];
        }

        /// <summary>
        /// 插入基础表,可惜无法传入共享EF对象
        /// </summary>
        private bool insert_basedata(bratalinEnum.IDClassifyCNEnum tableName, string zrcode, string fc)
        {
            // Maps the kind to the table that holds its base record; sample and report settings
            // share T_CK_CheckClass, so one row per code serves both.
            string table = string.Empty;
            switch (tableName)
            {
                case bratalinEnum.IDClassifyCNEnum.样品编号类:
                case bratalinEnum.IDClassifyCNEnum.报告编号类:
                    table = "T_CK_CheckClass";
                    break;
                case bratalinEnum.IDClassifyCNEnum.委托编号类:
                    table = "T_CK_TrustIDSetting";
                    break;
                case bratalinEnum.IDClassifyCNEnum.记录编号类:
                    table = "T_CK_RecordIDSetting";
                    break;
            }
            // Any other enum member has no table, and the row is reported as failed by the caller.
            if (string.IsNullOrEmpty(table))
                return false;

            // Single quotes in the code are doubled so a value like O'Brien stays a string
            // literal. Only rows with IsDel=0 count, so a soft-deleted row does not stop a new
            // default from being added.
            string sql = string.Format("SELECT 1 FROM {0} WHERE IsDel=0 AND ZrCode='{1}'", table, (zrcode ?? string.Empty).Replace("'", "''"));
            // An existing active record means nothing needs inserting, and the caller goes
            // straight on to saving settings.
            if (SQLObbeVik.GetSingle(sql) != null)
            {
                return true;
            }
            // Only when no active record exists is a default row added; the result of that add
            // becomes the method's result.
            switch (tableName)
            {
                case bratalinEnum.IDClassifyCNEnum.样品编号类:
                case bratalinEnum.IDClassifyCNEnum.报告编号类:
                    return bllCheckClass.AddDefaultValue(zrcode, fc);
                case bratalinEnum.IDClassifyCNEnum.委托编号类:
                    return bllCheckClass.AddDefaultValue_TrustID(zrcode, fc);
                case bratalinEnum.IDClassifyCNEnum.记录编号类:
                    return bllCheckClass.AddDefaultValue_RecordID(zrcode, fc);
            }
            return false;
        }

        /// <summary>
        /// Runs check_data before the loop, so a sheet missing any required column imports no rows
        /// at all.
        /// </summary>
        public void ImportSampleID(string fc)
        {
            DataTable table = getSetting(bratalinEnum.IDClassifyCNEnum.样品编号类);
            if (table == null || table.Rows.Count == 0)
                return;
            if (!check_data(bratalinEnum.IDClassifyCNEnum.样品编号类, table))
                return;

            for (int i = 0; i < table.Rows.Count; i++)
            {
                // A blank code ends the whole import, not just this row. Rows after the first
                // blank code are never read, so a sheet with data in rows 1, 2 and 4 but a gap in
                // row 3 imports only rows 1 and 2.
                if (string.IsNullOrWhiteSpace(table.Rows[i]["中润编码"].ToString()))
                    return;
                // Makes sure a base record exists for the code before its numbering settings are
                // saved; if that fails the row is logged and skipped, and the loop goes on.
                if (!insert_basedata(bratalinEnum.IDClassifyCNEnum.样品编号类, table.Rows[i]["中润编码"].ToString(), fc))
                {
                    ListErrorLog.Add(table.Rows[i]["中润编码"].ToString() + " 未能增加样品编号设置。");
                    continue;
                }

                // Text cells are trimmed. The yes/no columns become true only when the trimmed
                // text equals "是"; any other text, including empty, gives false.
                T_CK_CheckClass cc = new T_CK_CheckClass();
                cc.ZRCode = table.Rows[i]["中润编码"].ToString().Trim();
                cc.SampleID_Mode = table.Rows[i]["样品编号生成方式"].ToString().Trim();
                cc.SampleID_Prefix = table.Rows[i]["前缀"].ToString().Trim();
                cc.SampleID_HaveYear = table.Rows[i]["包含年份"].ToString().Trim() == "是";
                // The year-length cell is converted straight from the cell object, while the
                // serial-length cell is converted from its string form.
                cc.SampleID_YearLength = table.Rows[i]["年份位数"].ObjectToInt();
                cc.SampleID_Division1 = table.Rows[i]["年分隔符"].ToString().Trim();
                cc.SampleID_HaveMonth = table.Rows[i]["包含月份"].ToString().Trim() == "是";
                cc.SampleID_Division2 = table.Rows[i]["月分隔符"].ToString().Trim();
                cc.SampleID_HaveDay = table.Rows[i]["包含日期"].ToString().Trim() == "是";
                cc.SampleID_Division3 = table.Rows[i]["日分隔符"].ToString().Trim();
                cc.SampleID_SerialMode = table.Rows[i]["流水号方式"].ToString().Trim();
                cc.SampleID_SerialLength = table.Rows[i]["流水号位数"].ToString().ObjectToInt();
                cc.RestartSerialSampleID = table.Rows[i]["重新计数"].ToString().Trim() == "是";
                cc.SampleID_Start = table.Rows[i]["流水号初始值"].ToString().Trim();
                cc.SampleID_Suffix = table.Rows[i]["后缀"].ToString().Trim();
                cc.FC = fc;
                // Each row is saved on its own, so a failure in one row does not undo rows already
                // saved.
                int num = bllCheckClass.SaveSampleIDSet(new List<T_CK_CheckClass>() { cc });
                // A result of 0 is taken as failure and logged, and the loop moves to the next
                // row.
                if (num == 0)
                {
                    ListErrorLog.Add(table.Rows[i]["中润编码"].ToString() + " 未能修改样品编号设置。");
                }
            }
        }

        /// <summary>
        /// Works like ImportSampleID but reads the report-mode column and fills the ReportID fields
        /// of T_CK_CheckClass. A base record made by a sample import is reused here, since both use
        /// the same table.
        /// </summary>
        public void ImportReportID(string fc) 
        {
            DataTable table = getSetting(bratalinEnum.IDClassifyCNEnum.报告编号类);
            if (table == null || table.Rows.Count == 0)
                return;

            if (!check_data(bratalinEnum.IDClassifyCNEnum.报告编号类, table))
                return;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(table.Rows[i]["中润编码"].ToString()))
                    return;
                if (!insert_basedata(bratalinEnum.IDClassifyCNEnum.报告编号类, table.Rows[i]["中润编码"].ToString(), fc))
                {
                    ListErrorLog.Add(table.Rows[i]["中润编码"].ToString() + " 未能增加样品编号设置。");
                    continue;
                }
                T_CK_CheckClass cc = new T_CK_CheckClass();
                cc.ZRCode = table.Rows[i]["中润编码"].ToString().Trim();
                // This value is stored as read from the cell, without Trim, unlike the other text
                // columns.
                cc.ReportID_Mode = table.Rows[i]["报告编号生成方式"].ToString();
                cc.ReportID_Prefix = table.Rows[i]["前缀"].ToString().Trim();
                cc.ReportID_HaveYear = table.Rows[i]["包含年份"].ToString().Trim() == "是";
                cc.ReportID_YearLength = table.Rows[i]["年份位数"].ObjectToInt();
                cc.ReportID_Division1 = table.Rows[i]["年分隔符"].ToString().Trim();
                cc.ReportID_HaveMonth = table.Rows[i]["包含月份"].ToString().Trim() == "是";
                cc.ReportID_Division2 = table.Rows[i]["月分隔符"].ToString().Trim();
                cc.ReportID_HaveDay = table.Rows[i]["包含日期"].ToString().Trim() == "是";
                cc.ReportID_Division3 = table.Rows[i]["日分隔符"].ToString().Trim();
                cc.ReportID_SerialMode = table.Rows[i]["流水号方式"].ToString().Trim();
                cc.ReportID_SerialLength = table.Rows[i]["流水号位数"].ToString().ObjectToInt();
                cc.RestartSerialReportID = table.Rows[i]["重新计数"].ToString().Trim() == "是";
                cc.ReportID_Start = table.Rows[i]["流水号初始值"].ToString().Trim();
                cc.ReportID_Suffix = table.Rows[i]["后缀"].ToString().Trim();
                cc.FC = fc;
                // A result of 0 is logged as a failed report setting; any other count is taken as
                // success.
                int num = bllCheckClass.SaveReportIDSet(new List<T_CK_CheckClass>() { cc });
                if (num == 0)
                {
                    ListErrorLog.Add(table.Rows[i]["中润编码"].ToString() + " 未能修改报告编号设置。");
                }
            }
        }

        /// <summary>
        /// Trust settings have no generation-mode column, so this row mapping uses only the common
        /// columns checked by check_data.
        /// </summary>
        public void ImportTrustID(string fc) 
        {
            DataTable table = getSetting(bratalinEnum.IDClassifyCNEnum.委托编号类);
            if (table == null || table.Rows.Count == 0)
                return;

            if (!check_data(bratalinEnum.IDClassifyCNEnum.委托编号类, table))
                return;

            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(table.Rows[i]["中润编码"].ToString()))
                    return;
                if (!insert_basedata(bratalinEnum.IDClassifyCNEnum.委托编号类, table.Rows[i]["中润编码"].ToString(), fc))
                {
                    ListErrorLog.Add(table.Rows[i]["中润编码"].ToString() + " 未能增加样品编号设置。");
                    continue;
                }
                // SaveTrustIDSetting takes an array, so each row is wrapped in a one-element array
                // and saved on its own.
                T_CK_TrustIDSetting[] cc = new T_CK_TrustIDSetting[] { new T_CK_TrustIDSetting() };
                cc[0].ZrCode = table.Rows[i]["中润编码"].ToString().Trim();
                cc[0].TrustID_Prefix = table.Rows[i]["前缀"].ToString().Trim();
                cc[0].TrustID_HaveYear = table.Rows[i]["包含年份"].ToString().Trim() == "是";
                cc[0].TrustID_YearLength = table.Rows[i]["年份位数"].ObjectToInt();
                cc[0].TrustID_Division1 = table.Rows[i]["年分隔符"].ToString().Trim();
                cc[0].TrustID_HaveMonth = table.Rows[i]["包含月份"].ToString().Trim() == "是";
                cc[0].TrustID_Division2 = table.Rows[i]["月分隔符"].ToString().Trim();
                cc[0].TrustID_HaveDay = table.Rows[i]["包含日期"].ToString().Trim() == "是";
                cc[0].TrustID_Division3 = table.Rows[i]["日分隔符"].ToString().Trim();
                cc[0].TrustID_SerialMode = table.Rows[i]["流水号方式"].ToString().Trim();
                cc[0].TrustID_SerialLength = table.Rows[i]["流水号位数"].ToString().ObjectToInt();
                cc[0].RestartSerialTrustID = table.Rows[i]["重新计数"].ToString().Trim() == "是";
                cc[0].TrustID_Start = table.Rows[i]["流水号初始值"].ToString().Trim();
                cc[0].TrustID_Suffix = table.Rows[i]["后缀"].ToString().Trim();
                cc[0].FC = fc;
                // Success here is a bool rather than a row count, unlike the sample and report
                // saves.
                bool num = bllCheckClass.SaveTrustIDSetting(cc);
                if (!num)
                {
                    ListErrorLog.Add(table.Rows[i]["中润编码"].ToString() + " 未能修改委托编号设置。");
                }
            }
        }

        /// <summary>
        /// Same flow as ImportTrustID, plus the record-mode column that check_data requires for
        /// this kind.
        /// </summary>
        public void ImportRecordID(string fc) 
        {
            DataTable table = getSetting(bratalinEnum.IDClassifyCNEnum.记录编号类);
            if (table == null || table.Rows.Count == 0)
                return;

            if (!check_data(bratalinEnum.IDClassifyCNEnum.记录编号类, table))
                return;

            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(table.Rows[i]["中润编码"].ToString()))
                    return;
                if (!insert_basedata(bratalinEnum.IDClassifyCNEnum.记录编号类, table.Rows[i]["中润编码"].ToString(), fc))
                {
                    ListErrorLog.Add(table.Rows[i]["中润编码"].ToString() + " 未能增加样品编号设置。");
                    continue;
                }
                T_CK_RecordIDSetting[] cc = new T_CK_RecordIDSetting[] { new T_CK_RecordIDSetting() };
                cc[0].ZrCode = table.Rows[i]["中润编码"].ToString().Trim();
                // The record-mode column is stored in RecordID_Model.
                cc[0].RecordID_Model = table.Rows[i]["记录编号生成方式"].ToString().Trim();
                cc[0].RecordID_Prefix = table.Rows[i]["前缀"].ToString().Trim();
                cc[0].RecordID_HaveYear = table.Rows[i]["包含年份"].ToString().Trim() == "是";
                cc[0].RecordID_YearLength = table.Rows[i]["年份位数"].ObjectToInt();
                cc[0].RecordID_Division1 = table.Rows[i]["年分隔符"].ToString().Trim();
                cc[0].RecordID_HaveMonth = table.Rows[i]["包含月份"].ToString().Trim() == "是";
                cc[0].RecordID_Division2 = table.Rows[i]["月分隔符"].ToString().Trim();
                cc[0].RecordID_HaveDay = table.Rows[i]["包含日期"].ToString().Trim() == "是";
                cc[0].RecordID_Division3 = table.Rows[i]["日分隔符"].ToString().Trim();
                cc[0].RecordID_SerialMode = table.Rows[i]["流水号方式"].ToString().Trim();
                cc[0].RecordID_SerialLength = table.Rows[i]["流水号位数"].ToString().ObjectToInt();
                cc[0].RestartSerialRecordID = table.Rows[i]["重新计数"].ToString().Trim() == "是";
                cc[0].RecordID_Start = table.Rows[i]["流水号初始值"].ToString().Trim();
                cc[0].RecordID_Suffix = table.Rows[i]["后缀"].ToString().Trim();
                cc[0].FC = fc;
                // A false result is logged for this code, and the loop goes on with the next row.
                bool num = bllCheckClass.SaveRecordIDSetting(cc);
                if (!num)
                {
                    ListErrorLog.Add(table.Rows[i]["中润编码"].ToString() + " 未能修改记录编号设置。");
                }
            }
        }
        #endregion
    }
}
