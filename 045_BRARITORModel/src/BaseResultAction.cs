/*
 * Adds a cancel flag to the plain result for terminal UI actions, with factory methods mirroring
 * BaseResultInstance. Only Cancel sets IsCancle to true; every other helper leaves it false.
 */
namespace BRARITOR.Model
{
    /// <summary>
    /// 终端界面操作的结果 如果触发此类型会提示取消操作
    /// </summary>
    public class BaseResultAction:BaseResult
    {
        /// <summary>
        /// 是否取消操作
        /// </summary>
        public bool IsCancle
        {
            set;get;
        }
    }

    public static class BaseResultActionInstance
    {
        public static BaseResultAction BaseResult(string error, string result)
        {
            return new BaseResultAction() { Error = error, Result = result };
        }

        public static BaseResultAction Error(string error)
        {
            return new BaseResultAction() { Error = error};
        }

        public static BaseResultAction Ok(string result = null)
        {
            return new BaseResultAction() { Result = result };
        }

        /// <summary>
        /// Both texts are optional, so a cancel can carry its reason in Result, in Error, in both
        /// or in neither.
        /// </summary>
        public static BaseResultAction Cancel(string result = null,string error = null)
        {
            return new BaseResultAction() { Result = result, Error = error,IsCancle = true };
        }
    }
}
