/*
 * Builds a ZrDbComponent.PageInfo that describes a paged, sorted query on check records for one
 * FC, and also queues SQL that logs a print. GetPageInfo starts from the saved query definition's
 * tables, fields and WHERE text. It then adds the FC filter and the caller's condition, the
 * conditions from filter controls the user filled in, optional extra columns with their join and
 * filters, and finally the GROUP BY. When a column depends on the age day, getCheckFiled turns it
 * into a SQL CASE expression chosen by queryType, which the constructor fixes for the life of the
 * object. Every value placed inside quotes first goes through escapeSql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ZrDbComponent;
using FenmeFenUserConfig;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using ZrApplicationMap;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using FenmeFen.Report;
using System.Windows.Forms;
using BRARITOR.Model;
namespace FenmeFen
{
    /// <summary>
    /// Subclasses pass their query type through the constructor; that one value picks both the
    /// saved sort order and the column the CASE expression switches on.
    /// </summary>
    public class BllQueryBase
    {
        /// <summary>
        /// Compared with QueryTypeEnum names in getCheckFiled and used as the first key for
        /// GetCustomQueryWhereOrderBy, so it must hold an enum name for those lookups to match.
        /// </summary>
        protected readonly string queryType;

        /// <summary>
        /// With no type given, the name of QueryTypeEnum.其他 is used, so getCheckFiled switches its
        /// CASE on the table's CurrentFlow column.
        /// </summary>
        public BllQueryBase()
            : this(bratalinEnum.QueryTypeEnum.其他.ToString())
        { }

        /// <summary>
        /// The value is stored without checks; a null classify never equals the 新委托 name in
        /// getCheckFiled.
        /// </summary>
        public BllQueryBase(string classify)
        {
            this.queryType = classify;
        }

        /// <summary>
        /// 返回查询条件
        /// </summary>
        /// <param name="listZrCode"></param>
        /// <param name="where"></param>
        /// <param name="userQueryWhere"></param>
        /// <param name="isCustomWhere">是否启用其他查询条件</param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public virtual ZrDbComponent.PageInfo GetPageInfo(List<string> listZrCode, string where, UserQueryWhere userQueryWhere, bool isCustomWhere, string fc)
        {
            // Index 0 of the result is the outer ORDER BY and index 1 the ORDER BY for the joined
            // select, and the two assignments below depend on that order.
            var joinOrderBy = FenmeFenUserConfig.Helper.GetCustomQueryWhereOrderBy(this.queryType, fc, true);
            // The returned text is joined with no separator right after userQueryWhere.Tables, and
            // the two together form the table part of the query.
            string innerTable = BRARITOR.Sample.Extend.Extend.ZRCodesToInnerTable(listZrCode, "T_CK_CheckCommonInfo");
            var info = new ZrDbComponent.PageInfo();
            info.JoinSelectOrderByFields = joinOrderBy[1];
            info.OrderByFields = joinOrderBy[0];
            info.TableName = userQueryWhere.Tables + innerTable;
            info.SelectFields = userQueryWhere.SelectFields;
            info.SelectFieldsForHeadText = userQueryWhere.SelectFieldsForHeadText;
            

            // WHERE 1=1 lets the saved condition and every later fragment begin with AND without
            // checking whether a condition came before. The FC test always names
            // T_CK_CheckCommonInfo, so the table list must contain that table.
            info.Where = string.Format("WHERE 1=1 {0} AND T_CK_CheckCommonInfo.FC='{1}'", userQueryWhere.Where, escapeSql(fc));
            if (!string.IsNullOrEmpty(where))
            {
                // The caller's text is appended as given, so it must carry its own leading " AND".
                info.Where += where;
            }
            //自定义条件
            if (isCustomWhere && userQueryWhere.NeedCreateControl != null)
            {
                // Each control item adds at most one match condition or up to two date bounds, and
                // an item left blank adds nothing. Every item must hold at least one control, and
                // date items two DateTimePickers in from/to order, because they are indexed and
                // cast without checks.
                StringBuilder wherestr = new StringBuilder();
                foreach (var item in userQueryWhere.NeedCreateControl)
                {
                    // Text items match a substring: input ab becomes LIKE '%ab%'. With IsHaveDay
                    // set, the plain column is replaced by the CASE expression from getCheckFiled,
                    // so the column for the record's age day is searched.
                    if (item.WhereType == BRARITOR.Model.Enums.WhereTypeEnum.文本.ToString())
                    {
                        if (string.IsNullOrEmpty(item.ListControl[0].Text))
                            continue;
                        if (item.IsHaveDay)
                        {
                            wherestr.Append(string.Format(" AND {0} LIKE '%{1}%'", getCheckFiled(item.ColumnName, item.TableName), escapeSql(item.ListControl[0].Text)));
                        }
                        else
                        {
                            wherestr.Append(string.Format(" AND {0} LIKE '%{1}%' ", item.TableName + "." + item.ColumnName, escapeSql(item.ListControl[0].Text)));
                        }
                    }
                    else if (item.WhereType == BRARITOR.Model.Enums.WhereTypeEnum.枚举.ToString())
                    {
                        // Enum items need an exact value, so this branch uses = where the text
                        // branch uses LIKE.
                        if (string.IsNullOrEmpty(item.ListControl[0].Text))
                            continue;
                        if (item.IsHaveDay)
                        {
                            wherestr.Append(string.Format(" AND {0} = '{1}'", getCheckFiled(item.ColumnName, item.TableName), escapeSql(item.ListControl[0].Text)));
                        }
                        else
                        {
                            wherestr.Append(string.Format(" AND {0} = '{1}' ", item.TableName + "." + item.ColumnName, escapeSql(item.ListControl[0].Text)));
                        }
                    }
                    else if (item.WhereType == BRARITOR.Model.Enums.WhereTypeEnum.日期.ToString())
                    {
                        DateTimePicker dt1 = (DateTimePicker)item.ListControl[0];
                        DateTimePicker dt2 = (DateTimePicker)item.ListControl[1];
                        // An unchecked picker means no bound on that side. With both unchecked the
                        // item is skipped; with one checked, only that bound is added.
                        if (!dt1.Checked && !dt2.Checked)
                            continue;
                        if (dt1.Checked)
                        {
                            if (item.IsHaveDay)
                            {
                                // The lower bound is the value from ToZrDateTime0Hour and the
                                // upper bound below is the value from ToZrDateTime23Hour, and both
                                // compare inclusively.
                                wherestr.AppendFormat(" AND {0}>='{1}'", getCheckFiled(item.ColumnName, item.TableName), dt1.Value.ToZrDateTime0Hour());
                            }
                            else
                            {
                                wherestr.AppendFormat(" AND {0}>='{1}'", item.TableName + "." + item.ColumnName, dt1.Value.ToZrDateTime0Hour());
                            }
                        }
                        if (dt2.Checked)
                        {
                            if (item.IsHaveDay)
                            {
                                wherestr.Append(string.Format(" AND {0}<='{1}'", getCheckFiled(item.ColumnName, item.TableName), dt2.Value.ToZrDateTime23Hour()));
                            }
                            else
                            {
                                wherestr.Append(string.Format(" AND {0}<='{1}'", item.TableName + "." + item.ColumnName, dt2.Value.ToZrDateTime23Hour()));
                            }
                        }
                    }
                }
                info.Where += wherestr.ToString();
            }

            // Extra columns are added only when a private column set exists and holds at least one
            // column; they are read from the table named by PrivateColumns.TN.
            if (userQueryWhere.PrivateColumns != null && userQueryWhere.PrivateColumns.CHs.Count > 0)
            {
                //自定义显示
                StringBuilder fields = new StringBuilder();
                StringBuilder headtext = new StringBuilder();
                foreach (FenmeFenUserConfig.ColumnHeader ch in userQueryWhere.PrivateColumns.CHs)
                {
                    if (!string.IsNullOrEmpty(userQueryWhere.GroupBy))
                    {
                        // Under GROUP BY a column must be grouped or aggregated, so each extra
                        // column is wrapped in Max() and aliased back to its own name: a column
                        // Remark gives ,Max(TN.Remark) as Remark.
                        fields.Append(string.Format(",Max({0}.{1}) as {1}", userQueryWhere.PrivateColumns.TN, ch.CN));
                    }
                    else
                    {
                        fields.Append(string.Format(",{0}.{1}", userQueryWhere.PrivateColumns.TN, ch.CN));
                    }

                    // The head text pairs each column name with its header text, in the same order
                    // as the fields appended above.
                    headtext.Append(string.Format(",{0} {1}", ch.CN, ch.HT));
                }
                info.SelectFields += fields.ToString();
                info.SelectFieldsForHeadText += headtext.ToString();
                // INNER JOIN keeps only check records that have a row in the private table with
                // the same SampleID and FC and IsDel = 0, so adding private columns can shrink the
                // result.
                info.TableName += string.Format(" INNER JOIN {0} ON T_CK_CheckCommonInfo.SampleID={0}.SampleID AND T_CK_CheckCommonInfo.FC={0}.FC AND {0}.IsDel = 0", userQueryWhere.PrivateColumns.TN);
                //自定义查询条件
                StringBuilder whereStr = new StringBuilder();
                foreach (UserQueryWhereControlInfo queryWhereItem in userQueryWhere.UserQueryWherePrivate)
                {
                    // Items with no controls are skipped. This loop does not depend on
                    // isCustomWhere, only on private columns being present.
                    if (queryWhereItem.ListControl.Count > 0)
                    {
                        if (queryWhereItem.WhereType == BRARITOR.Model.Enums.WhereTypeEnum.文本.ToString())
                        {
                            if (string.IsNullOrEmpty(queryWhereItem.ListControl[0].Text))
                                continue;
                            if (queryWhereItem.IsHaveDay)
                            {
                                whereStr.Append(string.Format(" AND {0} LIKE '%{1}%'", getCheckFiled(queryWhereItem.ColumnName, queryWhereItem.TableName), escapeSql(queryWhereItem.ListControl[0].Text)));
                            }
                            else
                            {
                                whereStr.Append(string.Format(" AND {0} LIKE '%{1}%' ", queryWhereItem.TableName + "." + queryWhereItem.ColumnName, escapeSql(queryWhereItem.ListControl[0].Text)));
                            }
                        }
                        else if (queryWhereItem.WhereType == BRARITOR.Model.Enums.WhereTypeEnum.枚举.ToString())
                        {
                            if (string.IsNullOrEmpty(queryWhereItem.ListControl[0].Text))
                                continue;
                            if (queryWhereItem.IsHaveDay)
                            {
                                // In this loop enum items are matched by substring with LIKE, not
                                // by =.
                                whereStr.Append(string.Format(" AND {0} LIKE '%{1}%'", getCheckFiled(queryWhereItem.ColumnName, queryWhereItem.TableName), escapeSql(queryWhereItem.ListControl[0].Text)));
                            }
                            else
                            {
                                whereStr.Append(string.Format(" AND {0} LIKE '%{1}%' ", queryWhereItem.TableName + "." + queryWhereItem.ColumnName, escapeSql(queryWhereItem.ListControl[0].Text)));
                            }
                        }
                        else if (queryWhereItem.WhereType == BRARITOR.Model.Enums.WhereTypeEnum.日期.ToString())
                        {
                            DateTimePicker dt1 = (DateTimePicker)queryWhereItem.ListControl[0];
                            DateTimePicker dt2 = (DateTimePicker)queryWhereItem.ListControl[1];
                            if (!dt1.Checked && !dt2.Checked)
                                continue;
                            if (dt1.Checked)
                            {
                                if (queryWhereItem.IsHaveDay)
                                {
                                    whereStr.Append(string.Format(" AND {0} >='{1}'", getCheckFiled(queryWhereItem.ColumnName, queryWhereItem.TableName), dt1.Value.ToZrDateTime0Hour()));
                                }
                                else
                                {
                                    whereStr.Append(string.Format(" AND {0} >='{1}'", queryWhereItem.TableName + "." + queryWhereItem.ColumnName, dt1.Value.ToZrDateTime0Hour()));
                                }
                            }
                            if (dt2.Checked)
                            {
                                if (queryWhereItem.IsHaveDay)
                                {
                                    // The upper bound here is strict: one day is added to dt2
                                    // before ToZrDateTime0Hour, and the column must be below that
                                    // value.
                                    whereStr.Append(string.Format(" AND {0} <'{1}'", getCheckFiled(queryWhereItem.ColumnName, queryWhereItem.TableName), dt2.Value.AddDays(1).ToZrDateTime0Hour()));
                                }
                                else
                                {
                                    whereStr.Append(string.Format(" AND {0} <'{1}'", queryWhereItem.TableName + "." + queryWhereItem.ColumnName, dt2.Value.AddDays(1).ToZrDateTime0Hour()));
                                }
                            }
                        }
                    }
                }
                info.Where += whereStr.ToString();
            }
            
            if (!string.IsNullOrEmpty(userQueryWhere.GroupBy))
            {
                // GROUP BY has to follow every condition, so it is appended to the Where text
                // last, and whoever consumes the PageInfo receives it inside Where.
                info.Where = info.Where + " group by " + userQueryWhere.GroupBy+" ";
            }
            return info;
        }
        /// <summary>
        /// 返回查询字段(不同的查询方式的登记天数含义不一样，需要不同的查询条件)
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        protected string getCheckFiled(string field, string tableName)
        {
            var filedStr = new StringBuilder();
            // For the 新委托 query type the CASE switches on T_CK_TrustReportInfo.AgeDay, so that
            // table must be among the query's tables; every other type switches on
            // tableName.CurrentFlow.
            if (this.queryType == BRARITOR.Base.SystemInfo.bratalinEnum.QueryTypeEnum.新委托.ToString())
                filedStr.Append(" CASE T_CK_TrustReportInfo.AgeDay ");
            else
                filedStr.Append(" CASE " + tableName + ".CurrentFlow ");
            foreach (string agedy in ZrApplicationMap.ApplicationData.SystemUsingAgeDay)
            {
                // Each configured age day maps to the column named by the field with that day
                // appended. Example: field Strength, table T, days 7 and 28 and a type other than
                // 新委托 give CASE T.CurrentFlow WHEN '7' THEN T.Strength7 WHEN '28' THEN
                // T.Strength28 ELSE T.Strength END.
                filedStr.Append(string.Format(" WHEN '{0}' THEN {2}.{1}{0}", agedy, field, tableName));
            }
            // Any other value falls back to the plain column; the second format argument is not
            // referenced.
            filedStr.Append(string.Format(" ELSE {2}.{0} END  ", field,field, tableName));
            return filedStr.ToString();
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        protected static string escapeSql(string value)
        {
            // Doubles each single quote so that it's becomes it''s inside a quoted literal. Null
            // stays null, and string.Format then inserts it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        #region ---提供一些查询所需的方法
        /// <summary>
        /// 获取所有检验部门
        /// </summary>
        public List<string> GetCheckDeparment(string fc)
        {
            // Reads the FC's department entries that are keyed ZrCode 'ALL' and not deleted,
            // sorted by ValueOrder.
            string sql = string.Format(@"select DefaultValue from T_DC_DefaultValue
            where ZrCode='ALL' and FieldName='CheckDepartment' 
            and isdel=0 and FC='{0}' order by ValueOrder ", escapeSql(fc));
            DataTable dv = SQLObbeVik.QueryTable(sql);
            List<string> listDeparment = new List<string>();
            // A null table or one with no rows gives an empty list, never null.
            if (dv != null && dv.Rows.Count > 0)
            {
                for (int i = 0; i < dv.Rows.Count; i++)
                {
                    listDeparment.Add(dv.Rows[i]["DefaultValue"].ToString());
                }
            }
            return listDeparment;
        }
        #endregion

        /// <summary>
        /// Only adds statements to listSql and executes nothing, so the caller must run the list.
        /// zrCode, trustID, fc and ageDay must equal the values the trust report row was saved
        /// with, or the update matches nothing.
        /// </summary>
        public void GetSavePrintLog(List<string> listSql,string zrCode,string sampleID,string trustID,string reportid,
            string ageDay,string sampleFile,string fc,string printPersonID="",string printPerson="",string printTarget="")
        {
            // Only the Sample file type gets a default print target and updates the trust report's
            // print state.
            bool printSample = sampleFile == BRARITOR.Model.Enums.SampleFileEnum.Sample.ToString();
            // Blank person fields fall back to the current user's code and name.
            if (Extend.IsBlank(printPersonID))
                printPersonID = ApplicationData.CurrentUserCode;
            if (Extend.IsBlank(printPerson))
                printPerson = ApplicationData.CurrentUserName;
            // A print that is not of the Sample type keeps an empty target when none was passed.
            if (Extend.IsBlank(printTarget) & printSample)
                printTarget = "报告打印"; //委托书文件打印目标都是报告打印
            // The log row stores ReportPrintCount '1' and BackState '0'. PrintDate comes from the
            // database's getdate(), because that text is interpolated without quotes.
            string printRow = $@"insert into T_CK_ReportPrint(ZrCode,SampleID,TrustID,ReportID,Days,ReportPrintCount,PrintDate,BackState,PrintType,FC,PrintPersonID,PrintPerson,PrintTarget)"
                              + $@"values('{escapeSql(zrCode)}','{escapeSql(sampleID)}','{escapeSql(trustID)}','{escapeSql(reportid)}','{escapeSql(ageDay)}','{1}',{"getdate()"},'{0}','{escapeSql(sampleFile)}','{escapeSql(fc)}','{escapeSql(printPersonID)}','{escapeSql(printPerson)}','{escapeSql(printTarget)}')";
            listSql.Add(printRow);
            // ISNULL(AgeDay,'') lets an empty ageDay match rows whose AgeDay is NULL as well as
            // rows where it is empty.
            if (printSample)
                listSql.Add($@"UPDATE T_CK_TrustReportInfo SET LastPrintDateTime=GETDATE(),IsPrint=1 WHERE TrustID='{escapeSql(trustID)}' AND ZRCode='{escapeSql(zrCode)}' AND FC='{escapeSql(fc)}' AND IsDel=0 AND ISNULL(AgeDay,'')='{escapeSql(ageDay)}'");
        }
    }
}
