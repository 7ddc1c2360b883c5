using System;
using System.Collections.Generic;
using BRARITOR.Model.Attributes;

namespace BRARITOR.Model.TalmeTor
{
    #region 基础数据模型

    /// <summary>
    /// 列表输出默认属性
    /// </summary>
    public class baseData
    {
        /// <summary>
        /// 页码
        /// </summary>
        public int page { get; set; }
        /// <summary>
        /// 每页数据
        /// </summary>
        public int size { get; set; }
        /// <summary>
        /// 总数据量
        /// </summary>
        public int total { get; set; }

    }

    /// <summary>
    /// HM接口默认输出
    /// </summary>
    public class baseResult
    {
        /// <summary>
        /// 1成功，-1失败
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 操作成功
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 输出结果描述
        /// </summary>
        public string description { get; set; }

    }
    #endregion


    #region 单位信息
    /// <summary>
    /// 供选择的合同段信息
    /// </summary>
    public class contractInfo
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        [CustomKey(CustomKeyName = "工程ID", CustomKeyType = "string", ColumnWidth = 120, Visible = true)]
        public string projectId { get; set; }

        /// <summary>
        /// 合同段ID
        /// </summary>
        [CustomKey(CustomKeyName = "合同段ID", CustomKeyType = "string", ColumnWidth = 120, Visible = true)]
        public string contractId { get; set; }

        /// <summary>
        /// 合同段编码
        /// </summary>
        [CustomKey(CustomKeyName = "合同段编码", CustomKeyType = "string", ColumnWidth = 100, Visible = true)]
        public string contractCode { get; set; }

