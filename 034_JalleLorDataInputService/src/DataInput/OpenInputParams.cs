/*
 * Carries what FormInput needs: the sample IDs it reads and writes, the check items that become
 * grid rows, and whether saving first deletes existing rows.
 */
namespace JalleLor.DataInputService
{
    /// <summary>
    /// 打开监管数据录入窗口的参数：一个样品（可含多个试样编号）的检测项目
    /// </summary>
    public class OpenInputParams
    {
        public OpenInputParams(string zrCode, string[] sampleIds)
        {
            ZrCode = zrCode;
            // A null array becomes empty, so FormInput can test Length directly.
            SampleIds = sampleIds ?? new string[0];
        }

        public string ZrCode { get; }

        public string[] SampleIds { get; }

        public string ZrCodeName { get; set; }

        public string ReportId { get; set; }

        public string AgeDay { get; set; }

        /// <summary>
        /// 检测项目（参数）名称
        /// </summary>
        public string[] CheckItems { get; set; }

        /// <summary>
        /// 保存前先删除这些试样已录入的数据
        /// </summary>
        public bool DeleteExistsDataBeforeSave { get; set; }

        public string FC { get; set; }

        public string SC { get; set; }
    }
}
