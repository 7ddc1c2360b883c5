namespace FenmeFen.IfcDataUpload.TalmeTor
{
    using BRARITOR.Model;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

internal enum AutoDataTalmeTorStatusEnum
{
    待上传,
    上传成功,
    上传失败
}

internal enum DataTalmeTorAutoStatusEnum
{
    无需上传 = -1,
    待上传 = 0,
    报告上传成功 = 1,
    报告上传失败 = 2
}

internal enum DataTalmeTorStatusEnum
{
    无需上传 = -1,
    待验证 = 0,
    待上传 = 1,
    接口表写入成功 = 2,
    接口表写入失败 = 3,
    报告上传成功 = 4,
    报告上传失败 = 5
}

internal enum FillingDataTalmeTorStatusEnum
{
    无需上传 = -1,
    待验证 = 0,
    待设置 = 1,
    待上传 = 2,
    上传成功 = 3,
    上传失败 = 4
}
}
namespace FenmeFen.ReportModify
{
    using BRARITOR.Model;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

public enum ModifyModeEnum
{
    待确定,
    创建临时报告,
    覆盖原报告
}
}
