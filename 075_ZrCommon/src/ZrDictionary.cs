/*
 * Exposes the default-value dictionary through IZrDictionary, which fills a ComboBox from
 * BllDictionary.GetItems and opens the FormDefaultValue manager. ZrDictionaryFactory hands out one
 * shared instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZrCommon;

namespace ZrCommon
{
    public class ZrDictionary : IZrDictionary
    {
        private ZrCommon. BllDictionary bllDictionary = new ZrCommon.BllDictionary();

        public void SetDefaultValues(string ZrCode, string FieldName, ComboBox cmb, bool clear, string fc)
        {
            // With clear false, new values are appended after the existing items; a null or empty
            // result adds nothing.
            if (clear) cmb.Items.Clear();
            var arr = bllDictionary.GetItems(ZrCode, FieldName, fc);
            if(arr.HasItem())
            {
                cmb.Items.AddRange(arr);
            }
        }

        public Tuple<bool,string> ShowFormToEidt(string ZrCode, string FieldName)
        {
            FormDefaultValue frm = new FormDefaultValue(ZrCode, FieldName);
            return frm.MyShowDialog();
        }
    }

    public class ZrDictionaryFactory
    {
        private static IZrDictionary zrDictionary;

        /// <summary>
        /// The first call creates the instance, and later calls return the same one.
        /// </summary>
        public static IZrDictionary CreateInstace()
        {
            if(zrDictionary == null)
            {
                zrDictionary = new ZrDictionary();
            }
            return zrDictionary;
        }
    }
}
