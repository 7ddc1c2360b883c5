/*
 * Creates one ZrCheckFlowUpdate on the first CreateInstace call and returns that same instance on
 * every later call.
 */
namespace ZrCheckFlow
{
    public class ZrCheckFlowUpdateFactory
    {
        private static IZrCheckFlowUpdate zrCheckFlowUpdate;
        public static IZrCheckFlowUpdate CreateInstace()
        {
            if (zrCheckFlowUpdate == null)
            {
                zrCheckFlowUpdate = new ZrCheckFlowUpdate();
            }
            return zrCheckFlowUpdate;
        }
    }
}
