/*
 * Serializable data holders for machine parameters, with a subclass that adds one flag for
 * selected machines.
 */
using System;

namespace ZrMachineManage
{ 
    /// <summary>
    /// T_MachineParams:实体类
    /// </summary>
    [Serializable]
    public class T_MachineParams
    {
        public T_MachineParams()
        { }
        #region Model
        private int _rowid;
        /// <summary>
        /// The machine id is nullable, so a record can have no machine id, while RowID always has a
        /// value.
        /// </summary>
        private int? _machineid;
        private string _machinename;
        private string _machinetype;
        private string _machinenumber;
        private string _certificationnum;
        private string _machineprecision;
        private string _department;
        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }
        public int? MachineID
        {
            set { _machineid = value; }
            get { return _machineid; }
        }
        public string MachineName
        {
            set { _machinename = value; }
            get { return _machinename; }
        }
        public string MachineType
        {
            set { _machinetype = value; }
            get { return _machinetype; }
        }
        public string MachineNumber
        {
            set { _machinenumber = value; }
            get { return _machinenumber; }
        }
        /// <summary>
        /// The date is a non-nullable auto-property, so a missing date reads as DateTime.MinValue,
        /// unlike the grid, which shows missing dates as empty text.
        /// </summary>
        public DateTime AvailabilityDate
        {
            set; get;
        }
        public string CertificationNum
        {
            set { _certificationnum = value; }
            get { return _certificationnum; }
        }
        public string MachinePrecision
        {
            set { _machineprecision = value; }
            get { return _machineprecision; }
        }
        /// <summary>
        /// Like AvailabilityDate, this date has no null state and is DateTime.MinValue until set.
        /// </summary>
        public DateTime VerificationDate
        {
            set; get;
        }
        public string Department
        {
            set { _department = value; }
            get { return _department; }
        }
        /// <summary>
        /// FC, Manufacturer and Remark are auto-properties without backing fields, unlike the
        /// earlier members.
        /// </summary>
        public string FC
        {
            set; get;
        }
        public string Manufacturer
        {
           set;get;
        }
        public string Remark
        {
            set; get;
        }
        #endregion Model
    }

    [Serializable]
    public class T_MachineParamsSelected : T_MachineParams
    {
        /// <summary>
        /// The only member added on top of the base parameters. It defaults to false unless set.
        /// </summary>
        public bool IsAlways { set; get; }
    }
}
