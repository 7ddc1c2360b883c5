/*
 * Copy modes with explicit codes; None is zero, the default value.
 */
namespace ZrControl
{
    public enum ECopyType
    {
        None = 0,
        CopyModel = 1,
        CopyControls = 2,
        CutControls = 3
    }
}
