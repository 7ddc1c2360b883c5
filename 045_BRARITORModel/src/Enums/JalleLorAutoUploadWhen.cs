/*
 * Chooses when an automatic upload runs: after approval, on form save, or through an interface.
 */
namespace BRARITOR.Model.Enums
{
    public enum JalleLorAutoUploadWhen
    {
        批准之后 = 0,
        /// <summary>
        /// 保存时
        /// </summary>
        form_save = 1,
        HasBeenInterface = 2
    }
}
