/*
 * Looks up project records from a remote service. Query reads a base address from system settings
 * and fills a QueryInfoQuasania with the name and address filters. It posts that object as JSON to
 * the queryLabProject endpoint and turns the reply into a list of projects. QueryInfoQuasania
 * serves only as the serialized request body.
 */
using System.Collections.Generic;

namespace ZrProjectManage
{
    public class QueryInfoQuasania
    {
        private string _projectName;
        private string _projectType;
        private string _projectCategory;
        private string _projectAddress;
        private string _startDate;
        private string _endDate;

        public string projectName
        {
            get { return this._projectName; }
            set { this._projectName = value; }
        }

        public string projectType
        {
            get { return this._projectType; }
            set { this._projectType = value; }
        }

        public string projectCategory
        {
            get { return this._projectCategory; }
            set { this._projectCategory = value; }
        }

        public string projectAddress
        {
            get { return this._projectAddress; }
            set { this._projectAddress = value; }
        }

        public string startDate
        {
            get { return this._startDate; }
            set { this._startDate = value; }
        }

        public string endDate
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }
    }
    public class QuasaNiaProjectInter
    {
        /// <summary>
        /// 根据项目名称和项目地点查询项目信息
        /// </summary>
        /// <param name="prjname">项目名称</param>
        /// <param name="proid">项目编号</param>
        /// <param name="proAddress">项目地点</param>
        /// <returns></returns>
        public IList<ProjectInfoQuasania> Query(string prjname, string proid, string proAddress)
        {
            string url = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.MTSReceive, null, null,
                    ZrApplicationMap.ApplicationData.FC1);
            // A missing or empty setting makes Query return null rather than an empty list, so
            // callers must check for null.
            if (string.IsNullOrEmpty(url))
                return null;

            // The path is appended as is, so a base value ending in a slash yields a doubled
            // slash.
            url = url + "/queryLabProject";
            // Only name and address are set; type, category and both dates stay null.
            QueryInfoQuasania queryInfo = new QueryInfoQuasania();
            queryInfo.projectName = prjname;
            queryInfo.projectAddress = proAddress;
            string json = BRARITOR.Base.CommonFunctions.JsonCommon.SerializeObject(queryInfo);
            string infoResult = BRARITOR.Base.CommonFunctions.JsonCommon.PostFunction(url, json);
            ProjectQuasaNiaReceiveInfo projectReceiveInfo = BRARITOR.Base.CommonFunctions.JsonCommon.JsonDeserializerToModel<ProjectQuasaNiaReceiveInfo>(infoResult);
            // Only the result member of the reply is returned; nothing else in the reply is
            // inspected.
            return projectReceiveInfo.result;
        }
    }
}
