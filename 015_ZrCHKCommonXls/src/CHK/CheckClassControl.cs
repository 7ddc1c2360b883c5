/*
 * Implements the check-class form interface for the template type. It hands out new
 * sample-information and process-information controls, offers no process-content control, and
 * accepts every code passed to CheckCheckClass.
 */
using CHK;
using ZrCHKCommonXls;
using ZrReport;
using ZrXlsControl;
using ZrCheckParameterTable;
using ZrApplicationMap;
using ZrUserFormBase;
using ZrCHKFormBase;
using System.Windows.Forms;
using ZrReportCommon;
using ZrLog4Net;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using Newtonsoft.Json;
using System.Data.SqlClient;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;

namespace CHK
{
    public partial class CheckClassControl : ICheckClassForm
    {

        /// <summary>
        /// Fixed type code "模板" (template) identifying this check class.
        /// </summary>
        public const string ZrCode = "模板";

        #region ICheckClassForm 成员

        public string UserZrCode
        {
            set; get;
        }


        CHKFormBase ICheckClassForm.GetSampleInfoControl()
        {
            return new UcSampleInfo();
        }

        CHKProessFormBase ICheckClassForm.GetProcessInfoControl()
        {
            return new UcProcessInfo();
        }

        /// <summary>
        /// The template type has no separate process-content screen; callers must not request one.
        /// </summary>
        CHKFormBase ICheckClassForm.GetProcessContentControl()
        {
            throw new System.NotSupportedException();
        }

        public bool CheckCheckClass(string zrCode)
        {
            return true;
        }
        #endregion
    }
}
