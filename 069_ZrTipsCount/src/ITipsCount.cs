namespace ZrTipsCount
{
    /// <summary>
    /// A named reminder counter for a user at a plant; the step counters return -1 when the user
    /// has no permission.
    /// </summary>
    public interface ITipsCount
    {
        /// <summary>
        /// 获取ITipsCount的名称
        /// </summary>
        string GetTipsName();

        /// <summary>
        /// 获取ITipsCount的值
        /// </summary>
        int GetTipsCount(string userCode, string fc);
    }
}
