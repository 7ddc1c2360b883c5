/*
 * Declares BllReportData, a report data class with no members.
 */
using Aspose.Cells;
using Newtonsoft.Json;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.Model.Other;
using ZR.Runtime;
using ZrReport;

namespace ZrReport
{
    public class BllReportData
    {
       

      
    }
}
