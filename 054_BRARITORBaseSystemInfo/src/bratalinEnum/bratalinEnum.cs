using System.ComponentModel;

namespace BRARITOR.Base.SystemInfo.bratalinEnum
{
    /// <summary>
    /// 利用缓存需要计算的数据 的缓存键
    /// </summary>
    public enum CacheKeyEnum
    {
        /// <summary>
        /// 远程端值作为缓存键
        /// </summary>
        WebApi,
        /// <summary>
        /// 软件更新
        /// </summary>
        WebApi_SoftUpdate,
        WebApi_ZrOPM,
    }

    /// <summary>
    /// Values are fixed from 0 to 5. AllStep holds seven names including 收样确认, so a Step value is
    /// not a plain index into AllStep.
    /// </summary>
    public enum Step
    {
        /// <summary>
        /// 所有操作在暂存人员电脑上完成
        /// </summary>
        暂存 = 0,
        /// <summary>
        /// These explicit numbers are the stored values. Renumbering changes the meaning of saved
        /// stage data.
        /// </summary>
        试验 = 1,
        校核 = 2,
        审核 = 3,
        批准 = 4,
        报告 = 5,
    }

    /// <summary>
    /// 试验项目分类
    /// </summary>
    public enum TestItemClassify
    {
        內检,
        外检,
    }

    /// <summary>
    /// 试验报告页面回退的按钮相关
    /// </summary>
    public enum SampleFlowingActionEnum
    {
        /// <summary>
        /// 回退
        /// </summary>
        Back,
        /// <summary>
        /// 删除
        /// </summary>
        Delete,
        /// <summary>
        /// 前进
        /// </summary>
        Next,
    }

    /// <summary>
    /// 批量导入错误的行为分类
    /// </summary>
    public enum DataStaus
    {
        /// <summary>
        /// 新增项
        /// </summary>
        Add,
        /// <summary>
        /// 变更项
        /// </summary>
        Update,
        /// <summary>
        /// 删除项
        /// </summary>
        Delete,
    }
    /// <summary>
    /// 编号类型
    /// </summary>
    public enum IDClassifyEnum
    {
        /// <summary>
        /// 委托编号
        /// </summary>
        TrustID = 0,
        /// <summary>
        /// 样品编号
        /// </summary>
        SampleID = 1,
        /// <summary>
        /// 报告编号
        /// </summary>
        ReportID = 2,
        /// <summary>
        /// 记录编号
        /// </summary>
        RecordID = 3,
        /// <summary>
        /// 送检编号
        /// </summary>
        InspectID = 4,
        /// <summary>
        /// 任务编号
        /// </summary>
        TaskID = 5,
        /// <summary>
        /// 样品文件按试验区分（无对应的编号类型）
        /// </summary>
        试验 = 6,
        /// <summary>
        /// 样品文件按取样区分（无对应的编号类型）
        /// </summary>
        取样 = 7,
    }

    /// <summary>
    /// 编号类型
    /// </summary>
    public enum IDClassifyCNEnum
    {
        /// <summary>
        /// 样品编号
        /// </summary>
        样品编号 = 0,
        /// <summary>
        /// 报告编号
        /// </summary>
        报告编号 = 1,
        /// <summary>
        /// 委托编号
        /// </summary>
        委托编号 = 2,
        /// <summary>
        /// 记录编号
        /// </summary>
        记录编号 = 3,
        /// <summary>
        /// 送检编号
        /// </summary>
        送检编号 = 4,
        /// <summary>
        /// 委托任务编号
        /// </summary>
        任务编号 = 5,
        // 编号设置导入时的分类名，排在原有名称之后，不改变按序号取名称的结果
        样品编号类 = 6,
        报告编号类 = 7,
        委托编号类 = 8,
        记录编号类 = 9,
    }

    /// <summary>
    /// 流水号流程
    /// </summary>
    public enum SerialModal
    {
        /// <summary>
        /// 流水号逐年编写
        /// </summary>
        逐年流水 = 0,
        /// <summary>
        /// 流水号逐月编写
        /// </summary>
        逐月流水 = 1,
        /// <summary>
        /// 流水号逐日编写
        /// </summary>
        逐日流水 = 2
    }
    /// <summary>
    /// 报告编号重写规则
    /// </summary>
    [Description("报告编号重写规则")]
    public enum ReportIDRebuildActionEnum
    {
        /// <summary>
        /// Values 0 to 7 are explicit, so members can be reordered in source without changing
        /// stored numbers.
        /// </summary>
        委托保存 = 0,
        打开试验 = 1,
        试验通过 = 2,
        校核通过 = 3,
        审核通过 = 4,
        批准通过 = 5,
        报告退回 = 6,
        跨龄期退回 = 7,
        ChongGeng审批不成功 = 8,
        ZuoFeiBaoGao = 9,
        WeiTuoDanChongGeng = 10,
        KaoShiChongGeng = 11,
        BaoGaoChongGeng = 12,
        DeleteTempReport = 13
    }

