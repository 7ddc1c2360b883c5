/*
 * Single-method contract letting callers clear a control to its empty state.
 */
namespace ZrControl
{
    public interface IZrControlEmpty
    {
        void SetEmpty();
    }
}
