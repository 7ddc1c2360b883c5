/*
 * Queries a remote project-exchange API and maps its JSON reply onto these model classes.
 * ShuiLiProjectInter.Query reads the base address from configuration for ApplicationData.FC1, adds
 * the paging and filter query string, fetches with JsonCommon.GetFunction and deserializes the
 * reply into ProjectShuiLiReceive. Its data holds the totals and a list of
 * ProjectShuiLiReceiveDataInfo rows. Some row properties fall back to values nested in proId or
 * dict when they are not set directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRARITOR.Base.CommonFunctions;
using ZrSystemSet;
using ZrApplicationMap;

namespace ZrProjectManage.Bll.ShuiLi
{
    /// <summary>
    /// The row list starts as an empty list rather than null.
    /// </summary>
    public class ProjectShuiLiReceiveData
    {
        public int recordsTotal { get; set; }
        public int recordsFiltered { get; set; }
        public List<ProjectShuiLiReceiveDataInfo> data = new List<ProjectShuiLiReceiveDataInfo>();
    }
    public class ProjectShuiLiReceive
    {
        public string version { get; set; }
        public ProjectShuiLiReceiveData data = new ProjectShuiLiReceiveData();
    }
    public class ProjectShuiLiReceiveDataInfo
    {
        public ReceiveDataInfoProId proId = new ReceiveDataInfoProId();

        private string _doId = string.Empty;
        /// <summary>
        /// Returns the directly set value when it is non-empty, otherwise proId.doId. A null proId
        /// gives an empty string even when a value was set directly.
        /// </summary>
        public string doId
        {
            get
            {
                if (proId == null) return "";
                var r = string.IsNullOrEmpty(_doId) ? proId.doId : _doId;
                return r;
            }
            set { _doId = value; }
        }

        private string _projectId = string.Empty;
        /// <summary>
        /// Same fallback as doId: its own value first, then proId.projectId, and an empty string
        /// when proId is null.
        /// </summary>
        public string projectId
        {
            get
            {
                if (proId == null) return "";
                var r = string.IsNullOrEmpty(_projectId) ? proId.projectId : _projectId; 
                return r;
            }
            set { _projectId = value; }
        }
        public string projectCode { get; set; }
        public string projectName { get; set; }
        public ProjectShuiLiReceiveDataInfoDict dict = new ProjectShuiLiReceiveDataInfoDict();
        private string _projectType = string.Empty;
        /// <summary>
        /// Falls back to dict.diName when no value was set, and gives an empty string when dict is
        /// null.
        /// </summary>
        public string projectType
        { 
            get
            {
                if (dict == null) return "";
                var r = string.IsNullOrEmpty(_projectType) ? dict.diName : _projectType;
                return r;
            }
            set { _projectType = value; }
        }
        public string checkUnitId { get; set; }
        public string checkUnitName { get; set; }
        public string superviceId { get; set; }
        public DateTime sourceDate { get; set; }
        public DateTime sqlDate { get; set; }
        public DateTime collectDate { get; set; }
        public string conscorpName { get; set; }
        public string supercorpName { get; set; }
        public DateTime createTime { get; set; }
        public DateTime modifyTime { get; set; }
        public DateTime signDate { get; set; }
        public string isRealtimeTrans { get; set; }
        public string projectCategory { get; set; }
        public string projectAddress { get; set; }
        public string remark { get; set; }
        public string delFlag { get; set; }
    }
    public class ProjectShuiLiReceiveDataInfoDict
    {
        public int diId { get; set; }
        public string diName { get; set; }
        public string diValue { get; set; }
        public int diType { get; set; }
    }
    public class ReceiveDataInfoProId
    {
        public string doId { get; set; }
        public string projectId { get; set; }
    }
    /// <summary>
    /// 水利平台项目数据交换接口
    /// </summary>
    public class ShuiLiProjectInter
    {
        public ProjectShuiLiReceive Query(string doid, string prjname, string proid, string proAddress, string conscorp, int start, int length, string startTime, string endTime)
        {
            // An empty configured address means no request is sent and null is returned.
            StringBuilder sburl = new StringBuilder(ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.水利平台地址, null, null, ApplicationData.FC1));
            if (string.IsNullOrEmpty(sburl.ToString())) return null;
            // start and length are always sent. Each optional filter is added only when non-empty
            // and is URL-escaped, so a space becomes %20.
            sburl.Append($"/externalInterface/findAllProject?start={start}&length={length}");
            if(!string.IsNullOrEmpty(doid))
            sburl.Append($"&doId={Uri.EscapeDataString(doid)}");
            if (!string.IsNullOrEmpty(prjname))
                sburl.Append($"&projectName={Uri.EscapeDataString(prjname)}");
            if (!string.IsNullOrEmpty(proid))
                sburl.Append($"&projectId={Uri.EscapeDataString(proid)}");
            if (!string.IsNullOrEmpty(proAddress))
                sburl.Append($"&projectAddr={Uri.EscapeDataString(proAddress)}");
            if (!string.IsNullOrEmpty(conscorp))
                sburl.Append($"&conscorpName={Uri.EscapeDataString(conscorp)}");
            if (!string.IsNullOrEmpty(startTime))
                sburl.Append($"&startTime={Uri.EscapeDataString(startTime)}");
            if (!string.IsNullOrEmpty(endTime))
                sburl.Append($"&endTime={Uri.EscapeDataString(endTime)}");

            // The reply string is deserialized as it is, with no status or version check here.
            var result_Str = JsonCommon.GetFunction(sburl.ToString() );
            ProjectShuiLiReceive receivedata = JsonCommon.JsonDeserializerToModel<ProjectShuiLiReceive>(result_Str);
            return receivedata;
        }
    }
}
