/*
 * Plain record for a web project row: private backing fields behind pass-through properties,
 * holding audit data for creation, last change and deletion, the parties and contacts involved, a
 * status code and a rejection reason. No property checks or transforms the value it stores, so any
 * rule about these fields has to be kept by the code that fills them.
 */
using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// web 工程表
    /// </summary>
    public class T_Web_Project
    {
        private string _projectguid;
        /// <summary>
        /// Not nullable, so an unset creation time reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _createdatetime;
        private string _createuser;
        /// <summary>
        /// Nullable, so a row that was never modified can hold no time at all instead of a
        /// placeholder date.
        /// </summary>
        private DateTime? _lastmodifydatetime;
        private string _lastmodifyuser;
        /// <summary>
        /// Nullable like the modify time, so it can stay empty while IsDel is false.
        /// </summary>
        private DateTime? _deletedatetime;
        private string _deleteuser;
        /// <summary>
        /// Starts false, so a new object counts as not deleted until IsDel is set.
        /// </summary>
        private bool _isdel = false;
        private string _fc;
        private string _detectiontype;
        private string _projectcode;
        private string _projectname;
        private string _entrustorg;
        private string _projectaddress;
        private string _designorg;
        private string _constructorg;
        private string _constructionorg;
        private string _superviseorg;
        private string _jzorg;
        private string _jzno;
        private string _jzname;
        private string _contactman;
        private string _telephone;
        /// <summary>
        /// Starts at 0 for a new object; FaiReason holds the text for a failed review.
        /// </summary>
        private int _projectstatus = 0;
        private string _faireason;

        /// <summary>
        /// Leaves every field at its default: strings null, the flag false, the status 0, the
        /// creation time DateTime.MinValue and both nullable times null.
        /// </summary>
        public T_Web_Project()
        { }
        /// <summary>
        /// Project key kept as a string; nothing here generates or checks it.
        /// </summary>
        public string ProjectGuid
        {
            get { return _projectguid; }
            set { _projectguid = value; }
        }
        public DateTime CreateDateTime
        {
            get { return _createdatetime; }
            set { _createdatetime = value; }
        }
        public string CreateUser
        {
            get { return _createuser; }
            set { _createuser = value; }
        }
        public DateTime? LastModifyDateTime
        {
            get { return _lastmodifydatetime; }
            set { _lastmodifydatetime = value; }
        }
        public string LastModifyUser
        {
            get { return _lastmodifyuser; }
            set { _lastmodifyuser = value; }
        }
        public DateTime? DeleteDateTime
        {
            get { return _deletedatetime; }
            set { _deletedatetime = value; }
        }
        public string DeleteUser
        {
            get { return _deleteuser; }
            set { _deleteuser = value; }
        }
        public bool IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }
        public string FC
        {
            get { return _fc; }
            set { _fc = value; }
        }
        public string DetectionType
        {
            get { return _detectiontype; }
            set { _detectiontype = value; }
        }
        public string ProjectCode
        {
            get { return _projectcode; }
            set { _projectcode = value; }
        }
        public string ProjectName
        {
            get { return _projectname; }
            set { _projectname = value; }
        }
        public string EntrustOrg
        {
            get { return _entrustorg; }
            set { _entrustorg = value; }
        }
        public string ProjectAddress
        {
            get { return _projectaddress; }
            set { _projectaddress = value; }
        }
        public string DesignOrg
        {
            get { return _designorg; }
            set { _designorg = value; }
        }
        public string ConstructOrg
        {
            get { return _constructorg; }
            set { _constructorg = value; }
        }
        public string ConstructionOrg
        {
            get { return _constructionorg; }
            set { _constructionorg = value; }
        }
        public string SuperviseOrg
        {
            get { return _superviseorg; }
            set { _superviseorg = value; }
        }
        public string JZOrg
        {
            get { return _jzorg; }
            set { _jzorg = value; }
        }
        public string JZNo
        {
            get { return _jzno; }
            set { _jzno = value; }
        }
        public string JZName
        {
            get { return _jzname; }
            set { _jzname = value; }
        }
        public string Contactman
        {
            get { return _contactman; }
            set { _contactman = value; }
        }
        /// <summary>
        /// Stored as free text, with no format check on the number.
        /// </summary>
        public string Telephone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }
        public int ProjectStatus
        {
            get { return _projectstatus; }
            set { _projectstatus = value; }
        }
        /// <summary>
        /// 【检测单位】审核不通过原因
        /// </summary>
        public string FaiReason
        {
            get { return _faireason; }
            set { _faireason = value; }
        }


    }
}
