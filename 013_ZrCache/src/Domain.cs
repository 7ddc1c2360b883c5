/*
 * Names the key prefixes for the shared in-memory cache: Helper turns a member into text with
 * ToString and puts it directly in front of the caller's key, so each member marks off its own
 * group of entries in MemoryCache.Default.
 */
namespace ZrCache
{
    /// <summary>
    /// Keys are built from member names, not numeric values, so reordering members leaves stored
    /// keys unchanged, while renaming one changes every key in its group.
    /// </summary>
    public enum Domain
    {
        /// <summary>
        /// Used by the Helper overloads that take no domain, so their keys start with the text All.
        /// </summary>
        All,
        CK_Name_,
        CK_IsCommon_,
        CK_TableName_,
        CK_TableNameArray_,
        CK_CustomQuery_Config_,
        CK_CustomQuery_Control_,
        CK_Trust_UC_Common_,
        CK_Trust_UC_Sample_,
        CK_IsAuth_,
        CK_IsShowQRCode_,
        CK_IsComponentPosition_,
        CK_IsShowSeal_,
        CK_WhenReportIDCreate_,
        CK_WhenRecordIDCreate_,
        Report_Auth_,
        Report_Seal_,
        DataGridView_Column_Index_,
        CK_IsOpenTempReport_,
        CK_MoreAgeDayReportIDSuffix_,
        CK_IsOpenAssignPerson_,
        CK_IsAlertTrial_,
        CK_IsFileToFtp_,
        CK_IsAlertReport_,
        CK_IsGather_,
        CK_IsUploadTrust_,
        CK_IsUploadRecord_,
        CK_AllStepConfig_,
        CK_AllStepConfigForBack_,
        CK_DllName_,
        CK_CheckItemsAndMachinesID_,
        CK_IsFixedImageLocationForReport,
        CK_FixedImageLocationForReport,
        SYS_AuthImage_Unify,
        SYS_Table_HadTrustID,
        CK_IsTogetherPassBackSameTrust_,
        CK_ChargeMode_,
        CK_ColumnMapper_,
        CK_ColumnMapperSql_,
        Sample_Count_,
        Trust_SampleIDs_,
        CK_CheckResults_,
        CK_AlertCheckResults_,
        CK_IsUseQty,
        CK_IsOpenRecord,
        Sample_SampleGuid_,
        Trust_TrustGuid_,
        CK_CheckClassType_,
        UserSign_,
        /// <summary>
        /// 存储检验项目分类类型，有3种情况，1：{sys_ckname}＝无 2：{sys_ckname}＝有 3：{sys_ckname}＝配置表中未配置相关的检验项目分类(如果当前检验项目分类还没有相关的配置信息，则存储ALL)
        /// </summary>
        CK_CheckClassifyEnum_,
        /// <summary>
        /// Names without a trailing underscore run straight into the key with no separator, so
        /// ProjectName with key X gives ProjectNameX.
        /// </summary>
        ProjectName,
        MachineName,
        ZRCodePath,
        NoDomain,
        IsAlreadyCreateSTID,
        BaseRecord_IsOuterTrial,
        SampleFileConfig,
        Other,
        DataBase,
        PdfUrl,
        Tables,
        ReadWait,
        CommonDataModel,
        CommonTable,
        MdiServer,
        OPTION,
        OneSecond,
        SampleFlowing,
        WinForm,
        Short,
        Long,
    }

}
