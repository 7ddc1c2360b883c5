/*
 * Defines the named system configuration keys as one enum, with most members carrying a
 * ConfigKeyAttribute that records a category Tag, a human-readable Remark, a Default string and an
 * Enterprise value. Every Default is a string, even where the setting is a flag, a count, a time
 * span, a date pattern, a class name, a delimited list or an address. Each consumer has to parse
 * the form that its own key's Default uses. The last members, and one member in the middle, carry
 * no attribute at all. Members get implicit integer values in declaration order, starting from
 * zero.
 */
using BRARITOR.Base.ZrLog;

namespace ZrSystemSet
{
    /// <summary>
    /// The members take the values 0, 1, 2 and so on in source order, because none is assigned
    /// explicitly. Inserting or removing a member anywhere except the end shifts the numeric value
    /// of every later member. Renaming a member changes the name that Enum.ToString and
    /// Enum.GetName return. The Tag values used here fall into seven groups: 报告, 系统, 业务, 看板, 收费,
    /// 模版配置 and 签章.
    /// </summary>
    public enum ConfigKey
    {
        /// <summary>
        /// The Remark names the two modes by the identifiers SystemDate and TrustDate, while the
        /// Default gives the system-date choice as Chinese text. Code that compares this value must
        /// accept the spelling actually stored.
        /// </summary>
        [ConfigKeyAttribute(Tag = "报告", Remark = "SystemDate/TrustDate", Default = "系统日期", Enterprise = "")]
        编号日期流水类别,

        /// <summary>
        /// This Default is not a bare 否. It holds the flag word followed by a qualifying note in
        /// the same string.
        /// </summary>
        [ConfigKeyAttribute(Tag = "报告", Remark = "报告打印隐藏保存打印按钮", Default = "否，针对自带插件", Enterprise = "")]
        报告预览隐藏保存打印按钮,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告日期等于批准日期", Default = "是", Enterprise = "")]
        报告日期等于批准日期,

        /// <summary>
        /// This key has a twin on the next key: this one holds the reminder lead in days for the
        /// tester role, and the next one holds it for everyone else. The same split by role is
        /// repeated for the test reminders further down.
        /// </summary>
        [ConfigKeyAttribute(Tag = "报告", Remark = "设置默认报告提醒比预计报告日期提前天数（试验员）", Default = "", Enterprise = "")]
        报告提醒提前天数_试验员,

        [ConfigKeyAttribute(Tag = "报告", Remark = "设置默认报告提醒比预计报告日期提前天数（除试验员外）", Default = "", Enterprise = "")]
        报告提醒提前天数_其他,

        [ConfigKeyAttribute(Tag = "系统", Remark = "给报告编号值增加前缀或后缀", Default = "", Enterprise = "")]
        报告编号修改格式,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告上的二维码扫出的信息包含龄期，福建省监管的要改为否", Default = "否", Enterprise = "")]
        报告二维码包含龄期,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告签名图片按原图比例缩放", Default = "否", Enterprise = "")]
        报告签名图片按原图比例缩放,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告编号特殊模式设定", Default = "", Enterprise = "")]
        报告编号特殊模式设定,

        /// <summary>
        /// This is the only Remark in the enum with an embedded \r\n, so it shows as two lines.
        /// With 是, the final age in a multi-age report gets no suffix. With 否, the final age gets
        /// the multi-age suffix like the others.
        /// </summary>
        [ConfigKeyAttribute(Tag = "报告", Remark = "配置为“是”，最后一个龄期没有多龄期报告后缀。\r\n 配置为“否”，最后一个龄期有多龄期报告后缀。", Default = "否", Enterprise = "")]
        报告编号特殊模式设定_最后一个龄期不处理,

        [ConfigKeyAttribute(Tag = "系统", Remark = "报告编号_修改报告格式，修改报告时给报告编号加个 改 字", Default = "", Enterprise = "dorrovan")]
        报告编号_修改报告时格式,
        [ConfigKeyAttribute(Tag = "系统", Remark = "报告修改_只允许申请人修改", Default = "是", Enterprise = "")]
        报告修改_只允许申请人修改,

        [ConfigKeyAttribute(Tag = "系统", Remark = "报告声明", Default = "", Enterprise = "")]
        报告声明,

        [ConfigKeyAttribute(Tag = "系统", Remark = "报告地址", Default = "", Enterprise = "")]
        报告地址,

        /// <summary>
        /// The value is a class name held as text, with SerialNumberGenerate as the Default.
        /// Changing the Default means naming a different generator type, not changing a number
        /// format.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "委托样品报告记录编号生成类名", Default = "SerialNumberGenerate", Enterprise = "")]
        委托样品报告记录编号生成类名,

        /// <summary>
        /// Per the Remark, the list is split on the enumeration comma 、 and only takes effect
        /// inside SNG_DetectionTypeAndContractCode. The member name ends in the literal suffix
        /// NGDTACC.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "委托样品报告记录编号合同代号允许为空工程的检测类别(仅在SNG_DetectionTypeAndContractCode类中作用，顿号分割)", Default = "", Enterprise = "lannetix")]
        委托样品报告记录编号合同代号允许为空工程的检测类别NGDTACC,

        /// <summary>
        /// The value is in milliseconds, so the Default 2000 equals 2 seconds.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "菜单超时时间（毫秒）", Default = "2000", Enterprise = "")]
        菜单超时时间,

        /// <summary>
        /// This flag's Default is written as "true" rather than 是/否. The Excel and attachment flags
        /// below use true/false the same way, so flags in this enum come in two spellings.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "出入库显示时间（十九局要求出入库不显示时间）", Default = "true", Enterprise = "")]
        出入库显示时间,

        [ConfigKeyAttribute(Tag = "系统", Remark = "打印类型", Default = "", Enterprise = "")]
        打印类型,
        /// <summary>
        /// These four print-page toggles default to 否. The MFC_PrintPre*Show members further down
        /// describe the same four buttons as separate members, each with its own name and Default.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "打印报告页显示样品报告", Default = "否", Enterprise = "")]
        打印报告页显示样品报告,
        [ConfigKeyAttribute(Tag = "系统", Remark = "打印报告页显示报告封面", Default = "否", Enterprise = "")]
        打印报告页显示报告封面,
        [ConfigKeyAttribute(Tag = "系统", Remark = "打印报告页显示记录表", Default = "否", Enterprise = "")]
        打印报告页显示记录表,
        [ConfigKeyAttribute(Tag = "系统", Remark = "打印报告页显示流转卡", Default = "否", Enterprise = "")]
        打印报告页显示流转卡,
        [ConfigKeyAttribute(Tag = "系统", Remark = "打印输出方式", Default = "", Enterprise = "")]
        打印输出方式,

