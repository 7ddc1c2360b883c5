/*
 * Builds an id by joining, in Sort order, the parts configured in T_CK_ZrTBMIDSetting for one
 * classify and FC. IsSettingOk must run first, because it loads the part list and the serial
 * setting that GetNextZrTBMID and getIDInfo read. The serial part is one more than the largest
 * stored serial in T_CK_CheckCommonInfo within the current year, month or day. Subclasses can
 * narrow that search through SetNextSerialWhereSpecial. When the serial setting resets, the result
 * also carries an UPDATE that writes the setting back with false in its third field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrSerialNumberSet
{
   

    public class IZrTBMIDGenerateImpl : IZrTBMIDGenerate
    {
        protected readonly IDParams _idParams;

        protected readonly IDClassifyEnum _idClassify;

        protected readonly DateTime _serialDateTime;


        /// <summary>
        /// Stays null until IsSettingOk finds rows, and getIDInfo iterates it without a check, so
        /// GetNextZrTBMID must not be called first.
        /// </summary>
        List<ZrTBMIDItemConfigModel> configs;

        /// <summary>
        /// 类型为serial的配置。
        /// </summary>
        protected ZrTBMIDItemConfigSerialModel idConfigSerialModel;

        /// <summary>
        /// Leaves _idParams null, so IsSettingOk and the id methods fail on an instance built this
        /// way.
        /// </summary>
        public IZrTBMIDGenerateImpl() { }
        public IZrTBMIDGenerateImpl(IDParams idParams, IDClassifyEnum idClassifyEnum)
        {
            _idParams = idParams;
            _idClassify = idClassifyEnum;
            // A year below 2000 covers an unset SerialDateTime, which defaults to year 1, so a
            // date of 0001-01-01 is replaced by the database server's current time.
            if (idParams.SerialDateTime.Year < 2000) _serialDateTime = SQLObbeVik.GetServerDateTime();
            else _serialDateTime = idParams.SerialDateTime;
        }

        /// <summary>
        /// Only inspection ids can be scoped per ZR code, and only when the application setting
        /// enables it; every other classify reads and writes the shared "All" setting row.
        /// </summary>
        protected bool isByZRCode
        {
            get
            {
                if (_idClassify == IDClassifyEnum.InspectID)
                {
                    return ApplicationData.IsInspectIDByZrCode;
                }
                else return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside the quoted literals of the string-built
        /// SQL; null stays null.
        /// </summary>
        protected static string escapeSql(string value)
        {
            return value?.Replace("'", "''");
        }


        /// <summary>
        /// Returns null on success or a message when no rows exist; on success configs is rebuilt
        /// from the rows in Sort order, and the last 流水号 row becomes the serial setting.
        /// </summary>
        public string IsSettingOk()
        {
            string zrCode = null;
            if (isByZRCode)
            {
                zrCode = _idParams.ZRCode;
            }
            else
            {
                zrCode = "All";
            }
            

            string q = string.Format("SELECT Sort,K,V FROM T_CK_ZrTBMIDSetting WHERE Classify='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0 ORDER BY Sort", _idClassify.ToString(), escapeSql(zrCode), escapeSql(_idParams.FC));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(q);
            if (dt.NotHasRows())
            {
                // The classify's integer value is used as an index into IDClassifyCNEnum's member
                // names, so the two enums must list their members in matching positions.
                var enums = Enum.GetNames(typeof(IDClassifyCNEnum));
                return "没有配置" + enums[(int)_idClassify] + "编号生成规则";
            }
            else
            {
                configs = new List<ZrTBMIDItemConfigModel>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ZrTBMIDItemConfigModel mi = new ZrTBMIDItemConfigModel();
                    mi.Sort = Extend.ObjectToInt(dt.Rows[i]["Sort"]);
                    mi.Key = Extend.ObjectToString(dt.Rows[i]["K"]);
                    mi.Value = Extend.ObjectToString(dt.Rows[i]["V"]);
                    configs.Add(mi);

                    if (mi.Key == ZrTBMIDSettingEnum.流水号.ToString())
                    {
                        idConfigSerialModel = new ZrTBMIDItemConfigSerialModel(mi.Value);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Sqls is replaced only in the reset case; otherwise the result is returned exactly as
        /// getIDInfo built it.
        /// </summary>
        public IdSqlsInfo GetNextZrTBMID()
        {
            IdSqlsInfo idSqlsInfo= getIDInfo();
            if (idConfigSerialModel!=null && idConfigSerialModel.IsResetSerial)
            {
                // 更新流水号值
                string v = string.Format("{0},{1},{2},{3}", idConfigSerialModel.SerialModal.ToString(), idConfigSerialModel.SerialLength, false.ToInt(), idConfigSerialModel.ResetSerialStart);

                // Must pick the same ZRCode that IsSettingOk queried, or the UPDATE would target a
                // different setting row.
                var zrCode = isByZRCode ? _idParams.ZRCode : "All";
                idSqlsInfo.Sqls = new System.Collections.Generic.List<string>();
                idSqlsInfo.Sqls.Add(string.Format("UPDATE T_CK_ZrTBMIDSetting SET V='{0}' WHERE Classify='{1}' AND ZRCode='{2}' AND K='{3}' AND FC='{4}' AND IsDel=0",
                    v,
                    _idClassify.ToString(),
                    escapeSql(zrCode),
                    ZrTBMIDSettingEnum.流水号.ToString(),
                    escapeSql(_idParams.FC))
                    );
            }
            return idSqlsInfo;

        }

        /// <summary>
        /// Appends one piece per config entry and joins the pieces with no separator, and an
        /// unknown key throws NotImplementedException. For example, 自定义 "JC" followed by a 流水号 of
        /// length 4, with a stored max of 12, gives "JC0013" with SerialNum 13.
        /// </summary>
        protected IdSqlsInfo getIDInfo()
        {
            List<string> idParts = new List<string>(configs.Count);
            // Stays 0 when no 流水号 entry is configured.
            int serialNum = 0;
            foreach (var mi in configs)
            {
                if (mi.Key == ZrTBMIDSettingEnum.合同编号.ToString())
                {
                    idParts.Add(getContractCode());
                }
                else if (mi.Key == ZrTBMIDSettingEnum.流水号.ToString())
                {
                    var serial = getNextSerial(_serialDateTime);
                    idParts.Add(serial.Id);
                    serialNum = serial.SerialNum;
                }
                else if (mi.Key == ZrTBMIDSettingEnum.自定义.ToString())
                {
                    idParts.Add(mi.Value);
                }
                else if(mi.Key== ZrTBMIDSettingEnum.账户编码.ToString())
                {
                    idParts.Add(_idParams.AccountNumber);
                }
                else if (mi.Key == ZrTBMIDSettingEnum.四位年.ToString() || mi.Key == ZrTBMIDSettingEnum.两位年.ToString() || mi.Key == ZrTBMIDSettingEnum.自定义日期格式.ToString())
                {
                    // The entry's value serves as the .NET date format string, for example "yy" or
                    // "yyyyMM".
                    idParts.Add(_serialDateTime.ToString(mi.Value));
                }
                else
                {
                    throw new NotImplementedException("没有实现项：" + mi.Key + "的逻辑。");
                }
            }

            var idInfo = new IdSqlsInfo();
            idInfo.Id = string.Join("", idParts);
            idInfo.SerialNum = serialNum;

            return idInfo;
        }

        private string getContractCode()
        {
            string q = string.Format("SELECT TOP 1 ContractCode FROM T_SYS_Project WHERE ProjectGuid='{0}' AND FC='{1}' AND IsDel=0", escapeSql(_idParams.ProjectGuid), escapeSql(_idParams.FC));

            return SQLObbeVik.GetSingle(q).ObjectToString();
        }

        /// <summary>
        /// With a reset, the configured start value is used as it is and no query runs; otherwise
        /// the result is the period's max plus 1, or 1 when the query returns no rows.
        /// </summary>
        private IdInfo getNextSerial(DateTime now)
        {
            int serialNum = idConfigSerialModel.ResetSerialStart;
            if (!idConfigSerialModel.IsResetSerial)
            {
                StringBuilder sb = new StringBuilder();

                // Column names come from the classify's enum name, so InspectID reads
                // InspectIDSerialNum and filters on InspectIDSerialNumStatus.
                sb.AppendFormat("SELECT Max({0}SerialNum) {0}SerialNum FROM T_CK_CheckCommonInfo", _idClassify.ToString());
                
                // The base WHERE must come first, because the special filter only appends AND
                // clauses to it.
                setNextSerialWhereBase(sb, now);
                SetNextSerialWhereSpecial(sb);
                var dt = SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
                if (dt.NotHasRows())
                {
                    serialNum = 1;
                }
                else
                {
                    serialNum = dt.Rows[0][0].ObjectToInt() + 1;
                }

            }

            // PadLeft pads but never truncates, so 13 with length 4 gives "0013", while 12345
            // stays "12345".
            return new IdInfo { Id = serialNum.ToString().PadLeft(idConfigSerialModel.SerialLength, '0'), SerialNum = serialNum };
        }


        /// <summary>
        /// Limits the search to rows with IsManualCode=0, the same FC, status 1, DataSource 0 or 3
        /// and not deleted, optionally the same ZR code, and then the period the serial mode counts
        /// within, measured on TrustDate or CreateDateTime according to the application setting.
        /// </summary>
        private void setNextSerialWhereBase(StringBuilder sb, DateTime now)
        {
            sb.AppendFormat(" WHERE IsManualCode=0 AND FC='{0}'", escapeSql(_idParams.FC))
                .AppendFormat(" AND {0}SerialNumStatus=1", _idClassify.ToString())
                .Append(" AND DataSource IN(0,3)")
                .Append(" AND IsDel=0");
            if (isByZRCode) sb.AppendFormat(" AND ZRCode='{0}'", escapeSql(_idParams.ZRCode));

            string dateZdName = null;
            if (ApplicationData.IDSerialDateClassify == IDSerialDateClassifyEnum.TrustDate) dateZdName = "TrustDate";
            else dateZdName = "CreateDateTime";

            // Each window is half-open, so monthly mode in month m runs from day 1 of m up to but
            // not including day 1 of m+1; any other mode adds no date limit, so the max covers all
            // time.
            if (idConfigSerialModel.SerialModal == SerialModal.逐年流水) sb.AppendFormat(" AND {0}>='{1}' AND {0}<'{2}'", dateZdName, new DateTime(now.Year, 1, 1).ToZrDateTimeAndSecond(), new DateTime(now.Year + 1, 1, 1).ToZrDateTimeAndSecond());
            else if (idConfigSerialModel.SerialModal == SerialModal.逐月流水) sb.AppendFormat(" AND {0}>='{1}' AND {0}<'{2}'", dateZdName, new DateTime(now.Year, now.Month, 1).ToZrDateTimeAndSecond(), new DateTime(now.Year, now.Month, 1).AddMonths(1).ToZrDateTimeAndSecond());
            else if (idConfigSerialModel.SerialModal == SerialModal.逐日流水) sb.AppendFormat(" AND {0}>='{1}' AND {0}<'{2}'", dateZdName, new DateTime(now.Year, now.Month, now.Day).ToZrDateTimeAndSecond(), now.AddDays(1).ToZrDateTime0Hour());
        }

        /// <summary>
        /// In the base version, inspection ids are also split by account number, and a blank
        /// account number matches rows whose AccountNumber is null or empty.
        /// </summary>
        protected virtual void SetNextSerialWhereSpecial(StringBuilder sb)
        {
            if (_idClassify == IDClassifyEnum.InspectID)
            {
                if (Extend.IsBlank(_idParams.AccountNumber)) sb.Append(" AND ISNULL(AccountNumber,'')=''");
                else sb.AppendFormat(" AND AccountNumber='{0}'", escapeSql(_idParams.AccountNumber));
            }
        }


    }
}
