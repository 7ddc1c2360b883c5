using System;

namespace BRARITOR.Model.Create.ZrDb.ZrScriptUpdateVersion
{
    /// <summary>
    /// 运维平台下发的脚本更新通知（表 T_CM_ScriptUpdateVersion 的一行）
    /// </summary>
    public class T_CM_ScriptUpdateVersion
    {
        /// <summary>
        /// 脚本编号
        /// </summary>
        public string ScriptID { get; set; }

        /// <summary>
        /// 脚本名称
        /// </summary>
        public string ScriptName { get; set; }

        /// <summary>
        /// 脚本内容说明
        /// </summary>
        public string ScriptRemark { get; set; }

        /// <summary>
        /// 更新类型：3 需要用户确认后才更新
        /// </summary>
        public int UpdateType { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateDateTime { get; set; }
    }
}
