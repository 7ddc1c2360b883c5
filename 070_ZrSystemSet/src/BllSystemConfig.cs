/*
 * Reads and writes system configuration rows in T_SYS_SystemConfig, each identified by ConfigKey
 * together with an FC value, while entries tagged "图片" keep their image bytes in
 * T_SYS_SystemConfigPic under the same key and FC. Text values are embedded in the SQL after
 * SqlText doubles their single quotes, and image bytes travel as SqlParameters. Writes that touch
 * both tables go through ExecuteSqlTran as a list of statements paired by position with a list of
 * parameter lists. Deletion only sets IsDel to 1, and the reads here filter on IsDel=0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap.Extend;
using ZrDbComponent;
using ZrLog;
using ZrControl;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrSystemSet
{
    /// <summary>
    /// 系统配置业务逻辑类
    /// </summary>
    public class BllSystemConfig
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // A null value stays null; otherwise each quote is doubled, so O'Neil becomes O''Neil
            // and stays inside the quoted literal it is placed in.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取所有配置列表
        /// </summary>
        /// <param name="key">配置名称检索词</param>
        /// <param name="tag">结果类别检索词</param>
        /// <returns></returns>
        public DataTable GetConfig(string key, string tag, string fc)
        {
            // Rows marked Hide are left out of this list, as are soft-deleted ones; the FC filter
            // always applies.
            string sql = string.Format("select * from T_SYS_SystemConfig where IsDel=0 AND FC='{0}' AND Hide=0", SqlText(fc));
            if (!string.IsNullOrEmpty(key))
            {
                // The key is matched as a substring, so "Print" also finds "LabelPrintCount"; a
                // null or empty key adds no filter, and the tag below works the same way.
                sql += string.Format(" AND ConfigKey like '%{0}%'", SqlText(key));
            }
            if (!string.IsNullOrEmpty(tag))
            {
                sql += string.Format(" AND Tag like '%{0}%'", SqlText(tag));
            }
            // Newest changes come first; UpdateConfig stamps LastModifyDateTime with GETDATE(), so
            // an edited entry moves to the top.
            sql += " order by LastModifyDateTime DESC";
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary>
        /// Returns the stored image bytes for one live key and FC; the edit form treats a null or
        /// zero-length result as having no picture.
        /// </summary>
        public byte[] GetConfigPic(string key, string fc)
        {
            string sql = string.Format(@"select PicByte from T_SYS_SystemConfigPic
            where ConfigKey='{0}' and FC='{1}' and IsDel=0", SqlText(key), SqlText(fc));
            return (byte[])SQLObbeVik.GetSingleWithArrayByte(sql);
        }

        /// <summary>
        /// 添加系统配置
        /// </summary>
        /// <param name="Config"></param>
        /// <returns></returns>
        public bool AddConfig(T_SYS_SystemConfig Config)
        {
            // A new row is always written as live, whatever IsDel the caller set.
            Config.IsDel = false;
            ModelSaveInfo<T_SYS_SystemConfig> modelSaveInfo = new ModelSaveInfo<T_SYS_SystemConfig>()
            {
                Table = "T_SYS_SystemConfig",
                IsAdd = true,
                Model = Config,
                listField = new List<string> { "ConfigKey", "ConfigValue", "Classify", "Remark", "Tag", "FC", "Hide" },
                listFieldNoContain = false
            };
            ModelSave<T_SYS_SystemConfig> modelSave = new ModelSave<T_SYS_SystemConfig>() { modelSaveInfo = modelSaveInfo };
            var lstModelSql = new List<List<SqlParameter>>();
            var lstSql = new List<string> { modelSave.getInsertSQL(Config) };
            // The insert statement gets an empty parameter list, so the parameter lists stay
            // matched to lstSql by index.
            lstModelSql.Add(new List<SqlParameter>());
            //图片存储图片表
            if (Config.Tag == "图片")
            {
                // A picture entry with no image gets no row in the picture table here;
                // UpdateConfig inserts one later if none exists.
                if (Config.mImgbyte != null)
                {
                    SqlParameter[] mysqlArgObj = new SqlParameter[]{
                        new SqlParameter("@ConfigKey", SqlDbType.VarChar,50),
                        new SqlParameter("@PicByte", SqlDbType.Image),
                        new SqlParameter("@FC", SqlDbType.VarChar)
                    };
                    mysqlArgObj[0].Value = Config.ConfigKey;
                    mysqlArgObj[1].Value = Config.mImgbyte;
                    mysqlArgObj[2].Value = Config.FC;
                    lstSql.Add($"insert into T_SYS_SystemConfigPic(ConfigKey,PicByte,FC,isdel) values(@ConfigKey,@PicByte,@FC,0)");
                    lstModelSql.Add(mysqlArgObj.ToList());
                }
            }
            return SQLObbeVik.ExecuteSqlTran(lstSql, lstModelSql) > 0;
        }

        /// <summary>
        /// 更新系统配置
        /// </summary>
        /// <param name="Config"></param>
        /// <returns></returns>
        public bool UpdateConfig(T_SYS_SystemConfig Config)
        {
            // The WHERE clause fixes ConfigKey and FC, so those columns and Hide are never changed
            // by an update, and soft-deleted rows are not touched.
            string sql = string.Format("UPDATE T_SYS_SystemConfig SET ConfigValue='{0}',Tag='{1}',Remark='{2}',Classify='{3}',LastModifyDateTime=GETDATE(),LastModifyUser='{4}',LastModifyMachineInfo='{5}' WHERE IsDel=0 AND ConfigKey='{6}' AND FC='{7}'",
                SqlText(Config.ConfigValue), SqlText(Config.Tag), SqlText(Config.Remark), Config.Classify, SqlText(ZrApplicationMap.ApplicationData.CurrentUserName), SqlText(ZrApplicationMap.ApplicationData.MachineInfo), SqlText(Config.ConfigKey), SqlText(Config.FC));

            if (Config.Tag == "图片")
            {
                var lstModelSql = new List<List<SqlParameter>>();
                var lstSql = new List<string> { sql };
                lstModelSql.Add(new List<SqlParameter>());
                SqlParameter[] mysqlArgObj = new SqlParameter[]{
                                    new SqlParameter("@PicByte", SqlDbType.Image),
                                    new SqlParameter("@ConfigKey", SqlDbType.VarChar,50),
                                    new SqlParameter("@FC", SqlDbType.VarChar)
                                };
                // A cleared picture is stored as NULL in PicByte instead of being skipped, so the
                // old image is replaced.
                if (Config.mImgbyte == null)
                    mysqlArgObj[0].Value = DBNull.Value;
                else mysqlArgObj[0].Value = Config.mImgbyte;
                mysqlArgObj[1].Value = Config.ConfigKey;
                mysqlArgObj[2].Value = Config.FC;
                //判断是否存在，存在就更新，不存在就插入
                var s = SQLObbeVik.GetSingle($"select top 1 RowID from T_SYS_SystemConfigPic where ConfigKey='{SqlText(Config.ConfigKey)}' and FC='{SqlText(Config.FC)}' and IsDel=0");
                if (s == null || s.ToString() == "")
                {
                    lstSql.Add($"insert into T_SYS_SystemConfigPic(ConfigKey,PicByte,FC,isdel) values(@ConfigKey,@PicByte,@FC,0)");
                }
                else lstSql.Add($"update T_SYS_SystemConfigPic set PicByte=@PicByte where ConfigKey=@ConfigKey and FC=@FC and IsDel=0 ");
                lstModelSql.Add(mysqlArgObj.ToList());
                return SQLObbeVik.ExecuteSqlTran(lstSql, lstModelSql) > 0;
            }
            else
            {
                // Entries whose tag is not "图片" update only the config table; any picture row left
                // from an earlier tag stays as it was.
                return SQLObbeVik.ExecuteSql(sql) > 0;
            }
        }

        /// <summary>
        /// 删除系统配置
        /// </summary>
        /// <param name="ConfigKey"></param>
        /// <returns></returns>
        public bool DeleteConfig(string ConfigKey,string fc)
        {
            List<string> sqlist = new List<string>();
            // Both tables are marked deleted in one transaction; there is no IsDel filter, so rows
            // already deleted are marked again.
            string sql = $@"update T_SYS_SystemConfig set isdel=1 where ConfigKey='{SqlText(ConfigKey)}'
            and FC='{SqlText(fc)}' ";
            sqlist.Add(sql);
            sqlist.Add($@"update T_SYS_SystemConfigPic set isdel=1 where  ConfigKey='{SqlText(ConfigKey)}'
            and FC='{SqlText(fc)}'");
            return SQLObbeVik.ExecuteSqlTran(sqlist) > 0;
        }

        /// <summary>
        /// 判断是否已存在此配置名称
        /// </summary>
        /// <param name="ConfigKey"></param>
        /// <returns></returns>
        public bool ExistConfigKey(string ConfigKey, string fc)
        {
            // A non-empty scalar means a live row exists; deleted rows do not count, so a deleted
            // key can be added again.
            string sql = string.Format("select 1 from T_SYS_SystemConfig where ConfigKey='{0}' and IsDel=0 AND FC='{1}'", SqlText(ConfigKey), SqlText(fc));
            string result = SQLObbeVik.GetSingle(sql).ObjectToString();
            return !string.IsNullOrEmpty(result);
        }

        #region 日志
        /// <summary>
        /// 添加修改日志
        /// </summary>
        /// <param name="k"></param>
        public void AddUpdatelog(string k, string v, string originalV, string fc)
        {
            // Nothing is logged when the value is unchanged; with k "A", v "2" and originalV "1"
            // the message reads 修改系统参数：【A=2】,原值=1.
            if (v != originalV)
            {
                string strLog = string.Format("修改系统参数：【{0}={1}】,原值={2}", k, v, originalV);
                ZrLogFactory.SaveOperationLog(LogTypeEnum.系统参数, strLog, fc);
            }
        }

        /// <summary>
        /// 添加删除日志
        /// </summary>
        /// <param name="k"></param>
        public void AddDeletelog(string k, string fc)
        {
            // This log is written unconditionally, with no check that the delete succeeded.
            ZrLogFactory.SaveOperationLog(LogTypeEnum.系统参数, $"删除系统参数：{k}", fc);
        }
        #endregion

        /// <summary>
        /// The list is cleared first, then filled from the comma-separated setting, so "常规,图片"
        /// yields two items; an empty setting falls back to the ConfigTag enum names, and callers
        /// then select index 0.
        /// </summary>
        public static void GetConfigTag(ComboBox cmb, string fc)
        {
            cmb.Items.Clear();
            var b = GetValue.Get(ConfigKey.系统参数类别, null, null, fc);
            if (string.IsNullOrEmpty(b))
                cmb.Items.AddRange(Enum.GetNames(typeof(ConfigTag)).ToArray());
            else cmb.Items.AddRange(b.Split(new char[] { ',' }));
        }
    }
}
