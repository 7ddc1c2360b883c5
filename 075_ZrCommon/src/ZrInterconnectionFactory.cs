/*
 * Hands out one lazily created ZrInterconnection, shared by all callers through the interface.
 */
namespace ZrCommon
{
    public class ZrInterconnectionFactory
    {
        private static IZrInterconnnection zrInterconnection;
        public static IZrInterconnnection CreateInstace() {
            if (zrInterconnection == null) {
                zrInterconnection = new ZrInterconnection();
            }
            return zrInterconnection;
        }
    }
}
