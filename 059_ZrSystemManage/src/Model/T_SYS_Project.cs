/*
 * Maps rows of the T_SYS_Project table for a project listing; attributes name the table and give
 * each listed column its header text.
 */
using lorvoVo;

namespace ZrSystemManage.Model
{
    /// <summary>
    /// 工程信息 T_SYS_Project：选择工程时列出的列
    /// </summary>
    [lorvoVoAttribute(TableName = "T_SYS_Project")]
    public class T_SYS_Project : lorvoVoBase
    {
        /// <summary>
        /// Each property marked IsSelect = true carries the header shown for it. ProjectGuid has no
        /// attribute, and 监理单位 and 设计单位 use Chinese property names.
        /// </summary>
        [lorvoVoAttribute(IsSelect = true, HeaderText = "RowID")]
        public int RowID { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "检测类别")]
        public string DetectionType { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "工程代码")]
        public string ProjectCode { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "工程名称")]
        public string ProjectName { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "施工单位")]
        public string ConstructOrg { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "委托单位名称")]
        public string EntrustOrg { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "监理单位")]
        public string 监理单位 { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "设计单位")]
        public string 设计单位 { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "委托单位地址")]
        public string EntrustAddress { get; set; }
        public string ProjectGuid { get; set; }
    }
}
