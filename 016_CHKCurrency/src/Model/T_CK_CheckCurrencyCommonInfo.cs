/*
 * Holds one report attachment record for a sample (row id, sample id, attachment file name and
 * type, two byte arrays and the IsDel flag), each behind a plain get/set property with no checks.
 */
using System;
namespace CHK_Currency.Model
{
	/// <summary>
	/// The attribute marks every private field below for runtime serialization, including both byte
	/// arrays.
	/// </summary>
	[Serializable]
	public class T_CK_CheckCurrencyCommonInfo
	{
		public T_CK_CheckCurrencyCommonInfo()
		{}
		#region Model

		private int _rowid;
		private string _sampleid;

        private string _reportattachmentfilename;
        private string _reportattachmenttype;
        /// <summary>
        /// The two byte-array properties store and return the caller's array reference, so later
        /// edits to that array show up here.
        /// </summary>
        private byte[] _reportattachmentfile;
        private byte[] _reportattachmentoriginfile;
        /// <summary>
        /// IsDel stays false until a caller sets it.
        /// </summary>
        private bool _isdel;
        public int RowID
		{
			set{ _rowid=value;}
			get{return _rowid;}
		}
        public string SampleID
        {
            set { _sampleid = value; }
            get { return _sampleid; }
        }

        public string ReportAttachmentFileName
        {
            set { _reportattachmentfilename = value; }
            get { return _reportattachmentfilename; }
        }
        public string ReportAttachmentType
        {
            set { _reportattachmenttype = value; }
            get { return _reportattachmenttype; }
        }
        public byte[] ReportAttachmentFile
        {
            set { _reportattachmentfile = value; }
            get { return _reportattachmentfile; }
        }
        public byte[] ReportAttachmentOriginFile
        {
            set { _reportattachmentoriginfile = value; }
            get { return _reportattachmentoriginfile; }
        }
        public bool IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }

        #endregion Model

    }
}
