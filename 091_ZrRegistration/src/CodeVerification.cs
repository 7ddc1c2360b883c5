// The licence check, and it refuses: no registration code can be made or read here, so every
// company and every code is refused, with the program's own message box when asked to say so.
// There is no key, setting, date or stand-in that lets it pass.
using System;
using BRARITOR.Base.CommonFunctions;

namespace ZrRegistration
{
    /// <summary>
    /// 注册码验证
    /// </summary>
    public static class CodeVerification
    {
        /// <summary>
        /// 未注册时的提示
        /// </summary>
        public const string UnregisteredMessage = "软件未注册或注册码无效，请联系软件供应商注册后再使用此功能！";

        /// <summary>
        /// 判断单位(FC)的注册码是否有效
        /// </summary>
        /// <param name="showMsg">无效时是否提示</param>
        /// <param name="fc">单位</param>
        /// <returns>注册码有效返回 true；这里没有有效的注册码，总是 false</returns>
        public static bool JudgeCode(bool showMsg, string fc)
        {
            if (showMsg)
                MsgShow.ZrMsgWarm(UnregisteredMessage, "授权检查");
            return false;
        }

        /// <summary>
        /// 单位(FC)的注册信息
        /// </summary>
        /// <param name="fc">单位</param>
        /// <returns>Item1：注册码；Item2：到期日期。没有注册码时两者为空</returns>
        public static Tuple<string, string> GetCodeInfo(string fc)
        {
            return new Tuple<string, string>(string.Empty, string.Empty);
        }
    }
}
