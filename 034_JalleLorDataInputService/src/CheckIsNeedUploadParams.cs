/*
 * Inputs to CheckIsNeedUploadService.IsNeed: the category to test plus optional FC and SC filters.
 */
namespace JalleLor.DataInputService
{
    public struct CheckIsNeedUploadParams
    {
        public string CompactType { get; set; }
        public string FC { get; set; }
        public string SC { get; set; }
    }
}
