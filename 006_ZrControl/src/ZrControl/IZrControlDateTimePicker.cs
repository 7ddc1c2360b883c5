/*
 * Contract for date-time pickers: set a value, refresh text, change formats.
 */
using System;

namespace ZrControl
{
    public interface IZrControlDateTimePicker
    {
        void UpdateText();

        void SetValue(DateTime value);

        void SetCustomFormat(string format);

        void RecoverCustomFormat();
    }
}
