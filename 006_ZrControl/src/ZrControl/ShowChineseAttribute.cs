/*
 * Attribute for properties that carries a display label, as given through ShowChinese on the
 * adapter properties; both ChineseChar and ToString return it.
 */
using System.Windows.Forms;
using System;

namespace ZrControl
{
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class ShowChineseAttribute : System.Attribute
    {
        //Instance members
        private string _chineseChar = "";

        //Constructor
        public ShowChineseAttribute(string ChineseChar)
        {
            // Replaces the empty default with whatever is passed, including null.
            _chineseChar = ChineseChar;
        }

        public string ChineseChar
        {
            get
            {
                return _chineseChar;
            }
        }

        public override string ToString()
        {
            return _chineseChar;
        }
    }
}
