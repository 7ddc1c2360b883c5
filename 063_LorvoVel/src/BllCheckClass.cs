/*
 * Reads and writes rows of the check-item tree table by building SQL text with string.Format and
 * passing it to SQLObbeVik. Each text value first goes through EscapeSql, which doubles single
 * quotes so a value such as it's stays inside its quoted literal. Writes report success only when
 * exactly one row was affected. Deletion only sets a flag: GetAllZrCode skips flagged rows, and
 * Save's update path clears the flag. GetNextCode derives a new child code from the codes of its
 * siblings before an item is added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZR.Runtime;
using ZrApplicationMap;

namespace LorvoVel
{
    /// <summary>
    /// 检项树业务逻辑
    /// </summary>
    class BllCheckClass
    {
        /// <summary>
        /// All statements in this class target this table.
        /// </summary>
        string _tableName { get { return "T_BASE_JCTree"; } }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        static string EscapeSql(object value)
        {
            // A null value returns null, which string.Format renders as empty text, so the column
            // receives ''.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(string code)
        {
            // Rows are flagged rather than removed; false is returned when no row, or more than
            // one row, has this Code.
            string sql = string.Format("UPDATE {0} SET IsDel=1 WHERE Code='{1}'", _tableName, EscapeSql(code));
            int iRes = SQLObbeVik.ExecuteSql(sql);
            return iRes == 1;
        }

        /// <summary>
        /// 增加
        /// </summary>
        public bool Add(TestItem ti)
        {
            // Unlike Save, this insert does not set CustomName or the LastModify columns.
            string sql = string.Format("INSERT INTO {0} (Code,ParentCode,Name,PinYin,PinYinFirst,StandradCode,ZRCode,IsCheckClass,SortIndex,IsCommon) " +
                "VALUES ('{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');",
                _tableName, EscapeSql(ti.Code), EscapeSql(ti.ParentCode), EscapeSql(ti.Name), EscapeSql(ti.PinYin), EscapeSql(ti.PinYinFirst), EscapeSql(ti.StandradCode), EscapeSql(ti.ZRCode), EscapeSql(ti.IsCheckClass), EscapeSql(ti.SortIndex), EscapeSql(ti.IsCommon));

            int iRes = SQLObbeVik.ExecuteSql(sql);
            return iRes == 1;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool Update(TestItem ti)
        {
            // ParentCode and SortIndex are not written here, so the item keeps its place in the
            // tree; Move is the method that changes them.
            string sql = string.Format("UPDATE {0} SET Name='{1}',PinYin='{2}',PinYinFirst='{3}',StandradCode='{4}',ZRCode='{5}',IsCheckClass='{6}',IsCommon='{7}' WHERE Code='{8}';"
                , _tableName, EscapeSql(ti.Name), EscapeSql(ti.PinYin), EscapeSql(ti.PinYinFirst), EscapeSql(ti.StandradCode), EscapeSql(ti.ZRCode), EscapeSql(ti.IsCheckClass), EscapeSql(ti.IsCommon), EscapeSql(ti.Code));
            int iRes = SQLObbeVik.ExecuteSql(sql);
            return iRes == 1;
        }

        /// <summary>
        /// 下移项做集团择优用
        /// </summary>
        public bool Move(TestItem ti)
        {
            // Update's statement, which also writes the item's new ParentCode and SortIndex.
            string sql = string.Format("UPDATE {0} SET Name='{1}',PinYin='{2}',PinYinFirst='{3}',StandradCode='{4}',ZRCode='{5}',IsCheckClass='{6}',IsCommon='{7}',ParentCode='{9}',SortIndex='{10}' WHERE Code='{8}';"
                , _tableName, EscapeSql(ti.Name), EscapeSql(ti.PinYin), EscapeSql(ti.PinYinFirst), EscapeSql(ti.StandradCode), EscapeSql(ti.ZRCode), EscapeSql(ti.IsCheckClass), EscapeSql(ti.IsCommon), EscapeSql(ti.Code), EscapeSql(ti.ParentCode), EscapeSql(ti.SortIndex));
            int iRes = SQLObbeVik.ExecuteSql(sql);
            return iRes == 1;
        }

        /// <summary>
        /// 改变启用状态
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="nowStatus"></param>
        public bool StatusChange(string zrCode, bool nowStatus)
        {
            // The stored value is the negation of nowStatus, formatted as the text True or False;
            // rows are matched by ZrCode, not by Code.
            string sql = String.Format("UPDATE {0} SET Status='{1}' WHERE ZrCode='{2}';", _tableName, !nowStatus, EscapeSql(zrCode));
            int iRes = SQLObbeVik.ExecuteSql(sql);
            return iRes == 1;
        }

        /// <summary>
        /// 根据父ID获取当前项下一新增项编码
        /// </summary>
        public string GetNextCode(string parentCode)
        {
            // MAX sees every child, deleted ones too, so a deleted child's code is not handed out
            // again; with numeric codes, parent '01' whose largest child is '0102' gives 103,
            // padded to width 4 as '0103'.
            string sql = String.Format("SELECT MAX(Code)+1 FROM {0} WHERE ParentCode='{1}'", _tableName, EscapeSql(parentCode));
            object objSingle = SQLObbeVik.GetSingle(sql);
            // When the query yields null, the first child number is 1, so parent '01' gets '0001';
            // parentCode must not be null, because its Length sets the width.
            if (objSingle == null)
                return ("1".ToString().PadLeft(parentCode.Length + 2, '0'));
            else
                return objSingle.ToString().PadLeft(parentCode.Length + 2, '0');
        }

        public List<string> GetAllZrCode()
        {
            // LEN(ZrCode)>0 drops both empty and NULL codes, so the values read by Field<string>
            // are not null.
            string sql = String.Format("SELECT ZrCode FROM {0} WHERE IsDel=0 AND LEN(ZrCode)>0", _tableName);
            DataTable dt = SQLObbeVik.QueryTable(sql);
            return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();
        }

        /// <summary>
        /// 将检项数据保存到检项图中
        /// </summary>
        public bool Save(bool add, TestItem item)
        {
            string sql = null;
            if (add)
            {
                // New rows get the server time from getdate() and the current user and machine
                // from ApplicationData.
                sql = String.Format("INSERT INTO {0}(Code,ParentCode,Name,CustomName,SortIndex,PinYin,PinYinFirst,IsCommon,"
                + "ZrCode,IsCheckClass,StandradCode,LastModifyDateTime,LastModifyUser,LastModifyMachineInfo) " +
                "VALUES ('{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}',getdate()," +
                "'{12}','{13}')",
                _tableName, EscapeSql(item.Code), EscapeSql(item.ParentCode), EscapeSql(item.Name), EscapeSql(item.CustomName), EscapeSql(item.SortIndex), EscapeSql(item.PinYin), EscapeSql(item.PinYinFirst), EscapeSql(item.IsCommon)
                , EscapeSql(item.ZRCode), EscapeSql(item.IsCheckClass), EscapeSql(item.StandradCode), EscapeSql(ApplicationData.CurrentUserName), EscapeSql(ApplicationData.MachineInfo));
            }
            else
            {
                // The update finds the row by RowID, so it can change Code and ParentCode, and it
                // resets IsDel to 0, which restores a soft-deleted row; RowID goes in unquoted,
                // and ZrCode uses placeholder 14.
                sql = String.Format(
                "UPDATE {0} SET IsDel=0,Code='{1}',ParentCode='{2}',Name='{3}',CustomName='{4}',SortIndex='{5}',"
                + "PinYin='{6}',PinYinFirst='{7}',IsCheckClass='{8}',IsCommon='{9}',StandradCode='{10}',LastModifyDateTime=getdate(),LastModifyUser='{11}',LastModifyMachineInfo='{12}',ZrCode='{14}' WHERE RowID={13}",
                _tableName,
                EscapeSql(item.Code), EscapeSql(item.ParentCode), EscapeSql(item.Name), EscapeSql(item.CustomName), EscapeSql(item.SortIndex),
                EscapeSql(item.PinYin), EscapeSql(item.PinYinFirst), EscapeSql(item.IsCheckClass), EscapeSql(item.IsCommon)
                , EscapeSql(item.StandradCode), EscapeSql(ApplicationData.CurrentUserName), EscapeSql(ApplicationData.MachineInfo),
                item.RowID, EscapeSql(item.ZRCode));
            }
            int iRes = SQLObbeVik.ExecuteSql(sql);
            return iRes == 1;
        }
    }
}
