/*
 * Message kinds; CreateControl is zero, so the rest number one to three.
 */
namespace ZrControl
{
    public enum MessageType
    {
        CreateControl = 0,
        ControlFocus,
        ModelFocus,
        KeyEvent
    }
}
