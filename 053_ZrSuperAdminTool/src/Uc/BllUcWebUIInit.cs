/*
 * Stores the Web UI layout for each key of form type, project and FC. There is one control-set row
 * holding JSON lists of control names, plus one field row per control. The getters read a column
 * from the newest live control-set row. Save soft-deletes the current rows for the key and inserts
 * the new ones as one parameterised transaction, returning success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BRARITOR.SystemExtendFunction;
using Newtonsoft.Json;
using ZR.Runtime;
using ZrCHKFormBase;

namespace ZrSuperAdminTool.Uc
{
    /// <summary>
    /// Web 界面初始化的数据：控件布局（T_CM_CheckCommonInfoControlSetWeb）与字段（T_CM_CheckCommonInfoFieldSetWeb），
    /// 按项目、分厂和窗体类型保存一份有效数据。
    /// </summary>
    public class BllUcWebUIInit
    {
        /// <summary>
        /// Starts with a space so it can follow a SET clause directly; its three parameters come
        /// from keyParams.
        /// </summary>
        const string whereCurrent = " WHERE IsDel=0 AND CHKFromType=@CHKFromType AND ZRCode=@ZRCode AND FC=@FC";

        /// <summary>
        /// Gives every statement its own new list, because a SqlParameter can belong to only one
        /// command's collection at a time. A null project or FC becomes an empty string, never
        /// DBNull.
        /// </summary>
        static List<SqlParameter> keyParams(CHKFromTypeEnum fromType, string zrCode, string fc)
        {
            return new List<SqlParameter>()
            {
                new SqlParameter("@CHKFromType", fromType.ToString()),
                new SqlParameter("@ZRCode", zrCode ?? string.Empty),
                new SqlParameter("@FC", fc ?? string.Empty)
            };
        }

        /// <summary>
        /// Quotes a value for inlining: O'K becomes 'O''K', and null becomes ''.
        /// </summary>
        static string literal(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// TOP 1 with ORDER BY RowID DESC picks the newest live row; field is concatenated
        /// unquoted, so callers pass a column name.
        /// </summary>
        string getSingle(string field, CHKFromTypeEnum fromType, string zrCode, string fc)
        {
            // Values are written in: over the web service GetSingle with parameters runs the statement as a
            // transaction and gives its count.
            return SQLObbeVik.GetSingle("SELECT TOP 1 " + field + " FROM T_CM_CheckCommonInfoControlSetWeb WHERE IsDel=0 AND CHKFromType=" + literal(fromType.ToString())
                + " AND ZRCode=" + literal(zrCode) + " AND FC=" + literal(fc) + " ORDER BY RowID DESC").ObjectToString();
        }

        /// <summary>
        /// 排除的控件（JSON：dll 名称 → 控件名称集合）
        /// </summary>
        public string GetExcludeControlNames(CHKFromTypeEnum fromType, string zrCode, string fc)
        {
            return getSingle("ExcludeControlNames", fromType, zrCode, fc);
        }

        /// <summary>
        /// 显示在列表中的控件（JSON：dll 名称 → 控件名称集合）
        /// </summary>
        public string GetShowListControlNames(CHKFromTypeEnum fromType, string zrCode, string fc)
        {
            return getSingle("ShowListControlNames", fromType, zrCode, fc);
        }

        /// <summary>
        /// 上次保存时间
        /// </summary>
        public string GetLastSaveTime(CHKFromTypeEnum fromType, string zrCode, string fc)
        {
            return getSingle("CreateDateTime", fromType, zrCode, fc);
        }

        /// <summary>
        /// 保存：原有效数据置为删除，再写入本次的布局与字段，一个事务完成。
        /// </summary>
        public bool Save(CHKFromTypeEnum fromType, string zrCode, string fc, string controlSetting, string machineInfo,
            List<CtrlItem> ctrlItems, Dictionary<string, List<string>> excludeList, Dictionary<string, List<string>> showList)
        {
            // The two lists run in parallel: parameters[i] belongs to sqls[i], so every statement
            // added needs exactly one matching parameter list.
            var sqls = new List<string>();
            var parameters = new List<List<SqlParameter>>();

            // The old rows are deleted before the inserts in the same transaction, so after commit
            // only the new rows are live and the getters read them.
            sqls.Add("UPDATE T_CM_CheckCommonInfoControlSetWeb SET IsDel=1,DeleteDateTime=GETDATE()" + whereCurrent);
            parameters.Add(keyParams(fromType, zrCode, fc));
            sqls.Add("UPDATE T_CM_CheckCommonInfoFieldSetWeb SET IsDel=1,DeleteDateTime=GETDATE()" + whereCurrent);
            parameters.Add(keyParams(fromType, zrCode, fc));

            // Read now, before the transaction runs, and the same value goes on the control-set
            // row and on every field row.
            int checkClassify = SQLObbeVik.GetSingle("SELECT TOP 1 CheckClassify FROM T_CK_CheckClass WHERE IsDel=0 AND ZRCode=" + literal(zrCode) + " AND FC=" + literal(fc)).ObjectToInt();

            sqls.Add("INSERT INTO T_CM_CheckCommonInfoControlSetWeb(MachineInfo,ZRCode,FC,CHKFromType,ControlSetting,ExcludeControlNames,ShowListControlNames,CheckClassify)"
                + " VALUES(@MachineInfo,@ZRCode,@FC,@CHKFromType,@ControlSetting,@ExcludeControlNames,@ShowListControlNames,@CheckClassify)");
            var p = keyParams(fromType, zrCode, fc);
            p.Add(new SqlParameter("@MachineInfo", (object)machineInfo ?? DBNull.Value));
            p.Add(new SqlParameter("@ControlSetting", (object)controlSetting ?? DBNull.Value));
            // A dictionary is stored as JSON, for example {"a.dll":["txb1","txb2"]}; a null list
            // is stored as NULL.
            p.Add(new SqlParameter("@ExcludeControlNames", excludeList == null ? (object)DBNull.Value : JsonConvert.SerializeObject(excludeList)));
            p.Add(new SqlParameter("@ShowListControlNames", showList == null ? (object)DBNull.Value : JsonConvert.SerializeObject(showList)));
            p.Add(new SqlParameter("@CheckClassify", checkClassify));
            parameters.Add(p);

            // A null ctrlItems inserts only the control-set row, so the old field rows stay
            // deleted and no new ones replace them.
            foreach (var item in ctrlItems ?? new List<CtrlItem>())
            {
                sqls.Add("INSERT INTO T_CM_CheckCommonInfoFieldSetWeb(MachineInfo,ZRCode,FC,CHKFromType,ControlName,FieldText,FieldName,FieldType,FieldLength,IsMust,IsReadOnly,EnumType,ValidFormat,DataFormat,TabIndex,TableOrder,CheckClassify)"
                    + " VALUES(@MachineInfo,@ZRCode,@FC,@CHKFromType,@ControlName,@FieldText,@FieldName,@FieldType,@FieldLength,@IsMust,@IsReadOnly,@EnumType,@ValidFormat,@DataFormat,@TabIndex,@TableOrder,@CheckClassify)");
                var pi = keyParams(fromType, zrCode, fc);
                pi.Add(new SqlParameter("@MachineInfo", (object)machineInfo ?? DBNull.Value));
                pi.Add(new SqlParameter("@ControlName", (object)item.ControlName ?? DBNull.Value));
                pi.Add(new SqlParameter("@FieldText", (object)item.FieldText ?? DBNull.Value));
                pi.Add(new SqlParameter("@FieldName", (object)item.FieldName ?? DBNull.Value));
                pi.Add(new SqlParameter("@FieldType", (object)item.FieldTypeString ?? DBNull.Value));
                pi.Add(new SqlParameter("@FieldLength", item.FieldLength));
                pi.Add(new SqlParameter("@IsMust", item.IsMust));
                pi.Add(new SqlParameter("@IsReadOnly", item.IsReadOnly));
                pi.Add(new SqlParameter("@EnumType", item.EnumType));
                pi.Add(new SqlParameter("@ValidFormat", (object)item.ValidFormat ?? DBNull.Value));
                pi.Add(new SqlParameter("@DataFormat", (object)item.DataFormat ?? DBNull.Value));
                pi.Add(new SqlParameter("@TabIndex", (object)item.TabIndex ?? DBNull.Value));
                pi.Add(new SqlParameter("@TableOrder", (object)item.TableOrder ?? DBNull.Value));
                pi.Add(new SqlParameter("@CheckClassify", checkClassify));
                parameters.Add(pi);
            }

            try
            {
                // A count above zero counts as success; any exception is logged and also yields
                // false.
                return SQLObbeVik.ExecuteSqlTran(sqls, parameters) > 0;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                return false;
            }
        }
    }
}
