namespace ZrApplicationMap
{
    /// <summary>
    /// How the witness of one witness kind is looked up when a trust is entered; one value per kind
    /// is kept in ApplicationData.DicWitnessSet.
    /// </summary>
    public enum WitnessSettingState
    {
        /// <summary>
        /// 编号与姓名都须匹配
        /// </summary>
        Strict,
        /// <summary>
        /// 编号或姓名其一匹配即可
        /// </summary>
        Single,
        /// <summary>
        /// 按编号搜人员
        /// </summary>
        LoadByNO,
        /// <summary>
        /// 按姓名搜人员
        /// </summary>
        LoadByName,
        /// <summary>
        /// 姓名搜人员
        /// </summary>
        Name,
        /// <summary>
        /// 按资源编码搜人员
        /// </summary>
        ResourceCode
    }
}
