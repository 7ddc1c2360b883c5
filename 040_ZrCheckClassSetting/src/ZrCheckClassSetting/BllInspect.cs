/*
 * Loads and saves the ordered parts of an ID format in T_CK_ZrTBMIDSetting for one classify,
 * ZRCode and FC. Save rebuilds the whole part set: it soft-deletes the existing rows and inserts
 * one row per part. For a 流水链 part that asks for a reset, it also adds a log row and clears the
 * serial status in T_CK_CheckCommonInfo. Statements are only collected while the list is built,
 * then sent in a single ExecuteSqlTran call, so an exception during building means none of them
 * run.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// 业务逻辑
    /// </summary>
    internal class BllInspect
    {
        /// <summary>
        /// 获取配置
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <param name="classify"></param>
        /// <returns></returns>
        public DataTable GetConfigs(string zrCode, string fc, string classify)
        {
             // Returns Sort, K and V of the rows not flagged deleted; K holds a ZrTBMIDSettingEnum
             // name and V the text that UCItemEdit.ToModel writes for it.
             string sql =
                 $"SELECT Sort,K,V FROM T_CK_ZrTBMIDSetting WHERE Classify='{Esc(classify)}' AND ZRCode='{Esc(zrCode)}' AND FC='{Esc(fc)}' AND IsDel=0";

            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="list"></param>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <param name="idClassify"></param>
        /// <returns></returns>
        public bool Save(List<ZrTBMIDItemConfigModel> list, string zrCode, string fc, IDClassifyEnum idClassify)
        {
            List<string> listSql=new List<string>(list.Count+2);
            //删除
            listSql.Add($"UPDATE T_CK_ZrTBMIDSetting SET IsDel=1 WHERE Classify='{idClassify.ToString()}' AND ZRCode='{Esc(zrCode)}' AND FC='{Esc(fc)}' AND IsDel=0");
            foreach (var item in list)
            {
                // The insert is added before the 流水链 check, so a blank serial value still gets its
                // row, and continue skips only the reset handling.
                listSql.Add($"INSERT INTO T_CK_ZrTBMIDSetting(Classify,ZRCode,FC,Sort,K,V)VALUES('{idClassify.ToString()}','{Esc(zrCode)}','{Esc(fc)}','{item.Sort}','{Esc(item.Key)}','{Esc(item.Value)}')");
                if (item.Key == ZrTBMIDSettingEnum.流水链.ToString())
                {
                    if (item.Value.IsBlank())
                    {
                        continue;
                    }
                    ZrTBMIDItemConfigSerialModel serial = new ZrTBMIDItemConfigSerialModel(item.Value);
                    if (serial.IsResetSerial)
                    {
                        string content = "重新计数:" + idClassify.ToString();
                        listSql.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.编号相关, content, ApplicationData.FC1));
                        // The log statement is already in the list, but the throw leaves Save
                        // before ExecuteSqlTran, so nothing from this save runs; UCItemEdit hides
                        // the reset controls for this classify.
                        if (idClassify == IDClassifyEnum.InspectID)
                        {
                            throw new System.Exception("暂不支持送检编号重新计数");
                        }
                        // The column name is built from the enum name plus SerialNumStatus, and
                        // only rows of the current FC1 whose status is 1 are set to 0.
                        listSql.Add(
                            $"UPDATE T_CK_CheckCommonInfo SET {idClassify.ToString()}SerialNumStatus=0 WHERE {idClassify.ToString()}SerialNumStatus=1 AND FC='{Esc(System.Convert.ToString(ApplicationData.FC1))}' AND IsDel=0");
                    }
                }
            }

            // A save log row is always appended last, keyed by the fc argument rather than FC1.
            listSql.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.编号相关, $"保存{idClassify.ToString()}设置", fc));
            return 0 < SQLObbeVik.ExecuteSqlTran(listSql);

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Esc(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
