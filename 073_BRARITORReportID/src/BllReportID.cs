/*
 * Builds a report ID by applying a stored list of prefix and suffix marks to the original report
 * ID, and produces, but does not run, INSERT statements that save the updated list.
 * ProcessReportIDMarks loads the newest stored list through getReportIDMarks and merges the
 * incoming mark into it. It then sorts the list by Index and wraps each applicable mark's Data
 * around OriginalReportID. Finally it serializes the whole list to JSON and gets one INSERT per
 * same-trust sample from getReportIDMarksSaveSql.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrLog;
using ZrLog4Net;


namespace BRARITOR.ReportID
{
    class BllReportID
    {
        /// <summary>
        /// 处理ReportIDMarks
        /// </summary>
        /// <param name="model"></param>
        /// <param name="mark"></param>
        /// <returns></returns>
        internal Tuple<string, string[]> ProcessReportIDMarks(NewReportIDInput model, ReportIDMarks mark)
        {
            // True only when nothing was stored and the incoming mark starts a new list.
            bool isAdd = false;
            // Null when no non-deleted row exists or its Marks column is empty.
            List<ReportIDMarks> list = getReportIDMarks(model);
            if (mark != null)
            {
                if (list == null)
                {
                    list = new List<ReportIDMarks>();
                    list.Add(mark);
                    isAdd = true;
                }
                else
                {
                    if (mark.IsUsingAgeDay)
                    {
                        // Age-day marks are matched on Tag, IsSuffix and AgeDay, so each age day
                        // keeps its own entry. A match keeps its Index and other fields and only
                        // takes the new Data.
                        var item = list.Find(i => i.Tag == mark.Tag && i.IsSuffix == mark.IsSuffix && i.AgeDay == mark.AgeDay);
                        if (item == null)
                        {
                            list.Add(mark);
                        }
                        else
                        {
                            item.Data = mark.Data;
                        }
                    }
                    else
                    {
                        // Without age days, Tag and IsSuffix alone identify an entry, so a second
                        // mark of the same kind replaces the first one's Data.
                        var item = list.Find(i => i.Tag == mark.Tag && i.IsSuffix == mark.IsSuffix);
                        if (item == null)
                        {
                            list.Add(mark);
                        }
                        else
                        {
                            item.Data = mark.Data;
                        }
                    }
                }
            }
            if (list.HasItem())
            {
                // Index sets the wrapping order, and later prefixes end up outermost. Example:
                // original "R1" with prefix "A" at Index 1 and prefix "B" at Index 2 gives "BAR1".
                list = list.OrderBy(i => i.Index).ToList();

                string newReportID = model.OriginalReportID;

                foreach (var item in list)
                {
                    // A mark is applied if it does not use age days, or if it is the AgeDay-tagged
                    // entry for NowAgeDay. Example: suffixes stored for "7d" and "28d" with
                    // NowAgeDay "28d" add only the "28d" suffix.
                    if (!((item.AgeDay == model.NowAgeDay && item.Tag == ReportIDMarksTag.AgeDay) || !item.IsUsingAgeDay))
                    {
                        continue;
                    }

                    if (item.IsSuffix) { newReportID += item.Data; }
                    else { newReportID = item.Data + newReportID; }
                }

                // The full list is saved, including marks skipped above, so calls for other age
                // days still find their entries.
                string[] sqls = getReportIDMarksSaveSql(model, JsonConvert.SerializeObject(list), isAdd);
                return new Tuple<string, string[]>(newReportID, sqls);
            }
            else
            {
                // With no marks, the original ID comes back unchanged and the SQL array is null.
                return new Tuple<string, string[]>(model.OriginalReportID, null);
            }
        }

        /// <summary>
        /// 获取ReportIDMarks待保存的Sql
        /// </summary>
        /// <param name="model"></param>
        /// <param name="marks"></param>
        /// <param name="isAdd"></param>
        /// <returns></returns>
        internal string[] getReportIDMarksSaveSql(NewReportIDInput model, string marks, bool isAdd)
        {
            // Mutates the caller's model so that a missing same-trust list becomes just this
            // sample, giving exactly one INSERT.
            if (model.SameTrust_SampleID == null) model.SameTrust_SampleID = new string[] { model.SampleID };

            string[] sqls = new string[model.SameTrust_SampleID.Length];
                int index = 0;
                foreach (string sample in model.SameTrust_SampleID)
                {
                    // Each save inserts a new row instead of updating one; getReportIDMarks reads
                    // back only the newest row. Single quotes are doubled for the SQL literals.
                    sqls[index] = $@"INSERT INTO T_CK_ReportIDMarks(Marks,FC,ZRCode,SampleID)VALUES('{marks?.Replace("'", "''")}','{model.FC?.Replace("'", "''")}','{model.ZRCode?.Replace("'", "''")}','{sample?.Replace("'", "''")}')";
                    index ++;
                }
            return sqls;
        }

        /// <summary>
        /// 从数据库获取ReportIDMarks
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal List<ReportIDMarks> getReportIDMarks(NewReportIDInput model)
        {
            // TOP 1 with ORDER BY RowID DESC picks the latest non-deleted row for this FC, ZRCode
            // and SampleID, so each save replaces the earlier ones.
            string sql = $@"SELECT TOP 1 Marks FROM T_CK_ReportIDMarks WHERE IsDel=0 AND FC='{model.FC?.Replace("'", "''")}' AND ZRCode='{model.ZRCode?.Replace("'", "''")}' AND SampleID='{model.SampleID?.Replace("'", "''")}' ORDER BY RowID DESC";
            File.WriteLine(GetType().FullName + ".getReportIDMarks" + sql);
            object objResult = Runtime.SQLObbeVik.GetSingle(sql);
            string jsonResult = objResult.ObjectToString();
            if (string.IsNullOrEmpty(jsonResult)) { return null; }

            File.WriteLine(GetType().FullName + ".getReportIDMarks，result" + jsonResult);
            return JsonConvert.DeserializeObject<List<ReportIDMarks>>(jsonResult);
        }


    }
}
