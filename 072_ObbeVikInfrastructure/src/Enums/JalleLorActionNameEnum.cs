/*
 * Numbers four action names, from DataConform at zero up to Upload at three.
 */
namespace ObbeVik.Infrastructure.Enums
{
    public enum JalleLorActionNameEnum
    {
        DataConform = 0,
        MarkPickSignUpload = 1,

        /// <summary>
        /// 退回时需要，更改PDF文件，但此时使用ifc
        /// </summary>
        MarkPickSign = 2,

        Upload = 3,
    }
}
