/*
 * Sizing modes valued 0, 1, 2 and 8; AllowBoth is 8, not 3.
 */
namespace ZrControl
{
    public enum EUISizeMode
    {
        Null = 0,
        AllowNone = 1,
        AllowWidth = 2,
        AllowBoth = 8
    }
}
