namespace ObbeVik.OBVIVAN.Service.PrivateDeclare
{
    /// <summary>
    /// 样品退回接口
    /// </summary>
    interface ISampleBack : IBaseSFR
    {
    }
}
