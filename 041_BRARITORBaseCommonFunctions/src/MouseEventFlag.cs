using System;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// user32 mouse_event 的动作标志
    /// </summary>
    [Flags]
    public enum MouseEventFlag : uint
    {
        /// <summary>
        /// 左键按下
        /// </summary>
        LeftDown = 0x0002,
        /// <summary>
        /// 左键抬起
        /// </summary>
        LeftUp = 0x0004
    }
}
