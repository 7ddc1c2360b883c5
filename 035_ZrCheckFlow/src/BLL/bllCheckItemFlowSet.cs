/*
 * Reads and writes the check-step flow configuration, keyed by a zrCode and an fc value. The
 * navigation methods load the ordered step configuration through Extend.GetAllStepConfig on every
 * call and work out first, next and back steps; the overloads that take age days also decide
 * whether the sample stays on its current age day or moves to another one. The persistence methods
 * build SQL text with every value passed through EscapeSql and run it through SQLObbeVik, using
 * IsDel=1 as a soft delete. The class keeps no fields, so each call is independent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARITOR.Model;
using ZR.Runtime;
using Extend = BRARITOR.Sample.Extend.Extend;
using BRARITOR.SystemExtendFunction;

namespace ZrCheckFlow.BLL
{
    /// <summary>
    /// 检测项目流程设置
    /// </summary>
    public class bllCheckItemFlowSet
    {
        /// <summary>
        /// 获取第一个阶段的流程
        /// </summary>
        /// <param name="zrCode">检测项目ZRCode</param>
        /// <returns>第一个阶段的名称</returns>
        public string GetFirstStep(string zrCode, string fc)
        {
            var AllSampleConfig = Extend.GetAllStepConfig(zrCode, fc);
            // A null or empty AllStep throws instead of returning null, so callers never receive a
            // missing first step.
            if (AllSampleConfig.AllStep != null && AllSampleConfig.AllStep.Length > 0)
            {
                return AllSampleConfig.AllStep[0];
            }
            else
            {
                throw new Exception("无法获取第一个阶段信息");
            }
        }

        /// <summary>
        /// 获取下一个流程
        /// 常规
        /// </summary>
        /// <param name="zrCode">检测项目ZrCode</param>
        /// <param name="nowStep">当前流程</param>
        /// <returns>下一个流程</returns>
        public string GetNextStep(string zrCode, string nowStep, string fc)
        {
            var Config = Extend.GetAllStepConfig(zrCode, fc);
            // Moving to the next step is left entirely to Extend.StepNext, which gets the freshly
            // loaded configuration.
            return Extend.StepNext(nowStep, Config);
        }

        /// <summary>
        /// 获取下一个流程
        /// 检测阶段为Day柜时，接下来的流程要到下一个AgeDay
        /// </summary>
        /// <param name="zrCode">检测工程ZrCode</param>
        /// <param name="allAgeDay">当前样品的所有流程天数 ExtendBotAgeDays</param>
        /// <param name="nowAgeDay">当前流程天数</param>
        /// <param name="currentStep">当前流程</param>
        /// <param name="Flow">接下来的流程天数</param>
        /// <param name="NextStep">接下来的流程</param>
        public void GetNextStep(string zrCode, string[] allAgeDay, string nowAgeDay, string currentStep, out string Flow, out string NextStep, string fc)
        {
            // On the last age day the flow stays on nowAgeDay and only the step moves forward
            // through AllStep.
            if (Extend.AgeDayIsLast(allAgeDay, nowAgeDay))
            {
                Flow = nowAgeDay;
                SampleStepConfig Config = Extend.GetAllStepConfig(zrCode, fc);
                int indexOf = Array.IndexOf(Config.AllStep, currentStep);
                // At the final step the current step is returned unchanged. A step that is not in
                // the list gives IndexOf -1, so indexOf + 1 is 0 and the first step is returned.
                NextStep = indexOf == Config.AllStep.Length - 1 ? currentStep : Config.AllStep[indexOf + 1];
            }
            else
            {
                SampleStepConfig config = Extend.GetAllStepConfig(zrCode, fc);
                if (Extend.StepIsMoveNextAgeDay(currentStep))//当前为最后一步，则直接移动到下一个天数
                {
                    // Here the age day advances through Extend.AllAgeDayNext, and the step
                    // restarts at the configured NextAgeDayFirstStep.
                    Flow = Extend.AllAgeDayNext(allAgeDay, nowAgeDay);
                    NextStep = config.NextAgeDayFirstStep;
                }
                else
                {
                    Flow = nowAgeDay;
                    NextStep = Extend.StepNext(currentStep, config);
                }
            }
        }

        /// <summary>
        /// 获取回退的流程
        /// </summary>
        /// <param name="nowStep">当前流程</param>
        /// <returns>回退流程</returns>
        public string GetBackStep(string zrCode, string nowStep, string fc)
        {
            // The back-step lookup uses a separate mapping from a step name to its return step,
            // not the ordered AllStep array, so any step without an entry throws.
            var instance = Extend.GetAllStepConfigForBack(zrCode, fc);
            if (instance.ContainsKey(nowStep))
                return instance[nowStep];
            else
                throw new Exception("系统没有当前流程：" + nowStep + "的退回流程");
        }

        /// <summary>
        /// 获取退回流程
        /// </summary>
        /// <param name="zrCode">项目ZrCode</param>
        /// <param name="allAgeDay">当前检测样品的所有AgeDay</param>
        /// <param name="nowAgeDay">当前流程天数</param>
        /// <param name="currentStep">当前流程阶段</param>
        /// <param name="fc">方法编码</param>
        /// <returns>Item1默认为传进来的 nowAgeDay Item2传回NextStep Item3为错误信息，有错误信息则Item1、Item2皆为null</returns>
        public Tuple<string, string, string> GetBackStep(string zrCode, string allAgeDay, string nowAgeDay, string currentStep, string fc)
        {
            // If the current step has no back mapping, the exception from the other overload
            // propagates; the tuple error path only covers the checks below.
            var nextStep = GetBackStep(zrCode, currentStep, fc);
            var Config = Extend.GetAllStepConfig(zrCode, fc);
            var nowIndex = Array.IndexOf(Config.AllStep, currentStep);
            var nextIndex = Array.IndexOf(Config.AllStep, nextStep);
            // When either step is missing from the ordered list, an error tuple is returned with
            // both values null, rather than an exception.
            if (nowIndex == -1 || nextIndex == -1)
                return new Tuple<string, string, string>(null, null, "获取异常，请检查流程设置。");
            //退回的流程在当前流程的后边，需要检查天数，退回上一个天数
            var ageDay = nowAgeDay;
            // A back step that comes later in the order than the current step means the sample
            // returns to the previous age day. For example, with ages 3,7,28 and nowAgeDay 7, the
            // index is 1, so ageDay becomes 3.
            if (nextIndex > nowIndex)
            {
                var allAgeDays = Extend.AllAgeDayToArray(allAgeDay);
                // The index starts at 0, so a null allAgeDays array ends in the "already first age
                // day" error instead of an index failure.
                int nowAgeDayIndex = 0;
                if (allAgeDays != null)
                {
                    nowAgeDayIndex = Array.IndexOf(allAgeDays, nowAgeDay);
                }
                if (nowAgeDayIndex == -1)
                    return new Tuple<string, string, string>(null, null, "所有天数流程中不包含当前天数，请检查数据。");
                else if (nowAgeDayIndex == 0)
                    return new Tuple<string, string, string>(null, null, $"当前已是第一个天数流程，无法返回到上一个天数流程，请检查数据以及流程设置。");
                ageDay = allAgeDays[nowAgeDayIndex - 1];
            }
            // When the back step is at or before the current step, the age day stays at nowAgeDay.
            return new Tuple<string, string, string>(ageDay, nextStep, null);
        }

        /// <summary>
        /// 获取 步骤前边的所有步骤
        /// </summary>
        /// <param name="nowStep">当前阶段名称</param>
        /// <returns>不包含当前步骤</returns>
        public List<string> GetAllFrontStep(string zrCode, string nowStep, string fc)
        {
            var Config = Extend.GetAllStepConfig(zrCode, fc);
            var indexOf = Array.IndexOf(Config.AllStep, nowStep);
            // The Copy extension is given the index as the count and 0. A step not found gives
            // index -1, so the count passed is 0.
            return Config.AllStep.Copy(Math.Max(indexOf, 0), 0).ToList();
        }

        /// <summary>
        /// 获取已经设置的检测项目编号
        /// </summary>
        public List<string> GetAlreadySetZRCode(string fc)
        {
            // The 'All' rows are left out because they hold the default configuration, which
            // DeleteFlowStep refuses to remove. When no rows exist the method returns null, not an
            // empty list.
            string sql = $@"SELECT DISTINCT ZRCode FROM T_CM_CheckStepSet WHERE fc='{EscapeSql(fc)}' AND IsDel=0 AND ZRCode<>'All'";
            var dt = SQLObbeVik.QueryTable(sql);
            if (dt == null || dt.Rows.Count == 0)
                return null;
            return dt.AsEnumerable().Select(d => d.Field<string>("ZRCode")).ToList();
        }

        /// <summary>
        /// 删除检测项目流程
        /// </summary>
        /// <param name="zrCode">检测项目编码</param>
        public bool DeleteFlowStep(string zrCode, string fc)
        {
            // The comparison is case-insensitive, so "ALL" is refused too. A null zrCode throws at
            // ToLower.
            if (zrCode.ToLower() == "all")
                throw new Exception("不允许删除默认的检测项目流程配置");
            var sql = $"UPDATE T_CM_CheckStepSet SET IsDel=1 WHERE IsDel=0 "
                + $"AND FC='{EscapeSql(fc)}' AND ZRCode='{EscapeSql(zrCode)}'";
            // The method returns true only when at least one live row was flagged as deleted.
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 获取某检测项目的流程全部设置
        /// </summary>
        /// <param name="zrCode">检测项目编号</param>
        public DataTable GetFlowStep(string zrCode, string fc)
        {
            // The Chinese aliases become the DataTable column names, so any consumer that reads
            // columns by name depends on them.
            var sql = $"select StepOrder 序号,StepType 名称,BackStepType 退回的阶段,Status 启用 "
                + $"from T_CM_CheckStepSet WHERE IsDel=0 AND FC='{EscapeSql(fc)}' AND ZRCode='{EscapeSql(zrCode)}' order by StepOrder ";
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 获取检测项目下一天的第一个步骤
        /// </summary>
        /// <param name="zrCode">检测项目编号</param>
        public string GetNextAgeDayFirstStep(string zrCode, string fc)
        {
            var Config = Extend.GetAllStepConfig(zrCode, fc);
            return Config.NextAgeDayFirstStep;
        }

        /// <summary>
        /// 保存流程
        /// </summary>
        /// <param name="ListFlowStepDTO">检测阶段集合</param>
        /// <param name="NextStep">检测完成后</param>
        /// <param name="listZrCode">检测项目号集合</param>
        /// <returns>保存成功为true</returns>
        public bool SaveFlowStep(List<FlowStepDTO> ListFlowStepDTO, string NextStep, List<string> listZrCode, string fc)
        {
            List<string> list = new List<string>();
            // Earlier rows for every listed code are soft-deleted first, and then full new sets
            // are inserted. Two codes with five steps give 2 + 2×(5+1) = 14 statements.
            list.Add($"UPDATE T_CM_CheckStepSet SET IsDel=1 where IsDel=0 AND FC='{EscapeSql(fc)}' "
                + $"AND ZRCode IN ('{string.Join("','", listZrCode.Select(z => EscapeSql(z)))}')");
            list.Add($"UPDATE T_CM_CheckFlowNextStep SET IsDel=1 where IsDel=0 AND FC='{EscapeSql(fc)}' AND ZRCode IN ('{string.Join("','", listZrCode.Select(z => EscapeSql(z)))}')");
            foreach (var item in listZrCode)
            {
                for (int i = 0; i < ListFlowStepDTO.Count; i++)
                {
                    // Each step row takes its FC from the DTO, while the deletes and the next-step
                    // row use the fc argument.
                    list.Add($"insert into T_CM_CheckStepSet(StepType,Status,StepOrder,BackStepType,FC,ZRCode) values("
                       + $"'{EscapeSql(ListFlowStepDTO[i].StepType)}','{EscapeSql(ListFlowStepDTO[i].Status)}','{EscapeSql(ListFlowStepDTO[i].StepOrder)}',"
                       + $"'{EscapeSql(ListFlowStepDTO[i].BackStepType)}','{EscapeSql(ListFlowStepDTO[i].FC)}','{EscapeSql(item)}')");
                }
                list.Add($"insert into T_CM_CheckFlowNextStep(StepType,FC, ZRCode) values("
                    + $"'{EscapeSql(NextStep)}','{EscapeSql(fc)}','{EscapeSql(item)}')");
            }
            // All statements go to ExecuteSqlTran as one list, and success means it reported a
            // positive count.
            var num = SQLObbeVik.ExecuteSqlTran(list);
            return num > 0;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubling single quotes keeps each value inside its quoted SQL literal, for example
            // a'b becomes a''b.
            return Convert.ToString(value)?.Replace("'", "''");
        }
    }
}
