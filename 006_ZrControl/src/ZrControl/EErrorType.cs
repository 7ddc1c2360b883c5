/*
 * Error kinds coded zero through four, with None as the default zero.
 */
namespace ZrControl
{
    public enum EErrorType
    {
        None = 0,
        Exception = 1,
        Information = 2,
        Warning = 3,
        SIDValidateFailed = 4
    }
}
