/*
 * Holds a serial-number rule parsed either from a comma-separated text or from four separate
 * values. Both constructors go through one init that picks the reset mode and stores the rest. The
 * setters are private, so the object is fixed after construction.
 */
using System;
using BRARITOR.Base.SystemInfo.bratalinEnum;

namespace BRARITOR.Model
{
    /// <summary>
    /// 序列号配置对象
    /// </summary>
    public class ZrTBMIDItemConfigSerialModel
    {
        /// <param name="v">例：Year+Seal,4,1,0(必传4个,枚举名称，序列号长度，是否重置序列，最小序列号)</param>
        public ZrTBMIDItemConfigSerialModel(string v)
        {
            string[] strs = v.Split(',');
            // Exactly four parts are required, so 'Year,4,1' or text with an extra comma throws
            // here.
            if (strs.Length != 4)
                throw new Exception("ZrTBMIDItemConfigSerialModel 初始化参数错误，参数：" + v);

            // A non-numeric length or start falls back to 1; e.g. 'X,a,1,b' gives length 1, reset
            // on and start 1.
            if (!int.TryParse(strs[1], out int serialLength))
            {
                serialLength = 1;
            }
            if (!int.TryParse(strs[3], out int resetSerialStart))
            {
                resetSerialStart = 1;
            }
            // Only the exact text "1" turns resetting on; "true" or " 1" leaves it off.
            this.init(strs[0], serialLength, strs[2] == "1", resetSerialStart);
        }

        public ZrTBMIDItemConfigSerialModel(string serialModal, int serialLength, bool isResetSerial, int resetSerialStart)
        {
            this.init(serialModal, serialLength, isResetSerial, resetSerialStart);
        }

        private void init(string serialModal, int serialLength, bool isResetSerial, int resetSerialStart)
        {
            // The mode name must match exactly; any other text, such as 'Year+Seal', gets the
            // enum's default value.
            if (serialModal == SerialModal.逐年流水.ToString())
                this.SerialModal = SerialModal.逐年流水;
            else if (serialModal == SerialModal.逐月流水.ToString())
                this.SerialModal = SerialModal.逐月流水;
            else
                this.SerialModal = default(SerialModal);
            this.SerialLength = serialLength;
            this.IsResetSerial = isResetSerial;
            this.ResetSerialStart = resetSerialStart;
        }

        /// <summary>
        /// 重置类型
        /// </summary>
        public SerialModal SerialModal { get; private set; }

        /// <summary>
        /// 序列号长度
        /// </summary>
        public int SerialLength { get; private set; }

        /// <summary>
        /// 是否重置序列号
        /// </summary>
        public bool IsResetSerial { get; private set; }

        /// <summary>
        /// 重置序列号开始数
        /// </summary>
        public int ResetSerialStart { get; private set; }
    }
}
