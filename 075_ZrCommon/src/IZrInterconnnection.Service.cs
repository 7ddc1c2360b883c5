using System;
using BRARITOR.Model;

namespace ZrCommon
{
    /// <summary>
    /// 对接服务
    /// </summary>
    public partial interface IZrInterconnnection
    {
    }
}
