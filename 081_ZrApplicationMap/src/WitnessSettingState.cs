namespace ZrApplicationMap
{
    /// <summary>
    /// How the witness of one witness kind is looked up when a trust is entered; one value per kind
    /// is kept in ApplicationData.DicWitnessSet.
    /// </summary>
    public enum WitnessSettingState
    {
        /// <summary>
        /// 按编号搜人员
        /// </summary>
        LoadByNO,
        /// <summary>
        /// 按姓名搜人员
        /// </summary>
        LoadByName
    }
}