        /// <summary>
        /// The Remark allows exactly two values, xls and xlsx, and the Default picks the newer
        /// format.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "导出Excel文件默认格式(xls,xlsx)", Default = "xlsx", Enterprise = "")]
        导出Excel文件默认格式,
        /// <summary>
        /// Turning this flag on enables the date rewrite controlled by the next three keys.
        /// Matching cells have the / in their date replaced by -, and the Remark warns that the
        /// scan costs time.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "Excel单元格处理日期格式，遍历影响效率", Default = "false", Enterprise = "")]
        Excel单元格处理日期格式,

        [ConfigKeyAttribute(Tag = "业务", Remark = "Excel单元格处理日期格式符", Default = "/", Enterprise = "")]
        Excel单元格处理日期格式符,

        [ConfigKeyAttribute(Tag = "业务", Remark = "Excel单元格日期格式替换符", Default = "-", Enterprise = "")]
        Excel单元格日期格式替换符,

        /// <summary>
        /// The two comma-separated numbers bound the rows and columns that are scanned. The Default
        /// "100,100" caps the scan at 100 × 100 = 10,000 cells per sheet.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "Excel单元格处理日期格式最大行列，遍历影响效率", Default = "100,100", Enterprise = "")]
        Excel单元格处理日期格式最大行列,

        [ConfigKeyAttribute(Tag = "业务", Remark = "附件上传Excel允许用户选择Sheet页", Default = "false", Enterprise = "")]
        试验上传附件为Excel时允许用户选择Sheet页,

        /// <summary>
        /// The Default is two detection categories joined by an ASCII comma.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "福建省监管检测类别", Default = "房建与市政工程检测,预拌混凝土原材料检测", Enterprise = "福建省的企业")]
        福建省监管检测类别,

        [ConfigKeyAttribute(Tag = "业务", Remark = "福建省监管报告阶段回退加备注格式", Default = "", Enterprise = "福建省的企业")]
        福建省监管报告阶段回退加备注格式,

        [ConfigKeyAttribute(Tag = "业务", Remark = "福建省监管报告阶段回退加标识", Default = "", Enterprise = "福建省的企业")]
        福建省监管报告阶段回退加标识,

        /// <summary>
        /// With the Defaults, the suffix -G is set here and the next key's 是 turns on a sequence
        /// number after it, so both parts apply unless reconfigured.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "福建省监管报告阶段回退标识后缀", Default = "-G", Enterprise = "福建省的企业")]
        福建省监管报告阶段回退标识后缀,

        [ConfigKeyAttribute(Tag = "业务", Remark = "福建省监管报告阶段回退标识后缀加序号", Default = "是", Enterprise = "福建省的企业")]
        福建省监管报告阶段回退标识后缀加序号,

        [ConfigKeyAttribute(Tag = "业务", Remark = "分配试验人员自动全选", Default = "否", Enterprise = "福建省的企业")]
        分配试验人员自动全选,

        [ConfigKeyAttribute(Tag = "业务", Remark = "分配校核人员自动全选", Default = "否", Enterprise = "福建省的企业")]
        分配校核人员自动全选,

        [ConfigKeyAttribute(Tag = "业务", Remark = "分配审核人员自动全选", Default = "否", Enterprise = "福建省的企业")]
        分配审核人员自动全选,

        [ConfigKeyAttribute(Tag = "业务", Remark = "分配批准人员自动全选", Default = "否", Enterprise = "福建省的企业")]
        分配批准人员自动全选,

        [ConfigKeyAttribute(Tag = "业务", Remark = "附件上传类型", Default = "", Enterprise = "")]
        附件上传类型,

        [ConfigKeyAttribute(Tag = "业务", Remark = "附件项目试验时预览报告需选择签名人", Default = "", Enterprise = "是")]
        附件项目试验时预览报告需选择签名人,

        [ConfigKeyAttribute(Tag = "业务", Remark = "附加费用是否需要计算折扣", Default = "否", Enterprise = "")]
        附加费用是否需要计算折扣,

        /// <summary>
        /// The FTP host, port, user name and password are four separate keys. The port is kept as a
        /// string like everything else and must be converted before use.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "附录文件FTP服务器地址", Default = "", Enterprise = "")]
        附录文件FTP服务器地址,
        [ConfigKeyAttribute(Tag = "系统", Remark = "附录文件FTP服务器地址端口", Default = "", Enterprise = "")]
        附录文件FTP服务器地址端口,
        [ConfigKeyAttribute(Tag = "系统", Remark = "附录文件FTP服务器用户名", Default = "", Enterprise = "")]
        附录文件FTP服务器用户名,
        [ConfigKeyAttribute(Tag = "系统", Remark = "附录文件FTP服务器密码", Default = "", Enterprise = "")]
        附录文件FTP服务器密码,

        [ConfigKeyAttribute(Tag = "业务", Remark = "辅助人员类型", Default = "", Enterprise = "")]
        辅助人员类型,

        [ConfigKeyAttribute(Tag = "业务", Remark = "是否根据送检编号批量修改工程信息", Default = "否", Enterprise = "")]
        是否根据送检编号批量修改工程信息,

        /// <summary>
        /// The Remark describes three comma-separated parts: a 0/1 switch, the trigger action
        /// (after approval) and a delay in minutes, for example 10. The Default "0" gives only the
        /// switch part, set to off.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "（开关：0/1）,（自动上传触发动作：批准之后），（触发后多少分钟后上传：10）", Default = "0", Enterprise = "福建省的企业")]
        福建省监管报告自动上传配置,

