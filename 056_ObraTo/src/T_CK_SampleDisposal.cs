/*
 * Holds one sample-disposal record as a serializable set of properties, each backed by a private
 * field, with no checks or logic.
 */
using System;

namespace ObraTo
{
    /// <summary>
    /// T_CK_SampleDisposal:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_CK_SampleDisposal
    {
        /// <summary>
        /// Leaves every field at its default, so ints are 0, bools are false, strings are null and
        /// DisposalTime is DateTime.MinValue.
        /// </summary>
        public T_CK_SampleDisposal()
        { }
        #region Model

        public int RowID
        {
            get { return _rowID; }
            set { _rowID = value; }
        }
        public string ZrCode
        {
            get { return _zrCode; }
            set { _zrCode = value; }
        }
        public string SampleID
        {
            get { return _sampleID; }
            set { _sampleID = value; }
        }
        /// <summary>
        /// 检测项目
        /// </summary>
        public string CheckItemName
        {
            get { return _checkItemName; }
            set { _checkItemName = value; }
        }
        /// <summary>
        /// Helper's count query only counts rows whose IsDel column is 0.
        /// </summary>
        public bool IsDel
        {
            get { return _isDel; }
            set { _isDel = value; }
        }
        /// <summary>
        /// 处置方式
        /// </summary>
        public string DisposalMode
        {
            get { return _disposalMode; }
            set { _disposalMode = value; }
        }
        /// <summary>
        /// 操作状态
        /// </summary>
        public bool OperateStatus
        {
            // Defaults to false; Helper counts only rows whose OperateStatus column is 0.
            get { return _operateStatus; }
            set { _operateStatus = value; }
        }
        /// <summary>
        /// 处置时间
        /// </summary>
        public DateTime DisposalTime
        {
            // Helper compares only the yyyy-mm-dd part of this value with the reminder due date.
            get { return _disposalTime; }
            set { _disposalTime = value; }
        }
        /// <summary>
        /// 当前审批流程
        /// </summary>
        public string CurrentFlow
        {
            // Helper matches this against the ApplicationData.SystemUsingAgeDay entries to pick a
            // checker column, treating null the same as empty.
            get { return _currentFlow; }
            set { _currentFlow = value; }
        }
        /// <summary>
        /// 机构
        /// </summary>
        public string FC
        {
            // Helper filters on FC and requires every joined table to have the same value.
            get { return _fC; }
            set { _fC = value; }
        }
        #endregion Model

        #region Private Fields

        private int _rowID;
        private string _zrCode;
        private string _sampleID;
        private string _checkItemName;
        private bool _isDel;
        private string _disposalMode;
        private bool _operateStatus;
        private DateTime _disposalTime;
        private string _currentFlow;
        private string _fC;
        #endregion Private Fields
    }
}
