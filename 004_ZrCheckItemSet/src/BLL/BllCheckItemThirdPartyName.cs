/*
 * Reads and writes third-party name settings for check items by building SQL text, passing every
 * string value through SqlText. Rows are selected by a ZRCode or a CheckItemGuid, together with
 * FC. The read methods return DataTables straight from SQLObbeVik.QueryTable. Save, Delete and
 * Enabled each pair their data statement with an operation-log statement from ZrLogFactory and
 * hand both to executeSqlTran. The caller gets null when execution did not throw, and the
 * exception message when it did.
 */
using System;
using System.Data;
using System.Text;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrLog;
using ZrLog4Net;

namespace ZrCheckItemSet.BLL
{
    internal class BllCheckItemThirdPartyName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null, which interpolation and AppendFormat write as an empty
        /// literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable GetCheckItems(string zrCode, string fc)
        {
            // Same rows and filter as GetCheckItems2; only the name and alias columns are renamed
            // to Chinese captions, while CheckItemGuid keeps its raw name.
            string sql = $"SELECT CheckItemGuid,CheckItemName 参数名称,CheckItemAlias 自定义名称 " +
                $"FROM T_CK_CheckItem WHERE ZRCode='{SqlText(zrCode)}' AND IsDel=0 AND FC='{SqlText(fc)}' AND Status=1";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            return dt;
        }

        public DataTable GetCheckItems2(string zrCode, string fc)
        {
            string sql = $"SELECT CheckItemGuid,CheckItemName,CheckItemAlias " +
                $"FROM T_CK_CheckItem WHERE ZRCode='{SqlText(zrCode)}' AND IsDel=0 AND FC='{SqlText(fc)}' AND Status=1";
            return SQLObbeVik.QueryTable(sql);
        }

        public DataTable GetCheckItemsThirdPartyName(string checkItemGuid, string fc)
        {
            // Lists every undeleted setting of one check item whatever its Status, so disabled
            // entries are returned too.
            string sql = $"SELECT TPNGuid,CheckItemGuid,ThirdPartyName 三方名称,TriggerGist 触发依据," +
                $"ConditionClassify 条件格式,ConditionText 条件内容,Status 状态,LastModifyDateTime 修改时间,LastModifyUser 修改人,Remark 备注 " +
                $"FROM T_CK_CheckItem_ThirdPartyName WHERE CheckItemGuid='{SqlText(checkItemGuid)}' AND IsDel=0 AND FC='{SqlText(fc)}'";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            return dt;
        }

        public string Save(ThirdPartyNameModel model, string fc, string user)
        {
            var containers = new System.Collections.Generic.List<string>(2);
            StringBuilder sql = new StringBuilder();
            // A blank TPNGuid selects the insert branch; a new GUID is stored in model.TPNGuid and
            // used in both the INSERT and the log text.
            if (model.TPNGuid.IsBlank())
            {
                model.TPNGuid = Guid.NewGuid().ToString();
                sql.Append("INSERT INTO T_CK_CheckItem_ThirdPartyName")
                    .Append("(TPNGuid,CheckItemGuid,Status,ThirdPartyName,TriggerGist,ConditionClassify,ConditionText,FC,Remark,LastModifyUser)")
                    .AppendFormat("VALUES('{0}','{1}','{2}'", model.TPNGuid, SqlText(model.CheckItemGuid), model.Status.ToInt())
                    .AppendFormat(",'{0}','{1}','{2}'", SqlText(model.ThirdPartyName), (byte)model.TriggerGist, (byte)model.ConditionClassify)
                    .AppendFormat(",'{0}'", model.ConditionText.Replace("'", "''")).AppendFormat(",'{0}','{1}','{2}'", SqlText(fc), SqlText(model.Remark), SqlText(user))
                    .Append(")");
                containers.Add(sql.ToString());
                containers.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.XiaFaCanShu, "新增三方设置TPNGuid：" + model.TPNGuid, fc));
            }
            else
            {
                // Only an undeleted row that also matches the model's CheckItemGuid and FC is
                // changed, and LastModifyDateTime is stamped with getdate().
                sql.Append("UPDATE T_CK_CheckItem_ThirdPartyName")
                    .AppendFormat(" SET Status='{0}',ThirdPartyName='{1}'", model.Status.ToInt(), SqlText(model.ThirdPartyName))
                    .AppendFormat(",TriggerGist='{0}',ConditionClassify='{1}'", (byte)model.TriggerGist, (byte)model.ConditionClassify)
                    .AppendFormat(",ConditionText='{0}'", model.ConditionText.Replace("'", "''"))
                    .AppendFormat(",Remark='{0}',LastModifyDateTime=getdate(),LastModifyUser='{1}'", SqlText(model.Remark), SqlText(user))
                    .AppendFormat(" WHERE TPNGuid='{0}' AND CheckItemGuid='{1}' AND FC='{2}' AND IsDel=0", SqlText(model.TPNGuid), SqlText(model.CheckItemGuid), SqlText(fc))
                    .Append("");
                containers.Add(sql.ToString());
                containers.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.XiaFaCanShu, "修改三方设置TPNGuid：" + model.TPNGuid, fc));
            }
            // The result reports only whether execution threw; an update that matched no row still
            // returns null.
            return executeSqlTran(containers);
        }

        public string Delete(string tpnGuid, string fc)
        {
            var containers = new System.Collections.Generic.List<string>(2);
            // Soft delete: IsDel=1 hides the row from GetCheckItemsThirdPartyName, and the IsDel=0
            // condition means a second delete of the same TPNGuid changes nothing.
            containers.Add($"UPDATE T_CK_CheckItem_ThirdPartyName SET IsDel=1 WHERE TPNGuid='{SqlText(tpnGuid)}' AND FC='{SqlText(fc)}' AND IsDel=0;");
            containers.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.XiaFaCanShu, "删除三方设置TPNGuid：" + tpnGuid, fc));
            return executeSqlTran(containers);
        }

        public string Enabled(string tpnGuid, string fc, bool setting)
        {
            var containers = new System.Collections.Generic.List<string>(2);
            // setting.ToInt() is the stored Status, while the log text records setting.ToString(),
            // i.e. True or False.
            containers.Add($"UPDATE T_CK_CheckItem_ThirdPartyName SET Status='{setting.ToInt()}' WHERE TPNGuid='{SqlText(tpnGuid)}' AND FC='{SqlText(fc)}' AND IsDel=0;");
            containers.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.XiaFaCanShu, "三方设置状态修改TPNGuid：" + tpnGuid + "，修改后值：" + setting.ToString(), fc));
            return executeSqlTran(containers);
        }

        private string executeSqlTran(System.Collections.Generic.List<string> listSql)
        {
            // On failure the statements, joined by new lines, and the message are written with
            // File.WriteLine before the message is returned.
            try
            {
                SQLObbeVik.ExecuteSqlTran(listSql);
                return null;
            }
            catch (System.Exception ex)
            {
                File.WriteLine(string.Join(Environment.NewLine, listSql));
                File.WriteLine(ex.Message);
                return ex.Message;
            }
        }
    }
}
