/*
 * On a check step, for samples whose ZRCode passes IsGather for the FC, deletes the T_TempSample
 * rows whose SampleIDs T_TempSampleLog links to the real sample.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BRARITOR.Sample;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ObbeVik.OBVIVAN.Service.PrivateDeclare;

namespace ObbeVik.OBVIVAN.Service.Next.Item
{
    class ProvePass : BaseService, ISampleNext
    {
        public override bool IsOpen(Declare.Model.SampleFlowing model)
        {
            // FlowingInfo is set directly instead of through base.IsOpen, so the task-assignment
            // flag does not matter here.
            FlowingInfo = model;
            if (model.SampleFlowInfo.Step != "校核") return false;
            return model.SampleKeyInfo.ZRCode.IsGather(model.FC);
        }

        bool IBaseSFR.IsOpen(Declare.Model.SampleFlowing model)
        {
            return IsOpen(model);
        }

        string IBaseSFR.Name => "校核通过删除T_TempSample";
        string IBaseSFR.BeforeSaveVerify()
        {
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(Declare.Model.SampleFlowing model)
        {
            // This lookup runs at once while the SQL is being built; it is not part of the
            // returned batch. Values are embedded through SqlText.
            var sql =
                $"SELECT SampleID from T_TempSampleLog where RealSampleID='{SqlText(model.SampleKeyInfo.SampleID)}' AND IsDel=0 AND FC='{SqlText(model.FC)}'";
            var dt = BRARITOR.Sample.Helper.QueryTable(sql);
            if (dt == null || dt.Rows.Count == 0) return null;
            var listSql = new List<string>(dt.Rows.Count);
            var listPara = new List<List<SqlParameter>>(dt.Rows.Count);
            // One DELETE per log row: two linked temporary sample IDs give two statements, each
            // with its own parameter list.
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                listSql.Add("DELETE FROM T_TempSample WHERE SampleID=@SampleID AND FC=@FC");
                listPara.Add(new List<SqlParameter>
                {
                    SqlPara("@SampleID", dt.Rows[i][0].ToString()),
                    SqlPara("@FC", model.FC)
                });
            }
            return new Tuple<List<string>, List<List<SqlParameter>>>(listSql, listPara);
        }

        private static string SqlText(object value)
        {
            // Doubles each single quote. Convert.ToString turns null into an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
