/*
 * Loads per-form layout settings, field bindings, administrator-added controls and button captions
 * from the T_CM_CheckCommonInfo tables for one check form type, ZrCode and FC. Each public method
 * first computes a classification number through getCheckClassify and filters its query on it.
 * ProcessUserAddedButtonsText takes a list such as the one GetUserAddedControls returns and
 * overwrites button captions with rows from GetUserAddedButtons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Sample.Extend;
using BRARITOR.Base.CommonFunctions;
using DragControl;


namespace ZrCHKFormBase
{
    /// <summary>
    /// 控件管理控制类
    /// </summary>
    public class BllControlInfo
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null, which string.Format then renders as an empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private int getCheckClassify(CHKFromTypeEnum chkFromType,string zrCode,string fc, string trustID)
        {
            // Form types whose enum name contains 公共 skip the lookup and use -1, which the queries
            // below then match against the CheckClassify column.
            if (chkFromType.ToString().Contains("公共"))
            {
                return -1;
            }
            else
            {
                // A trust ID, when present, decides the classification; otherwise it is derived
                // from ZrCode and FC alone.
                if (trustID.IsNotBlank())
                {
                    return (int)BRARITOR.Sample.Extend.Extend.TrustID2CheckClassify(trustID, zrCode, fc); ;
                }
                else
                {
                    return (int)BRARITOR.Sample.Extend.Extend.CheckClassify(zrCode, fc, true);
                }
            }
        }
        /// <summary>
        /// 获取控件调整信息
        /// </summary>
        public string GetControlSet(CHKFromTypeEnum chkFromType, string zrCode, string fc, string trustID)
        {
            int cfi = getCheckClassify(chkFromType, zrCode, fc, trustID);
            string sql = "";
            // Same 公共 test as getCheckClassify: common forms match only on FC and the -1
            // classification and ignore ZrCode, while other forms also require the ZrCode.
            if (chkFromType.ToString().Contains("公共"))
            {
                sql = string.Format(
@"select top 1 ControlSetting from T_CM_CheckCommonInfoControlSet where IsDel=0 AND CHKFromType='{0}' AND FC='{1}' AND CheckClassify={2}"
                , chkFromType.ToString(), sqlText(fc), cfi);
            }
            else
            {
                sql = string.Format(
@"select top 1 ControlSetting from T_CM_CheckCommonInfoControlSet where IsDel=0 AND CHKFromType='{0}' and  ZrCode='{1}' AND FC='{2}' AND CheckClassify={3}"
                , chkFromType.ToString(), sqlText(zrCode), sqlText(fc), cfi);
            }
            // With top 1 and no ORDER BY, at most one ControlSetting comes back, and if duplicates
            // exist the database picks which one.
            return SQLObbeVik.GetSingle(sql).ObjectToString();
        }
        /// <summary>
        /// 从数据库获取字段的绑定设置
        /// </summary>
        public List<CtrlItem> GetCheckClassFieldSet(CHKFromTypeEnum chkFromType, string zrCode, string fc, string trustID)
        {

            int cfi = getCheckClassify(chkFromType, zrCode, fc, trustID);
            string sql = "";
            // The ZrCode filter here depends on 检测项目 in the type name, not on 公共 as in
            // GetControlSet, so a type matching neither ignores ZrCode even though its
            // classification came from the non-common lookup.
            if (chkFromType.ToString().Contains("检测项目"))
            {
                sql = string.Format(@"select * from T_CM_CheckCommonInfoFieldSet where IsDel=0 AND CHKFromType='{0}' and FieldName!='' and  ZrCode='{1}' AND FC='{2}' AND CheckClassify={3}"
                     , chkFromType.ToString(), sqlText(zrCode), sqlText(fc), cfi);

            }
            else
            {
                sql = string.Format(@"select * from T_CM_CheckCommonInfoFieldSet where IsDel=0 AND  CHKFromType='{0}' and FieldName!='' AND FC='{1}' AND CheckClassify={2}"
                    , chkFromType.ToString(), sqlText(fc), cfi);
            }
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // Callers get null, not an empty list, when nothing matches.
            if (dt.NotHasRows())
            {
                return null;
            }
            // Columns are mapped onto CtrlItem members by DTOAutoMapper.
            List<CtrlItem> list = new DTOAutoMapper<CtrlItem>().FillModel(dt);
            return list;
        }

        /// <summary>
        /// 从数据库中返回管理员定制的控件集合
        /// </summary>
        public List<UserAddedControlInfo> GetUserAddedControls(CHKFromTypeEnum chkFromType, string zrCode, string fc, string trustID)
        {
            int cfi = getCheckClassify(chkFromType, zrCode, fc, trustID);
            string sql = "";
            // The same 检测项目 rule as in GetCheckClassFieldSet decides whether ZrCode is part of the
            // match.
            if (chkFromType.ToString().Contains("检测项目"))
            {
                sql = string.Format(@"select * from T_CM_CheckCommonInfoControlAdded where IsDel=0 AND CHKFromType='{0}' and ControlName!='' and  ZrCode='{1}' AND FC='{2}' AND CheckClassify={3}"
                     , chkFromType.ToString(), sqlText(zrCode), sqlText(fc), cfi);
            }
            else
            {
                sql = string.Format(@"select * from T_CM_CheckCommonInfoControlAdded where IsDel=0 AND CHKFromType='{0}' and ControlName!='' AND FC='{1}' AND CheckClassify={2}"
                   , chkFromType.ToString(), sqlText(fc), cfi);
            }
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
            {
                // Null rather than an empty list when nothing matches, so callers must check for
                // it.
                return null;
            }
            List<UserAddedControlInfo> list = new List<UserAddedControlInfo>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                UserAddedControlInfo cd = new UserAddedControlInfo();
                // Enum.Parse throws when the stored ControlType text is neither a member name nor
                // a number of UserAddedControlType, which aborts the whole load.
                cd.ControlType = (UserAddedControlType)Enum.Parse(typeof(UserAddedControlType), dt.Rows[i]["ControlType"].ToString());
                cd.FieldText = dt.Rows[i]["FieldText"].ToString();
                cd.ParentName = dt.Rows[i]["ParentName"].ToString();
                cd.Name = dt.Rows[i]["ControlName"].ToString();
                cd.FieldName = dt.Rows[i]["FieldName"].ToString();

                list.Add(cd);
            }
            return list;

        }

        //处理自定义类型的按钮的Text属性
        public void ProcessUserAddedButtonsText(List<UserAddedControlInfo> list, CHKFromTypeEnum chkFromType, string zrCode, string fc, string trustID)
        {
            if (list.NotHasItem())
            {
                return;
            }
            // Only Button-typed entries can have their text replaced; other controls keep their
            // FieldText.
            UserAddedControlInfo[] userAddedButtons = list.Where(i => i.ControlType == UserAddedControlType.Button).ToArray();
            //没有自定义按钮
            if (userAddedButtons.NotHasItem())
            {
                return;
            }

            // The button query always filters on ZrCode, unlike the control query, so a ZrCode
            // mismatch leaves the captions unchanged.
            DataTable dt = GetUserAddedButtons(chkFromType, zrCode, fc, trustID);
            if (dt.NotHasRows()) return;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows missing either the caption or the control name cannot be applied and are
                // skipped; DataRow reports a database NULL as DBNull.Value.
                if (dt.Rows[i]["ButtonText"] == null || dt.Rows[i]["ButtonText"] == DBNull.Value
                    || dt.Rows[i]["ControlName"] == null || dt.Rows[i]["ControlName"] == DBNull.Value)
                {
                    continue;
                }

                // Matching is by exact control name. If several buttons share a name, only the
                // first is updated, and a later row with the same name overwrites an earlier
                // caption.
                UserAddedControlInfo single = userAddedButtons.Where(x => x.Name == dt.Rows[i]["ControlName"].ToString()).FirstOrDefault();
                if (single == null) continue;
                if (single.FieldText != dt.Rows[i]["ButtonText"].ToString())
                    single.FieldText = dt.Rows[i]["ButtonText"].ToString();
            }
        }

        /// <summary>
        ///从数据库中返回管理员定制的按钮集合
        /// </summary>
        public DataTable GetUserAddedButtons(CHKFromTypeEnum chkFromType, string zrCode, string fc, string trustID)
        {
            // Unlike the other queries, this one filters on ZrCode for every form type, including
            // 公共 types whose classification is -1.
            int cfi = getCheckClassify(chkFromType, zrCode, fc, trustID);
            string sql = string.Format(@"select * from T_CM_CheckCommonInfoButtonSet where IsDel=0 AND CHKFromType='{0}' and  ZrCode='{1}' AND FC='{2}' AND CheckClassify={3}"
                    , chkFromType.ToString(), sqlText(zrCode), sqlText(fc), cfi);
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
    }
}