        /// <summary>
        /// This timeout is in seconds, so the Default 100 means 100 seconds. This differs from the
        /// millisecond menu timeout above.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "福建省监管报告接口超时时间（秒）", Default = "100", Enterprise = "福建省的企业")]
        福建省监管报告接口超时时间,
        [ConfigKeyAttribute(Tag = "系统", Remark = "工程平台接口地址", Default = "0", Enterprise = "dorrovan")]
        工程平台接口地址,
        [ConfigKeyAttribute(Tag = "系统", Remark = "允许手工输入工程信息的工程名称", Default = "否", Enterprise = "")]
        工程信息编辑_允许手动输入工程名称,
        [ConfigKeyAttribute(Tag = "系统", Remark = "工程信息的检测类别默认值", Default = "", Enterprise = "")]
        工程信息编辑_默认检测类别,

        /// <summary>
        /// Per the Remark, the value is in seconds, and anything below 60 is treated as invalid and
        /// replaced by 120. For example, a setting of 30 becomes 120, while 90 is kept.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "工具栏红标刷新频率/秒,小于60秒则认为无效，重置为120秒", Default = "120", Enterprise = "")]
        工具栏红标刷新频率,
        [ConfigKeyAttribute(Tag = "系统", Remark = "公司名称", Default = "", Enterprise = "")]
        公司名称,
        [ConfigKeyAttribute(Tag = "系统", Remark = "运维平台appid密码", Default = "", Enterprise = "")]
        运维平台appid密码,

        [ConfigKeyAttribute(Tag = "业务", Remark = "工程类型", Default = "", Enterprise = "")]
        工程类型,

        [ConfigKeyAttribute(Tag = "业务", Remark = "工程类型与编号代码对照表", Default = "", Enterprise = "")]
        工程类型与编号代码对照表,
        /// <summary>
        /// This names a database column of the CheckCommon table rather than a display text. The
        /// Default is the column name ComponentPosition.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "CheckCommon表结构部位字段名称", Default = "ComponentPosition", Enterprise = "")]
        结构部位字段名称,

        [ConfigKeyAttribute(Tag = "系统", Remark = "清除缓存时间/秒", Default = "", Enterprise = "")]
        缓存过期时间,
        [ConfigKeyAttribute(Tag = "系统", Remark = "回车键执行焦点跳转", Default = "否", Enterprise = "")]
        回车键执行焦点跳转,

        #region 海迈
        /// <summary>
        /// This region groups one external platform's address, account, password and auto-upload
        /// switch. The three connection keys default to empty, and the upload switch defaults to 否.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "海迈平台地址，获取工程信息使用", Default = "", Enterprise = "海迈")]
        海迈平台接口地址,

        [ConfigKeyAttribute(Tag = "业务", Remark = "海迈平台接口账号", Default = "", Enterprise = "海迈")]
        海迈平台接口ApiAccount,

        [ConfigKeyAttribute(Tag = "业务", Remark = "海迈平台接口密码", Default = "", Enterprise = "海迈")]
        海迈平台接口ApiPassWord,

        [ConfigKeyAttribute(Tag = "业务", Remark = "海迈填报数据自动上传", Default = "否", Enterprise = "海迈")]
        海迈填报数据自动上传,
        #endregion

        /// <summary>
        /// Unlike its neighbours, this member has no ConfigKeyAttribute, so no Tag, Remark, Default
        /// or Enterprise is attached to it.
        /// </summary>
        检测机构组织机构代码,
        /// <summary>
        /// This key and 书签空值默认值 both default to "/". One replaces empty conclusion values, the
        /// other replaces empty bookmark values in report templates.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "将结论中的空值替换成指定的符号", Default = "/", Enterprise = "")]
        结论空值替换符,
        [ConfigKeyAttribute(Tag = "系统", Remark = "设置看板轮番显示曲线数量个数", Default = "", Enterprise = "")]
        今日看板_试验曲线样品个数,
        [ConfigKeyAttribute(Tag = "看板", Remark = "设置看板轮番显示样品数量个数", Default = "", Enterprise = "")]
        今日看板_试验列表展示数量,
        [ConfigKeyAttribute(Tag = "看板", Remark = "设置看板轮番显示委托数量个数", Default = "", Enterprise = "")]
        今日看板_委托展示的数量,
        [ConfigKeyAttribute(Tag = "看板", Remark = "今日看板的刷新频率", Default = "", Enterprise = "")]
        今日看板_刷新频率,
        [ConfigKeyAttribute(Tag = "系统", Remark = "加载检测项目验证ZrCode编码与代码里的ZrCode是否一致", Default = "否", Enterprise = "")]
        加载检测项目验证ZrCode编码,
        [ConfigKeyAttribute(Tag = "系统", Remark = "检测日志显示操作时间", Default = "是", Enterprise = "")]
        检测日志显示操作时间,
        [ConfigKeyAttribute(Tag = "系统", Remark = "见证编号与见证信息是否关联", Default = "是", Enterprise = "")]
        见证编号与见证信息是否关联,
        [ConfigKeyAttribute(Tag = "系统", Remark = "集团子分公司唯一编码，集团版本用于各个子分公司数据区分", Default = "", Enterprise = "")]
        集团子分公司唯一编码,
        [ConfigKeyAttribute(Tag = "业务", Remark = "绩效统计方式，委托日期，报告日期", Default = "委托日期", Enterprise = "")]
        绩效统计方式,
        /// <summary>
        /// The list is comma-separated, and its first entry is the default price system. The
        /// Default "默认" is a single entry, so that entry is also the default.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "价格体系，逗号分隔，第一个为默认", Default = "默认", Enterprise = "")]
        价格体系,
        [ConfigKeyAttribute(Tag = "系统", Remark = "检测业务软件web地址", Default = "", Enterprise = "")]
        检测业务软件web地址,

        [ConfigKeyAttribute(Tag = "系统", Remark = "检测参数判定结论为空时，认为它等于不合格", Default = "否", Enterprise = "ralvaren")]
        检测参数判定结论为空等于不合格,
        /// <summary>
        /// Per its Remark, this key has effect only together with 各阶段查看同委托报告, and both default to
        /// 是.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "校审批分组生成委托报告，与 各阶段查看同委托报告 配合使用，否则无意义", Default = "是", Enterprise = "")]
        校审批分组生成委托报告,
        [ConfigKeyAttribute(Tag = "系统", Remark = "用户树项目名称显示列名 T_Base_JCTreeForUser.Name CustomName 展示的名称", Default = "样品名称", Enterprise = "")]
        检测项目列自定义标题,
        [ConfigKeyAttribute(Tag = "系统", Remark = "开启远程批准上传", Default = "是", Enterprise = "dorrovan")]
        开启远程批准上传,
        [ConfigKeyAttribute(Tag = "系统", Remark = "开启任务分配", Default = "是", Enterprise = "")]
        开启任务分配,
        [ConfigKeyAttribute(Tag = "系统", Remark = "开启试验提醒", Default = "是", Enterprise = "")]
        开启试验提醒,
        [ConfigKeyAttribute(Tag = "系统", Remark = "开启报告提醒", Default = "否", Enterprise = "")]
        开启报告提醒,

