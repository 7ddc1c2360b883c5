/*
 * Design starts at one, so Run is 2, PreView 3; zero is unnamed.
 */
namespace ZrControl
{
    public enum EDesignModeState
    {
        Design = 1,
        Run,
        PreView
    }
}
