/*
 * Hands out one shared ZrUserLogin, created on the first CreateInstace call and reused on later
 * calls.
 */
namespace ZrSystemManage
{
    public  class ZrUserLoginFactory
    {
        private static IZrUserLogin zrUserLogin;
        public static IZrUserLogin CreateInstace()
        {
            if (zrUserLogin == null)
            {
                zrUserLogin = new ZrUserLogin();
            }
            return zrUserLogin;
        }
    }
}