        /// <summary>
        /// 合同段名称
        /// </summary>
        [CustomKey(CustomKeyName = "合同段名称", CustomKeyType = "string", ColumnWidth = 250, Visible = true)]
        public string contractName { get; set; }

    }

    /// <summary>
    /// 分页、合同段信息数据
    /// </summary>
    public class contractInfoData : baseData
    {
        /// <summary>
        /// 合同段集合
        /// </summary>
        public List<contractInfo> rows { get; set; }
    }
    /// <summary>
    /// 合同段数据输出
    /// </summary>
    public class contractInfoResult : baseResult
    {
        /// <summary>
        /// 输出合同段信息
        /// </summary>
        public contractInfoData data { get; set; }

    }
    #endregion



    #region 检验项目
    /// <summary>
    /// 检测试验项目
    /// </summary>
    public class detectionTestData
    {
        /// <summary>
        /// 检测项目ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 检测项目名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 必填
        /// </summary>
        public int? requireUpload { get; set; }

        /// <summary>
        ///顺序
        /// </summary>
        public int? idx { get; set; }

        /// <summary>
        /// 父ID
        /// </summary>
        public string parentId { get; set; }

        /// <summary>
        /// 是否显示试验拓展数据
        /// </summary>
        public int? isShowExtraField { get; set; }

        /// <summary>
        /// 多个
        /// </summary>
        public int? isRepeat { get; set; }

        /// <summary>
        /// 试验项目
        /// </summary>
        public int? isChoice { get; set; }

        /// <summary>
        /// 静载试验集合
        /// </summary>
        public List<detectionTestData> childrenTestList { get; set; }

    }

    /// <summary>
    /// 检测试验项目
    /// </summary>
    public class detectionTestResult : baseResult
    {
        /// <summary>
        /// The test items form a tree, with children held in childrenTestList.
        /// </summary>
        public List<detectionTestData> data { get; set; }
    }
    #endregion

    #region 数据过滤传参
    /// <summary>
    /// 基础分页过滤
    /// </summary>
    public class baseFilter
    {
        /// <summary>
        /// 页码
        /// </summary>
        public int page { get; set; }

        /// <summary>
        /// 每页显示条数
        /// </summary>
        public int size { get; set; }

    }
    /// <summary>
    /// 合同段-过滤器
    /// </summary>
    public class contractFilter : baseFilter
    {

        /// <summary>
        /// The @ prefix allows the keyword name, so JSON uses the key "params".
        /// </summary>
        public contractFilterInfo @params { get; set; }

    }
    /// <summary>
    /// 合同段-筛选参数
    /// </summary>
    public class contractFilterInfo
    {

        /// <summary>
        /// 工程ID
        /// </summary>
        public string projectId { get; set; }

        /// <summary>
        /// 合同段名称
        /// </summary>
        public string contractName { get; set; }

        /// <summary>
        /// 合同段编码
        /// </summary>
        public string contractCode { get; set; }

    }


    /// <summary>
    /// 工程过滤器
    /// </summary>
    public class projectFilter : baseFilter
    {

        /// <summary>
        /// Serializes under the JSON key "params".
        /// </summary>
        public projectFilterInfo @params { get; set; }

    }
    /// <summary>
    /// 工程信息参数
    /// </summary>
    public class projectFilterInfo
    {
        /// <summary>
        /// 工程名称
        /// </summary>
        public string engineeringName { get; set; }

        /// <summary>
        /// 工程编码
        /// </summary>
        public string engineeringCode { get; set; }

        /// <summary>
        /// 工程ID
        /// </summary>
        public string projectId { get; set; }

    }

    /// <summary>
    /// 工程信息传参
    /// </summary>
    public class tokenFilter
    {

        /// <summary>
        /// 登录账户
        /// </summary>
        public string account { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string password { get; set; }

    }


    /// <summary>
    /// 单位过滤器
    /// </summary>
    public class unitFilter : baseFilter
    {

        /// <summary>
        /// Serializes under the JSON key "params".
        /// </summary>
        public unitFilterInfo @params { get; set; }

    }

    public class unitFilter2
    {


        /// <summary>
        /// 工程ID
        /// </summary>
        public string engineeringId { get; set; }

    }

    /// <summary>
    /// 单位信息参数
    /// </summary>
    public class unitFilterInfo
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        public string unitName { get; set; }

        /// <summary>
        /// 单位编码
        /// </summary>
        public string unitCode { get; set; }

        /// <summary>
        /// 单位类型
        /// </summary>
        public int unitType { get; set; }

    }
    #endregion

    #region 工具和公共函数
    /// <summary>
    /// 通用数据字典
    /// </summary>
    public class TalmeTorSharedDataDic
    {
        /// <summary>
        /// 1-公路；2-养护；3-绿化；4-其他
        /// </summary>
        public static Dictionary<int, string> engineeringTypeDic = new Dictionary<int, string>() { { 1, "公路" }, { 2, "养护" }, { 3, "绿化" }, { 4, "其他" } };

        /// <summary>
        /// 1-前期；2-在建；3-已完工；4-已交工验收；5-已竣工验收
        /// </summary>
        public static Dictionary<int, string> projectStatusDic = new Dictionary<int, string>() { { 1, "前期" }, { 2, "在建" }, { 3, "已完工" }, { 4, "已交工验收" }, { 5, "已竣工验收" } };

        /// <summary>
        /// 1:建设单位、2-代建单位、3-勘察单位、4-设计单位、5-施工单位、6-监理单位、7-检测单位、8-其他
        /// </summary>
        public static Dictionary<int, string> unitTypeDic = new Dictionary<int, string>() { { 1, "建设单位" }, { 2, "代建单位" }, { 3, "勘察单位" }, { 4, "设计单位" }, { 5, "施工单位" }, { 6, "监理单位" }, { 7, "检测单位" }, { 8, "其他" } };

    }

    #endregion

    #region 工程信息
    /// <summary>
    /// 工程单位基础信息
    /// </summary>
    public class projectInfo
    {

        /// <summary>
        /// 工程ID
        /// </summary>
        [CustomKey(CustomKeyName = "工程ID", CustomKeyType = "string", ColumnWidth = 120, Visible = true)]
        public string projectId { get; set; }

        /// <summary>
        /// 工程代码
        /// </summary>
        [CustomKey(CustomKeyName = "工程代码", CustomKeyType = "string", ColumnWidth = 120, Visible = true)]
        public string engineeringCode { get; set; }

        /// <summary>
        /// 工程ID
        /// </summary>
        [CustomKey(CustomKeyName = "engineeringId", CustomKeyType = "string", ColumnWidth = 120, Visible = true)]
        public string engineeringId { get; set; }

        /// <summary>
        /// 工程名称
        /// </summary>
        [CustomKey(CustomKeyName = "工程名称", CustomKeyType = "string", ColumnWidth = 300, Visible = true)]
        public string engineeringName { get; set; }

        /// <summary>
        /// 1-公路；2-养护；3-绿化；4-其他
        /// </summary>
        [CustomKey(CustomKeyName = "engineeringType", CustomKeyType = "int", Visible = false)]
        public int engineeringType { get; set; }

        private string _engineeringTypeStr;

        /// <summary>
        /// 1-公路；2-养护；3-绿化；4-其他
        /// </summary>
        [CustomKey(CustomKeyName = "工程类别", CustomKeyType = "string", Visible = true)]
        public string engineeringTypeStr
        {
            // Computed on every read from engineeringType. A code missing from the dictionary
            // gives "". There is no setter, so the value is never read back from input.
            get
            {
                foreach (var key in TalmeTorSharedDataDic.engineeringTypeDic)
                {
                    if (key.Key == engineeringType)
                    {
                        return key.Value.ToString();
                    }
                }
                return "";
            }
        }


        /// <summary>
        ///1-前期；2-在建；3-已完工；4-已交工验收；5-已竣工验收
        /// </summary>
        [CustomKey(CustomKeyName = "projectStatus", CustomKeyType = "int", Visible = false)]
        public int projectStatus { get; set; }

        private string _projectStatusStr;

        /// <summary>
        /// 1-前期；2-在建；3-已完工；4-已交工验收；5-已竣工验收
        /// </summary>
        [CustomKey(CustomKeyName = "项目状态", CustomKeyType = "string", Visible = true)]
        public string projectStatusStr
        {
            // Computed the same way from projectStatus. An unknown status gives "".
            get
            {
                foreach (var key in TalmeTorSharedDataDic.projectStatusDic)
                {
                    if (key.Key == projectStatus)
                    {
                        return key.Value.ToString();
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// 检测单位id
        /// </summary>
        [CustomKey(CustomKeyName = "检测单位id", CustomKeyType = "string", Visible = false)]
        public string testUnitId { get; set; }



    }

    /// <summary>
    /// 分页基础输出信息
    /// </summary>
    public class projectInfoData : baseData
    {
        /// <summary>
        /// 工程基础信息集合
        /// </summary>
        public List<projectInfo> rows { get; set; }
    }

    /// <summary>
    /// 工程信息输出
    /// </summary>
    public class projectInfoResult : baseResult
    {
        /// <summary>
        /// 工程基础信息集合
        /// </summary>
        public projectInfoData data { get; set; }

    }



    /// <summary>
    /// 海迈通讯返回信息处理类
    /// </summary>
    public class projectSelectedBaseInfo
    {

        /// <summary>
        /// 是否是用户选择的
        /// </summary>
        public bool isSelected { get => _isSelected; set => _isSelected = value; }
        /// <summary>
        /// Starts as not selected.
        /// </summary>
        private bool _isSelected = false;


        /// <summary>
        /// 工程基础信息
        /// </summary>
        public projectInfo projectInfo { get; set; }


        /// <summary>
        /// 合同段基础信息
        /// </summary>
        public contractInfo contractInfo { get; set; }

        /// <summary>
        /// 检测单位ID
        /// </summary>
        public string HM_testUnitId { get; set; }

        /// <summary>
        /// 委托单位ID
        /// </summary>
        public string HM_entrustUnitId { get; set; }

        /// <summary>
        /// 工程ID
        /// </summary>
        public string HM_engineeringId { get; set; }

        /// <summary>
        /// 建设单位ID
        /// </summary>
        public string HM_legalUnitId { get; set; }

        /// <summary>
        /// 施工单位ID
        /// </summary>
        public string HM_constructUnitId { get; set; }

        /// <summary>
        /// 监理单位ID
        /// </summary>
        public string HM_supervisorUnitId { get; set; }


    }
    #endregion

    #region token获取
    /// <summary>
    /// 工程token数据信息
    /// </summary>
    public class tokenInfo : baseResult
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public tokenInfoData data { get; set; }

    }
    /// <summary>
    /// 工程集合信息
    /// </summary>
    public class tokenInfoData
    {

        /// <summary>
        /// token实体
        /// </summary>
        public tokenUnitInfo unit { get; set; }

        /// <summary>
        /// 贝雷迪标题
        /// </summary>
        public string bentleyTitle { get; set; }

        /// <summary>
        /// 工程TOKEN
        /// </summary>
        public string token { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime dueDate { get; set; }
    }

    /// <summary>
    /// token实体
    /// </summary>
    public class tokenUnitInfo
    {
        /// <summary>
        /// 单位类型
        /// 如：检测机构、施工单位、监理单位、检测单位、委托单位等
        /// </summary>
        public string unitType { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string unitName { get; set; }

        /// <summary>
        /// 组织机构代码
        /// </summary>
        public string unitCode { get; set; }

        /// <summary>
        /// 单位ID
        /// </summary>
        public string unitId { get; set; }

    }
    #endregion





}
