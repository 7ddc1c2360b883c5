/*
 * Reads the mapping rows of T_RP_ReportDataModel that match one fixed model key and are not
 * deleted. It returns them either as typed models or as two lookups keyed by TagName. Both methods
 * return null when no row matches.
 */
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model.Other;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZrCommon
{
    /// <summary>
    /// 软件版本公共图形文字复制方法
    /// </summary>
    public class NoteMapper
    {
        public T_RP_ReportDataModel[] GetNoteMappers(string fc)
        {
            string sql = $"SELECT * FROM T_RP_ReportDataModel WHERE ModelGuid='0123456789AB0123456789AB0123456789AB' AND ModelID=0 AND IsDel=0";
            DataTable dtGet = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dtGet.NotHasRows()) return null;
            return new DTOAutoMapper<T_RP_ReportDataModel>().FillModel(dtGet).ToArray();
        }

        /// <returns>第一个为控件需要复制所以，第二个是需要复制默认值的</returns>
        public Tuple<Dictionary<string, string>, Dictionary<string, string>> GetNoteMapper(string fc)
        {
            string sql = $"SELECT * FROM T_RP_ReportDataModel WHERE ModelGuid='0123456789AB0123456789AB0123456789AB' AND ModelID=0 AND IsDel=0";
            DataTable dtGet = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dtGet.NotHasRows()) return null;

            // Only rows with a non-blank value enter each dictionary, so the two key sets can
            // differ. A TagName repeated among the kept rows makes ToDictionary throw.
            var dicGet = dtGet.AsEnumerable().Where(i => i["GetField"].ToString().IsNotBlank()).ToDictionary(i => i["TagName"].ToString(), i => i["GetField"].ToString());
            var dicVaue = dtGet.AsEnumerable().Where(i => i["DefaultValue"].ToString().IsNotBlank()).ToDictionary(i => i["TagName"].ToString(), i => i["DefaultValue"].ToString());
            return new Tuple<Dictionary<string, string>, Dictionary<string, string>>(dicGet, dicVaue);
        }
    }

}