    /// <summary>
    /// 报告编号计算规则
    /// </summary>
    [Description("报告编号计算规则")]
    public enum ReportIdModal
    {
        /// <summary>
        /// 第一块
        /// </summary>
        取样品编号 = 0,
        /// <summary>
        /// 逐年顺序编制
        /// </summary>    
        按流水号 = 1,
        /// <summary>
        /// Uses explicit value 2, after 按流水号 = 1, so the numbers differ from the same-named members
        /// of SampleIdModal.
        /// </summary>
        取委托编号 = 2,
        Custom = 3,
    }
    /// <summary>
    /// 样品编号计算规则
    /// </summary>
    [Description("样品编号计算规则")]
    public enum SampleIdModal
    {
        /// <summary>
        /// 逐年顺序编制
        /// </summary>    
        按流水号 = 0,
        /// <summary>
        /// Here 取委托编号 is 1 and 按流水号 is 0. The same names carry other numbers in ReportIdModal and
        /// RecordIdModal, so convert by name, not by number.
        /// </summary>
        取委托编号 = 1,
        /// <summary>
        /// 手工编号，由套打时录入
        /// </summary>
        手工编号 = 2,
    }
    /// <summary>
    /// 记录编号计算规则
    /// </summary>
    public enum RecordIdModal
    {
        /// <summary>
        /// 第一块
        /// </summary>
        取样品编号 = 0,
        /// <summary>
        /// 第一块
        /// </summary>
        取报告编号 = 1,
        /// <summary>
        /// 逐年顺序编制
        /// </summary>    
        按流水号 = 2
    }
    /// <summary>
    /// 台账类型
    /// </summary>
    public enum QueryTypeEnum
    {
        /// <summary>
        /// Numbers are explicit from 0 to 7. 其他 = 0 is also the default of an unset field.
        /// </summary>
        其他 = 0,
        收费台账 = 1,
        委托台账 = 2,
        试验台账 = 3,
        报告台账 = 4,
        工时统计台账 = 5,
        台账统计 = 6,
        用户委托申请台账 = 7,
        // 另行区分的查询
        委托编制 = 8,
        MFC_ReportPrintNo = 9,
        NoCompletedSampleList = 10,
        新委托 = 11,
        DCZ = 12,
        委托回退 = 13,
        入库委托书 = 14,
    }
    /// <summary>
    /// A byte-backed enum with one member, whose value is 0.
    /// </summary>
    public enum TriggerGistEnum : byte
    {
        检测依据
    }
    /// <summary>
    /// 试验项目判定结果描述文字
    /// </summary>
    public enum TestResultCharEnum : byte
    {
        /// <summary>
        /// Implicit values run 0 to 15 in declaration order. Inserting a member shifts every later
        /// value.
        /// </summary>
        A,
        B,
        C,
        D,
        E,
        F,
        G,
        H1,
        H2,
        H3,
        H4,
        I1,
        I2,
        I3,
        I4,
        I5
    }

