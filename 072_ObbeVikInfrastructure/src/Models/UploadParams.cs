namespace ObbeVik.Infrastructure.Models
{
    /// <summary>
    /// IFileStore.Upload 的参数
    /// </summary>
    public class UploadParams
    {
    }
}
