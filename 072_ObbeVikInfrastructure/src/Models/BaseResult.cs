namespace ObbeVik.Infrastructure.Models
{
    /// <summary>
    /// 操作结果：Error 为空表示成功
    /// </summary>
    public class BaseResult
    {
        /// <summary>
        /// 错误信息，成功时为空
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// 返回的结果
        /// </summary>
        public string Result { get; set; }
    }
}
