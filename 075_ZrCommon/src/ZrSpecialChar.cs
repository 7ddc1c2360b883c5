namespace ZrCommon
{
    using System.Collections.Generic;

    public class ZrSpecialChar : IZrSpecialChar
    {
        public string SelectSpecialChar()
        {
            // The selection is the text box content read after the modal dialog closes by OK;
            // closed otherwise, it is empty.
            var curFrm = new SpecialCharForm();
            return curFrm.MyShowDialog();
        }

        /// <summary>
        /// 获取所有的特殊字符
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllChar(string fc)
        {
            return BllSpecialChar.GetAllChar(fc);
        }

        public void FormatText(string SampleId,string FieldName,string ZrCode)
        {
            var frm = new ZrCommon.FormatForm(SampleId, FieldName,ZrCode);
            frm.ShowDialog();
        }
    }
}
