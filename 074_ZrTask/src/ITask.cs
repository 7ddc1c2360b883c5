namespace ZrTask
{
    /// <summary>
    /// The scheduler reads Interval in seconds. Once marks a task that runs a single time, and
    /// IsAdmin / IsSuperAdmin limit a task to users with those rights.
    /// </summary>
    interface ITask
    {
        /// <summary>
        /// 必须管理员权限。
        /// </summary>
        bool IsAdmin { get; }
        /// <summary>
        /// 必须超级管理员权限。
        /// </summary>
        bool IsSuperAdmin { get; }
        /// <summary>
        /// 名称。
        /// </summary>
        string Name { get; }
        /// <summary>
        /// 只执行一次。
        /// </summary>
        bool Once { get; }
        /// <summary>
        /// 间隔时长（秒）。
        /// </summary>
        int Interval { get; }
        /// <summary>
        /// 执行任务。
        /// </summary>
        void DoTask();
    }
}
