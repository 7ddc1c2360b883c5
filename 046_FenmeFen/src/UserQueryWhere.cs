/*
 * Carries one query configuration: the table list, the detail and head-text field lists, the where
 * and group-by text, and the query panel with its column definitions. BllQueryTrialTotal reads
 * Tables, SelectFields, SelectFieldsForHeadText and Where when it builds its SQL.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FenmeFenUserConfig;

namespace FenmeFen
{
    public class UserQueryWhere
    {
        public Panel QueryPanel;

        public string Tables { get; set; }
        /// <summary>
        /// 明细查询
        /// </summary>
        public string SelectFields { get; set; }
        public string SelectFieldsForHeadText { get; set; }
        public string Where { get; set; }
        public string GroupBy { get; set; }
        public List<UserQueryWhereControlInfo> UserQueryWherePrivate;
        public List<UserQueryWhereControlInfo> NeedCreateControl { get; set; }
        
        #region 
        public ColumnHeaders PrivateColumns;
        public List<ColumnHeader_Multi> PublicColumns;

        #endregion
    }
}
