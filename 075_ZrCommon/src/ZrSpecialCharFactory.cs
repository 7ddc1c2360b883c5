/*
 * Creates one ZrSpecialChar on the first call, stores it statically, and returns that instance on
 * every later call.
 */
namespace ZrCommon
{
    public class ZrSpecialCharFactory
    {
        private static IZrSpecialChar zrSpecialChar;
        
        public static IZrSpecialChar CreateInstace()
        {
            if (zrSpecialChar == null)
            {
                zrSpecialChar = new ZrSpecialChar();
            }
            return zrSpecialChar;
        }
    }
}
