/*
 * Upload status codes: -1 means no upload is needed, and each step's failure code sits one above
 * its success code.
 */
namespace ObbeVik.Infrastructure.Enums
{
    //tc-talmetor_FieldAndValueMap
    public enum TalmeTorStatusEnum
    {
        无需上传 = -1,

        待验证 = 0,
        待上传 = 1,
        接口表写入成功 = 2,
        接口表写入失败 = 3,
        报告上传成功 = 4,
        报告上传失败 = 5
    }
}
