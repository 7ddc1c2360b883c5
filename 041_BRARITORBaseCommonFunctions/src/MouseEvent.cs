using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    public class MouseEvent
    {
        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        private static extern void mouse_event(MouseEventFlag flags, int dx, int dy, uint data, UIntPtr extraInfo);
        [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
        public static extern int SetCursorPos(int x, int y);

        public static void MouseLefClickEvent(int dx, int dy, uint data)
        {
            // The cursor is moved first so the down/up pair lands at (dx, dy) in screen
            // coordinates.
            SetCursorPos(dx, dy);
            mouse_event(MouseEventFlag.LeftDown, dx, dy, data, UIntPtr.Zero);
            mouse_event(MouseEventFlag.LeftUp, dx, dy, data, UIntPtr.Zero);
        }

        public static void MouseLefClickEventWithRecover(int dx, int dy, uint data)
        {
            // Control.MousePosition is in screen coordinates, the same space SetCursorPos uses, so
            // the cursor returns exactly to where it was.
            Point pOriginal = Control.MousePosition;

            SetCursorPos(dx, dy);
            mouse_event(MouseEventFlag.LeftDown, dx, dy, data, UIntPtr.Zero);
            mouse_event(MouseEventFlag.LeftUp, dx, dy, data, UIntPtr.Zero);

            SetCursorPos(pOriginal.X, pOriginal.Y);
        }

        public static void MouseMoveTo(int dx, int dy)
        {
            SetCursorPos(dx, dy);
        }
    }
}
