/*
 * Links a user to a menu by UserID and MenuCode, scoped to a company through FC, with RowID as the
 * row's own key. All properties wrap private fields except the auto-property FC.
 */
using System;

namespace ZrSystemManage.Model
{
    /// <summary>
    /// 实体类T_SYS_User_Menu 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_SYS_User_Menu
    {
        public T_SYS_User_Menu()
        { }
        #region Model
        private int _rowid;
        /// <summary>
        /// Nullable, so a link may carry no user at all. RowID, by contrast, is a plain int that
        /// reads 0 when unset.
        /// </summary>
        private int? _userid;
        private string _menucode;
        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 菜单编码
        /// </summary>
        public string MenuCode
        {
            set { _menucode = value; }
            get { return _menucode; }
        }
        /// <summary>
        /// 公司
        /// </summary>
        public string FC { get; set; }
        #endregion Model
    }
}
