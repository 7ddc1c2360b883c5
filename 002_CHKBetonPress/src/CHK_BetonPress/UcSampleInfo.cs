/*
 * A WinForms panel for sample details whose text boxes, combo boxes and date picker each bind,
 * through their Zr properties, to a named field of table T_CHK_BetonPress. The constructor builds
 * the controls, then links the sampler certificate box to the sampler name box. When loading
 * finishes, the panel runs ProcessUserControl on itself before the base LoadingDone. The save
 * check adds no rules of its own.
 */
using ZrCHKFormBase;

using BRARITOR.Base;

using ZrControl;

namespace CHK_BetonPress;

/// <summary>
/// 样品信息
/// </summary>
public class UcSampleInfo : CHKFormBase, ITrustLoadingDone, ITrustBeforeSave {
    private System.Windows.Forms.Label lbl强度等级;
    /// <summary>
    /// InitializeComponent makes this box read-only, as it does the specimen-size box.
    /// </summary>
    private ZrDynamicTextBox txb强度等级;
    private System.Windows.Forms.Label lbl试件尺寸;
    private ZrDynamicTextBox txb试件尺寸;
    private System.Windows.Forms.Label lbl配合比编号;
    private ZrDynamicTextBox txb配合比编号;
    private System.Windows.Forms.Label lbl养护方法;
    private ZrDynamicComboBox cmb养护方法;
    private System.Windows.Forms.Label lbl养护地点;
    private ZrDynamicComboBox cmb养护地点;
    private System.Windows.Forms.Label lbl成型日期;
    private System.Windows.Forms.Label lbl拌制方法;
    private ZrDynamicComboBox cmb拌制方法;
    private System.Windows.Forms.Label lbl拌制单位;
    private ZrDynamicComboBox cmb拌制单位;
    private System.Windows.Forms.Label lbl样品数量;
    private ZrDynamicTextBox txb样品数量;
    private System.Windows.Forms.Label lbl取样员证号;
    private ZrDynamicTextBox txb取样员证号;
    private System.Windows.Forms.Label lbl取样员;
    private ZrDynamicTextBox txb取样员;
    private System.Windows.Forms.Label lbl生产流水号;
    private ZrDynamicTextBox txb生产流水号;
    private System.Windows.Forms.Label lbl结构部位;
    private ZrDynamicTextBox txb结构部位;
    private ZrDateTimePicker dtp成型日期;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Its ZrEnumType is 实验室指定, unlike the other boxes here, which use 无 or 枚举.
    /// </summary>
    private ZrDynamicTextBox txb龄期;
    private System.ComponentModel.IContainer components = null;

    public UcSampleInfo() {
        InitializeComponent();

        ZrWitnessManage.Helper helper = new();
        // The third argument is null, so only the certificate-number and name boxes are tied to
        // the "取样人员" link.
        helper.SetWitnessLink("取样人员", txb取样员证号, txb取样员, null);
    }

    void ITrustLoadingDone.LoadingDone() {
        this.ProcessUserControl(this);
        base.LoadingDone();
    }

