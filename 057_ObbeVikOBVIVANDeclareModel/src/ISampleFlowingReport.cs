using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ObbeVik.OBVIVAN.Declare.Model;

namespace ObbeVik.OBVIVAN.Declare
{
    /// <summary>
    /// 样品流转及报告接口（实现：ObbeVik.OBVIVAN.Service.Helper）
    /// </summary>
    public interface ISampleFlowingReport
    {
        /// <summary>
        /// 通过到下一阶段：追加要执行的SQL及参数，返回空表示成功，否则为错误信息
        /// </summary>
        string StepNext(SampleFlowing flowing, List<string> listSql, List<List<SqlParameter>> listSqlParameter);

        /// <summary>
        /// 退回：追加要执行的SQL及参数，返回空表示成功，否则为错误信息
        /// </summary>
        string StepBack(SampleFlowing flowing, List<string> listSql, List<List<SqlParameter>> listSqlParameter);

        /// <summary>
        /// 生成报告
        /// </summary>
        string ReportProcess(SampleFlowing flowing);

        /// <summary>
        /// 批量生成报告
        /// </summary>
        string ReportProcess(IList<SampleFlowing> flowing);

        /// <summary>
        /// 获取报告文件：Item1 错误信息，Item2 文件
        /// </summary>
        Tuple<string, List<string>> GetSampleFile(SampleFile model);
    }
}
