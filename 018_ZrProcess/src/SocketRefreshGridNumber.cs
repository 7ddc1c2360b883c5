namespace ZrProcess
{
    /// <summary>
    /// 广播的消息分类（ZrSocketMessage.DataClassify）：收到后刷新对应阶段的任务数，值与 ZrSocket.SocketHelper.OnReceiveMessageEvent 的分支一致
    /// </summary>
    public enum SocketRefreshGridNumber : byte
    {
        /// <summary>
        /// 试验过程（刷新“试验”任务数）
        /// </summary>
        Process = 2
    }
}
