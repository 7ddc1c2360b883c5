/*
 * Builds and stores per-branch rules for contract numbers, and produces the next number. Settings
 * are read as the first live row (IsDel=0) for an FC in T_CK_ContractIDSetting, and
 * GetContractIDSetting inserts a row when none exists. GetNextContractID loads that row into
 * _dtSettingContractID and keeps the branch in _fc, and the private helpers read those fields, so
 * they only work after that call. A number is prefix, date part, zero-padded serial and suffix.
 * The serial is either the configured start value or one more than the newest contract in the
 * current year, month or day, depending on the serial mode.
 */
using System;
using System.Data;
using System.Text;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrProjectManage.Setting;
using System.Linq;
using System.Linq.Expressions;

namespace ZrProjectManage.Bll
{
    /// <summary>
    /// 合同号设置
    /// </summary>
    public class ContractIDSettingBLL
    {
        /// <summary>
        /// Server time is read once, when the instance is created, and every date part and period
        /// filter from this instance uses it, so a long-lived instance keeps that date.
        /// </summary>
        DateTime _serverDateTime = SQLObbeVik.GetServerDateTime();

        DataTable _dtSettingContractID;//保存数据库的设置

        /// <summary>
        /// Parsed from ContractID_SerialMode in GetNextContractID and used to choose the period
        /// filter for the serial lookup.
        /// </summary>
        SerialModal _contractIDSerialModal;

        string _fc;//当前取号的分厂

        /// <summary>
        /// 是否有合同号的配置表
        /// </summary>
        /// <returns></returns>
        public bool IsExistContractIDSetTable(string fc)
        {
            var userTable = SQLObbeVik.TableExists("T_CK_ContractIDSetting");
            return userTable.ObjectToBool();
        }

        /// <summary>
        /// 根据分厂获取表单设置（没有则增加默认值）
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetContractIDSetting(string fc)
        {
            string sqlstr = string.Format("select top 1 * from T_CK_ContractIDSetting WHERE IsDel=0 AND FC='{0}'", escapeSql(fc));
            var dt = SQLObbeVik.QueryTable(sqlstr);

            // With no live row for this branch, it inserts one with only FC set and reads again.
            // The re-read finds that row only if the column defaults leave IsDel at 0.
            if (dt == null || dt.Rows.Count == 0)
            {
                AddDefaultValue_ContractID(fc);
                return GetContractIDSetting(fc);
            }

            return dt;
        }

        /// <summary>
        /// 增加默认参数
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool AddDefaultValue_ContractID(string fc)
        {
            string sqlstr = string.Format("INSERT INTO T_CK_ContractIDSetting(FC) VALUES('{0}')", escapeSql(fc));
            // True only when exactly one row was inserted.
            return SQLObbeVik.ExecuteSql(sqlstr) == 1;
        }

        /// <summary>
        /// 保存合同号设置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SaveContractIDSetting(T_CK_ContractIDSetting model)
        {
            StringBuilder sbSql = new StringBuilder();

            // Overwrites every setting column of the live row for model.FC, writing each value as
            // a quote-escaped string literal.
            sbSql.Append(string.Format("UPDATE T_CK_ContractIDSetting SET ContractID_Prefix='{0}',", escapeSql(model.ContractID_Prefix)));
            sbSql.Append(string.Format("ContractID_HaveYear='{0}',ContractID_YearLength='{1}',", escapeSql(model.ContractID_HaveYear), escapeSql(model.ContractID_YearLength)));
            sbSql.Append(string.Format("ContractID_Division1='{0}',ContractID_HaveMonth='{1}',ContractID_Division2='{2}',ContractID_HaveDay='{3}',", escapeSql(model.ContractID_Division1), escapeSql(model.ContractID_HaveMonth), escapeSql(model.ContractID_Division2), escapeSql(model.ContractID_HaveDay)));
            sbSql.Append(string.Format("ContractID_Division3='{0}',ContractID_SerialLength='{1}',ContractID_Suffix='{2}',", escapeSql(model.ContractID_Division3), escapeSql(model.ContractID_SerialLength), escapeSql(model.ContractID_Suffix)));
            sbSql.Append(string.Format("RestartSerialContractID='{0}',ContractID_Start='{1}',ContractID_SerialMode='{2}'", escapeSql(model.RestartSerialContractID), escapeSql(model.ContractID_Start), escapeSql(model.ContractID_SerialMode)));
            sbSql.Append(string.Format(" WHERE IsDel=0 AND FC='{0}'", escapeSql(model.FC)));

            // False when the branch has no live row, for example after DelContractIDSetting.
            return SQLObbeVik.ExecuteSql(sbSql.ToString()) > 0;
        }

