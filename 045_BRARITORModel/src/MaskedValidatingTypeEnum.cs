/*
 * Type that a masked input is validated as: none, DateTime or Int32.
 */
namespace BRARITOR.Model
{
    public enum MaskedValidatingTypeEnum
    {
        None = 0,
        DateTime = 1,
        Int32 = 2,
    }
}
