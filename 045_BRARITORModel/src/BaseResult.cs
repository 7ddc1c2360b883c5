/*
 * Carries the outcome of an operation as an error text and a result text, with static helpers that
 * build it. Error fills only Error and Ok fills only Result, so a caller can tell the two cases
 * apart by which field is set.
 */
namespace BRARITOR.Model
{
    public class BaseResult
    {
        /// <summary>
        /// 处理代码过程中的错误
        /// </summary>
        public string Error { set; get; }

        /// <summary>
        /// 返回的结果(各种存储过程执行后返回的数据格式也会有所不同，如果要使用请到代码库中寻找对应的文档说明))
        /// </summary>
        public string Result { set; get; }
    }

    public static class BaseResultInstance
    {
        public static BaseResult BaseResult(string error, string result)
        {
            return new BaseResult() { Error = error, Result = result };
        }

        public static BaseResult Error(string error)
        {
            return new BaseResult() { Error = error };
        }

        public static BaseResult Ok(string result = null)
        {
            return new BaseResult() { Result = result };
        }
    }
}
