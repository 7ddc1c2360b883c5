/*
 * Carries one T_LineData row. InitialOneCurve fills it from a DataRow through DTOAutoMapper, while
 * FormCurveList also fills SampleID, SerialNo and the three data strings by hand from grid cells.
 * SampleID, SerialNo and Data1 to Data3 are the members the form reads back.
 */
using System;


namespace ZrCurve
{
    /// <summary>
    /// 曲线表(T_LineData)
    /// </summary>
    [Serializable]
    public class T_LineData
    {
        public T_LineData()
        {}
        /// <summary>
        /// 样品编号
        /// </summary>
        private string _sampleid;
        public string SampleID
        {
            get { return _sampleid; }
            set { _sampleid = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        private int _serialno;
        /// <summary>
        /// Stored as an int; grid values are converted with ObjectToInt, and the SQL compares the
        /// value as quoted text, for example SerialNo='2'.
        /// </summary>
        public int SerialNo
        {
            get { return _serialno; }
            set { _serialno = value; }
        }
        /// <summary>
        /// 总采集数
        /// </summary>
        private decimal _accevalue;
        public decimal AcceValue
        {
            get { return _accevalue; }
            set { _accevalue = value; }
        }
        /// <summary>
        /// 精度
        /// </summary>
        private string _dataprecision;
        public string DataPrecision
        {
            get { return _dataprecision; }
            set { _dataprecision = value; }
        }
        private decimal _maxy;
        public decimal MaxY
        {
            get { return _maxy; }
            set { _maxy = value; }
        }
        /// <summary>
        /// 采集数据1
        /// </summary>
        private string _data1;
        /// <summary>
        /// Holds space-separated readings; showCurveForm joins Data1, Data2 and Data3 in that order
        /// with spaces and plots each token 0.1 s after the one before it.
        /// </summary>
        public string Data1
        {
            get { return _data1; }
            set { _data1 = value; }
        }
        /// <summary>
        /// 采集数据2
        /// </summary>
        private string _data2;
        public string Data2
        {
            get { return _data2; }
            set { _data2 = value; }
        }
        /// <summary>
        /// 采集数据3
        /// </summary>
        private string _data3;
        public string Data3
        {
            get { return _data3; }
            set { _data3 = value; }
        }
        private int _autoid;

        /// <summary>
        /// Single deletes take AutoID from the grid's hidden AutoID column to narrow T_LineData to
        /// one row.
        /// </summary>
        public int AutoID
        {
            get { return _autoid; }
            set { _autoid = value; }
        }
        
        
    }
}
