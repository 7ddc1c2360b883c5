namespace ObbeVik.OBVIVAN.Service.PrivateDeclare
{
    /// <summary>
    /// 样品批准过后接口
    /// </summary>
    interface ISampleAfterApprove : IBaseSFR
    {
    }
}