        /// <summary>
        /// Pairs are separated by semicolons, and each key is separated from its value by a colon.
        /// For example, "a:x;b:y" yields two pairs.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "格式：k:v;k:v;k:v", Default = "", Enterprise = "")]
        KVWebCommonInfoAndTBMCommonInfo,


        [ConfigKeyAttribute(Tag = "系统", Remark = "开始试验日期等于采集日期，也需要暂存", Default = "否", Enterprise = "")]
        开始试验日期等于采集日期,

        [ConfigKeyAttribute(Tag = "系统", Remark = "临时报告报告编号格式，启用临时报告功能才有效", Default = "@ReportID@-J@index@", Enterprise = "dalrinix")]
        临时报告报告编号格式,

        /// <summary>
        /// This controls whether log4net output is written to tempdb, and it defaults to 是.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "log4net日志上传到tempdb", Default = "是", Enterprise = "")]
        log4net日志上传到tempdb,
        /// <summary>
        /// This key and the next one hold the charge defaults. SYSSET_IsPaid and SYSSET_Discount
        /// below cover the same ground as separate members: this discount defaults to empty, while
        /// SYSSET_Discount defaults to 100.
        /// </summary>
        [ConfigKeyAttribute(Tag = "收费", Remark = "是否默认已支付", Default = "是", Enterprise = "")]
        默认值_已支付,
        [ConfigKeyAttribute(Tag = "收费", Remark = "设置收费折扣的默认值/%", Default = "", Enterprise = "")]
        默认值_收费折扣,

        /// <summary>
        /// Each of the six template keys here chooses between the shared template and a private one
        /// for a single document kind. All six default to 否.
        /// </summary>
        [ConfigKeyAttribute(Tag = "模版配置", Remark = "委托书是用公共的模版还是私有的模版", Default = "否", Enterprise = "")]
        模版私有性_委托书,
        [ConfigKeyAttribute(Tag = "模版配置", Remark = "委托书附件是用公共的模版还是私有的模版", Default = "否", Enterprise = "")]
        模版私有性_委托书附件,
        [ConfigKeyAttribute(Tag = "模版配置", Remark = "记录表是用公共的模版还是私有的模版", Default = "否", Enterprise = "")]
        模版私有性_记录表,
        [ConfigKeyAttribute(Tag = "模版配置", Remark = "流转单是用公共的模版还是私有的模版", Default = "否", Enterprise = "")]
        模版私有性_流转单,
        [ConfigKeyAttribute(Tag = "模版配置", Remark = "任务单是用公共的模版还是私有的模版", Default = "否", Enterprise = "")]
        模版私有性_任务单,
        [ConfigKeyAttribute(Tag = "模版配置", Remark = "样签是用公共的模版还是私有的模版", Default = "否", Enterprise = "")]
        模版私有性_样签,

        /// <summary>
        /// The Remark names three levels, Normal, Secret and HighestSecret, and the Default is
        /// Normal.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "Normal,Secret,HighestSecret 数据管理安全的开放级别", Default = "Normal", Enterprise = "")]
        DataManagementSecurityOpeningLevel,
        [ConfigKeyAttribute(Tag = "业务", Remark = "模板项目附页自动分类处理类名", Default = "", Enterprise = "")]
        模板项目附页自动分类处理类名,
        /// <summary>
        /// The value is a relative dll or exe file name. An empty Default leaves the built-in
        /// converter in use, according to the Remark.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "office文档转pdf接口文件（dll/exe 文件名，相对路径）默认采用 Aspose", Default = "", Enterprise = "")]
        office文档转pdf接口文件,

        [ConfigKeyAttribute(Tag = "系统", Remark = "是否允许批量校核", Default = "是", Enterprise = "")]
        批量校核,
        [ConfigKeyAttribute(Tag = "系统", Remark = "是否允许批量审核", Default = "是", Enterprise = "")]
        批量审核,
        [ConfigKeyAttribute(Tag = "系统", Remark = "是否允许批量批准", Default = "是", Enterprise = "")]
        批量批准,
        [ConfigKeyAttribute(Tag = "系统", Remark = "平台FTP地址", Default = "", Enterprise = "dorrovan")]
        平台FTP地址,

        [ConfigKeyAttribute(Tag = "系统", Remark = "平台FTP用户名", Default = "", Enterprise = "dorrovan")]
        平台FTP用户名,

        [ConfigKeyAttribute(Tag = "系统", Remark = "平台FTP密码", Default = "", Enterprise = "dorrovan")]
        平台FTP密码,
        /// <summary>
        /// The Remark allows two method names, Process and Pdfium, and the Default is Process.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "pdf打印方法：Process、Pdfium", Default = "Process", Enterprise = "")]
        pdf打印方法,

        [ConfigKeyAttribute(Tag = "系统", Remark = "各阶段查看同委托报告", Default = "是", Enterprise = "")]
        各阶段查看同委托报告,

        [ConfigKeyAttribute(Tag = "系统", Remark = "批准后显示二维码", Default = "否", Enterprise = "")]
        批准后显示二维码,

        [ConfigKeyAttribute(Tag = "业务", Remark = "启用自定义二维码功能", Default = "否", Enterprise = "")]
        启用自定义二维码功能,
        [ConfigKeyAttribute(Tag = "业务", Remark = "启用报告附件上传模块，水利的项目需求", Default = "否", Enterprise = "")]
        启用报告附件上传模块,
        [ConfigKeyAttribute(Tag = "业务", Remark = "启用报告修改模块", Default = "否", Enterprise = "")]
        启用报告修改模块,

        [ConfigKeyAttribute(Tag = "系统", Remark = "启用批量委托", Default = "否", Enterprise = "")]
        启用批量委托,

