/*
 * Supplies the form controls for one check class: each call returns a new sample-info or
 * process-info control, and CheckCheckClass tells whether a given code matches the fixed ZrCode.
 */
using System;

namespace CHK
{
    public class CheckClassControl : ZrCHKFormBase.ICheckClassForm
    {
        public const string ZrCode = "ZE06004";
        public string UserZrCode { get; set; }

        ZrCHKFormBase.CHKFormBase ZrCHKFormBase.ICheckClassForm.GetSampleInfoControl()
        {
            return new CHK_BetonPress.UcSampleInfo();
        }

        ZrCHKFormBase.CHKProessFormBase ZrCHKFormBase.ICheckClassForm.GetProcessInfoControl()
        {
            return new CHK_BetonPress.UcProcessInfo();
        }

        ZrCHKFormBase.CHKFormBase ZrCHKFormBase.ICheckClassForm.GetProcessContentControl()
        {
            throw new NotImplementedException();
        }

        public bool CheckCheckClass(string zrCode)
        {
            // Ordinal, case-sensitive match; a null zrCode returns false.
            return ZrCode == zrCode;
        }
    }
}
