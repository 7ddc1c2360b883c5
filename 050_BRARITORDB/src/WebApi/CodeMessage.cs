/*
 * Maps numeric result codes to user-facing message text. Helper uses the same codes, producing 200
 * for success and 499 when a request throws. Get looks a code up and falls back to a fixed
 * unknown-error text for any code not in the table.
 */
using System.Collections.Generic;

namespace BRARITOR.DB.WebApi
{
    public class CodeMessage
    {
        public static Dictionary<int, string> DictCodeMessage = new Dictionary<int, string>()
        {
            { 200,"ok"},
            { 400,"请求参数不完整或不正确"},
            { 401,"未授权的访问"},
            { 402,"用户或者密码错误"},
            { 403,"TOKEN失效"},
            { 405,"HTTP请求类型不合法"},
            { 406,"HTTP请求不合法,请求参数可能被篡改"},
            { 407,"URL已经失效"},
            { 411,"需要更新的文件不存在"},
            { 412,"企业信息验证失败"},
            { 420,"SQL脚本执行失败"},
            { 499,"请求发生异常"},
            { 430,"报告文件不存在"},
            { 500,"内部请求出错"},
            { 501,"同步下载数量达到限制"}
        };

        private const string UNKNOWN_MESSAGE = "未知错误";
        public static string Get(int code)
        {
            if (DictCodeMessage.ContainsKey(code))
                return DictCodeMessage[code];
            else
                return UNKNOWN_MESSAGE;
        }
    }
}