        [ConfigKeyAttribute(Tag = "业务", Remark = "启用同委托新增", Default = "是", Enterprise = "")]
        启用同委托新增,
        [ConfigKeyAttribute(Tag = "系统", Remark = "启用记录编号", Default = "是", Enterprise = "dorrovan")]
        启用记录编号,
        [ConfigKeyAttribute(Tag = "业务", Remark = "启用送检编号", Default = "否", Enterprise = "")]
        启用送检编号,
        [ConfigKeyAttribute(Tag = "业务", Remark = "启用帐套号", Default = "否", Enterprise = "交通检测")]
        启用帐套号,
        [ConfigKeyAttribute(Tag = "业务", Remark = "启用任务编号", Default = "否", Enterprise = "交通检测")]
        启用任务编号,
        /// <summary>
        /// These eight 签章 keys hold page width, page height and stamp x/y coordinates, once for
        /// portrait reports and once for landscape reports. All eight default to "0".
        /// </summary>
        [ConfigKeyAttribute(Tag = "签章", Remark = "纵向报告时调用北京众签接口所传的 pdf 宽度", Default = "0", Enterprise = "dorrovan")]
        签章纵向pdf页宽,
        [ConfigKeyAttribute(Tag = "签章", Remark = "纵向报告时调用北京众签接口所传的 pdf 高度", Default = "0", Enterprise = "dorrovan")]
        签章纵向pdf页高,
        [ConfigKeyAttribute(Tag = "签章", Remark = "纵向报告时调用北京众签接口所传的签章横坐标", Default = "0", Enterprise = "dorrovan")]
        签章纵向pdf横坐标,
        [ConfigKeyAttribute(Tag = "签章", Remark = "纵向报告时调用北京众签接口所传的签章纵坐标", Default = "0", Enterprise = "dorrovan")]
        签章纵向pdf纵坐标,

        [ConfigKeyAttribute(Tag = "签章", Remark = "横向报告时调用北京众签接口所传的 pdf 宽度", Default = "0", Enterprise = "dorrovan")]
        签章横向pdf页宽,
        [ConfigKeyAttribute(Tag = "签章", Remark = "横向报告时调用北京众签接口所传的 pdf 高度", Default = "0", Enterprise = "dorrovan")]
        签章横向pdf页高,
        [ConfigKeyAttribute(Tag = "签章", Remark = "横向报告时调用北京众签接口所传的签章横坐标", Default = "0", Enterprise = "dorrovan")]
        签章横向pdf横坐标,
        [ConfigKeyAttribute(Tag = "签章", Remark = "横向报告时调用北京众签接口所传的签章纵坐标", Default = "0", Enterprise = "dorrovan")]
        签章横向pdf纵坐标,

        [ConfigKeyAttribute(Tag = "签章", Remark = "报告是否调用骑缝章", Default = "", Enterprise = "dorrovan")]
        签章签署骑缝章,
        /// <summary>
        /// A value of 0 means every page is stamped, per the Remark, and 0 is also the Default.
        /// </summary>
        [ConfigKeyAttribute(Tag = "签章", Remark = "需要签章的页面（0 代表所有的页面）", Default = "0", Enterprise = "dorrovan")]
        签章页码,

        [ConfigKeyAttribute(Tag = "系统", Remark = "抗折采集单位为N", Default = "", Enterprise = "")]
        曲线单位为N,
        [ConfigKeyAttribute(Tag = "系统", Remark = "签章开启自动签章", Default = "是", Enterprise = "dorrovan")]
        签章开启自动签章,

        [ConfigKeyAttribute(Tag = "系统", Remark = "签章频率", Default = "", Enterprise = "dorrovan")]
        签章频率,
        [ConfigKeyAttribute(Tag = "业务", Remark = "其它收费类型", Default = "", Enterprise = "")]
        其它收费类型,
        [ConfigKeyAttribute(Tag = "系统", Remark = "软件更新地址", Default = "", Enterprise = "")]
        软件更新地址,
        [ConfigKeyAttribute(Tag = "系统", Remark = "版本过低不允许使用", Default = "", Enterprise = "")]
        软件最低使用版本,

        [ConfigKeyAttribute(Tag = "系统", Remark = "任务分配自动全选，否则全不选", Default = "否", Enterprise = "")]
        任务分配自动全选,
        /// <summary>
        /// The Default string lists all three mode names separated by 、, rather than naming a
        /// single mode.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "任务分配模式", Default = "逐个阶段指派、组长统一指派、工程指定试验员", Enterprise = "")]
        任务分配模式,
        [ConfigKeyAttribute(Tag = "系统", Remark = "福建省厅工程互联互通接口", Default = "", Enterprise = "")]
        省厅互联互通接口,
        [ConfigKeyAttribute(Tag = "报告", Remark = "报告模板中当书签的空值换成指定的符号", Default = "/", Enterprise = "")]
        书签空值默认值,
        [ConfigKeyAttribute(Tag = "系统", Remark = "盲样状态是指：试验录入时查看不了委托编号和报告编号", Default = "否", Enterprise = "")]
        试验盲样开启状态,

        [ConfigKeyAttribute(Tag = "系统", Remark = "手机App下载地址", Default = "", Enterprise = "dorrovan")]
        手机App下载地址,
        [ConfigKeyAttribute(Tag = "系统", Remark = "配置试验人员的角色名称", Default = "", Enterprise = "")]
        试验员角色名称,
        /// <summary>
        /// This is the test-reminder counterpart of the report-reminder pair near the top, split
        /// the same way between the tester role and everyone else.
        /// </summary>
        [ConfigKeyAttribute(Tag = "报告", Remark = "设置默认试验提醒比预计试验日期提前天数（试验员）", Default = "", Enterprise = "")]
        试验提醒提前天数_试验员,

        [ConfigKeyAttribute(Tag = "报告", Remark = "设置默认试验提醒比预计试验日期提前天数（除试验员外）", Default = "", Enterprise = "")]
        试验提醒提前天数_其他,

        [ConfigKeyAttribute(Tag = "系统", Remark = "使用缓存，点其他项目后再切回来，数据还在", Default = "", Enterprise = "")]
        收样功能使用缓存,

        [ConfigKeyAttribute(Tag = "业务", Remark = "是否在委托录入模块启用导入委托书", Default = "否", Enterprise = "")]
        是否在委托录入模块启用导入委托书,

