/*
 * Wraps the user picker form FormUserInfoList and the user and role business classes. Each picker
 * method constructs the form with different flags, subscribes a handler that copies the selection
 * into a local, shows the form modally and returns that local. The result is therefore null
 * whenever the dialog closes without a selection. The query methods pass their arguments through
 * to BllUserInfo or BllRole, adding the literal "UserName".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrSystemManage.Helpers
{
    public class User
    {
        /// <summary>
        /// 获取选中人员【多选】
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetUsers(List<string> listUserCode, List<string> listUserCodeCanNot)
        {
            // Stays null until SelectedEvent fires. The handler stores x.Clone() converted with
            // as, which also yields null if Clone does not return a Dictionary<string, string>.
            Dictionary<string, string> result = null;
            // The two code lists are passed straight to the form, with true as the fourth
            // argument; the single-pick methods pass false there and receive their result through
            // SelectedOneEvent instead.
            FormUserInfoList selectUser = new FormUserInfoList(true, listUserCode, listUserCodeCanNot, true);
            selectUser.SelectedEvent += (Dictionary<string, string> x) =>
            {
                result = x.Clone() as Dictionary<string, string>;
            };
            // The modal call returns only after the form closes, so result already holds whatever
            // the handler stored.
            selectUser.ShowDialog();
            return result;
        }

        public KeyValuePair<string, string>? GetUser()
        {
            // Same as GetUser(department) with an empty department string.
            return GetUser("");
        }
        /// <summary>
        /// 获取选中人员【一个】
        /// </summary>
        public KeyValuePair<string, string>? GetUser(string department)
        {
            KeyValuePair<string, string>? result = null;
            // Passes null for both code lists, false for the fourth flag and department as a fifth
            // argument.
            FormUserInfoList selectUser = new FormUserInfoList(true, null, null, false, department);
            selectUser.SelectedOneEvent += (KeyValuePair<string, string>? x) =>
            {
                result = x;
            };
            selectUser.ShowDialog();
            return result;
        }

        /// <summary>
        /// 获取指定角色的选中人员【一个】
        /// </summary>
        public KeyValuePair<string, string>? GetRoleUser(string limitRoleName)
        {
            KeyValuePair<string, string>? result = null;
            FormUserInfoList selectUser = new FormUserInfoList(true, null, null, false);
            // LimitRoleName is set after construction but before ShowDialog, so the form has it
            // when it is shown.
            selectUser.LimitRoleName = limitRoleName;
            selectUser.SelectedOneEvent += (KeyValuePair<string, string>? x) =>
            {
                result = x;
            };
            selectUser.ShowDialog();
            return result;
        }

        /// <summary>
        /// 获取选中人员【已过时】
        /// </summary>
        /// <returns></returns>
        [Obsolete("方法已过时，请调用 GetUsers", false)]
        public Dictionary<string, string> GetListDict(List<string> listUserCode, List<string> listUserCodeCanNot)
        {
            // Same body as GetUsers, so both return the same kind of result for the same
            // arguments.
            Dictionary<string, string> result = null;
            FormUserInfoList selectUser = new FormUserInfoList(true, listUserCode, listUserCodeCanNot, true);
            selectUser.SelectedEvent += (Dictionary<string, string> x) =>
            {
                result = x.Clone() as Dictionary<string, string>;
            };
            selectUser.ShowDialog();
            return result;
        }

        /// <summary>
        /// 获取用户数据
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="userName"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public IList<T_SYS_UserInfo> GetList(string userCode, string userName, string fc)
        {
            // Every call passes the literal "UserName" as the third argument of Query.
            return new BllUserInfo().Query(userCode, userName, "UserName", fc);
        }

        public DataTable GetCodeNameRole(string userCode, string userName, string fc)
        {
            return new BllUserInfo().GetCodeNameRole(userCode, userName, "UserName", fc);
        }

        public DataTable GetCodeName(string roleGuid, string fc)
        {
            return new BllUserInfo().GetCodeName(roleGuid, "UserName", fc);
        }

        /// <summary>
        /// 获取角色列表
        /// </summary>
        public DataTable GetRoleList(string fc)
        {
            // NewRow creates a row with the table's columns but no values. Inserting it at index 0
            // puts that empty row ahead of every role returned for fc, so the same table object
            // comes back one row longer.
            DataTable dt = new BllRole().GetRoleGuidName(fc);
            DataRow newRow = dt.NewRow();
            dt.Rows.InsertAt(newRow, 0);
            return dt;
        }
    }
}