    string ITrustBeforeSave.IsCanSave() {
        // Returns the base result unchanged.
        return base.ITrustBeforeSaveIsCanSave();
    }

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing) {
        if(disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.lbl强度等级 = new System.Windows.Forms.Label();
        this.txb强度等级 = new ZrDynamicTextBox(this.components);
        this.lbl试件尺寸 = new System.Windows.Forms.Label();
        this.txb试件尺寸 = new ZrDynamicTextBox(this.components);
        this.lbl配合比编号 = new System.Windows.Forms.Label();
        this.txb配合比编号 = new ZrDynamicTextBox(this.components);
        this.lbl养护方法 = new System.Windows.Forms.Label();
        this.cmb养护方法 = new ZrDynamicComboBox(this.components);
        this.lbl养护地点 = new System.Windows.Forms.Label();
        this.cmb养护地点 = new ZrDynamicComboBox(this.components);
        this.lbl成型日期 = new System.Windows.Forms.Label();
        this.lbl拌制方法 = new System.Windows.Forms.Label();
        this.cmb拌制方法 = new ZrDynamicComboBox(this.components);
        this.lbl拌制单位 = new System.Windows.Forms.Label();
        this.cmb拌制单位 = new ZrDynamicComboBox(this.components);
        this.lbl样品数量 = new System.Windows.Forms.Label();
        this.txb样品数量 = new ZrDynamicTextBox(this.components);
        this.lbl取样员证号 = new System.Windows.Forms.Label();
        this.txb取样员证号 = new ZrDynamicTextBox(this.components);
        this.lbl取样员 = new System.Windows.Forms.Label();
        this.txb取样员 = new ZrDynamicTextBox(this.components);
        this.lbl生产流水号 = new System.Windows.Forms.Label();
        this.txb生产流水号 = new ZrDynamicTextBox(this.components);
        this.lbl结构部位 = new System.Windows.Forms.Label();
        this.txb结构部位 = new ZrDynamicTextBox(this.components);
        this.dtp成型日期 = new ZrDateTimePicker();
        this.label1 = new System.Windows.Forms.Label();
        this.txb龄期 = new ZrDynamicTextBox(this.components);
        this.SuspendLayout();
        // 
        // lbl强度等级
        // 
        this.lbl强度等级.AutoSize = true;
        this.lbl强度等级.Location = new System.Drawing.Point(30, 18);
        this.lbl强度等级.Name = "lbl强度等级";
        this.lbl强度等级.Size = new System.Drawing.Size(53, 12);
        this.lbl强度等级.TabIndex = 1;
        this.lbl强度等级.Text = "强度等级";
        this.lbl强度等级.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txb强度等级
        // 
        this.txb强度等级.BorderColor = System.Drawing.Color.Red;
        this.txb强度等级.Location = new System.Drawing.Point(90, 15);
        this.txb强度等级.Name = "txb强度等级";
        this.txb强度等级.ReadOnly = true;
        this.txb强度等级.Size = new System.Drawing.Size(100, 21);
        this.txb强度等级.TabIndex = 2;
        this.txb强度等级.ZrDescription = "强度等级";
        this.txb强度等级.ZrEnumType = ZrEnumTypeEnum.无;
        this.txb强度等级.ZrField = "强度等级";
        this.txb强度等级.ZrFieldLength = 10;
        this.txb强度等级.ZrFormat = "";
        this.txb强度等级.ZrIsNotNull = false;
        this.txb强度等级.ZrIsReadOnly = true;
        this.txb强度等级.ZrShowLabelName = null;
        this.txb强度等级.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb强度等级.ZrTable = "T_CHK_BetonPress";
        this.txb强度等级.ZrVerify = "";
        // 
        // lbl试件尺寸
        // 
        this.lbl试件尺寸.AutoSize = true;
        this.lbl试件尺寸.Location = new System.Drawing.Point(219, 21);
        this.lbl试件尺寸.Name = "lbl试件尺寸";
        this.lbl试件尺寸.Size = new System.Drawing.Size(53, 12);
        this.lbl试件尺寸.TabIndex = 3;
        this.lbl试件尺寸.Text = "试件尺寸";
        this.lbl试件尺寸.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txb试件尺寸
        // 
        this.txb试件尺寸.BorderColor = System.Drawing.Color.Red;
        this.txb试件尺寸.Location = new System.Drawing.Point(275, 15);
        this.txb试件尺寸.Name = "txb试件尺寸";
        this.txb试件尺寸.ReadOnly = true;
        this.txb试件尺寸.Size = new System.Drawing.Size(100, 21);
        this.txb试件尺寸.TabIndex = 4;
        this.txb试件尺寸.ZrDescription = "试件尺寸";
        this.txb试件尺寸.ZrEnumType = ZrEnumTypeEnum.无;
        this.txb试件尺寸.ZrField = "试件尺寸";
        this.txb试件尺寸.ZrFieldLength = 30;
        this.txb试件尺寸.ZrFormat = "";
        this.txb试件尺寸.ZrIsNotNull = false;
        this.txb试件尺寸.ZrIsReadOnly = true;
        this.txb试件尺寸.ZrShowLabelName = null;
        this.txb试件尺寸.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb试件尺寸.ZrTable = "T_CHK_BetonPress";
        this.txb试件尺寸.ZrVerify = "";
        // 
        // lbl配合比编号
        // 
        this.lbl配合比编号.AutoSize = true;
        this.lbl配合比编号.Location = new System.Drawing.Point(412, 21);
        this.lbl配合比编号.Name = "lbl配合比编号";
        this.lbl配合比编号.Size = new System.Drawing.Size(65, 12);
        this.lbl配合比编号.TabIndex = 5;
        this.lbl配合比编号.Text = "配合比编号";
        this.lbl配合比编号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txb配合比编号
        // 
        this.txb配合比编号.BorderColor = System.Drawing.Color.Red;
        this.txb配合比编号.Location = new System.Drawing.Point(479, 15);
        this.txb配合比编号.Name = "txb配合比编号";
        this.txb配合比编号.Size = new System.Drawing.Size(100, 21);
        this.txb配合比编号.TabIndex = 6;
        this.txb配合比编号.ZrDescription = "配合比编号";
        this.txb配合比编号.ZrEnumType = ZrEnumTypeEnum.无;
        this.txb配合比编号.ZrField = "配合比编号";
        this.txb配合比编号.ZrFieldLength = 30;
        this.txb配合比编号.ZrFormat = "";
        this.txb配合比编号.ZrIsNotNull = false;
        this.txb配合比编号.ZrIsReadOnly = false;
        this.txb配合比编号.ZrShowLabelName = null;
        this.txb配合比编号.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb配合比编号.ZrTable = "T_CHK_BetonPress";
        this.txb配合比编号.ZrVerify = "";
        // 
        // lbl养护方法
        // 
        this.lbl养护方法.AutoSize = true;
        this.lbl养护方法.Location = new System.Drawing.Point(30, 54);
        this.lbl养护方法.Name = "lbl养护方法";
        this.lbl养护方法.Size = new System.Drawing.Size(53, 12);
        this.lbl养护方法.TabIndex = 7;
        this.lbl养护方法.Text = "养护方法";
        this.lbl养护方法.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmb养护方法
        // 
        this.cmb养护方法.BorderColor = System.Drawing.Color.Red;
        this.cmb养护方法.Location = new System.Drawing.Point(90, 48);
        this.cmb养护方法.Name = "cmb养护方法";
        this.cmb养护方法.Size = new System.Drawing.Size(100, 20);
        this.cmb养护方法.TabIndex = 8;
        this.cmb养护方法.ZrDescription = "养护方法";
        this.cmb养护方法.ZrEnumType = ZrEnumTypeEnum.枚举;
        this.cmb养护方法.ZrField = "养护方法";
        this.cmb养护方法.ZrFieldLength = 30;
        this.cmb养护方法.ZrFormat = "";
        this.cmb养护方法.ZrIsNotNull = false;
        this.cmb养护方法.ZrIsReadOnly = false;
        this.cmb养护方法.ZrTable = "T_CHK_BetonPress";
        this.cmb养护方法.ZrVerify = "";
        // 
        // lbl养护地点
        // 
        this.lbl养护地点.AutoSize = true;
        this.lbl养护地点.Location = new System.Drawing.Point(219, 53);
        this.lbl养护地点.Name = "lbl养护地点";
        this.lbl养护地点.Size = new System.Drawing.Size(53, 12);
        this.lbl养护地点.TabIndex = 9;
        this.lbl养护地点.Text = "养护地点";
        this.lbl养护地点.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmb养护地点
        // 
        this.cmb养护地点.BorderColor = System.Drawing.Color.Red;
        this.cmb养护地点.Location = new System.Drawing.Point(275, 48);
        this.cmb养护地点.Name = "cmb养护地点";
        this.cmb养护地点.Size = new System.Drawing.Size(100, 20);
        this.cmb养护地点.TabIndex = 10;
        this.cmb养护地点.ZrDescription = "养护地点";
        this.cmb养护地点.ZrEnumType = ZrEnumTypeEnum.枚举;
        this.cmb养护地点.ZrField = "养护地点";
        this.cmb养护地点.ZrFieldLength = 10;
        this.cmb养护地点.ZrFormat = "";
        this.cmb养护地点.ZrIsNotNull = false;
        this.cmb养护地点.ZrIsReadOnly = false;
        this.cmb养护地点.ZrTable = "T_CHK_BetonPress";
        this.cmb养护地点.ZrVerify = "";
        // 
        // lbl成型日期
        // 
        this.lbl成型日期.AutoSize = true;
        this.lbl成型日期.Location = new System.Drawing.Point(424, 53);
        this.lbl成型日期.Name = "lbl成型日期";
        this.lbl成型日期.Size = new System.Drawing.Size(53, 12);
        this.lbl成型日期.TabIndex = 11;
        this.lbl成型日期.Text = "成型日期";
        this.lbl成型日期.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lbl拌制方法
        // 
        this.lbl拌制方法.AutoSize = true;
        this.lbl拌制方法.Location = new System.Drawing.Point(30, 86);
        this.lbl拌制方法.Name = "lbl拌制方法";
        this.lbl拌制方法.Size = new System.Drawing.Size(53, 12);
        this.lbl拌制方法.TabIndex = 13;
        this.lbl拌制方法.Text = "拌制方法";
        this.lbl拌制方法.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmb拌制方法
        // 
        this.cmb拌制方法.BorderColor = System.Drawing.Color.Red;
        this.cmb拌制方法.Location = new System.Drawing.Point(90, 79);
        this.cmb拌制方法.Name = "cmb拌制方法";
        this.cmb拌制方法.Size = new System.Drawing.Size(100, 20);
        this.cmb拌制方法.TabIndex = 14;
        this.cmb拌制方法.ZrDescription = "拌制方法";
        this.cmb拌制方法.ZrEnumType = ZrEnumTypeEnum.枚举;
        this.cmb拌制方法.ZrField = "拌制方法";
        this.cmb拌制方法.ZrFieldLength = 30;
        this.cmb拌制方法.ZrFormat = "";
        this.cmb拌制方法.ZrIsNotNull = false;
        this.cmb拌制方法.ZrIsReadOnly = false;
        this.cmb拌制方法.ZrTable = "T_CHK_BetonPress";
        this.cmb拌制方法.ZrVerify = "";
        // 
        // lbl拌制单位
        // 
        this.lbl拌制单位.AutoSize = true;
        this.lbl拌制单位.Location = new System.Drawing.Point(219, 85);
        this.lbl拌制单位.Name = "lbl拌制单位";
        this.lbl拌制单位.Size = new System.Drawing.Size(53, 12);
        this.lbl拌制单位.TabIndex = 15;
        this.lbl拌制单位.Text = "拌制单位";
        this.lbl拌制单位.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmb拌制单位
        // 
        this.cmb拌制单位.BorderColor = System.Drawing.Color.Red;
        this.cmb拌制单位.Location = new System.Drawing.Point(275, 80);
        this.cmb拌制单位.Name = "cmb拌制单位";
        this.cmb拌制单位.Size = new System.Drawing.Size(100, 20);
        this.cmb拌制单位.TabIndex = 16;
        this.cmb拌制单位.ZrDescription = "拌制单位";
        this.cmb拌制单位.ZrEnumType = ZrEnumTypeEnum.枚举;
        this.cmb拌制单位.ZrField = "拌制单位";
        this.cmb拌制单位.ZrFieldLength = 10;
        this.cmb拌制单位.ZrFormat = "";
        this.cmb拌制单位.ZrIsNotNull = false;
        this.cmb拌制单位.ZrIsReadOnly = false;
        this.cmb拌制单位.ZrTable = "T_CHK_BetonPress";
        this.cmb拌制单位.ZrVerify = "";
        // 
        // lbl样品数量
        // 
        this.lbl样品数量.AutoSize = true;
        this.lbl样品数量.Location = new System.Drawing.Point(424, 85);
        this.lbl样品数量.Name = "lbl样品数量";
        this.lbl样品数量.Size = new System.Drawing.Size(53, 12);
        this.lbl样品数量.TabIndex = 17;
        this.lbl样品数量.Text = "样品数量";
        this.lbl样品数量.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txb样品数量
        // 
        this.txb样品数量.BorderColor = System.Drawing.Color.Red;
        this.txb样品数量.Location = new System.Drawing.Point(479, 79);
        this.txb样品数量.Name = "txb样品数量";
        this.txb样品数量.Size = new System.Drawing.Size(100, 21);
        this.txb样品数量.TabIndex = 18;
        this.txb样品数量.ZrDescription = "样品数量";
        this.txb样品数量.ZrEnumType = ZrEnumTypeEnum.无;
        this.txb样品数量.ZrField = "样品数量";
        this.txb样品数量.ZrFieldLength = 10;
        this.txb样品数量.ZrFormat = "";
        this.txb样品数量.ZrIsNotNull = false;
        this.txb样品数量.ZrIsReadOnly = false;
        this.txb样品数量.ZrShowLabelName = null;
        this.txb样品数量.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb样品数量.ZrTable = "T_CHK_BetonPress";
        this.txb样品数量.ZrVerify = "";
        // 
        // lbl取样员证号
        // 
        this.lbl取样员证号.AutoSize = true;
        this.lbl取样员证号.Location = new System.Drawing.Point(18, 113);
        this.lbl取样员证号.Name = "lbl取样员证号";
        this.lbl取样员证号.Size = new System.Drawing.Size(65, 12);
        this.lbl取样员证号.TabIndex = 19;
        this.lbl取样员证号.Text = "取样员证号";
        this.lbl取样员证号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txb取样员证号
        // 
        this.txb取样员证号.BorderColor = System.Drawing.Color.Red;
        this.txb取样员证号.Location = new System.Drawing.Point(89, 109);
        this.txb取样员证号.Name = "txb取样员证号";
        this.txb取样员证号.Size = new System.Drawing.Size(100, 21);
        this.txb取样员证号.TabIndex = 20;
        this.txb取样员证号.ZrDescription = "取样员证号";
        this.txb取样员证号.ZrEnumType = ZrEnumTypeEnum.无;
        this.txb取样员证号.ZrField = "取样员证号";
        this.txb取样员证号.ZrFieldLength = 30;
        this.txb取样员证号.ZrFormat = "";
        this.txb取样员证号.ZrIsNotNull = false;
        this.txb取样员证号.ZrIsReadOnly = false;
        this.txb取样员证号.ZrShowLabelName = null;
        this.txb取样员证号.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb取样员证号.ZrTable = "T_CHK_BetonPress";
        this.txb取样员证号.ZrVerify = "";
        // 
        // lbl取样员
        // 
        this.lbl取样员.AutoSize = true;
        this.lbl取样员.Location = new System.Drawing.Point(231, 113);
        this.lbl取样员.Name = "lbl取样员";
        this.lbl取样员.Size = new System.Drawing.Size(41, 12);
        this.lbl取样员.TabIndex = 21;
        this.lbl取样员.Text = "取样员";
        this.lbl取样员.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txb取样员
        // 
        this.txb取样员.BorderColor = System.Drawing.Color.Red;
        this.txb取样员.Location = new System.Drawing.Point(275, 109);
        this.txb取样员.Name = "txb取样员";
        this.txb取样员.Size = new System.Drawing.Size(100, 21);
        this.txb取样员.TabIndex = 22;
        this.txb取样员.ZrDescription = "取样员";
        this.txb取样员.ZrEnumType = ZrEnumTypeEnum.无;
        this.txb取样员.ZrField = "取样员";
        this.txb取样员.ZrFieldLength = 20;
        this.txb取样员.ZrFormat = "";
        this.txb取样员.ZrIsNotNull = false;
        this.txb取样员.ZrIsReadOnly = false;
        this.txb取样员.ZrShowLabelName = null;
        this.txb取样员.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb取样员.ZrTable = "T_CHK_BetonPress";
        this.txb取样员.ZrVerify = "";
        // 
        // lbl生产流水号
        // 
        this.lbl生产流水号.AutoSize = true;
        this.lbl生产流水号.Location = new System.Drawing.Point(412, 113);
        this.lbl生产流水号.Name = "lbl生产流水号";
        this.lbl生产流水号.Size = new System.Drawing.Size(65, 12);
        this.lbl生产流水号.TabIndex = 23;
        this.lbl生产流水号.Text = "生产流水号";
        this.lbl生产流水号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txb生产流水号
        // 
        this.txb生产流水号.BorderColor = System.Drawing.Color.Red;
        this.txb生产流水号.Location = new System.Drawing.Point(479, 109);
        this.txb生产流水号.Name = "txb生产流水号";
        this.txb生产流水号.Size = new System.Drawing.Size(100, 21);
        this.txb生产流水号.TabIndex = 24;
        this.txb生产流水号.ZrDescription = "生产流水号";
        this.txb生产流水号.ZrEnumType = ZrEnumTypeEnum.无;
        this.txb生产流水号.ZrField = "生产流水号";
        this.txb生产流水号.ZrFieldLength = 50;
        this.txb生产流水号.ZrFormat = "";
        this.txb生产流水号.ZrIsNotNull = false;
        this.txb生产流水号.ZrIsReadOnly = false;
        this.txb生产流水号.ZrShowLabelName = null;
        this.txb生产流水号.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb生产流水号.ZrTable = "T_CHK_BetonPress";
        this.txb生产流水号.ZrVerify = "";
        // 
        // lbl结构部位
        // 
        this.lbl结构部位.AutoSize = true;
        this.lbl结构部位.Location = new System.Drawing.Point(30, 142);
        this.lbl结构部位.Name = "lbl结构部位";
        this.lbl结构部位.Size = new System.Drawing.Size(53, 12);
        this.lbl结构部位.TabIndex = 25;
        this.lbl结构部位.Text = "结构部位";
        this.lbl结构部位.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txb结构部位
        // 
        this.txb结构部位.BorderColor = System.Drawing.Color.Red;
        this.txb结构部位.Location = new System.Drawing.Point(90, 138);
        this.txb结构部位.Name = "txb结构部位";
        this.txb结构部位.Size = new System.Drawing.Size(285, 21);
        this.txb结构部位.TabIndex = 26;
        this.txb结构部位.ZrDescription = "结构部位";
        this.txb结构部位.ZrEnumType = ZrEnumTypeEnum.无;
        this.txb结构部位.ZrField = "结构部位";
        this.txb结构部位.ZrFieldLength = 50;
        this.txb结构部位.ZrFormat = "";
        this.txb结构部位.ZrIsNotNull = false;
        this.txb结构部位.ZrIsReadOnly = false;
        this.txb结构部位.ZrShowLabelName = null;
        this.txb结构部位.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb结构部位.ZrTable = "T_CHK_BetonPress";
        this.txb结构部位.ZrVerify = "";
        // 
        // dtp成型日期
        // 
        this.dtp成型日期.BackDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
        this.dtp成型日期.CustomFormat = "yyyy-MM-dd";
        this.dtp成型日期.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtp成型日期.Location = new System.Drawing.Point(479, 48);
        this.dtp成型日期.Name = "dtp成型日期";
        this.dtp成型日期.Size = new System.Drawing.Size(100, 21);
        this.dtp成型日期.TabIndex = 27;
        this.dtp成型日期.ZrAlreadySet = false;
        this.dtp成型日期.ZrDescription = "成型日期";
        this.dtp成型日期.ZrDisplayModeOfEmpty = ZrDisplayModeOfEmptyEnum.显示当前系统时间;
        this.dtp成型日期.ZrField = "成型日期";
        this.dtp成型日期.ZrFormat = null;
        this.dtp成型日期.ZrTable = "T_CHK_BetonPress";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(447, 142);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(29, 12);
        this.label1.TabIndex = 54;
        this.label1.Text = "龄期";
        // 
        // txb龄期
        // 
        this.txb龄期.BorderColor = System.Drawing.Color.Red;
        this.txb龄期.Location = new System.Drawing.Point(479, 138);
        this.txb龄期.Name = "txb龄期";
        this.txb龄期.Size = new System.Drawing.Size(100, 21);
        this.txb龄期.TabIndex = 53;
        this.txb龄期.ZrDescription = "龄期";
        this.txb龄期.ZrEnumType = ZrEnumTypeEnum.实验室指定;
        this.txb龄期.ZrField = "龄期";
        this.txb龄期.ZrFieldLength = 10;
        this.txb龄期.ZrFormat = "";
        this.txb龄期.ZrIsNotNull = false;
        this.txb龄期.ZrIsReadOnly = false;
        this.txb龄期.ZrShowLabelName = null;
        this.txb龄期.ZrShowMode = ZrShowModeEnum.原文显示;
        this.txb龄期.ZrTable = "T_CHK_BetonPress";
        this.txb龄期.ZrVerify = "";
        // 
        // UcSampleInfo
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.Controls.Add(this.cmb养护方法);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.txb龄期);
        this.Controls.Add(this.dtp成型日期);
        this.Controls.Add(this.lbl强度等级);
        this.Controls.Add(this.txb强度等级);
        this.Controls.Add(this.lbl试件尺寸);
        this.Controls.Add(this.txb试件尺寸);
        this.Controls.Add(this.lbl配合比编号);
        this.Controls.Add(this.txb配合比编号);
        this.Controls.Add(this.lbl养护方法);
        this.Controls.Add(this.lbl养护地点);
        this.Controls.Add(this.cmb养护地点);
        this.Controls.Add(this.lbl成型日期);
        this.Controls.Add(this.lbl拌制方法);
        this.Controls.Add(this.cmb拌制方法);
        this.Controls.Add(this.lbl拌制单位);
        this.Controls.Add(this.cmb拌制单位);
        this.Controls.Add(this.lbl样品数量);
        this.Controls.Add(this.txb样品数量);
        this.Controls.Add(this.lbl取样员证号);
        this.Controls.Add(this.txb取样员证号);
        this.Controls.Add(this.lbl取样员);
        this.Controls.Add(this.txb取样员);
        this.Controls.Add(this.lbl生产流水号);
        this.Controls.Add(this.txb生产流水号);
        this.Controls.Add(this.lbl结构部位);
        this.Controls.Add(this.txb结构部位);
        this.Name = "UcSampleInfo";
        this.Size = new System.Drawing.Size(599, 171);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
