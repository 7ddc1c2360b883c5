/*
 * Serializable entity for one sheet of a spreadsheet report model. Each property is a plain
 * get/set over a private backing field, with no validation or side effects. OrderNumber,
 * UpdateTime and SampleCount are nullable, so an unset value stays distinct from 0 or a real time.
 * CellItemSet starts as null, not as an empty list, so readers must check it before iterating.
 */
using System;

namespace ZrCHKCommonXls.Model
{
    /// <summary>
    /// T_RP_ReportModelXlsSheet:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_RP_ReportModelXlsSheet
    {
        public T_RP_ReportModelXlsSheet()
        { }
        #region Model
        private int _rowid;
        private string _sheetname;
        private string _usewhere;
        private int? _ordernumber;
        private bool _status;
        private string _controlsetting;
        private DateTime? _updatetime;
        private bool _isdel;
        private string _fc;
        private string _modelguid;
        private string _sheetGuid;
        private int? _sampleCount;
        /// <summary>
        /// Starts as null, since nothing in this class creates the list.
        /// </summary>
        private System.Collections.Generic.List<CellItem> _CellItemSet;

        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }

        public string SheetName
        {
            set { _sheetname = value; }
            get { return _sheetname; }
        }

        public string UseWhere
        {
            set { _usewhere = value; }
            get { return _usewhere; }
        }

        /// <summary>
        /// Null means no order is stored, which is different from an order of 0.
        /// </summary>
        public int? OrderNumber
        {
            set { _ordernumber = value; }
            get { return _ordernumber; }
        }

        public bool Status
        {
            set { _status = value; }
            get { return _status; }
        }

        public string ControlSetting
        {
            set { _controlsetting = value; }
            get { return _controlsetting; }
        }

        public DateTime? UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }

        public bool IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }

        public string FC
        {
            set { _fc = value; }
            get { return _fc; }
        }

        /// <summary>
        /// ModelGuid and SheetGuid are plain strings, so no GUID format is enforced here.
        /// </summary>
        public string ModelGuid
        {
            set { _modelguid = value; }
            get { return _modelguid; }
        }

        public string SheetGuid
        {
            set { _sheetGuid = value; }
            get { return _sheetGuid; }
        }

        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes made through
        /// either reference show up in both.
        /// </summary>
        public System.Collections.Generic.List<CellItem> CellItemSet
        {
            get { return _CellItemSet; }
            set { _CellItemSet = value; }
        }

        /// <summary>
        /// Null means no count is stored, as opposed to a count of 0.
        /// </summary>
        public int? SampleCount
        {
            get { return _sampleCount; }
            set { _sampleCount = value; }
        }
        #endregion Model

    }
}