        /// <summary>
        /// 删除合同号设置（改为软删除）
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool DelContractIDSetting(string fc)
        {
            StringBuilder sbSql = new StringBuilder();
            // Soft delete: the row stays, but IsDel=1 hides it from the queries here, so the next
            // GetContractIDSetting for this branch inserts a new row.
            sbSql.Append(string.Format("UPDATE T_CK_ContractIDSetting SET IsDel=1 WHERE IsDel=0 AND FC='{0}'", escapeSql(fc)));
            return SQLObbeVik.ExecuteSql(sbSql.ToString()) > 0;
        }

        /// <summary>
        /// 检测合同号是否已经存在数据库
        /// </summary>
        /// <param name="contractID"></param>
        /// <param name="fc"></param>
        /// <param name="rowid"></param> 为0则检测整个数据库，大于0则只检测RowID不等于此ID的数据，为了防止检查正常修改的合同号
        /// <returns></returns>
        public bool CheckExistContractID(string contractID,string fc,int rowid)
        {
            string strSql = string.Format(@"select top 1 1 from T_SYS_Contract where CompactID='{0}' 
                and IsDel=0 AND FC='{1}'", escapeSql(contractID), escapeSql(fc));
            // Pass the RowID of a contract being edited so its own current number is not counted
            // as a duplicate; rowid 15 adds AND RowID!=15.
            if (rowid > 0)
            {
                strSql += string.Format(" AND RowID!={0}", rowid);
            }

            string existID = SQLObbeVik.GetSingle(strSql).ObjectToString();

            // The query selects the constant 1 when a match exists and returns nothing otherwise,
            // so a non-empty scalar means the number is already taken.
            return !string.IsNullOrEmpty(existID);
        }

        /// <summary>
        /// Becomes true once a GetNextContractID call on this instance has used the configured
        /// start value; nothing in this class sets it back to false.
        /// </summary>
        public bool IsRestartSerial
        {
            get
            {
                return isRestartSerial;
            }
        }
        bool isRestartSerial;

        /// <summary>
        /// 获取下一个合同号
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public Tuple<string,int> GetNextContractID(string fc)
        {
            // Null comes back for a missing table, a missing setting row or an empty serial mode,
            // and the caller must handle it.
            if (IsExistContractIDSetTable(fc) == false) return null;

            // These fields must be set before the helpers run: getDateTimeWhere reads _fc, and the
            // other helpers read the first row of _dtSettingContractID.
            _fc = fc;
            _dtSettingContractID = GetContractIDSetting(fc);
            if (_dtSettingContractID == null) return null;
            DataRow drSetting = _dtSettingContractID.Rows[0];
            string serialModal = drSetting["ContractID_SerialMode"].ObjectToString();
            if (string.IsNullOrEmpty(serialModal)) return null;
            // Enum.Parse accepts a member name or its numeric value and throws for anything else.
            _contractIDSerialModal = (SerialModal)Enum.Parse(typeof(SerialModal), _dtSettingContractID.Rows[0]["ContractID_SerialMode"].ObjectToString());
            string prefix = drSetting["ContractID_Prefix"].ToString();
            var serialNumFormat = getNextContractISerialNumFormat();
            // Example: prefix "HT", date part "<yyyy>-<MM>", padded serial "0008" and suffix "A"
            // give "HT<yyyy>-<MM>0008A".
            string contractID = $"{prefix}{getYYYYMMDD()}{serialNumFormat.Item1}{drSetting["ContractID_Suffix"].ToString()}";

            // Item1 is the full number, and Item2 is the unpadded serial it was built from.
            Tuple<string, int> contractTuple = new Tuple<string, int>(contractID, serialNumFormat.Item2);
            return contractTuple;
        }

        /// <summary>
        /// 根据合同号序列模式获取下一个合同号序列号
        /// </summary>
        /// <returns></returns>
        Tuple<string,int> getNextContractISerialNumFormat()
        {
            DataRow drSetting = _dtSettingContractID.Rows[0];

            int serialNum;
            // With restart on, ContractID_Start is used as it is, without looking at existing
            // contracts; ResetRestartSerial turns the flag off so later numbers count up again.
            if (drSetting["RestartSerialContractID"].ObjectToBool())
            {
                isRestartSerial = true;
                serialNum = drSetting["ContractID_Start"].ObjectToInt();
            }
            else
            {
                serialNum = getNextContractSerialNum();
            }

            int serialLength = drSetting["ContractID_SerialLength"].ObjectToInt();


            // Serial 8 with length 4 gives 0008. A length at or below the digit count leaves the
            // serial unchanged, so 12345 with length 3 stays 12345.
            var serialNumFormat = serialNum.ToString().PadLeft(serialLength, '0');//根据长度补0
            return new Tuple<string, int>(serialNumFormat, serialNum);
        }

        /// <summary>
        /// 没有启动重新计号：获取下一个合同号的序列号
        /// </summary>
        /// <returns></returns>
        int getNextContractSerialNum()
        {
            return getNextSerialNumForContractID(_contractIDSerialModal);
        }

        /// <summary>
        /// 获取制定记录依序列模式的最大序列号
        /// </summary>
        /// <param name="serialModal"></param>
        /// <returns></returns>
        int getNextSerialNumForContractID( SerialModal serialModal)
        {
            StringBuilder sbSql = new StringBuilder();
            // Takes the newest matching contract by RowID, not the one with the largest serial,
            // and adds one; a NULL ContractIDSerialNum counts as 0, which gives 1.
            sbSql.Append(string.Format("SELECT TOP 1 isnull (ContractIDSerialNum,0)+1 FROM T_SYS_Contract WHERE "));
            sbSql.Append(getDateTimeWhere(serialModal));
            sbSql.Append(" ORDER BY RowID DESC");

            string serialNum = SQLObbeVik.GetSingle(sbSql.ToString()).ObjectToString();
            // No contract in the period yields an empty string, so numbering starts at 1; a newest
            // serial of 7 gives 8.
            return string.IsNullOrEmpty(serialNum) ? 1 : serialNum.ObjectToInt() ;
        }



        /// <summary>
        /// 合同编号日期
        /// </summary>
        /// <param name="serialModal"></param>
        /// <returns></returns>
        string getDateTimeWhere(SerialModal serialModal)
        {
            var dt = _serverDateTime;
            string dateTimeWhere = null;
            // Yearly and monthly modes use the calendar year or month as a half-open range. Daily
            // mode runs from that day's midnight to 24 hours after the stored server time. Any
            // other mode adds no date filter, so the serial counts over all of the branch's
            // contracts.
            if (serialModal == SerialModal.逐年流水)
            {
                dateTimeWhere = string.Format(" AND CreateDateTime>='{0}' AND CreateDateTime<'{1}'", new DateTime(dt.Year, 1, 1).ToZrDateTimeAndSecond(), new DateTime(dt.Year + 1, 1, 1).ToZrDateTimeAndSecond());
            }
            else if (serialModal == SerialModal.逐月流水)
            {
                // Calling AddMonths on the first of the month carries December over into January
                // of the next year.
                dateTimeWhere = string.Format(" AND CreateDateTime>='{0}' AND CreateDateTime<'{1}'", new DateTime(dt.Year, dt.Month, 1).ToZrDateTimeAndSecond(), new DateTime(dt.Year, dt.Month, 1).AddMonths(1).ToZrDateTimeAndSecond());
            }
            else if (serialModal == SerialModal.逐日流水)
            {
                dateTimeWhere = string.Format(" AND CreateDateTime>='{0}' AND CreateDateTime<'{1}'", new DateTime(dt.Year, dt.Month, dt.Day).ToZrDateTimeAndSecond(), dt.AddDays(1).ToZrDateTimeAndSecond());
            }
            StringBuilder strWhere = new StringBuilder();
            // The branch is the fc passed to
            // GetNextContractID. dateTimeWhere starts with " AND" or is null, and appending null
            // adds nothing.
            strWhere.Append($" IsDel=0 AND FC='{escapeSql(_fc)}'");
            strWhere.Append(dateTimeWhere);

            return strWhere.ToString();
        }

        /// <summary>
        /// 获取合同编号日期
        /// </summary>
        /// <returns></returns>
        string getYYYYMMDD()
        {
            // Parts come in year, month, day order, and each part and the separator after it
            // appear only when its flag is "true" in any case or "1".
            Func<string, string, string, string, string, string, string, string> getYYYYMMDD = (haveYear, yearLen, division1, haveMonth, division2, haveDay, division3) =>
            {
                StringBuilder sbContractID = new StringBuilder(20);
                if (haveYear.ToLower() == "true" || haveYear == "1")
                {
                    string yLen = "y";
                    if (String.IsNullOrEmpty(yearLen)) yearLen = "4";
                    // A year length of N becomes N 'y' characters, so 2 gives yy (a two-digit
                    // year) and an empty setting gives yyyy.
                    yLen = yLen.PadLeft(Convert.ToInt32(yearLen), 'y');

                    sbContractID.Append(_serverDateTime.ToString(yLen));
                    sbContractID.Append(division1);
                }

                if (haveMonth.ToLower() == "true" || haveMonth == "1")
                {
                    sbContractID.Append(_serverDateTime.ToString("MM"));
                    sbContractID.Append(division2);
                }

                if (haveDay.ToLower() == "true" || haveDay == "1")
                {
                    sbContractID.Append(_serverDateTime.ToString("dd"));
                    sbContractID.Append(division3);
                }
                return sbContractID.ToString();
            };

            DataRow dr = null;
            dr = _dtSettingContractID.Rows[0];
            if (dr == null) return "";
            // DBNull columns become empty strings through ToString, so unset flags count as off
            // and unset separators add nothing.
            return getYYYYMMDD(dr["ContractID_HaveYear"].ToString(), dr["ContractID_YearLength"].ToString(), dr["ContractID_Division1"].ToString(), dr["ContractID_HaveMonth"].ToString(), dr["ContractID_Division2"].ToString(), dr["ContractID_HaveDay"].ToString(), dr["ContractID_Division3"].ToString());
        }

        /// <summary>
        /// 重置已经使用过的的重启编号(如成功修改１否则０)
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool ResetRestartSerial(string fc)
        {
            // Matches only rows whose flag is still 1, so it returns false when restart was
            // already off; IsDel is not checked.
            string strSql = string.Format("UPDATE T_CK_ContractIDSetting SET RestartSerialContractID=0 WHERE RestartSerialContractID=1 AND FC='{0}'", escapeSql(fc));
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string escapeSql(object value)
        {
            // Doubles single quotes so a value stays inside its quoted SQL literal, so a'b becomes
            // a''b; null becomes an empty string.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }


    }




}
