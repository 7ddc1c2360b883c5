/*
 * Hands out one shared ZrCheckConclusion. It is created on the first CreateInstace call, and the
 * same instance is returned afterwards.
 */
namespace ZrCheckConclusion
{
    public class ZrCheckConclusionFactory
    {
        private static IZrCheckConclusion zrCheckConclusion = null;
        /// <summary>
        /// 接口实例化
        /// </summary>
        public static IZrCheckConclusion CreateInstace()
        {
            if (zrCheckConclusion == null)
            {
                zrCheckConclusion = new ZrCheckConclusion();
            }
            return zrCheckConclusion;
        }
    }
}
