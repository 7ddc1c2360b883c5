/*
 * Reads record-format system settings once on first use and caches them in static fields, and adds
 * cell formatting for time columns in grids. RecordDateFormat feeds both IsHour and the formatting
 * handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BRARITOR.SystemExtendFunction;
namespace ZrMachineManage
{
    public static class Helper
    {
        private static string recordDateFormat;
        /// <summary>
        /// 记录日期
        /// </summary>
        public static string RecordDateFormat
        {
            get
            {
                // The setting is read only on first access, and later changes to it are not seen
                // until the process restarts.
                if (recordDateFormat == null)
                {
                    recordDateFormat = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.设备使用记录日期格式);
                    // A blank setting falls back to "yyyy-MM-dd", which makes IsHour false.
                    if (recordDateFormat.IsBlank())
                        recordDateFormat = "yyyy-MM-dd";
                }
                return recordDateFormat;
            }
        }
        public static bool IsHour
        {
            get
            {
                // For example, the format "yyyy-MM-dd HH:mm" gives true.
                return RecordDateFormat.Contains("HH");

            }
        }
        public static string repetAlert;

        /// <summary>
        /// 核查记录创建时间已覆盖，重复的是否需要提交提示
        /// </summary>
        public static bool IsRepetAlert
        {
            get
            {
                if (repetAlert == null)
                {
                    repetAlert = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.设备使用记录日期时间重复提醒);
                }
                // The cached text is converted through ToBool on every call.
                return repetAlert.ToBool();
            }
        } 
        /// <summary>
        /// 设置开始结束时间的显示格式
        /// </summary>
        /// <param name="dgvData"></param>
        public static void AppendCellFormatting(DataGridView dgvData)
        {
            dgvData.CellFormatting += (s, e) =>
            {
                // Only the columns named 开始时间 and 结束时间 are reformatted, and DBNull values are left
                // unchanged.
                if ((dgvData.Columns[e.ColumnIndex].Name == "开始时间"
                    || dgvData.Columns[e.ColumnIndex].Name == "结束时间")
                    && !e.Value.IsDBNull())
                {
                    e.Value = e.Value.ObjectToDate().ToString(Helper.RecordDateFormat);

                }
            };
        }
    }
}
