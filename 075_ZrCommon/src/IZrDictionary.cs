/*
 * Contract for filling combo boxes from a dictionary and for editing it; ShowFormToEidt returns a
 * refill flag and a text.
 */
using System;
using System.Windows.Forms;
using ZrDbComponent;

namespace ZrCommon
{
    public interface IZrDictionary
    {
        void SetDefaultValues(string ZrCode, string FieldName, ComboBox cmb, bool clear, string fc);

        Tuple<bool, string> ShowFormToEidt(string ZrCode, string FieldName);
    }
}
