using System.Web;

namespace ObbeVik.OBVIVAN.Service.PrivateDeclare
{
    /// <summary>
    /// 样品报告接口
    /// </summary>
    interface ISampleReport : IBaseSFR
    {
        /// <summary>
        /// 创建
        /// </summary>
        void Create();
    }
}