    /// <summary>
    /// 试验项目判定结果
    /// </summary>
    public enum TestResultEnum : byte
    {
        /// <summary>
        /// Implicit values 0 to 6 run up to 不符合设计要求.
        /// </summary>
        合格,
        不合格,
        不做判定,
        低于强度等级,
        需复检确认,
        符合设计要求,
        不符合设计要求,
        /// <summary>
        /// The explicit 7 equals the implicit next value. It pins the pile and bridge grades to 7
        /// to 15 even if members are inserted above.
        /// </summary>
        基桩Ⅰ级=7,
        基桩Ⅱ级,
        基桩Ⅲ级,
        基桩Ⅳ级,
        桥梁Ⅰ级,
        桥梁Ⅱ级,
        桥梁Ⅲ级,
        桥梁Ⅳ级,
        桥梁Ⅴ级,
    }
    /// <summary>
    /// 计量收费逻辑-收费模式
    /// </summary>
    [Description("计量收费逻辑-收费模式")]
    public enum ChargeModal
    {
        /// <summary>
        /// 校准单价下达器具送检费用，收费界面统计台账。适用于周期送检水利部令14号检定。
        /// </summary>
        自动 = 0,
        /// <summary>
        /// 收费界面录入送检费用台账。适用于临时送检水利部令35号检定。
        /// </summary>
        手动 = 1,
    }
    /// <summary>
    /// 用户委托审价时，台账金额计算类型
    /// </summary>
    [Description("用户委托审价时，台账金额计算类型")]
    public enum AmountCalcClassifyEnum : byte
    {
        /// <summary>
        /// The first member is pinned to 0. 手工录入 and 优惠价 follow as 1 and 2.
        /// </summary>
        自动计算 = 0,
        手工录入,
        /// <summary>
        /// 单价录入系统，自动计算金额后，再下浮优惠
        /// </summary>
        优惠价,
        // 收费界面按序号取用的计价方式，排在原有名称之后
        fixedPrice = 3,
        accodingQty = 4,
        accodingTotlaprice = 5,
        HandInput = 6,
    }
    /// <summary>
    /// 委托网站编辑报告信息保存后 用户审批价格信息
    /// </summary>
    public enum PriceReviewStatusEnum : byte
    {
        /// <summary>
        /// 未审价 = 0 is the default of an unset byte field.
        /// </summary>
        未审价=0, 
        已审价, 
        审价退回,
    }
    /// <summary>
    /// 控制显示的数据取值来源
    /// </summary>
    public enum ControlDataMofidyStatusEnum : byte
    {
        /// <summary>
        /// Normal = 0 is the default of an unset field. Insert and Update are 1 and 2.
        /// </summary>
        Normal = 0,
        Insert,
        Update
    }
    /// <summary>
    /// 需要打印报告分了报告打印 和归档打印
    /// </summary>
    public enum PrintTargetEnum
    {
        报告打印,
        归档打印
    }

    public enum ReportModifyStatusEnum
    {
        /// <summary>
        /// -1 marks "no request yet". The request states then run from 0 to 4.
        /// </summary>
        未申请 = -1,
        申请中 = 0,
        已驳回 = 1,
        已授权 = 2,
        修改中 = 3,
        已完成 = 4,
    }

    public enum CheckWorkTimeOutApplyStatusEnum
    {
        /// <summary>
        /// Uses the same numbering as ReportModifyStatusEnum: -1 for none, then 0 to 4.
        /// </summary>
        未申请 = -1,
        申请中 = 0,
        已驳回 = 1,
        已授权 = 2,
        修改中 = 3,
        已完成 = 4,
        /// <summary>
        /// 工时未超时，无需申请
        /// </summary>
        工时未超时 = 5,
    }

    /// <summary>
    /// 任务取消分类
    /// </summary>
    public enum TaskCancelReasonEnum
    {
        /// <summary>
        /// Implicit values 0 to 3 in declaration order.
        /// </summary>
        被其他人完成,
        被退回,
        被转派,
        重新分配
    }

    /// <summary>
    /// 匹配关系
    /// </summary>
    public enum ExpressionEnum : byte
    {
        /// <summary>
        /// Each positive match is followed by its negation. Even values are the positive forms and
        /// odd values are the negated ones.
        /// </summary>
        Equals,
        NotEquals,
        Contains,
        NotContains,
        StartsWith,
        NotStartsWith,
        EndsWith,
        NotEndsWith,

    }

    /// <summary>
    /// 性别
    /// </summary>
    public enum Sex
    {
        /// <summary>
        /// 男
        /// </summary>
        男,
        /// <summary>
        /// 女
        /// </summary>
        女,
        /// <summary>
        /// 未知性别
        /// </summary>
        UnDefine
    }


