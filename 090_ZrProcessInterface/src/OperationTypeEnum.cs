/*
 * Operation modes passed when a check form is initialised. Values are implicit consecutive
 * integers, so inserting or reordering a member shifts every later number.
 */
namespace ZrCHKFormBase
{
    /// <summary>
    /// 检测窗体的操作类型。它在 IZrProcessRefelection.Initial 的签名里，所以与接口放在同一程序集
    /// （ZrCHKFormBase 和 FenmeFenSample 都引用本程序集）。
    /// </summary>
    public enum OperationTypeEnum
    {
        UnKnow,
        New,
        Edit,
        Update,
        Modify,
        ModifyAll,
        ModifyTrial,
        View,
        ViewOnly,
        Look,
        Trial,
        /// <summary>
        /// Modify_CheckItem and Process are aliases with the same value as Trial. A switch cannot
        /// have separate cases for them, and ToString on that value may give any of the three
        /// names.
        /// </summary>
        Modify_CheckItem = Trial,
        Process = Trial,
        /// <summary>
        /// Numbering continues after the alias: Trial is 10, so OperationP is 11. Likewise,
        /// UnQualifiedSignature follows UnQualifiedWatch.
        /// </summary>
        OperationP,
        ChangeData,
        ChangeSample,
        Control,
        Inint,
        UISetting,
        ToBeConfirmed,
        EditElement,
        EditIndicator,
        ScatteredDataInput,
        SampleTask,
        UnQualifiedWatch,
        ModelView = UnQualifiedWatch,
        UnQualifiedSignature,
        manualHandling,
        样品录入,
        报告审核,
        录入,
        复制录入,
        修改,
        查看,
        只读,
        预览,
    }
}
