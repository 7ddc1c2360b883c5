/*
 * Record status codes in processing order: merge, report extraction, file signing, file upload and
 * data upload, each failure code sitting one below its success code.
 */
namespace ObbeVik.Infrastructure.Enums
{
    public enum DataStatusEnum
    {
        海迈平台整合数据 = -101,//列举-负数不入库

        被删除 = -4,//列举-负数不入库
        整合失败 = -3,//列举-负数不入库
        未整合 = -2,//列举-负数不入库
        已整合待处理 = -1,//整合数据（由中心服务器处理，tc-MergePending）

        未处理 = 0,//整合数据（由中心服务器处理，tc-MergeDetail）

        已读无需上传 = 1,
        已读需上传 = 2,

        报告提取失败 = 3,
        报告已提取 = 4,

        报告文件签章失败 = 5,
        报告文件已签章 = 6,

        报告文件上传失败 = 7,
        报告文件已上传 = 8,

        数据上传失败 = 9,
        数据已上传 = 10
    }
}
