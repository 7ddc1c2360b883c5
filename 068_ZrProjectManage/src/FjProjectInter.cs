/*
 * Queries a remote project-search web service over HTTP GET and turns its JSON reply into
 * ProjectForSuper lists. getBaseUrl builds every request URL from the configured or default base
 * address, the service path, an app key, a millisecond timestamp and a token. The token is a
 * double SHA-1 hash of key, timestamp and secret, encoded in Base64. The Query overloads add
 * paging and wildcard-wrapped filters, read the whole response, then strip the envelope text so
 * only the inner JSON array is deserialized. ProjectForSuper's property names are what
 * JavaScriptSerializer matches against the JSON keys, and the other two classes are plain data
 * holders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;


namespace ZrProjectManage
{
    public class FjProjectInter
    {



        /// <summary>
        /// 按项目名称查
        /// </summary>
        /// <param name="prjname">工程名称</param>
        /// <param name="fc">账套代码</param>
        /// <returns></returns>
        public List<ProjectForSuper> Query(string prjname, string fc)
        {
            // getBaseUrl already ends in a query string, so each later parameter starts with &.
            // Only the first page of at most 100 results is requested, and further results are
            // never fetched.
            string url = getBaseUrl("/search", fc);
            url += "&page=1";
            url += "&pagesize=100";
            if (!string.IsNullOrEmpty(prjname))
                url += ("&prjName=" + HttpUtility.UrlEncode("%" + prjname + "%"));
            System.Uri Uri = new Uri(url);
            System.Net.HttpWebRequest req = WebRequest.Create(Uri) as System.Net.HttpWebRequest;
            req.Method = "GET";
            string data = "";
            // GetResponse throws WebException on an error status or a network failure, and that
            // exception reaches the caller unhandled.
            using (HttpWebResponse response =
            req.GetResponse() as HttpWebResponse)
            {
                StreamReader reader = new StreamReader(response.GetResponseStream());
                data = reader.ReadToEnd();
            }

            // Success is recognized only by this exact text prefix. Any other body, such as one
            // with extra whitespace or result false, makes the method return null.
            if (data.StartsWith("{\"result\":true,\"data\":"))
            {
                // Removing the envelope prefix and then cutting after the last ] leaves just the
                // JSON array, dropping the closing braces and any fields that follow it.
                data = data.Replace("{\"result\":true,\"data\":{\"data\":", "");
                data = data.Substring(0, data.LastIndexOf("]") + 1);
                JavaScriptSerializer _jsonSerializer = new JavaScriptSerializer();
                List<ProjectForSuper> result = _jsonSerializer.Deserialize<List<ProjectForSuper>>(data);

                return result;
            }
            else
            {
                return null;
            }


        }

        /// <summary>
        /// 按条件查
        /// </summary>
        /// <param name="prjname">工程名称</param>
        /// <param name="proid">省站项目编号</param>
        /// <param name="corpName">施工企业名称</param>
        /// <param name="consCorpNames">施工分包企业名称</param>
        /// <param name="safeOrgName">安全监督机构名称</param>
        /// <param name="qualityOrgName">建设质量监督机构名称</param>
        /// <param name="fc">账套代码</param>
        /// <returns></returns>
        public List<ProjectForSuper> Query(string prjname, string proid, string corpName, string consCorpNames, string safeOrgName, string qualityOrgName, string fc)
        {
            // Works like the single-name overload, and each non-empty argument adds its own
            // contains-style parameter.
            string url = getBaseUrl("/search", fc);
            url += "&page=1";
            url += "&pagesize=100";
            if (!string.IsNullOrEmpty(prjname))
                url += ("&prjName=" + HttpUtility.UrlEncode("%" + prjname + "%"));
            if (!string.IsNullOrEmpty(proid))
                url += ("&provincePrjNum=" + HttpUtility.UrlEncode("%" + proid + "%"));
            if (!string.IsNullOrEmpty(corpName))
                url += ("&corpName=" + HttpUtility.UrlEncode("%" + corpName + "%"));
            if (!string.IsNullOrEmpty(consCorpNames))
                url += ("&consCorpNames=" + HttpUtility.UrlEncode("%" + consCorpNames + "%"));
            if (!string.IsNullOrEmpty(safeOrgName))
                url += ("&safeOrgName=" + HttpUtility.UrlEncode("%" + safeOrgName + "%"));
            if (!string.IsNullOrEmpty(qualityOrgName))
                url += ("&qualityOrgName=" + HttpUtility.UrlEncode("%" + qualityOrgName + "%"));

            System.Uri Uri = new Uri(url);
            System.Net.HttpWebRequest req = WebRequest.Create(Uri) as System.Net.HttpWebRequest;
            req.Method = "GET";
            string data = "";
            using (HttpWebResponse response =
            req.GetResponse() as HttpWebResponse)
            {
                StreamReader reader = new StreamReader(response.GetResponseStream());
                data = reader.ReadToEnd();
            }

            if (data.StartsWith("{\"result\":true,\"data\":"))
            {
                data = data.Replace("{\"result\":true,\"data\":{\"data\":", "");
                data = data.Substring(0, data.LastIndexOf("]") + 1);
                JavaScriptSerializer _jsonSerializer = new JavaScriptSerializer();
                List<ProjectForSuper> result = _jsonSerializer.Deserialize<List<ProjectForSuper>>(data);

                return result;
            }
            else
            {
                return null;
            }



        }


        public string getBaseUrl(string subPath, string fc)
        {
            // A per-account-set configured URL overrides the default. It must end with / because
            // the service name is appended directly.
            string configUrl = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.省厅互联互通接口, null, null, fc);

            string BaseUrl = "http://203.0.113.10:6080/webservice/";

            if (!string.IsNullOrEmpty(configUrl))
            {
                BaseUrl = configUrl;
            }

            string sConfigName_entity = "projectForSuper";
            string AK = "APP_ID_PLACEHOLDER";
            string pwd = "APP_SECRET_PLACEHOLDER";

            BaseUrl = BaseUrl + sConfigName_entity + subPath;

            // Milliseconds since the Unix epoch, as decimal text; for example 1.5 seconds after
            // the epoch gives 1500. The server receives the same value as ts so it can recompute
            // the token.
            string ms = ((long)(DateTime.UtcNow - Jan1st1970).TotalMilliseconds).ToString();

            // The text key + timestamp + secret is encoded with the system default code page and
            // hashed with SHA-1 twice. The 20-byte result becomes a 28-character Base64 token,
            // which is URL-encoded because Base64 can contain +, / and =.
            var hash = SHA1(SHA1(System.Text.Encoding.Default.GetBytes(AK + ms + pwd)));

            string token = Convert.ToBase64String(hash);
            BaseUrl = BaseUrl + "?ak=" + AK;
            BaseUrl = BaseUrl + "&ts=" + ms;

            BaseUrl = BaseUrl + "&token=" + HttpUtility.UrlEncode(token);
            return BaseUrl;
        }

        /// <summary>
        /// The epoch is marked UTC, so subtracting it from DateTime.UtcNow does not depend on the
        /// local time zone.
        /// </summary>
        private static DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Returns the 20-byte SHA-1 digest of the given bytes, using a new provider on each call.
        /// </summary>
        public byte[] SHA1(byte[] bytes)
        {
            var sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            return sha1.ComputeHash(bytes);
        }

    }
    /// <summary>
    /// 工程信息
    /// </summary>
    [Serializable()]
    public class ProjectForSuper
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectForSuper()
        {
        }
        #region     private members fields
        private string _prjname;
        private string _provinceprjnum;
        /// <summary>
        /// These are backing fields only. The JSON keys bind to the public properties, e.g.
        /// provincePrjNum and proId, not to these names.
        /// </summary>
        private string _proid;
        private string _corpcode;//		施工企业组织机构代码	
        private string _corpname;//	施工企业名称	
        /// <summary>
        /// The nullable type lets a missing or null date in the JSON stay null instead of failing.
        /// </summary>
        private System.Nullable<System.DateTime> _createdate;//	创建日期	
        private string _safeorgname;//	安全监督机构名称	
        private string _safeorgcode;//	安全监督机构组织机构代码	
        private string _qualityorgname;//	建设质量监督机构名称	
        private string _qualityorgcode;//	建设质量监督机构组织机构代码	
        private string _conscorpnames;//	分包企业名称	
        private string _supercorpnames;//	监理企业名称	
        #endregion

        #region     public attribtues 

        /// <summary>
        /// 工程名称
        /// </summary>
        public string prjName
        {
            get { return _prjname; }
            set { _prjname = value; }
        }

        /// <summary>
        /// 省站项目编号
        /// </summary>
        public string provincePrjNum
        {
            get { return _provinceprjnum; }
            set { _provinceprjnum = value; }
        }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string proId
        {
            get { return _proid; }
            set { _proid = value; }
        }

        /// <summary>
        /// 施工企业组织机构代码
        /// </summary>
        public string corpCode
        {
            get { return _corpcode; }
            set { _corpcode = value; }
        }

        /// <summary>
        /// 施工企业名称
        /// </summary>
        public string corpName
        {
            get { return _corpname; }
            set { _corpname = value; }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public System.Nullable<System.DateTime> createDate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        /// <summary>
        /// 安全监督机构名称
        /// </summary>
        public string safeOrgName
        {
            get { return _safeorgname; }
            set { _safeorgname = value; }
        }

        /// <summary>
        /// 安全监督机构组织机构代码
        /// </summary>
        public string safeOrgCode
        {
            get { return _safeorgcode; }
            set { _safeorgcode = value; }
        }

        /// <summary>
        /// 建设质量监督机构名称
        /// </summary>
        public string qualityOrgName
        {
            get { return _qualityorgname; }
            set { _qualityorgname = value; }
        }

        /// <summary>
        /// 建设质量监督机构组织机构代码
        /// </summary>
        public string qualityOrgCode
        {
            get { return _qualityorgcode; }
            set { _qualityorgcode = value; }
        }

        /// <summary>
        /// 分包企业名称
        /// </summary>
        public string consCorpNames
        {
            get { return _conscorpnames; }
            set { _conscorpnames = value; }
        }

        /// <summary>
        /// 监理企业名称
        /// </summary>
        public string superCorpNames
        {
            get { return _supercorpnames; }
            set { _supercorpnames = value; }
        }

        #endregion
    }

    /// <summary>
    /// Serializable data holder; each property only reads or writes its backing field, with no
    /// checks.
    /// </summary>
    [Serializable()]
    public class ProjectInfoQuasania
    {
        #region     private members fields
        private string _companyName;//	公司名称	
        private string _projectId;//	项目ID	
        private string _projectName;//	项目名称	
        private string _projectType;//	项目类型	
        private string _projectCategory;//	项目类别	
        private string _projectAddress;//	工程地址	
        private System.Nullable<System.DateTime> _signDate;//	签署日期	
        private string _entrusUnitName;//	委托单位名称	
        private string _constructUnitName;//	施工单位名称	
        private string _supervisUnitName;//	监理单位名称	

        #endregion

        #region     public attribtues 

        /// <summary>
        /// 公司名称
        /// </summary>
        public string companyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string projectId
        {
            get { return _projectId; }
            set { _projectId = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string projectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }

        /// <summary>
        /// 项目类型
        /// </summary>
        public string projectType
        {
            get { return _projectType; }
            set { _projectType = value; }
        }

        /// <summary>
        /// 项目类别
        /// </summary>
        public string projectCategory
        {
            get { return _projectCategory; }
            set { _projectCategory = value; }
        }

        /// <summary>
        /// 工程地址
        /// </summary>
        public string projectAddress
        {
            get { return _projectAddress; }
            set { _projectAddress = value; }
        }

        /// <summary>
        /// 签署日期
        /// </summary>
        public System.Nullable<System.DateTime> signDate
        {
            get { return _signDate; }
            set { _signDate = value; }
        }

        /// <summary>
        /// 委托单位名称
        /// </summary>
        public string entrusUnitName
        {
            get { return _entrusUnitName; }
            set { _entrusUnitName = value; }
        }

        /// <summary>
        /// 施工单位名称
        /// </summary>
        public string constructUnitName
        {
            get { return _constructUnitName; }
            set { _constructUnitName = value; }
        }

        /// <summary>
        /// 监理单位名称
        /// </summary>
        public string supervisUnitName
        {
            get { return _supervisUnitName; }
            set { _supervisUnitName = value; }
        }

        #endregion
    }
    public class ProjectQuasaNiaReceiveInfo
    {
        public string list { get; set; }

        public string message { get; set; }

        /// <summary>
        /// result starts as an empty list, so it is never null unless it is replaced; list and
        /// message are plain text properties.
        /// </summary>
        public IList<ProjectInfoQuasania> result = new List<ProjectInfoQuasania>();
    }
}