        [ConfigKeyAttribute(Tag = "系统", Remark = "是否显示样品处置提醒窗体", Default = "否", Enterprise = "")]
        是否显示样品处置提醒窗体,

        [ConfigKeyAttribute(Tag = "系统", Remark = "SocketPort", Default = "0", Enterprise = "")]
        SocketPort,

        [ConfigKeyAttribute(Tag = "业务", Remark = "是否启用收样时间安排", Default = "否", Enterprise = "")]
        是否启用收样时间安排,

        /// <summary>
        /// This attribute, like several others further down, omits the Enterprise argument. Those
        /// members get whatever value the attribute's Enterprise property has when it is not set.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "水利平台地址", Default = "")]
        水利平台地址,
        [ConfigKeyAttribute(Tag = "系统", Remark = "水利平台doId", Default = "")]
        水利平台doId,

        [ConfigKeyAttribute(Tag = "系统", Remark = "曲线特殊操作密码", Default = "", Enterprise = "ralvaren")]
        试验采集数据特殊操作密码,

        [ConfigKeyAttribute(Tag = "业务", Remark = "在试验处理窗体，报告日期等于试验结束日期", Default = "", Enterprise = "ralvaren")]
        试验处理_报告日期等于试验结束日期,

        [ConfigKeyAttribute(Tag = "业务", Remark = "送检编号按检测项目分别计数", Default = "否", Enterprise = "")]
        送检编号按检测项目分别计数,
        [ConfigKeyAttribute(Tag = "业务", Remark = "试验台帐禁止修改工程信息", Default = "否", Enterprise = "")]
        试验台帐禁止修改工程信息,
        [ConfigKeyAttribute(Tag = "业务", Remark = "试验录入显示工程信息", Default = "否", Enterprise = "calnoria")]
        试验录入显示工程信息,

        [ConfigKeyAttribute(Tag = "系统", Remark = "手工编号默认为前一组编号", Default = "否")]
        手工编号默认为前一组编号,

        /// <summary>
        /// The value is a .NET custom date format string. The Default yyyy-MM-dd gives year, month
        /// and day with no time part, and the Remark's yyyy-MM-dd HH:mm:ss adds the time to the
        /// second.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "设备使用记录日期格式 yyyy-MM-dd HH:mm:ss(原名称：设备使用记录精确到小时)", Default = "yyyy-MM-dd")]
        设备使用记录日期格式,

        [ConfigKeyAttribute(Tag = "系统", Remark = "设备使用记录日期时间重复提醒", Default = "否")]
        设备使用记录日期时间重复提醒,

        [ConfigKeyAttribute(Tag = "系统", Remark = "校核通过时写入校核人，台帐查询也显示校核人", Default = "否")]
        设备使用记录增加校核人,

        [ConfigKeyAttribute(Tag = "系统", Remark = "送检任务编号生成类名", Default = "ISNG_AccountNumber")]
        送检任务编号生成类名,

        [ConfigKeyAttribute(Tag = "系统", Remark = "删除附件项目委托界面的结构部位控件，含界面设计", Default = "否")]
        删除附件项目委托界面的结构部位控件,

        /// <summary>
        /// Per the Remark, detail loading is skipped once the list holds more than 1000 rows.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "收费台账检测参数列加载详情，当列表数量大于1000时将不会处理", Default = "否")]
        收费台账检测参数列加载详情,

        [ConfigKeyAttribute(Tag = "系统", Remark = "试验列表采集项目默认查询状态", Default = "已采集", Enterprise = "")]
        试验列表采集项目默认查询状态,

        [ConfigKeyAttribute(Tag = "业务", Remark = "2023年10月19日 09:09:38 试验通过整合海迈平台数据，这个整合出来的数据仅用于上传海迈平台，原监管的逻辑不变", Default = "否", Enterprise = "")]
        试验通过整合海迈平台数据,

        [ConfigKeyAttribute(Tag = "系统", Remark = "是否同委托记录编号相同", Default = "否", Enterprise = "dorrovan")]
        同委托同记录编号,

        [ConfigKeyAttribute(Tag = "系统", Remark = "流转卡，在不同用户中不同的称呼", Default = "", Enterprise = "")]
        同义词_流转卡,

        [ConfigKeyAttribute(Tag = "系统", Remark = "同委托增加样品编号是否降序显示", Default = "否", Enterprise = "")]
        同委托增加样品编号是否降序显示,

        [ConfigKeyAttribute(Tag = "系统", Remark = "退回样品数据行的前景颜色", Default = "", Enterprise = "")]
        退回样品数据行的前景颜色,

        [ConfigKeyAttribute(Tag = "业务", Remark = "文件FTP地址", Default = "", Enterprise = "")]
        文件FTP地址,

        [ConfigKeyAttribute(Tag = "业务", Remark = "文件FTP端口", Default = "", Enterprise = "")]
        文件FTP端口,

        [ConfigKeyAttribute(Tag = "业务", Remark = "委托编号按检测项目分别计数", Default = "否", Enterprise = "dorrovan")]
        委托编号按检测项目分别计数,

        [ConfigKeyAttribute(Tag = "业务", Remark = "委托编号按资质类型分别计数", Default = "否", Enterprise = "")]
        委托编号按资质类型分别计数,
        /// <summary>
        /// This key supplies the per-qualification prefixes, written as name=prefix pairs separated
        /// by semicolons, as the Remark's example shows.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "委托编号按资质类型分别计数前缀配置，格式如(市政=C;水运=CC)", Default = "否", Enterprise = "")]
        委托编号按资质类型分别计数前缀配置,
        [ConfigKeyAttribute(Tag = "系统", Remark = "外网更新", Default = "false", Enterprise = "")]
        外网更新,
        [ConfigKeyAttribute(Tag = "业务", Remark = "委托初始化时默认是否获取检测参数", Default = "false", Enterprise = "")]
        委托初始化时默认是否获取检测参数,

        [ConfigKeyAttribute(Tag = "业务", Remark = "委托表不同步的字段", Default = "", Enterprise = "")]
        委托表不同步的字段,

        /// <summary>
        /// The value is in minutes within the range 1 to 60 given in the Remark, and the Default is
        /// 10.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "web委托 在线审批 超时时间 分钟(1-60)", Default = "10", Enterprise = "")]
        web委托在线审批超时分钟数,

