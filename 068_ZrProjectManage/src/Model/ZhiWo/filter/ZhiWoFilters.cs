namespace ZrProjectManage.Model.ZhiWo.filter
{
    /// <summary>
    /// 智握登录参数
    /// </summary>
    public class tokenFilter
    {
        public string username { get; set; }

        public string password { get; set; }
    }

    /// <summary>
    /// 智握工程列表查询参数
    /// </summary>
    public class projectFilter
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 工程名称
        /// </summary>
        public string name { get; set; }

        public string token { get; set; }
    }
}
