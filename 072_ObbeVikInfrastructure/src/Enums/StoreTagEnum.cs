/*
 * Selects the file store backend: FTP is the zero default, Aliyun OSS the other option.
 */
namespace ObbeVik.Infrastructure.Enums
{
    public enum StoreTagEnum
    {
        Ftp = 0,
        AliyunOSS = 1
    }
}
