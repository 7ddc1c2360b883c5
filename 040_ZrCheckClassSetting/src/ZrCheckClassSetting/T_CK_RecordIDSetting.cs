/*
 * Holds one set of settings as public get-and-set properties with no logic, so any checking or
 * combining of these values is left to the code that reads them.
 */
using System;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// Lets the runtime's serializers write out and restore every property's stored value.
    /// </summary>
    [Serializable]
    public class T_CK_RecordIDSetting
    {
        public string ZrCode { get; set; }

        public string RecordID_Model { get; set; }

        public string RecordID_Prefix { get; set; }

        public bool RecordID_HaveYear { get; set; }

        /// <summary>
        /// Nullable, so an unset length stays null rather than becoming zero.
        /// </summary>
        public int? RecordID_YearLength { get; set; }

        public string RecordID_Division1 { get; set; }

        public bool RecordID_HaveMonth { get; set; }

        public string RecordID_Division2 { get; set; }

        public bool RecordID_HaveDay { get; set; }

        public string RecordID_Division3 { get; set; }

        public int? RecordID_SerialLength { get; set; }

        public string RecordID_Suffix { get; set; }

        public bool RestartSerialRecordID { get; set; }

        public string RecordID_Start { get; set; }

        public string RecordID_SerialMode { get; set; }

        public string FC { get; set; }
    }
}
