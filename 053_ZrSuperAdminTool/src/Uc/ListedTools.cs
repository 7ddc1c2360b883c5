using System.Windows.Forms;

namespace ZrSuperAdminTool.Uc
{
    // Tools that SortIndexDefined lists by type but whose code is not part of this folder. Only the
    // type is used (its tab position); they do not implement ITool, so FormMain adds no tab for them.
    public class UcDeleteTrustData : UserControl { }
    public class UcDeleteLorvoVelItem : UserControl { }
    public class UcModifyLorvoVel : UserControl { }
    public class UcPushSysconfig : UserControl { }
    public class UcRepairUserTree : UserControl { }
    public class UcReCreateReportFile : UserControl { }
    public class UcGetAllSysconfigRemark : UserControl { }
    public class UcModifyFuJianIsNeedUpload : UserControl { }
    public class UcSocket : UserControl { }
    public class UcWebApiTest : UserControl { }
    public class UcDeleteCheckClass : UserControl { }
    public class UCRemoveColumnToCommon : UserControl { }
    public class UcSampleProperty : UserControl { }
    public class UcT_TempSampleLog : UserControl { }
}
