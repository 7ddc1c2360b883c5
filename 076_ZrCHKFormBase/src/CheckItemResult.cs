namespace ZrCHKFormBase
{
    /// <summary>
    /// A test item name paired with its result value.
    /// </summary>
    public class CheckItemResult
    {

        /// <summary>
        /// 检测项目名称
        /// </summary>
        public string CheckItemName;
        /// <summary>
        /// 检测项目结果值
        /// </summary>
        public string CheckItemResultValue;


    }
}
