/*
 * Serializable data holder for one witness row, with one property per table column and no logic of
 * its own. Unit, telephone, user type and postcode start as empty strings, while number, name and
 * FC start as null, RowID as 0 and IsDel as false.
 */
using System;
using BRARITOR.Base.CommonFunctions;
namespace ZrWitnessManage
{
    [Serializable]
    public class T_SYS_Witness
    {
        private int _rowid;

        private string _witnessno;

        private string _witnessname;

        private string _witnessunit = "";

        private string _witnesstel = "";

        private string _usertype = "";

        private string _zipcode = "";
        private bool _isDel;


        public T_SYS_Witness()
        {
        }

        public int RowID
        {
            get { return _rowid; }
            set { _rowid = value; }
        }

        public string WitnessNO
        {
            get { return _witnessno; }
            set { _witnessno = value; }
        }

        public string WitnessName
        {
            get { return _witnessname; }
            set { _witnessname = value; }
        }

        public string WitnessUnit
        {
            get { return _witnessunit; }
            set { _witnessunit = value; }
        }

        public string WitnessTel
        {
            get { return _witnesstel; }
            set { _witnesstel = value; }
        }

        public string UserType
        {
            get { return _usertype; }
            set { _usertype = value; }
        }

        public string ZipCode
        {
            get { return _zipcode; }
            set { _zipcode = value; }
        }

        public bool IsDel
        {
            get { return _isDel; }
            set { _isDel = value; }
        }

        /// <summary>
        /// Corresponds to the FC column that the witness queries compare with ApplicationData.FC1;
        /// as an auto-property it stays null until set.
        /// </summary>
        public string FC { get; set; }


    }
}
