/*
 * Process-wide static state: a cached project record and an account number, both null until
 * assigned.
 */
namespace ZrCHKCommonFrom
{
    public class Runtime
    {
        //公共静态项目
        public static ZrProjectManage.T_SYS_Project ModelProjectCache { get; set; }
        //公共静态账户
        public static string LastAccountNumber { get; set; }



    }
}
