namespace ObbeVik.Infrastructure.Enums
{
    /// <summary>
    /// Values identify the calling system and must stay stable once stored.
    /// </summary>
    public enum CallerEnum
    {
        UnKonw = 0,
        LabsysHNT = 1,//混凝土原材料系统
        ZrTBMv5 = 2,//检测
        ZrTBMv3 = 3,//混凝土
        ZrTBMv4 = 4,//预制构件
        LabsysJC = 5,//建材 2022年2月24日 09:24:32 需求变更：建材系统也会被合并
    }
}
