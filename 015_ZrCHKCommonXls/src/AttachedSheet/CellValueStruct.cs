/*
 * Immutable description of one header cell, row X, column Y, its text and an optional font, which
 * AttachedSheetBase writes into each new sheet.
 */
namespace ZrCHKCommonXls.AttachedSheet
{
    internal class CellValueStruct
    {
        internal CellValueStruct(int x, int y, string text)
        {
            X = x;
            Y = y;
            Text = text;
        }

        /// <summary>
        /// The font is used only when fontName is non-blank and fontSize is above 0.
        /// </summary>
        internal CellValueStruct(int x, int y, string text, string fontName,int fontSize,bool isBlod = false)
            : this(x, y, text)
        {
            FontName = fontName;
            FontSize = fontSize;
            IsBlod = isBlod;
        }

        internal int X { get; private set; }

        internal int Y { get; private set; }

        internal string Text { get; private set; }

        internal string FontName { get; private set; }

        internal int FontSize { get; private set; }

        internal bool IsBlod { get; private set; }
    }
}