        /// <summary>
        /// The Default lists 21 comma-separated field names. The first eighteen are English column
        /// names and the last three are Chinese column names.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "T_CK_CheckCommonInfo 按委托修改的字段(比如工程信息)(英文逗号分隔)", Default = "ProjectKey,ProjectCode,ProjectName,ProjectAddress,ProjectGuid,TrustDepartmentName,TrustDepartmentAddress,ConstructDepartmentName,BuildDepartmentName,ZipCode,Contacts,Tel,Fax,CheckKind,CheckType,JZDep,JZName,JZNo,监理单位,委托人,设计单位", Enterprise = "")]
        委托修改_按委托修改的字段,

        [ConfigKeyAttribute(Tag = "业务", Remark = "是否显示委托日期不能大于今天（部分企业按委托日期流水的话 这个最好要限制）", Default = "否", Enterprise = "")]
        委托录入限制委托日期不能大于今天,
        [ConfigKeyAttribute(Tag = "业务", Remark = "委托录入显示同委托数量", Default = "是", Enterprise = "")]
        委托录入显示同委托数量,
        /// <summary>
        /// The Remark lists twelve button names that can be combined in an ASCII-comma-separated
        /// value. An empty Default means none are named.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "委托录入显示按钮（英文逗号分割）（可配置：隐藏,同委托增加,同送检增加,同送检同报告编号增加,修改,新增一组,参数表,批量操作,暂存,提交,检测日志,导入委托书）", Default = "", Enterprise = "")]
        委托录入显示按钮,
        [ConfigKeyAttribute(Tag = "系统", Remark = "系统检测参数类别", Default = "", Enterprise = "")]
        系统参数类别,
        /// <summary>
        /// The Default holds six single-character separators in one string: the full-width comma,
        /// the enumeration comma, the full-width semicolon, the ASCII comma, the semicolon and the
        /// pipe.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "系统常用分隔符", Default = "，、；,;|", Enterprise = "")]
        系统常用分隔符,
        [ConfigKeyAttribute(Tag = "系统", Remark = "系统所涉及龄期", Default = "", Enterprise = "")]
        系统所涉及龄期,
        [ConfigKeyAttribute(Tag = "系统", Remark = "系统查询使用的阶段", Default = "", Enterprise = "")]
        系统查询使用的阶段,
        [ConfigKeyAttribute(Tag = "业务", Remark = "系统所使用的帐套号，英文逗号分割（已停用）", Default = "", Enterprise = "交通检测")]
        系统所使用的帐套号,

        [ConfigKeyAttribute(Tag = "系统", Remark = "允许超级管理员清除收样数据", Default = "否", Enterprise = "")]
        允许清除收样数据,
        [ConfigKeyAttribute(Tag = "系统", Remark = "允许超级管理员初始化系统", Default = "否", Enterprise = "")]
        允许系统初始化,

        /// <summary>
        /// This key and the next one allow switching the numbering moment at any time.
        /// admin允许任何时候切换报告编号生成时机 and admin允许任何时候切换记录编号生成时机 further down are separate members for
        /// the admin case, and all four default to 否.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "允许任何时候都能切换记录编号生成时候", Default = "否", Enterprise = "")]
        允许任何时候切换记录编号生成时候,
        [ConfigKeyAttribute(Tag = "系统", Remark = "允许任何时候都能切换报告编号生成时候", Default = "否", Enterprise = "")]
        允许任何时候切换报告编号生成时候,
        /// <summary>
        /// The value is in seconds, so the Default 60 means one minute.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "样品处置提醒刷新频率/秒", Default = "60", Enterprise = "")]
        样品处置提醒刷新频率,

        [ConfigKeyAttribute(Tag = "系统", Remark = "样品处置提醒比处置日期提前天数", Default = "", Enterprise = "")]
        样品处置提醒比处置日期提前天数,
        [ConfigKeyAttribute(Tag = "系统", Remark = "样品流转阶段按项目", Default = "否", Enterprise = "")]
        样品流转阶段按项目,

        [ConfigKeyAttribute(Tag = "系统", Remark = "样品延时率列表背景色", Default = "", Enterprise = "")]
        样品延时率列表背景色,

        [ConfigKeyAttribute(Tag = "系统", Remark = "允许报告阶段修改信息", Default = "否", Enterprise = "")]
        允许报告阶段修改信息,

        [ConfigKeyAttribute(Tag = "系统", Remark = "样签打印数量按样品数量,样签打印(委托台帐自定义列需要查询样品数量)", Default = "否", Enterprise = "")]
        样签打印数量按样品数量,

        [ConfigKeyAttribute(Tag = "系统", Remark = "运维平台appid", Default = "", Enterprise = "")]
        运维平台appid,

        [ConfigKeyAttribute(Tag = "系统", Remark = "中润运维平台地址", Default = "")]
        中润运维平台地址,

        [ConfigKeyAttribute(Tag = "系统", Remark = "显示在主窗体标题栏上的文字", Default = "中润试验室检测业务软件")]
        主窗体标题,

        [ConfigKeyAttribute(Tag = "系统", Remark = "是否自动清除一年前操作记录", Default = "是", Enterprise = "")]
        自动清除一年前操作记录,
        [ConfigKeyAttribute(Tag = "系统", Remark = "自定义二维码检测类别", Default = "其它", Enterprise = "")]
        自定义二维码检测类别,

        [ConfigKeyAttribute(Tag = "系统", Remark = "自定义二维码服务地址", Default = "", Enterprise = "")]
        自定义二维码服务地址,
        [ConfigKeyAttribute(Tag = "业务", Remark = "自动编号时委托日期校验", Default = "否", Enterprise = "")]
        自动编号时委托日期校验,

        [ConfigKeyAttribute(Tag = "系统", Remark = "在线帮助文档地址", Default = "")]
        在线帮助文档地址,

        [ConfigKeyAttribute(Tag = "系统", Remark = "总结论模式为手工判定默认为合格", Default = "否")]
        总结论模式为手工判定默认为合格,

        /// <summary>
        /// Per the Remark, when this is empty the value of 软件更新地址 is used instead.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "中间件地址，没有配置取软件更新地址", Default = "")]
        ZrMDMUrl,

        #region 智握
        [ConfigKeyAttribute(Tag = "业务", Remark = "智握平台地址，获取工程信息使用", Default = "", Enterprise = "智握")]
        智握平台接口地址,

