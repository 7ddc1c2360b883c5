/*
 * Extends IZrControl with field metadata: table, field, description, format, length, verification
 * text, and read-only and not-null flags.
 */
namespace ZrControl
{
    public interface IZrControlPropertyInputBase : IZrControl
    {
        string ZrTable { get; }

        string ZrField { get; }

        string ZrDescription { get; }

        string ZrFormat { get; }

        int ZrFieldLength { get; }

        string ZrVerify { get; }

        bool ZrIsReadOnly { get; }

        bool ZrIsNotNull { get; }

        int ZrEnumType { get; }

        /// <summary>
        /// ZrExplain is the only member here that callers can also set.
        /// </summary>
        string ZrExplain { get; set; }
    }
}