    /// <summary>
    /// 政治面貌
    /// </summary>
    public enum PoliticsStatus
    {
        中共党员,
        中共预备党员,
        共青团员,
        民革党员,
        民盟盟员,
        民建会员,
        民进会员,
        农工党党员,
        致公党党员,
        九三学社社员,
        台盟盟员,
        无党派人士,
        群众
    }
    /// <summary>
    /// 婚姻状况
    /// </summary>
    public enum MaritalStatus
    {
        未婚,
        已婚,
        离异
    }
    /// <summary>
    /// 学历
    /// </summary>
    public enum Education
    {
        小学,
        初中,
        高中,
        中专,
        大专,
        本科,
        硕士,
        博士
    }
    /// <summary>
    /// 职称
    /// </summary>
    public enum JobTitle
    {
        助理工程师,
        工程师,
        高级工程师,
        教授级高级工程师,
    }
    /// <summary>
    /// 在职状态
    /// </summary>
    public enum WorkingStatus
    {
        在职,
        离职,
        退休
    }
    /// <summary>
    /// 试样编号配置项分类
    /// </summary>
    public enum ZrTBMIDSettingEnum : byte
    {
        /// <summary>
        /// Byte-backed with implicit values 0 to 8. A new kind appended at the end keeps the stored
        /// values of existing kinds.
        /// </summary>
        合同代号,
        部门代号,
        企业代号,
        固定值,
        年份,
        月份,
        日期,
        流水号,
        帐套号,
        // 编号设置项中的其他名称，排在原有名称之后
        合同编号,
        自定义,
        账户编码,
        四位年,
        两位年,
        自定义日期格式,
        动态公式,
        流水链,
        文本串,
        年,
        月,
        日
    }
    /// <summary>
    /// 试样编号配置项分类
    /// </summary>
    public enum ZrTaskAllotClassifyEnum : byte
    {
        /// <summary>
        /// Implicit values 0 to 2. Reordering changes the meaning of stored assignments.
        /// </summary>
        逐个阶段指派,
        组长统一指派,
        工程指定试验员,
        分管领导分配,
        WebApiJobBook,
        WebApiTrustID,
        Normal
    }
    /// <summary>
    /// 报告编号生成时机-触发点
    /// </summary>
    [Description("报告编号生成时机-触发点")]
    public enum WhenRecordIDCreateAction
    {
        /// <summary>
        /// Two members, 0 and 1, in the same order as WhenRecordIDCreate.
        /// </summary>
        TrustSave,
        TrialSave
    }
    /// <summary>
    /// 报告编号生成时机-生成什么时刻
    /// </summary>
    [Description("报告编号生成时机-生成什么时刻")]
    public enum WhenRecordIDCreate
    {
        /// <summary>
        /// Member order matches WhenRecordIDCreateAction: TrustSave = 0, TrialSave = 1.
        /// </summary>
        委托保存时生成,
        试验通过时生成
    }
    /// <summary>
    /// 报告编号生成时机-触发点
    /// </summary>
    [Description("报告编号生成时机-触发点")]
    public enum WhenReportIDCreateAction
    {
        /// <summary>
        /// Three members, 0 to 2, in the same order as WhenReportIDCreate.
        /// </summary>
        TrustSave,
        TrialSave,
        CheckPass
    }
    /// <summary>
    /// 报告编号生成时机-生成什么时刻
    /// </summary>
    [Description("报告编号生成时机-生成什么时刻")]
    public enum WhenReportIDCreate
    {
        /// <summary>
        /// Member order matches WhenReportIDCreateAction, so the two enums line up by number.
        /// </summary>
        委托保存时生成,
        试验通过时生成,
        校核通过时生成,
        AfterAuth,
        KaoShiKaiShi,
        RuKu
    }
    /// <summary>
    /// SampleReport = 0 and TrustReport = 1.
    /// </summary>
    public enum LogCreateReportFileClassifyEnum : int
    {
        SampleReport,
        TrustReport
    }
    public enum TrustTagEnum : int
    {
        /// <summary>
        /// Only the first member is pinned, to 0. The next two are 1 and 2.
        /// </summary>
        暂存未生成样品编号=0,
        暂存已生成样品编号,
        已提交可试验
    }
    public enum UrlClassifyEnum
    {
        /// <summary>
        /// All four values are explicit, 0 to 3.
        /// </summary>
        StaticIP = 0,
        StaticDomain = 1,
        DynamicIP = 2,
        DynamicDomain = 3
    }
    /// <summary>
    /// 编号对照（T_CK_IDContrast.Classify）：临时报告流程记下 0 委托编号、1 样品编号、2 报告编号 的原号与新号
    /// </summary>
    public enum IDContrastClassify
    {
        /// <summary>
        /// 修改报告时记录的样品编号对照
        /// </summary>
        修改报告编号 = 1,
    }
    public enum OfficeClassify : byte
    {
        /// <summary>
        /// UnKnow takes the top byte value, 255, which keeps Word, Excel and Pdf at 0, 1 and 2. A
        /// field left at default reads as Word, not UnKnow.
        /// </summary>
        UnKnow = 255,
        Word = 0,
        Excel,
        Pdf
    }
}
