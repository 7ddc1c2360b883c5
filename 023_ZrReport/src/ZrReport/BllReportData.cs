using Aspose.Cells;
using Newtonsoft.Json;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.Model.Other;
using BRARITOR.Model.Project;
using BRARITOR.Model.Sys;
using ZR.Runtime;
using ZrReport;
using static System.Data.SqlClient.ExecutedSQL;

namespace ZrReport
{
    /// <summary>
    /// Holds no members; the listed imports are not used by any member here.
    /// </summary>
    public class BllReportData
    {
       

      
    }
}
