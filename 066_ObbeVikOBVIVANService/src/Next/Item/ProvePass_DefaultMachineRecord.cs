/*
 * On a check step, when MachineRecordIsNeedAppendProvePerson holds for the FC, records the current
 * user's name as ProvePerson on the T_RD_Machine usage record of each machine listed for the
 * sample's current age day. It first reads the sample's check flow row and its machine row for
 * that age day, and either being absent means no SQL. It then builds one upsert per machine ID. An
 * existing record gets only ProvePerson. Otherwise a new record is inserted with the tester, the
 * check dates and ProvePerson.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BRARITOR.Sample;
using BRARITOR.SystemExtendFunction;
using ObbeVik.OBVIVAN.Service.PrivateDeclare;
using Extend = BRARITOR.SystemExtendFunction.Extend;

namespace ObbeVik.OBVIVAN.Service.Next.Item
{
    /// <summary>
    /// 校核通过，填报默认机器记录
    /// </summary>
    class ProvePass_DefaultMachineRecord : BaseService, ISampleNext
    {
        public override bool IsOpen(Declare.Model.SampleFlowing model)
        {
            // As in ProvePass, base.IsOpen is bypassed, so the task-assignment flag is ignored.
            FlowingInfo = model;
            if (model.SampleFlowInfo.Step != "校核") return false;
            return BRARITOR.Sample.Helper.MachineRecordIsNeedAppendProvePerson(model.FC);
        }

        bool IBaseSFR.IsOpen(Declare.Model.SampleFlowing model)
        {
            return IsOpen(model);
        }

        string IBaseSFR.Name => "校核通过增加设备使用记录";
        string IBaseSFR.BeforeSaveVerify()
        {
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(Declare.Model.SampleFlowing model)
        {
            var sql =
                $"SELECT TOP 1 * FROM T_CK_CheckFlowInfo WHERE SampleID='{SqlText(model.SampleKeyInfo.SampleID)}' AND ZRCode='{SqlText(model.SampleKeyInfo.ZRCode)}' AND FC='{SqlText(model.FC)}' AND IsDel=0";
            var dtFlow = BRARITOR.Sample.Helper.QueryTable(sql);
            if (dtFlow.NotHasRows()) return null;

            // The machine row is matched by CurrentFlow equal to the current age day.
            var sql2 =
                $"SELECT TOP 1 * FROM T_CK_CheckMachineInfo WHERE SampleID='{SqlText(model.SampleKeyInfo.SampleID)}' AND CurrentFlow='{SqlText(model.SampleFlowInfo.NowAgeDay)}' AND FC='{SqlText(model.FC)}' AND IsDel=0";
            var dtMachine = BRARITOR.Sample.Helper.QueryTable(sql2);
            if (dtMachine.NotHasRows()) return null;


            //处理一下没有的MachinID的问题
            var machineCount = dtMachine.Rows[0]["MachineCount"].ObjectToInt();
            // MachineCount decides which MachineID1..MachineIDn columns are read. For example, a
            // count of 3 with only MachineID1 and MachineID2 present yields two IDs, and missing
            // columns are skipped.
            var machineIDS = new List<int>(machineCount);
            for (var i = 1; i <= machineCount; i++)
            {
                var tmpMachinColName = "MachineID" + i;
                if (dtMachine.Columns.Contains(tmpMachinColName))
                {
                    machineIDS.Add(dtMachine.Rows[0][tmpMachinColName].ObjectToInt());
                }
            }

            // No machine IDs means nothing to record.
            if (machineIDS.NotHasItem()) return null;

            var startTime = Extend.ObjectToDate(dtFlow.Rows[0]["CheckDateStart"]);
            // The end date and the tester come from columns named by the age day: NowAgeDay "28"
            // reads CheckDateEnd28 and CheckPersonName28. The start date column has no suffix.
            var endTime = Extend.ObjectToDate(dtFlow.Rows[0]["CheckDateEnd" + model.SampleFlowInfo.NowAgeDay]);

            var listSql = new List<string>();
            var listSqlPara = new List<List<SqlParameter>>();
            // ISNULL(AgeDay,'') lets a record with a NULL age day match when NowAgeDay is null,
            // because SqlPara sends that as ''.
            var sqlTmp =
                "IF EXISTS(SELECT 1 FROM T_RD_Machine WHERE SampleID=@SampleID AND ZRCode=@ZRCode AND MachineID=@MachineID AND FC=@FC AND ISNULL(AgeDay,'')=@AgeDay AND IsDel=0) UPDATE T_RD_Machine SET ProvePerson=@ProvePerson WHERE SampleID=@SampleID AND ZRCode=@ZRCode AND MachineID=@MachineID AND FC=@FC AND ISNULL(AgeDay,'')=@AgeDay AND IsDel=0 ELSE INSERT INTO T_RD_Machine(FC,ZRCode,SampleID,AgeDay,MachineID,UsePerson,UseDetails,UseStartDateTime,UseEndDateTime,ProvePerson)VALUES(@FC,@ZRCode,@SampleID,@AgeDay,@MachineID,@UsePerson,@UseDetails,@UseStartDateTime,@UseEndDateTime,@ProvePerson) ";
            foreach (var m in machineIDS)
            {
                listSql.Add(sqlTmp);
                // Each machine gets its own copy of the same statement with a parameter list
                // differing only in @MachineID.
                listSqlPara.Add(new List<SqlParameter>
                {
                    SqlPara("@FC", model.FC),
                    SqlPara("@ZRCode", model.SampleKeyInfo.ZRCode),
                    SqlPara("@SampleID", model.SampleKeyInfo.SampleID),
                    SqlPara("@AgeDay", model.SampleFlowInfo.NowAgeDay),
                    SqlPara("@MachineID", m),
                    SqlPara("@UsePerson", dtFlow.Rows[0]["CheckPersonName" + model.SampleFlowInfo.NowAgeDay].ObjectToString()),
                    SqlPara("@UseDetails", ""),
                    SqlPara("@UseStartDateTime", startTime.ToZrDateTime0Hour()),
                    SqlPara("@UseEndDateTime", endTime.ToZrDateTime0Hour()),
                    SqlPara("@ProvePerson", model.UserName)
                });
            }

            return new Tuple<List<string>, List<List<SqlParameter>>>(listSql, listSqlPara);
        }

        private static string SqlText(object value)
        {
            // Doubles single quotes for the values embedded in the two lookups; null becomes an
            // empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
