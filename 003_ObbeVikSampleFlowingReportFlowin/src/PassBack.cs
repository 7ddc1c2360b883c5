/*
 * Moves a sample's flow forward (Pass) or back (Back) and can run report processing, either
 * locally or through the remote Sample API, as chosen at construction. On the local pass, a report
 * ID may first be generated, and its save and rebuild statements are collected. StepNext then
 * appends the step statements, and serial-reset statements go last. Everything runs in one
 * ExecuteSqlTran call, and report processing follows only after that succeeds. The statement list
 * and the parameter list are kept parallel by index. Public methods return null on success and a
 * message text on failure.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using BRARITOR.ReportID.FirstCreate;
using ZrApplicationMap;
using BRARITOR.ReportID.Rebuild;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Sample.Extend;
using BRARITOR.Model;
using IFlowingInfoService = ObbeVik.OBVIVAN.Service;
using IFlowingInfoDeclare = ObbeVik.OBVIVAN.Declare;
using ZrWebApi;
using Sample = ZrWebApi.Sample;

namespace ObbeVik.SampleFlowingReport.Flowing
{
    public class PassBack
    {
        //这个是服务调用类里面带的
        private readonly IFlowingInfoDeclare.ISampleFlowingReport iflowing;

        /// <summary>
        /// Set once per instance; Pass, Back and CreateReport all read it to choose between local
        /// execution and the remote API.
        /// </summary>
        readonly bool _isUsingWebApi;
        public PassBack(bool isUsingWebApi)
        {
            _isUsingWebApi = isUsingWebApi;
            iflowing = new IFlowingInfoService.Helper();
        }

        /// <summary>
        /// The parameterless constructor selects the local path.
        /// </summary>
        public PassBack() : this(false) { }

        /// <summary>
        /// 通过操作
        /// </summary>
        /// <param name="flowing"></param>
        /// <returns></returns>
        public string Pass(IFlowingInfoDeclare.Model.SampleFlowing flowing)
        {
            if (_isUsingWebApi)
            {
                return passData_WebApi(flowing);
            }

            return passData_Local(flowing);
        }

        /// <summary>
        /// 驳回操作
        /// </summary>
        /// <param name="flowing"></param>
        /// <returns></returns>
        public string Back(IFlowingInfoDeclare.Model.SampleFlowing flowing, List<string> listSql)
        {
            // The remote call takes no SQL statements, so any extra statements force the local
            // path, where they join the same transaction as the step-back statements.
            if (_isUsingWebApi && (listSql == null || listSql.Count==0))
            {
                return backData_WebApi(flowing);
            }
            else
            {
                return backData_Local(flowing, listSql);
            }
        }

        #region Pass -Private----

        /// <summary>
        /// 流转通过本地服务
        /// </summary>
        /// <returns></returns>
        private string passData_Local(IFlowingInfoDeclare.Model.SampleFlowing flowing)
        {
            // Item i of listSqlParameter holds the parameters for statement i, so every statement
            // added below is paired with an empty parameter list.
            List<string> listExecSql = new List<string>();
            List<List<System.Data.SqlClient.SqlParameter>> listSqlParameter = new List<List<System.Data.SqlClient.SqlParameter>>();
            BRARITOR.ReportID.FirstCreate.Helper helper = null;
            // A report ID is generated here only when none exists yet and the current step passes
            // StepIsProve; otherwise the step moves with its existing ID.
            if (string.IsNullOrEmpty(flowing.SampleKeyInfo.ReportID) && flowing.SampleFlowInfo.Step.StepIsProve())
            {
                var allocReportIDType = flowing.SampleKeyInfo.ZRCode.WhenReportIDCreate(flowing.FC);
                //校核通过时生成报告编号
                if (allocReportIDType == bratalinEnum.WhenReportIDCreate.校核通过时生成)
                {
                    // The helper is kept so that, after StepNext succeeds, its serial-reset
                    // statements can be added to the end of the transaction.
                    helper = new BRARITOR.ReportID.FirstCreate.Helper(true, false, flowing.FC, bratalinEnum.WhenReportIDCreateAction.CheckPass);
                    var createResult = helper.CreateReportIDInfo(flowing.SampleKeyInfo, flowing.SampleFlowInfo);
                    flowing.SampleKeyInfo.ReportID = createResult.ReportID;
                    // A missing ID after creation stops the pass before any statement has run, and
                    // the creator's error text goes into the message.
                    if (string.IsNullOrEmpty(flowing.SampleKeyInfo.ReportID))
                    {
                        var msgErr = $"当前设置了在校核通过时生成报告编号，可是未能报告编号，请联系管理员，错误消息：{createResult.Error}";
                        return msgErr;
                    }

                    if (createResult.SaveSQLs.HasItem())
                    {
                        createResult.SaveSQLs.ForEach(item =>
                        {
                            // Blank statements are skipped, so fewer items than SaveSQLs holds may
                            // be added.
                            if (item.IsNotBlank())
                            {
                                listExecSql.Add(item);
                                listSqlParameter.Add(new List<System.Data.SqlClient.SqlParameter>(0));
                            }
                        });
                    }

                    //组织最主要的信息进行保存(接收时信息是最准确的)
                    NewReportIDInput input = new NewReportIDInput()
                    {
                        TrustID = flowing.SampleKeyInfo.TrustID,
                        ZRCode = flowing.SampleKeyInfo.ZRCode,
                        SampleID = flowing.SampleKeyInfo.SampleID,
                        OriginalReportID = flowing.SampleKeyInfo.ReportID,
                        AllAgeDay = flowing.SampleFlowInfo.AllAgeDay,
                        NowAgeDay = flowing.SampleFlowInfo.NowAgeDay,
                        FC = flowing.FC
                    };
                    // The freshly created ID is passed as OriginalReportID. Rebuild statements are
                    // taken only when the result is non-null with Result true; any other outcome
                    // adds nothing and the pass continues.
                    NewReportIDOutput outputInfo = new BRARITOR.ReportID.Rebuild.Helper().GetNewID(input, bratalinEnum.ReportIDRebuildActionEnum.校核通过);

                    if (outputInfo != null && outputInfo.Result) //有效SQL，全部都进行执行
                    {
                        listExecSql.AddRange(outputInfo.ListSql);
                        for (int i = 0; i < outputInfo.ListSql.Count; i++)
                        {
                            listSqlParameter.Add(new List<System.Data.SqlClient.SqlParameter>(0));
                        }
                    }
                }
                else
                {
                    // Any other creation setting leaves a prove step without an ID, so the pass is
                    // refused and the setting's name is given in the message.
                    var msgErr = $"当前阶段 [{flowing.SampleFlowInfo.Step}] 没有报告编号，请联系管理员，项目设置：{allocReportIDType.ToString()}";
                    return msgErr;
                }
            }

            #region 流转只是时间阶段进行改变

            string execInfo;
            // StepNext appends its own statements and parameter lists to the same two lists; a
            // non-empty return aborts before anything is executed.
            execInfo = iflowing.StepNext(flowing, listExecSql, listSqlParameter);
            if (!string.IsNullOrEmpty(execInfo))
            {
                return execInfo;
            }

            // helper is non-null only when an ID was generated above.
            if (helper != null)
            {
                //设置重新生成编号是指定期号与流水号开始值
                var sqls = helper.ResetRestartSerialForReportID(flowing.SampleKeyInfo.ReportID, flowing.FC);
                if (sqls.HasItem())
                {
                    foreach (var item in sqls)
                    {
                        listExecSql.Add(item);
                        listSqlParameter.Add(new List<System.Data.SqlClient.SqlParameter>(0));
                    }
                }
            }

            // All collected statements run in one transaction, and a result of zero or less counts
            // as failure.
            bool exceResult = SQLObbeVik.ExecuteSqlTran(listExecSql, listSqlParameter) > 0;
            if (!exceResult)
            {
                return "操作失败";
            }

            // Report processing runs after the commit and only when IsCreateReport is set; its
            // returned text does not change the null result of a pass.
            if (flowing.IsCreateReport)
                iflowing.ReportProcess(flowing);
            return null;
            #endregion
        }

        /// <summary>
        /// 流转通过远程服务器API服务操作
        /// </summary>
        /// <returns></returns>
        private string passData_WebApi(IFlowingInfoDeclare.Model.SampleFlowing flowing)
        {
            // The remote pass does not create a report ID, so a sample without one is refused
            // before the call.
            if (string.IsNullOrEmpty(flowing.SampleKeyInfo.ReportID))
            {
                return "使用远程通过必须要先生成报告编号。";
            }

            var api = new Sample();
            // The second argument is true for a pass; backData_WebApi sends false for a rejection.
            var execInfo = api.Flowing(flowing, true);
            if (!string.IsNullOrEmpty(execInfo))
            {
                return execInfo;
            }

            // An empty string from the API becomes null, matching the local success value.
            return null;
        }

        #endregion

        #region Back---Private---

        /// <summary>
        /// 驳回操作,完全假设没有处理完毕，直接进行驳回（如用户直接把某个记录给了别人）
        /// </summary>
        /// <returns></returns>
        private string backData_Local(IFlowingInfoDeclare.Model.SampleFlowing flowing, List<string> listSql)
        {
            // These parallel lists are filled first by StepBack and then by the caller's extra
            // statements.
            List<string> listExeInfo = new List<string>();
            List<List<System.Data.SqlClient.SqlParameter>> listSqlParameter = new List<List<System.Data.SqlClient.SqlParameter>>();

            string execInfo = iflowing.StepBack(flowing, listExeInfo, listSqlParameter);
            if (!string.IsNullOrEmpty(execInfo))
            {
                return execInfo;
            }

            // A StepBack that yields no statements is treated as an error, so an empty transaction
            // never runs.
            if (listExeInfo == null || listExeInfo.Count == 0)
            {
                return "没有获取到操作脚本";
            }

            if (listSql != null && listSql.Count > 0)
            {
                // Caller statements go after StepBack's, each with an empty parameter list so
                // indexes stay aligned.
                for (int i = 0; i < listSql.Count; i++)
                {
                    listExeInfo.Add(listSql[i]);
                    listSqlParameter.Add(new List<System.Data.SqlClient.SqlParameter>());
                }

            }

            bool exceResult = SQLObbeVik.ExecuteSqlTran(listExeInfo, listSqlParameter) > 0;
            if (!exceResult)
            {
                return "操作失败";
            }

            // Unlike a pass, a rejection returns the report processing result, so a message from
            // it reaches the caller even though the transaction has already committed.
            if (flowing.IsCreateReport)
            {
                var createInfo = iflowing.ReportProcess(flowing);
                return createInfo;
            }
            return null;
        }

        /// <summary>
        /// 驳回操作
        /// </summary>
        /// <param name="flowing"></param>
        private string backData_WebApi(IFlowingInfoDeclare.Model.SampleFlowing flowing)
        {
            var api = new Sample();
            // false marks a rejection for the remote Flowing call, and its result is returned
            // unchanged.
            var createInfo = api.Flowing(flowing, false);
            return createInfo;
        }

        #endregion

        /// <summary>
        /// 生成历史记录
        /// </summary>
        /// <param name="flowing"></param>
        /// <returns></returns>
        public string CreateReport(IFlowingInfoDeclare.Model.SampleFlowing flowing)
        {
            // Uses the same flag as Pass and Back.
            if (_isUsingWebApi)
            {
                return createReportApi(flowing);
            }
            return createReportLocal(flowing);
        }

        //Local

        /// <summary>
        /// 生成当前产生历史记录信息,本地服务,固定简化流程
        /// </summary>
        /// <returns></returns>
        public string createReportLocal(IFlowingInfoDeclare.Model.SampleFlowing flowing)
        {

            // Report processing only, with no step change and no SQL transaction.
            var createInfo = iflowing.ReportProcess(flowing);
            return createInfo;
        }

        //Remote
        public string createReportApi(IFlowingInfoDeclare.Model.SampleFlowing flowing)
        {
            // Remote counterpart of createReportLocal; the API's text is returned as is.
            var api = new Sample();
            var createInfo = api.CreateReport(flowing);
            return createInfo;
        }

        /// <summary>
        /// 根据标识返回对应的日志记录类型
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        private ZrLog.LogTypeEnum getLogType(string tag)
        {
            // Any tag other than the three listed, including null, maps to 其他.
            switch (tag)
            {
                case "校核": return ZrLog.LogTypeEnum.校核日志;
                case "审核": return ZrLog.LogTypeEnum.审核日志;
                case "批准": return ZrLog.LogTypeEnum.批准日志;
                default: return ZrLog.LogTypeEnum.其他;
            }
        }
    }
}
