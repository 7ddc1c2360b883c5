/*
 * Process-wide static client IP, user and token shared across the program.
 */
using ZrWebApi;

namespace ObbeVikUp
{
    public class Runtime
    {
       
        public static string Ip;


        public static string User;


        public static ZrToken ZrOPM_Token;
    }
}
