/*
 * Inserts the signature image sent with a forward step into T_RP_AppSignImage. The row is keyed by
 * FC, sample, current age day and the step name as Classify. The handler takes part only when task
 * assignment is on and SignImage is non-empty. IsOpen also stores the flowing record, which
 * GetListSqlWithSqlParameter then reads through FlowingInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using BRARITOR.Sample;
using BRARITOR.SystemExtendFunction;
using ObbeVik.OBVIVAN.Service.PrivateDeclare;

namespace ObbeVik.OBVIVAN.Service.Next.Item
{
    class AddSignImage : BaseService, ISampleNext
    {
        public override bool IsOpen(Declare.Model.SampleFlowing model)
        {
            var is_open = base.IsOpen(model);
            if (!is_open) return false;

            return !string.IsNullOrEmpty(model.SignImage);
        }

        bool IBaseSFR.IsOpen(Declare.Model.SampleFlowing model)
        {
            // The explicit interface member forwards to the override, so reflection-based dispatch
            // applies the same SignImage check.
            return IsOpen(model);
        }

        string IBaseSFR.Name => "添加校核审核批准人的签名";
        string IBaseSFR.BeforeSaveVerify()
        {
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(Declare.Model.SampleFlowing model)
        {
            var sqlInsert = new StringBuilder();
            sqlInsert.Append(
                "INSERT INTO T_RP_AppSignImage(FC,ZRCode,SampleID,AgeDay,Classify,UserCode,SignImage)VALUES");
            sqlInsert.Append(
                "(@FC,@ZRCode,@SampleID,@AgeDay,@Classify,@UserCode,@SignImage)");
            // @SignImage is typed as Image and placed first, because its value is set afterwards
            // through para[0] to the decoded bytes.
            var para = new[]{
                new SqlParameter("@SignImage", SqlDbType.Image),
                SqlPara("@FC", FlowingInfo.FC),
                SqlPara("@ZRCode", FlowingInfo.SampleKeyInfo.ZRCode),
                SqlPara("@SampleID", FlowingInfo.SampleKeyInfo.SampleID),
                SqlPara("@AgeDay", FlowingInfo.SampleFlowInfo.NowAgeDay),
                SqlPara("@Classify", FlowingInfo.SampleFlowInfo.Step),
                SqlPara("@UserCode", FlowingInfo.UserCode)
            };
            // SignImage must be valid Base64. Otherwise Convert throws a FormatException, which
            // processInterface catches and returns as the step's message.
            para[0].Value = Convert.FromBase64String(FlowingInfo.SignImage);

            // One statement pairs with exactly one parameter list.
            var listPara = new List<List<SqlParameter>>()
            {
                para.ToList()
            };
            return new Tuple<List<string>, List<List<SqlParameter>>>(
                new List<string>
                {
                    sqlInsert.ToString()
                }, listPara);
        }
    }
}
