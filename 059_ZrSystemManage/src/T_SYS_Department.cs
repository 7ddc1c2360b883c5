/*
 * Holds one department row, with the fields that FormDeptmentEdit edits and saves.
 */
using System;

namespace ZrSystemManage
{
    public class T_SYS_Department
    {
        /// <summary>
        /// Key passed to the duplicate-code check and used as KeyValue when saving.
        /// </summary>
        public int RowID { set; get; }

        public string DisplayCode { get; set; }

        public string DeptCode { get; set; }

        /// <summary>
        /// FormDeptmentEdit writes "0" when no parent is chosen.
        /// </summary>
        public string ParentCode { get; set; }

        public string DeptName { get; set; }

        /// <summary>
        /// 部门负责人
        /// </summary>
        public string Leader { get; set; }

        /// <summary>
        /// 是否虚拟部门
        /// </summary>
        public bool IsVirtual { get; set; }

        public bool IsProduction { get; set; }

        public bool IsBusiness { get; set; }

        public bool IsTest { get; set; }

        public bool Status { get; set; }

        public DateTime CreateDateTime { get; set; }

        public bool IsDel { get; set; }

        /// <summary>
        /// FormDeptmentEdit sets this from ApplicationData.FC1 on every save.
        /// </summary>
        public string FC { get; set; }
    }
}
