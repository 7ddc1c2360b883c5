/*
 * One published update package returned by the version query. Version, Name, MD5 and SoftType
 * drive the download path, the checksum test and the server reports.
 */
namespace ObbeVikUp
{
    public class ZrVersion
    {
        public uint RowID { get; set; }

      
        public string Version { get; set; }


        public string Name { get; set; }


        public string UpdateRemark { get; set; }


        public bool IsCanSkip { get; set; }


        public bool Status { get; set; }


        public string IssueDateTime { get; set; }


        public string MD5 { get; set; }


        public string SoftType { get; set; }
    }
}
