/*
 * Builds search descriptions and SQL statement batches for payment records, where one payment can
 * settle check fees, other fees and package-project amounts together. The four Query methods only
 * fill a PageInfo with select fields, table list, WHERE text and ordering, and return it without
 * running anything. AddPayRecord collects insert statements for the payment and its detail rows,
 * plus updates that mark each settled source as paid or raise a project's PaidAmount. It then
 * sends the whole list to SQLObbeVik.ExecuteSqlTran in one call. DeletePayRecord reads the live
 * detail rows first, then queues soft deletes and reversals of those same source changes; the Get
 * methods read one payment's details back with Chinese display column names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ZrDbComponent;
using ZR.Runtime;

using ZrPayRecord.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrPayRecord.Bll
{
    /// <summary>
    /// Has no fields, so every call starts from scratch and calls don't depend on each other.
    /// Almost every statement is limited by the fc argument matched against each table's FC column;
    /// UpdatePayRecord is the one that keys only on RowID.
    /// </summary>
    public class BllPayRecord
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so a value can sit inside a '...' literal in the formatted
            // SQL, e.g. it's becomes it''s; a null input is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 根据条件查询委托编号未支付信息
        /// <summary>
        /// 根据条件查询委托编号未支付信息
        /// </summary>
        /// <param name="SampleID">样品编号</param>
        /// <param name="ReportID">报告编号</param>
        /// <param name="TrustID">委托编号</param>
        /// <param name="ZrCode">检测类别</param>
        /// <param name="ProjectName">工程名称</param>
        /// <param name="TrustOrg">委托单位</param>
        /// <param name="trustBeginTime">委托开始时间</param>
        /// <param name="trustEndTime">委托结束时间</param>
        /// <param name="fc">分厂</param>
        /// <returns></returns>
        public PageInfo QueryCheckUnPaid(string SampleID, string ReportID, string TrustID
            , string ZrCode, string ProjectName, string TrustOrg
            , object trustBeginTime, object trustEndTime, string fc)
        {
            // The PageInfo is only described here; a caller runs it, and ordering newest first
            // uses the t1 alias, so it depends on the TableName aliases set below.
            PageInfo search = new PageInfo();
            search.JoinSelectOrderByFields = " order BY t1.Rowid DESC";
            // CheckClass shows the user's custom name when t2.CustomName is non-empty, and
            // otherwise falls back to t2.Name; for example, CustomName '' and Name 'Concrete'
            // yields 'Concrete'.
            search.SelectFields =
                @"t1.ZrCode, TrustID,ReportID,SampleID,TrustDate,TrustDepartmentName,ProjectName,
            case when (t2.CustomName is null or t2.CustomName='') then t2.Name else t2.CustomName end  CheckClass ,
            CheckPay,AdditionPay,Discount,Amount ";
            // The two tables are joined in the WHERE text through ZRCode, and both sides must
            // belong to the same FC and be undeleted.
            search.TableName = "t_ck_checkcommoninfo t1,T_BASE_JCTreeForUser t2";
            // Base filter: only unpaid rows (ispaid=0) of the check-fee charge type, which
            // AddPayRecord later flips to ispaid=1 so they drop out of this list.
            search.Where = string.Format(
            @"where t1.ZRCode=t2.ZRCode and t1.isdel=0 and t2.isdel=0 and t1.ispaid=0
        and t1.ChargeType='检测收费'
        and t1.FC='{0}' and t2.FC='{0}' ", SqlEscape(fc));
            // Each non-empty filter appends one more AND clause; the base WHERE ends in a space so
            // the appended text stays separated. LIKE '%x%' matches the value anywhere in the
            // column.
            if (!string.IsNullOrEmpty(SampleID))
            {
                search.Where += string.Format(@"AND SampleID like '%{0}%' ", SqlEscape(SampleID));
            }
            if (!string.IsNullOrEmpty(ReportID))
            {
                search.Where += string.Format(@"AND ReportID like '%{0}%' ", SqlEscape(ReportID));
            }
            if (!string.IsNullOrEmpty(TrustID))
            {
                search.Where += string.Format(@"AND TrustID like '%{0}%' ", SqlEscape(TrustID));
            }
            if (!string.IsNullOrEmpty(ZrCode))
            {
                // ZrCode is an exact match rather than a substring match, unlike the text filters
                // around it.
                search.Where += string.Format(@"AND t1.ZrCode='{0}' ", SqlEscape(ZrCode));
            }
            if (!string.IsNullOrEmpty(ProjectName))
            {
                search.Where += string.Format(@"AND t1.ProjectName like '%{0}%' ", SqlEscape(ProjectName));
            }
            if (!string.IsNullOrEmpty(TrustOrg))
            {
                search.Where += string.Format(@"AND t1.TrustDepartmentName like '%{0}%' ", SqlEscape(TrustOrg));
            }

            // ToShortDateString drops the time part, so the lower bound is the start of the chosen
            // day; a value Convert.ToDateTime cannot convert throws before the PageInfo is
            // returned.
            if (trustBeginTime != null)
            {
                search.Where += string.Format("and t1.TrustDate >='{0}' ",
                Convert.ToDateTime(trustBeginTime).ToShortDateString());
            }
            if (trustEndTime != null)
            {
                // One day is added to the end date, so times during the chosen last day still pass
                // the < test. For example, an end of the 5th must fall before midnight of the
                // 6th.
                search.Where += string.Format("and t1.TrustDate <'{0}' ",
                    Convert.ToDateTime(trustEndTime).AddDays(1).ToShortDateString());
            }
            return search;
        }
        #endregion
        #region 根据条件查询其它收未支付信息
        /// <summary>
        /// 根据条件查询其它收费未支付信息
        /// </summary>
        /// <param name="projectGuid">项目GUID</param>
        /// <param name="trustOrg">委托单位</param>
        /// <param name="projectCode">工程代码</param>
        /// <param name="projectName">工程名称</param>
        /// <param name="chargeType">收费类型</param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public PageInfo QueryOtherUnPaid(string projectGuid, string trustOrg, string projectCode,
            string projectName, string chargeType, object beginTime, object endTime, string fc)
        {
            // Lists other-fee entries that are still unpaid; each entry is joined to its project
            // through ProjectGuid.
            PageInfo search = new PageInfo();
            search.JoinSelectOrderByFields = " order BY t1.RowID DESC";
            search.SelectFields = @"t1.OtherDetailGuid, t1.ProjectGuid, EntrustOrg,t2.ProjectCode,t2.ProjectName,ChargeType,ChargeAmount,RegistDate";
            search.TableName = @"T_CHR_OtherDetail t1,t_sys_project t2";
            // This base WHERE ends right after the closing quote, so each appended clause starts
            // directly after it.
            search.Where = string.Format(
            @"where t1.IsPaid=0 and t1.ProjectGuid=t2.ProjectGuid and t1.isdel=0 and t2.isdel=0 
    and t1.FC='{0}' and t2.FC='{0}'", SqlEscape(fc));
            // projectGuid selects one project exactly, while the three text filters after it match
            // substrings on the project table t2.
            if (!string.IsNullOrEmpty(projectGuid))
            {
                search.Where += string.Format(@"AND t2.ProjectGuid = '{0}' ", SqlEscape(projectGuid));
            }
            if (!string.IsNullOrEmpty(trustOrg))
            {
                search.Where += string.Format(@"AND t2.EntrustOrg like '%{0}%' ", SqlEscape(trustOrg));
            }
            if (!string.IsNullOrEmpty(projectCode))
            {
                search.Where += string.Format(@"AND t2.ProjectCode like '%{0}%' ", SqlEscape(projectCode));
            }
            if (!string.IsNullOrEmpty(projectName))
            {
                search.Where += string.Format(@"AND t2.ProjectName like '%{0}%' ", SqlEscape(projectName));
            }
            // The value 全部 is handled like an empty value, so no charge-type clause is added and
            // every type is listed.
            if (!string.IsNullOrEmpty(chargeType) &&
            chargeType != "全部")
            {
                search.Where += string.Format(@"AND t1.ChargeType='{0}' ", SqlEscape(chargeType));
            }
            // RegistDate uses the same half-open day range as the check query: the begin date is
            // inclusive from midnight, and the end date is exclusive after adding a day.
            if (beginTime != null)
            {
                search.Where += string.Format("and t1.RegistDate >='{0}' ",
                Convert.ToDateTime(beginTime).ToShortDateString());
            }
            if (endTime != null)
            {
                search.Where += string.Format("and t1.RegistDate <'{0}' ",
                    Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
            }
            return search;
        }
        #endregion
        #region 根据条件查询包干未收费信息
        /// <summary>
        /// 根据条件查询包干未收费信息
        /// </summary>
        /// <param name="trustOrg">委托单位</param>
        /// <param name="projectCode">工程代码</param>
        /// <param name="projectName">工程名称</param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public PageInfo QueryProjectUnPaid(string trustOrg, string projectCode,
            string projectName, object beginTime, object endTime, string fc)
        {
            PageInfo search = new PageInfo();
            search.JoinSelectOrderByFields = " order BY RowID DESC";
            // UnPaidAmount is computed per row, e.g. PackageAmount 10000 and PaidAmount 4000 give
            // 6000.
            search.SelectFields = @"ProjectGuid, EntrustOrg,ProjectCode,ProjectName,PackageAmount,PaidAmount,(PackageAmount-PaidAmount) as UnPaidAmount,SignDate";
            search.TableName = @"t_sys_project ";
            // Only package projects (IsPackage=1) with a remaining balance above zero are listed.
            // Once the PaidAmount raised by AddPayRecord reaches PackageAmount, the project leaves
            // this list.
            search.Where = string.Format(
            @"where isdel=0  and FC='{0}' AND IsPackage=1
            and (PackageAmount- PaidAmount)> 0  ", SqlEscape(fc));
            if (!string.IsNullOrEmpty(trustOrg))
            {
                search.Where += string.Format(@"AND EntrustOrg like '%{0}%' ", SqlEscape(trustOrg));
            }
            if (!string.IsNullOrEmpty(projectCode))
            {
                search.Where += string.Format(@"AND ProjectCode like '%{0}%' ", SqlEscape(projectCode));
            }
            if (!string.IsNullOrEmpty(projectName))
            {
                search.Where += string.Format(@"AND ProjectName like '%{0}%' ", SqlEscape(projectName));
            }
            if (beginTime != null)
            {
                search.Where += string.Format("and SignDate >='{0}' ",
                Convert.ToDateTime(beginTime).ToShortDateString());
            }
            if (endTime != null)
            {
                search.Where += string.Format("and SignDate <'{0}' ",
                    Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
            }
            return search;
        }
        #endregion

        #region 添加支付记录
        /// <summary>
        /// 添加支付记录
        /// </summary>
        /// <param name="modelPayRecord"></param>
        /// <param name="listCheckItems"></param>
        /// <param name="listOther"></param>
        /// <param name="listProject"></param>
        /// <returns></returns>
        public bool AddPayRecord(T_CHR_PayRecord modelPayRecord,
            List<T_CHR_PayCheckItemRecord> listCheckItems,
            List<T_CHR_PayOhterRecord> listOther,
            List<T_CHR_PayProjectRecord> listProject)
        {
            // Statements are only collected here; nothing touches the database until the single
            // ExecuteSqlTran call at the end.
            List<string> listSql = new List<string>();

            // A null payment skips the header insert, and the detail lists are still processed on
            // their own.
            if (modelPayRecord != null)
            {
                // The column list and listFieldNoContain=false are handed to ModelSave, which
                // builds the insert from this model; PayRecordGuid is among the columns, so the
                // caller must set it to link the detail rows.
                ModelSaveInfo<T_CHR_PayRecord> saveInfo = new ModelSaveInfo<T_CHR_PayRecord>()
                {
                    Table = "T_CHR_PayRecord",
                    IsAdd = true,
                    Model = modelPayRecord,
                    listField = new List<string>
                {
                   "PayType"
                   ,"PayOrg"
                   ,"TrustOrg"
                   ,"ChargeAmount"
                   ,"CheckPay"
                   ,"OtherPay"
                   ,"ProjectPay"
                   ,"ActualAmount"
                   ,"Payer"
                   ,"Payee"
                   ,"PayDate"
                   ,"Remark"
                   ,"InvoiceAmount"
                   ,"TransferPerson"
                   ,"TransferDate"
                   ,"TransferToAccount"
                   ,"TransferFromAccount"
                   ,"CheckNumber"
                   ,"CheckDate"
                   ,"CheckType"
                   ,"CheckAgent"
                   ,"IsDel"
                   ,"FC"
                   ,"PayRecordGuid"
                },
                    listFieldNoContain = false,
                };
                ModelSave<T_CHR_PayRecord> saveTool = new ModelSave<T_CHR_PayRecord>
                {
                    modelSaveInfo = saveInfo
                };
                var getTuple = saveTool.SaveForSQL();
                // Item1 reports whether statement generation succeeded, and only the first
                // statement in Item3 is kept. On failure the method returns false before anything
                // has run.
                if (getTuple.Item1) { listSql.Add(getTuple.Item3[0]); } else { return false; }
            }
            // Detail inserts come first, then one paid-flag update per item. If any SaveForSQL
            // fails, the whole method returns false with no statements executed.
            if (listCheckItems!=null&&listCheckItems.Count > 0)
            {
                ModelSaveInfo<T_CHR_PayCheckItemRecord> saveInfo = new ModelSaveInfo<T_CHR_PayCheckItemRecord>()
                {
                    Table = "T_CHR_PayCheckItemRecord",
                    IsAdd = true,
                    listModel = listCheckItems,
                    listField = new List<string>
                {
                    "ZrCode"
                   ,"CheckClass"
                   ,"SampleID"
                   ,"TrustID"
                   ,"ActualAmount"
                   ,"IsPaid"
                   ,"IsDel"
                   ,"FC"
                   ,"PayRecordGuid"
                },
                    listFieldNoContain = false,
                };
                ModelSave<T_CHR_PayCheckItemRecord> saveTool = new ModelSave<T_CHR_PayCheckItemRecord>
                {
                    modelSaveInfo = saveInfo
                };
                var getTuple = saveTool.SaveForSQL();
                if (getTuple.Item1) { listSql.AddRange(getTuple.Item3); } else { return false; }
                //更改检测项目已支付状态
                foreach (T_CHR_PayCheckItemRecord item in listCheckItems)
                {
                    // Marks the source check row paid by SampleID, FC and ZrCode, which removes it
                    // from QueryCheckUnPaid's ispaid=0 results; the item's own FC is used, not a
                    // method argument.
                    string sqlUpdate = string.Format(@"update T_CK_CheckCommonInfo set ispaid=1 where sampleid='{0}'
                and isdel=0 and FC='{1}' and ZrCode='{2}'", SqlEscape(item.SampleID), SqlEscape(item.FC), SqlEscape(item.ZrCode));
                    listSql.Add(sqlUpdate);
                }
            }
            // Other-fee details are linked to their source entry through OtherDetailGuid, which
            // each item must carry for the paid update below.
            if (listOther != null && listOther.Count > 0)
            {
                ModelSaveInfo<T_CHR_PayOhterRecord> saveInfo = new ModelSaveInfo<T_CHR_PayOhterRecord>()
                {
                    Table = "T_CHR_PayOhterRecord",
                    IsAdd = true,
                    listModel = listOther,
                    listField = new List<string>
                {
                    "ProjectGuid"
                   ,"ActualAmount"
                   ,"IsPaid"
                   ,"IsDel"
                   ,"FC"
                   ,"PayRecordGuid"
                   ,"OtherDetailGuid"
                },
                    listFieldNoContain = false,
                };
                ModelSave<T_CHR_PayOhterRecord> saveTool = new ModelSave<T_CHR_PayOhterRecord>
                {
                    modelSaveInfo = saveInfo
                };
                var getTuple = saveTool.SaveForSQL();
                if (getTuple.Item1) { listSql.AddRange(getTuple.Item3); } else { return false; }
                //更改其它收费表已支付状态
                foreach (T_CHR_PayOhterRecord item in listOther)
                {
                    // Flags the matching other-fee entry as paid so it no longer appears in
                    // QueryOtherUnPaid.
                    string sqlUpdate = string.Format(@"update T_CHR_OtherDetail set ispaid=1 where OtherDetailGuid='{0}'
                and isdel=0 and FC='{1}'", SqlEscape(item.OtherDetailGuid), SqlEscape(item.FC));
                    listSql.Add(sqlUpdate);
                }
            }
            if (listProject != null && listProject.Count > 0)
            {
                ModelSaveInfo<T_CHR_PayProjectRecord> saveInfo = new ModelSaveInfo<T_CHR_PayProjectRecord>()
                {
                    Table = "T_CHR_PayProjectRecord",
                    IsAdd = true,
                    listModel = listProject,
                    listField = new List<string>
                {
                    "ActualAmount"
                   ,"IsPaid"
                   ,"IsDel"
                   ,"FC"
                   ,"ProjectGuid"
                   ,"PayRecordGuid"
                },
                    listFieldNoContain = false,
                };
                ModelSave<T_CHR_PayProjectRecord> saveTool = new ModelSave<T_CHR_PayProjectRecord>
                {
                    modelSaveInfo = saveInfo
                };
                var getTuple = saveTool.SaveForSQL();
                if (getTuple.Item1) { listSql.AddRange(getTuple.Item3); } else { return false; }
                //更改项目已付款信息
                foreach (T_CHR_PayProjectRecord item in listProject)
                {
                    // Adds the paid amount to the project total instead of setting a flag, so
                    // partial payments accumulate. For example, PaidAmount 4000 plus 2500 becomes
                    // 6500, leaving 3500 unpaid for QueryProjectUnPaid.
                    string sqlUpdate = string.Format(@"update t_sys_project set PaidAmount=PaidAmount+{0}
                where ProjectGuid='{1}' and isdel=0 and FC='{2}'", Convert.ToDouble(item.ActualAmount), SqlEscape(item.ProjectGuid), SqlEscape(item.FC));
                    listSql.Add(sqlUpdate);
                }
            }

            // Order in the batch is header insert, then check, other and project statements. The
            // result counts as success only when ExecuteSqlTran returns a value above zero.
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;

        }
        #endregion

        #region 更新支付记录
        /// <summary>
        /// 更新支付记录（只更新可能会调整的字段）其它子表信息不会修改
        /// </summary>
        /// <param name="modelPayRecord"></param>
        /// <returns></returns>
        public bool UpdatePayRecord(T_CHR_PayRecord modelPayRecord)
        {
            // Only the listed columns are written, so IsDel, FC and PayRecordGuid keep their
            // stored values, and detail rows and source paid flags are not touched. modelPayRecord
            // must not be null because its RowID is read inside this initializer.
            ModelSaveInfo<T_CHR_PayRecord> saveInfo = new ModelSaveInfo<T_CHR_PayRecord>()
            {
                Table = "T_CHR_PayRecord",
                IsAdd = false,
                Model = modelPayRecord,
                listField = new List<string>
                {
                   "PayType"
                   ,"PayOrg"
                   ,"TrustOrg"
                   ,"ChargeAmount"
                   ,"CheckPay"
                   ,"OtherPay"
                   ,"ProjectPay"
                   ,"ActualAmount"
                   ,"Payer"
                   ,"Payee"
                   ,"PayDate"
                   ,"Remark"
                   ,"InvoiceAmount"
                   ,"TransferPerson"
                   ,"TransferDate"
                   ,"TransferToAccount"
                   ,"TransferFromAccount"
                   ,"CheckNumber"
                   ,"CheckDate"
                   ,"CheckType"
                   ,"CheckAgent"
                                },
                   KeyField = "RowID",
                    KeyValue = modelPayRecord.RowID.ToString(),
                listFieldNoContain = false,
            };
            ModelSave<T_CHR_PayRecord> saveTool = new ModelSave<T_CHR_PayRecord>
            {
                modelSaveInfo = saveInfo
            };
            // Save runs the update directly instead of returning SQL text, and only its success
            // flag is passed back.
            var getTuple = saveTool.Save();
            return getTuple.Item1;
        }
        #endregion

        #region 删除支付记录
        /// <summary>
        /// 删除支付记录
        /// </summary>
        /// <param name="PayRecordGuid"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool DeletePayRecord(string PayRecordGuid, string fc)
        {
            // Both arguments are escaped once here, so every later format uses them as they are.
            // Values read back from result rows are escaped separately where they are used.
            PayRecordGuid = SqlEscape(PayRecordGuid);
            fc = SqlEscape(fc);
            List<string> listSql = new List<string>();
            // Deletion is a soft delete (isdel=1) of the header, queued first in the batch.
            listSql.Add(string.Format(@"update T_CHR_PayRecord set isdel=1 where  PayRecordGuid='{0}'
            and FC='{1}'", PayRecordGuid, fc));
            //查询更新被删除检测支付明细表
            string sqlSelectDelCheck = string.Format(@"select * from T_CHR_PayCheckItemRecord where isdel=0 and PayRecordGuid='{0}' and FC='{1}'", PayRecordGuid, fc);
            // This select runs immediately, before any queued statement, so it sees the check
            // details that are still live and reads which sources to reset.
            DataTable dtDelCheck = SQLObbeVik.QueryTable(sqlSelectDelCheck);
            if (dtDelCheck != null && dtDelCheck.Rows.Count > 0)
            {
                for (int i = 0; i < dtDelCheck.Rows.Count; i++)
                {
                    // ZrCode and SampleID together identify the check row that AddPayRecord marked
                    // paid, and that row is reset to IsPaid=0 here.
                    string zrCode = Extend.ObjectToString(dtDelCheck.Rows[i]["ZrCode"]);
                    string sampleID = Extend.ObjectToString(dtDelCheck.Rows[i]["SampleID"]);
                    //更新检测主表支付状态
                    listSql.Add(string.Format(@"update T_CK_CheckCommonInfo set IsPaid=0 where ZrCode='{0}' 
                    and SampleID='{1}' and FC='{2}'", SqlEscape(zrCode), SqlEscape(sampleID), fc));
                }
            }

            //删除检测项目记录
            listSql.Add(string.Format(@"update T_CHR_PayCheckItemRecord set isdel=1 where isdel=0 and PayRecordGuid='{0}'
            and FC='{1}'", PayRecordGuid, fc));

            //查询其它收费支付明细表
            string sqlSelectOther = string.Format(@"select * from T_CHR_PayOhterRecord where isdel=0 and PayRecordGuid='{0}' and FC='{1}'", PayRecordGuid, fc);
            // Same pattern for other fees: the live detail rows are read now, and each referenced
            // OtherDetail entry gets IsPaid=0 queued.
            DataTable dtDelOtherPay = SQLObbeVik.QueryTable(sqlSelectOther);
            if (dtDelOtherPay != null && dtDelOtherPay.Rows.Count > 0)
            {
                for (int i = 0; i < dtDelOtherPay.Rows.Count; i++)
                {
                    string otherDetailGuid = Extend.ObjectToString(dtDelOtherPay.Rows[i]["OtherDetailGuid"]);
                    listSql.Add(string.Format(@"update T_CHR_OtherDetail set IsPaid=0 where OtherDetailGuid='{0}' and FC='{1}'", SqlEscape(otherDetailGuid), fc));
                }
            }

            //删除其它收费支付表
            listSql.Add(string.Format(@"update T_CHR_PayOhterRecord set isdel=1 where isdel=0 and PayRecordGuid='{0}'
            and FC='{1}'", PayRecordGuid, fc));


            //查询项目合同收费明细表
            string sqlSelect = string.Format(@"select * from T_CHR_PayProjectRecord where isdel=0 and PayRecordGuid='{0}' and FC='{1}'", PayRecordGuid, fc);
            // Project details are read now so that each stored ActualAmount can be taken back off
            // its project's PaidAmount.
            DataTable dtDel = SQLObbeVik.QueryTable(sqlSelect);
            if (dtDel != null && dtDel.Rows.Count > 0)
            {
                for (int i = 0; i < dtDel.Rows.Count; i++)
                {
                    string projectGuid = Extend.ObjectToString(dtDel.Rows[i]["ProjectGuid"]);
                    // Subtracts exactly what AddPayRecord added. For example, PaidAmount 6500
                    // minus a detail of 2500 returns 4000, so the project shows 6000 unpaid again.
                    double actualAmount = Extend.ObjectToDouble(dtDel.Rows[i]["ActualAmount"]);
                    listSql.Add(string.Format(@"update T_SYS_Project set PaidAmount=PaidAmount-{0} where ProjectGuid='{1}' and FC='{2}'", actualAmount, SqlEscape(projectGuid), fc));
                }
            }
            //删除项目合同支付记录
            listSql.Add(string.Format(@"update T_CHR_PayProjectRecord set isdel=1 where isdel=0 and PayRecordGuid='{0}'
            and FC='{1}'", PayRecordGuid, fc));

            // All reversals and soft deletes go out in one ExecuteSqlTran call, and a return above
            // zero is taken as success.
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }
        #endregion


        #region 根据条件查询支付信息
        /// <summary>
        /// 根据条件查询支付信息
        /// </summary>
        /// <param name="TrustOrg">委托单位</param>
        /// <param name="PayOrg">付款单位</param>
        /// <param name="Payee">收款人</param>
        /// <param name="Payer">付款人</param>
        /// <param name="beginTime">付款时间开始</param>
        /// <param name="endTime">付款时间结束</param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public PageInfo QueryPayRecord(string TrustOrg, string PayOrg, string Payee, string Payer, object beginTime, object endTime, string fc)
        {
            PageInfo search = new PageInfo();
            // Ordering is set through OrderByFields here, whereas the other query methods set
            // JoinSelectOrderByFields.
            search.OrderByFields = " order BY Rowid DESC";
            search.SelectFields = "*,(ActualAmount-InvoiceAmount) as UnInvoiceAmount";
            search.TableName = "T_CHR_PayRecord ";
            // Only payments not yet fully invoiced are listed, with UnInvoiceAmount computed per
            // row; for example, ActualAmount 800 with InvoiceAmount 300 shows 500, and 800 with
            // 800 is excluded.
            search.Where = string.Format(@"where isdel=0 and FC='{0}' and (ActualAmount-InvoiceAmount)>0", SqlEscape(fc));
            if (!string.IsNullOrEmpty(TrustOrg))
            {
                search.Where += string.Format(@"AND TrustOrg like '%{0}%' ", SqlEscape(TrustOrg));
            }
            if (!string.IsNullOrEmpty(PayOrg))
            {
                search.Where += string.Format(@"AND PayOrg like '%{0}%' ", SqlEscape(PayOrg));
            }
            if (!string.IsNullOrEmpty(Payee))
            {
                search.Where += string.Format(@"AND Payee like '%{0}%' ", SqlEscape(Payee));
            }
            if (!string.IsNullOrEmpty(Payer))
            {
                search.Where += string.Format(@"AND Payer like '%{0}%' ", SqlEscape(Payer));
            }
            if (beginTime != null)
            {
                search.Where += string.Format("and PayDate >='{0}' ",
                Convert.ToDateTime(beginTime).ToShortDateString());
            }
            if (endTime != null)
            {
                search.Where += string.Format("and PayDate <'{0}' ",
                    Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
            }
            return search;
        }
        #endregion




        #region 获取支付明细记录单
        /// <summary>
        /// 获取检测支付明细记录
        /// </summary>
        /// <param name="PayRecordGuid">支付记录唯一标识</param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetPayCheckItemRecord(string PayRecordGuid, string fc)
        {
            // Detail rows are matched to check rows on both SampleID and ZrCode within one FC. The
            // Chinese aliases become the DataTable column names, so callers reading columns by
            // name depend on them.
            string sql = string.Format(@"select t1.CheckClass as 检测项目 ,t1.SampleID as 样品编号,t1.TrustID as 委托编号,
            t2.ReportID as 报告编号,t2.TrustDate as 委托日期,
            t2.TrustDepartmentName as 委托单位, t2.ProjectName as 工程名称, t2.CheckPay as 检测收费,
            t2.AdditionPay as 附加收费,t2.Discount as 折扣,t1.ActualAmount as 支付金额
                from T_CHR_PayCheckItemRecord t1,T_CK_CheckCommonInfo t2
                    where t1.SampleID=t2.SampleID and t1.isdel=0 and t2.isdel=0 and t1.FC='{0}' and t2.FC='{0}'
                and t1.ZrCode=t2.ZrCode and t1.PayRecordGuid='{1}'", SqlEscape(fc), SqlEscape(PayRecordGuid));
            return SQLObbeVik.QueryTable(sql);
        }
        /// <summary>
        /// 获取其它费用收取明细记录单
        /// </summary>
        /// <param name="PayRecordGuid">支付记录唯一标识</param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetPayOhterRecord(string PayRecordGuid, string fc)
        {
            // Three tables are joined: the payment detail, the other-fee entry it settled, and
            // that entry's project, which supplies the unit shown as 委托单位.
            string sql = string.Format(@"select t3.EntrustOrg as 委托单位, t2.ProjectCode as 工程代码,t2.ProjectName as 工程名称
                , t2.ChargeType as 收费项目,t1.ActualAmount as 收费金额,t2.RegistDate as 登记日期
                 From T_CHR_PayOhterRecord t1,T_CHR_OtherDetail t2,t_sys_project t3
                where t1.OtherDetailGuid=t2.OtherDetailGuid 
                and t3.ProjectGuid=t2.ProjectGuid
                and t1.isdel=0 and t2.isdel=0 and t3.isdel=0 and t1.FC='{0}' and t2.FC='{0}' and t3.FC='{0}' 
                and t1.PayRecordGuid='{1}'", SqlEscape(fc), SqlEscape(PayRecordGuid));
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        ///  获取合同收费明细记录
        /// </summary>
        /// <param name="PayRecordGuid">支付记录唯一标识</param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetPayContractRecord(string PayRecordGuid, string fc)
        {
            // Pairs each project payment with its project so the package total appears next to the
            // amount collected in this payment.
            string sql = string.Format(@"select t2.EntrustOrg as 委托单位,t2.ProjectCode as 工程代码,t2.ProjectName as 工程名称,
           t2.PackageAmount as 包干金额,  t1.ActualAmount as 收取金额,t2.SignDate as 签订日期
            from T_CHR_PayProjectRecord t1,t_sys_project t2
            where t1.ProjectGuid=t2.ProjectGuid and t1.isdel=0 and t2.isdel=0 and t1.FC='{0}' and t2.FC='{0}'
            and t1.PayRecordGuid='{1}'", SqlEscape(fc), SqlEscape(PayRecordGuid));
            return SQLObbeVik.QueryTable(sql);
        }
        #endregion
    }
}

namespace ZrPayRecord
{
    /// <summary>
    /// 查询日期类型
    /// </summary>
    public enum QueryType
    {
        /// <summary>
        /// 按委托日期
        /// </summary>
        按委托日期,
        /// <summary>
        /// 按报告日期
        /// </summary>
        按报告日期,
    }

}
