/*
 * Holds the data from the login and project-list responses, plus the project the user picks from
 * that list. The login result keeps its message together with the time it was received. The
 * CustomKey attributes on projectInfoData give the grid header, visibility and width; readers such
 * as FormHMContractShare.SetColumns apply them.
 */
using System;
using System.Collections.Generic;
using BRARITOR.Model.Attributes;

namespace ZrProjectManage.Model.ZhiWo
{
    /// <summary>
    /// 智握登录返回信息（/data/login），msg 为 token
    /// </summary>
    public class tokenInfoData
    {
        /// <summary>
        /// 返回消息：登录成功时为token
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 取得token的时间
        /// </summary>
        public DateTime dueDate { get; set; }
    }

    /// <summary>
    /// 智握工程列表返回信息（/data/contractList）
    /// </summary>
    public class projectInfoResult
    {
        /// <summary>
        /// 工程信息集合
        /// </summary>
        public List<projectInfoData> data { get; set; }
    }

    /// <summary>
    /// 智握工程信息
    /// </summary>
    public class projectInfoData
    {
        /// <summary>
        /// Shown with a 150 px column; SetColumns would use 100 px if the width were 0.
        /// </summary>
        [CustomKey(CustomKeyName = "工程ID", CustomKeyType = "string", Visible = true, ColumnWidth = 150)]
        public string projectid { get; set; }

        [CustomKey(CustomKeyName = "工程名称", CustomKeyType = "string", Visible = true, ColumnWidth = 300)]
        public string name { get; set; }
    }

    /// <summary>
    /// 选择的智握工程
    /// </summary>
    public class projectSelectedInfo
    {
        public string projectID { get; set; }

        public string projectName { get; set; }
    }
}
