/*
 * Creates one ZrCheckFlow on the first CreateInstace call and returns that same instance on later
 * calls.
 */
namespace ZrCheckFlow
{
    public class ZrCheckFlowFactory
    {
        private static IZrCheckFlow zrCheckFlow;
        public static IZrCheckFlow CreateInstace()
        {
            if (zrCheckFlow == null)
            {
                zrCheckFlow = new ZrCheckFlow();

            }
            return zrCheckFlow;
        }
    }
}
