/*
 * After approval, copies the sample's finished trial tasks from the current age day into new open
 * tasks for the following age day in AllAgeDay.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using BRARITOR.Sample;
using BRARITOR.SystemExtendFunction;
using ObbeVik.OBVIVAN.Service.PrivateDeclare;

namespace ObbeVik.OBVIVAN.Service.Next.Item
{
    /// <summary>
    /// 批准之后如果是复检（同龄期的），需要添加下一个龄期的试验任务
    /// </summary>
    class AddTrialTaskForNextAgeDay : BaseService, ISampleNext
    {
        public override bool IsOpen(Declare.Model.SampleFlowing model)
        {
            // The step check runs before base.IsOpen, so FlowingInfo is left unset for any other
            // step.
            if (model.SampleFlowInfo.Step != "批准") return false;
            if (!base.IsOpen(model)) return false;
            // The handler runs only when this helper returns false for the FC.
            if (BRARITOR.Sample.Helper.IsNeedAddNextAgeDayTask(model.FC)) return false;
            return true;
        }

        bool IBaseSFR.IsOpen(Declare.Model.SampleFlowing model)
        {
            return IsOpen(model);
        }

        string IBaseSFR.Name => "添加下一个龄期的试验任务";
        string IBaseSFR.BeforeSaveVerify()
        {
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(Declare.Model.SampleFlowing model)
        {
            // At least two age days are needed for there to be a next one; otherwise no SQL is
            // produced.
            if (string.IsNullOrEmpty(FlowingInfo.SampleFlowInfo.NowAgeDay) ||
                FlowingInfo.SampleFlowInfo.AllAgeDay == null || FlowingInfo.SampleFlowInfo.AllAgeDay.Length < 2)
                return null;

            // With AllAgeDay {"7","28"} and NowAgeDay "7", the index is 0 and the next day is
            // "28". With NowAgeDay "28", the index is the last one and nothing is added. A
            // NowAgeDay not in the array gives -1, so the first age day is used.
            var indexAgeDay = Array.IndexOf(FlowingInfo.SampleFlowInfo.AllAgeDay, FlowingInfo.SampleFlowInfo.NowAgeDay);
            if (indexAgeDay == FlowingInfo.SampleFlowInfo.AllAgeDay.Length - 1) return null;

            var nextAgeDay = FlowingInfo.SampleFlowInfo.AllAgeDay[indexAgeDay + 1];
            var sqlTask = new StringBuilder();
            // INSERT…SELECT copies only rows of the current age day that are undeleted, ended, not
            // cancelled and tagged '试验'. It sets IsEnd to '0' and AgeDay to the next day. If no
            // row matches, nothing is inserted.
            sqlTask.Append(
                "INSERT INTO T_CK_TaskList(FC,ZrCode,SampleID,FromUserCode,FromUserName,ToUserCode,ToUserName,StartDate,EndDate,Tag,IsEnd,AgeDay)");
            sqlTask.Append(
                " SELECT FC,ZrCode,SampleID,FromUserCode,FromUserName,ToUserCode,ToUserName,StartDate,EndDate,Tag,'0',@NextAgeDay");
            sqlTask.Append(
                " FROM T_CK_TaskList WHERE IsDel=0 AND IsEnd=1 AND IsCancelled=0 AND FC=@FC AND AgeDay=@AgeDay AND Tag='试验' AND SampleID=@SampleID AND ZRCode=@ZRCode");
            var listPara = new List<List<SqlParameter>>()
            {
                new List<SqlParameter>
                {
                    SqlPara("@NextAgeDay", nextAgeDay),
                    SqlPara("@FC", FlowingInfo.FC),
                    SqlPara("@AgeDay", FlowingInfo.SampleFlowInfo.NowAgeDay),
                    SqlPara("@SampleID", FlowingInfo.SampleKeyInfo.SampleID),
                    SqlPara("@ZRCode", FlowingInfo.SampleKeyInfo.ZRCode)
                }
            };
            return new Tuple<List<string>, List<List<SqlParameter>>>(
                new List<string>()
                {
                    sqlTask.ToString()
                }, listPara);
        }
    }
}
