namespace ObbeVik.OBVIVAN.Service.PrivateDeclare
{
    /// <summary>
    /// 样品通过到下一阶段接口
    /// </summary>
    interface ISampleNext : IBaseSFR
    {
    }
}