        [ConfigKeyAttribute(Tag = "业务", Remark = "智握平台接口ApiAccount，获取工程信息使用", Default = "", Enterprise = "智握")]
        智握平台接口ApiAccount,

        [ConfigKeyAttribute(Tag = "业务", Remark = "智握平台接口ApiPassWord，获取工程信息使用", Default = "", Enterprise = "智握")]
        智握平台接口ApiPassWord,

        #endregion

        /// <summary>
        /// Per their Remarks, both this key and APPID fall back to the organization code when left
        /// empty.
        /// </summary>
        [ConfigKeyAttribute(Tag = "系统", Remark = "单点登录AppID，软件更新获取Token使用，没有配置取机构代码", Default = "")]
        SSO_appid,

        [ConfigKeyAttribute(Tag = "系统", Remark = "AppID，软件更新获取Token使用，没有配置取机构代码", Default = "")]
        APPID,

        [ConfigKeyAttribute(Tag = "业务", Remark = "全部检测类别，逗号分隔，选择工程时按类别筛选", Default = "")]
        DetectTypeAll,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告二维码标题字体", Default = "")]
        QRCodeTitleFont,

        [ConfigKeyAttribute(Tag = "业务", Remark = "试验完成后数据是否符合TalmeTor", Default = "否")]
        IsDataConformTalmeTorAfterTrial,

        [ConfigKeyAttribute(Tag = "系统", Remark = "MTS工程信息接口地址，按工程名称、地点查询工程", Default = "")]
        MTSReceive,

        [ConfigKeyAttribute(Tag = "系统", Remark = "admin允许任何时候切换报告编号生成时机", Default = "否")]
        admin允许任何时候切换报告编号生成时机,

        [ConfigKeyAttribute(Tag = "系统", Remark = "admin允许任何时候切换记录编号生成时机", Default = "否")]
        admin允许任何时候切换记录编号生成时机,

        [ConfigKeyAttribute(Tag = "业务", Remark = "检测结论描述中扩展项目结果为空时的替代文字", Default = "")]
        DefaultItemExtentionNullResultMode,

        [ConfigKeyAttribute(Tag = "业务", Remark = "委托默认是否有偿（是/否）", Default = "是")]
        SYSSET_IsPaid,

        [ConfigKeyAttribute(Tag = "业务", Remark = "委托默认折扣（百分比）", Default = "100")]
        SYSSET_Discount,

        /// <summary>
        /// The member name is kept as Depend204. Per the Remark, an empty result with a tester
        /// filled in counts as a pass, and the Default is 否.
        /// </summary>
        [ConfigKeyAttribute(Tag = "业务", Remark = "检测结果为空且填写了试验人时判定为合格（室检验报告）", Default = "否")]
        Depend204,

        [ConfigKeyAttribute(Tag = "业务", Remark = "修改委托公共信息时按InspectID修改全部专业的关联样品", Default = "否")]
        YwCheckCommonInfoModifyByInspectID,

        [ConfigKeyAttribute(Tag = "业务", Remark = "费传模式下委托修改时同步的关键字段，逗号分隔，为空取默认字段", Default = "")]
        费传模式_委托修改关键字段,

        [ConfigKeyAttribute(Tag = "业务", Remark = "新增样品默认本次是否有偿（是/否）", Default = "是")]
        NewSampleDefaultThisJob,

        [ConfigKeyAttribute(Tag = "业务", Remark = "新增样品默认本次折扣（百分比）", Default = "100")]
        NewSampleDefaultDiscount,

        [ConfigKeyAttribute(Tag = "业务", Remark = "委托界面手工套号时，委托信息提示栏的当前委托书ID与上一个委托书ID相等", Default = "否")]
        委托界面手工套号委托信息提示栏当前委托书ID和上一个委托书ID相等,

        [ConfigKeyAttribute(Tag = "业务", Remark = "委托收样页面缓存计算（是/否）", Default = "否")]
        委托收样页面PageCalType,

        /// <summary>
        /// This key names the flow card's local label for the print screen button. 同义词_流转卡 above
        /// holds the same kind of synonym as a separate member with an empty Default.
        /// </summary>
        [ConfigKeyAttribute(Tag = "报告", Remark = "流转卡在本单位的称呼（报告打印界面的按钮名称）", Default = "流转卡", Enterprise = "")]
        MFC_FC1SystemName,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告打印界面显示样品报告按钮（是/否）", Default = "否", Enterprise = "")]
        MFC_PrintPreSampleReportShow,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告打印界面显示封面按钮（是/否）", Default = "否", Enterprise = "")]
        MFC_PrintPreCoverShow,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告打印界面显示记录表按钮（是/否）", Default = "否", Enterprise = "")]
        MFC_PrintPreRecordShow,

        [ConfigKeyAttribute(Tag = "报告", Remark = "报告打印界面显示流转卡按钮（是/否）", Default = "否", Enterprise = "")]
        MFC_PrintPreFlowShow,

        [ConfigKeyAttribute(Tag = "业务", Remark = "收费台帐显示检测参数列（是/否）", Default = "否", Enterprise = "")]
        ProcessCheckItemsShowConfig,

        [ConfigKeyAttribute(Tag = "业务", Remark = "福建省监管委托退回报告编号不增加四位数追溯编号时写入备注的提醒，@ReportID原报告编号，@NewReportID新报告编号，为空不写", Default = "", Enterprise = "福建省的企业")]
        福建省监管委托退回报告编号不增加四位数追溯编号提醒,

        // 主程序（PelraNo 的 InitSystemConfig、UpdateAuto 等）及其后台任务读取的参数，键名即数据库 T_SYS_SystemConfig.ConfigKey
        EnterpriseCode,
        /// <summary>
        /// None of the members from EnterpriseCode to the end carries a ConfigKeyAttribute, so none
        /// has a Tag, Remark or Default attached.
        /// </summary>
        JalleLorWebApi,
        ObbeVikJalleLorApiBaseUrl,
        TBMEnterpriseCode,
        TemplateBrickTilePressure,
        TemplateMortar,
        TemplateOriginalMaterials,
        TemplateSandStone,
        WitnessSetting,
        /// <summary>
        /// The trailing comma is allowed in C#. Adding new keys after this member keeps every
        /// existing member's numeric value unchanged.
        /// </summary>
        ZrTaskAllotClassify,
    }
}
