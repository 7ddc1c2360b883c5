/*
 * Computes concrete compressive-strength test results for three specimens from their dimensions
 * and failure loads, and derives a representative value, a percentage of design strength and a
 * test conclusion. Dimension edits, either typed in or parsed from the specimen size field, set
 * each area as length times width. Each area change, and each load change from automatic machine
 * data, recomputes all three strengths through BetonPressCalculate and then runs the rest of the
 * chain. Direct edits to a strength or to the required index recompute only the representative
 * value and what follows it. Shared state is the MPaCalculateMethod flag, the inherited
 * IsCalculateOpen gate, and the optional controls looked up in DictAllCustomCtrlItem under
 * "cmbCheckStandard", "txb试件尺寸" and "cmb养护方法".
 */
using System;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZrSystemSet;
using ZrCHKFormBase;
using BRARITOR.Base.CommonFunctions;
using ZrControl;
using System.Data;

namespace CHK_BetonPress
{
    /// <summary>
    /// Test-entry control with three specimen rows; the base class supplies the record context
    /// (OperationType, SampleID, DictAllCustomCtrlItem) that these handlers read.
    /// </summary>
    public class UcProcessInfo : CHKProessFormBase
    {
        public UcProcessInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set from configuration in AllDataInitialAddtionAfterOverride. When true, the standard
        /// specimen value is shown and filled in, and the design percentage is computed from it
        /// instead of from the representative value.
        /// </summary>
        bool MPaCalculateMethod = false;

        /// <summary>
        /// One calculator instance, used by every calculation path in this control.
        /// </summary>
        BetonPressCalculate betonPressCalculate = new BetonPressCalculate();

        /// <summary>
        /// Length and width focus loss recomputes that row's area. Load changes are tied to the
        /// same area handlers, so each new load recomputes the area and the full strength chain.
        /// Strength and requirement changes go only to the representative-value path.
        /// </summary>
        public override void SetCalculateEvent()
        {
            txb长度1.LostFocus += this.txb面积1_LostFocus;
            txb宽度1.LostFocus += this.txb面积1_LostFocus;

            txb长度2.LostFocus += this.txb面积2_LostFocus;
            txb宽度2.LostFocus += this.txb面积2_LostFocus;

            txb长度3.LostFocus += this.txb面积3_LostFocus;
            txb宽度3.LostFocus += this.txb面积3_LostFocus;

            // Height is not part of the area, so these events only reformat the heights.
            txb高度1.LostFocus += this.txb高度1_TextChanged;
            txb高度2.LostFocus += this.txb高度1_TextChanged;
            txb高度3.LostFocus += this.txb高度1_TextChanged;

            txb破坏荷载1.TextChanged += this.txb面积1_LostFocus;
            txb破坏荷载2.TextChanged += this.txb面积2_LostFocus;
            txb破坏荷载3.TextChanged += this.txb面积3_LostFocus;

            txb指标要求.TextChanged += this.txb代表值_LostFocus;
            txb抗压强度1.TextChanged += this.txb代表值_LostFocus;
            txb抗压强度2.TextChanged += this.txb代表值_LostFocus;
            txb抗压强度3.TextChanged += this.txb代表值_LostFocus;
        }

        /// <summary>
        /// Reformats all three height boxes no matter which one raised the event.
        /// </summary>
        private void txb高度1_TextChanged(object sender, EventArgs e)
        {
            RoundingOff.SetFormat(txb高度1);
            RoundingOff.SetFormat(txb高度2);
            RoundingOff.SetFormat(txb高度3);
        }

        public override void AllDataInitialAddtionAfterOverride()
        {
            // Only the exact text "是" enables the separate conversion; null, empty or any other
            // value leaves it off.
            string temp = GetValue.Get("混凝土抗压换算系数是否独立计算");
            MPaCalculateMethod = (string.IsNullOrEmpty(temp) || temp != "是") ? false : true;

            if (MPaCalculateMethod)
            {
                label标准试件值.Visible = true;
                txb标准试件值.Visible = true;
            }
            CheckItemResultChange(cmb检测结论, txb判定结果, tp强度检验, false);

            // When editing or copying a record whose first width is still empty, the dimensions
            // are filled from the specimen size text. Records that already hold widths keep their
            // stored dimensions.
            if (OperationType == OperationTypeEnum.修改 || OperationType == OperationTypeEnum.复制录入)
            {
                if (string.IsNullOrEmpty(txb宽度1.Text))
                {
                    NoticeValueChange();
                }
            }

            if (DictAllCustomCtrlItem.ContainsKey("cmbCheckStandard"))
            {
                // Run once right away so the formats match the standard loaded with the record,
                // and again on every later change of the standard.
                Ctrl_TextChanged(null, null);
                (DictAllCustomCtrlItem["cmbCheckStandard"].Ctrl as ZrDynamicComboBox).TextChanged +=
                    new EventHandler(Ctrl_TextChanged);
            }
            // Editing the specimen size re-parses it into all nine dimension boxes.
            if (DictAllCustomCtrlItem.ContainsKey("txb试件尺寸"))
            {
                (DictAllCustomCtrlItem["txb试件尺寸"].Ctrl as ZrDynamicTextBox).TextChanged += new EventHandler(UcProcessInfo_TextChanged);
            }
        }

        private void UcProcessInfo_TextChanged(object sender, EventArgs e)
        {
            NoticeValueChange();
        }

        /// <summary>
        /// Chooses the decimal format of all nine dimension boxes from the check standard: any text
        /// containing "2019" gives "0.1d", anything else gives "1d". RoundingOff then reapplies the
        /// new format to the current values.
        /// </summary>
        private void Ctrl_TextChanged(object sender, EventArgs e)
        {
            string temp = DictAllCustomCtrlItem["cmbCheckStandard"].Ctrl.Text;
            if (temp.Contains("2019"))
            {
                txb长度1.ZrFormat = "0.1d";
                txb长度2.ZrFormat = "0.1d";
                txb长度3.ZrFormat = "0.1d";
                txb宽度1.ZrFormat = "0.1d";
                txb宽度2.ZrFormat = "0.1d";
                txb宽度3.ZrFormat = "0.1d";
                txb高度1.ZrFormat = "0.1d";
                txb高度2.ZrFormat = "0.1d";
                txb高度3.ZrFormat = "0.1d";
            }
            else
            {
                txb长度1.ZrFormat = "1d";
                txb长度2.ZrFormat = "1d";
                txb长度3.ZrFormat = "1d";
                txb宽度1.ZrFormat = "1d";
                txb宽度2.ZrFormat = "1d";
                txb宽度3.ZrFormat = "1d";
                txb高度1.ZrFormat = "1d";
                txb高度2.ZrFormat = "1d";
                txb高度3.ZrFormat = "1d";
            }
            RoundingOff.SetFormat(txb长度1);
            RoundingOff.SetFormat(txb长度2);
            RoundingOff.SetFormat(txb长度3);
            RoundingOff.SetFormat(txb宽度1);
            RoundingOff.SetFormat(txb宽度2);
            RoundingOff.SetFormat(txb宽度3);
            RoundingOff.SetFormat(txb高度1);
            RoundingOff.SetFormat(txb高度2);
            RoundingOff.SetFormat(txb高度3);
        }

        /// <summary>
        /// Splits the specimen size text, written as three numbers joined by "×", into length,
        /// width and height. For example "150×150×150" gives 150 for each group.
        /// </summary>
        public override void NoticeValueChange()
        {
            if (DictAllCustomCtrlItem.ContainsKey("txb试件尺寸"))
            {
                string temp = DictAllCustomCtrlItem["txb试件尺寸"].Ctrl.Text;
                // Integer pattern; each group may be empty, so "××" still matches with three empty
                // values.
                string regStr = "^(\\d*)×(\\d*)×(\\d*)$";

                // Text containing ".0" switches to the decimal pattern, where each part must have
                // a decimal point, as in "100.0×100.0×100.0". Text that matches neither pattern
                // leaves the boxes untouched.
                if (temp.Contains(".0")) regStr = "^(\\d+\\.\\d+)?×(\\d+\\.\\d+)?×(\\d+\\.\\d+)?$";

                if (System.Text.RegularExpressions.Regex.IsMatch(temp, regStr))
                {
                    string changdu = System.Text.RegularExpressions.Regex.Match(temp, regStr).Groups[1].Value;
                    string kuandu = System.Text.RegularExpressions.Regex.Match(temp, regStr).Groups[2].Value;
                    string gaodu = System.Text.RegularExpressions.Regex.Match(temp, regStr).Groups[3].Value;
                    // The formats are set here as well as in Ctrl_TextChanged because the rounding
                    // below must use the current standard's format.
                    if (DictAllCustomCtrlItem.ContainsKey("cmbCheckStandard"))
                    {
                        string ss = DictAllCustomCtrlItem["cmbCheckStandard"].Ctrl.Text;
                        if (ss.Contains("2019"))
                        {
                            txb长度1.ZrFormat = "0.1d";
                            txb长度2.ZrFormat = "0.1d";
                            txb长度3.ZrFormat = "0.1d";
                            txb宽度1.ZrFormat = "0.1d";
                            txb宽度2.ZrFormat = "0.1d";
                            txb宽度3.ZrFormat = "0.1d";
                            txb高度1.ZrFormat = "0.1d";
                            txb高度2.ZrFormat = "0.1d";
                            txb高度3.ZrFormat = "0.1d";
                        }
                        else
                        {
                            txb长度1.ZrFormat = "1d";
                            txb长度2.ZrFormat = "1d";
                            txb长度3.ZrFormat = "1d";
                            txb宽度1.ZrFormat = "1d";
                            txb宽度2.ZrFormat = "1d";
                            txb宽度3.ZrFormat = "1d";
                            txb高度1.ZrFormat = "1d";
                            txb高度2.ZrFormat = "1d";
                            txb高度3.ZrFormat = "1d";
                        }

                    }
                    // The one parsed size is copied to all three specimens.
                    txb长度1.Text = changdu;
                    txb长度2.Text = changdu;
                    txb长度3.Text = changdu;
                    txb宽度1.Text = kuandu;
                    txb宽度2.Text = kuandu;
                    txb宽度3.Text = kuandu;
                    txb高度1.Text = gaodu;
                    txb高度2.Text = gaodu;
                    txb高度3.Text = gaodu;
                    RoundingOff.SetFormat(txb长度1);
                    RoundingOff.SetFormat(txb长度2);
                    RoundingOff.SetFormat(txb长度3);
                    RoundingOff.SetFormat(txb宽度1);
                    RoundingOff.SetFormat(txb宽度2);
                    RoundingOff.SetFormat(txb宽度3);
                    RoundingOff.SetFormat(txb高度1);
                    RoundingOff.SetFormat(txb高度2);
                    RoundingOff.SetFormat(txb高度3);
                    // Width is passed as the length argument here, but the area is a product, so
                    // the result is unchanged. For 150×150 the area is "22500".
                    CalculateIntensity(txb宽度1, txb长度1, txb面积1);
                    CalculateIntensity(txb宽度2, txb长度2, txb面积2);
                    CalculateIntensity(txb宽度3, txb长度3, txb面积3);
                }

            }

        }
        /// <summary>
        /// Loads failure loads from machine data for the current sample. Rows with SerialNo "1",
        /// "2" or "3" fill the matching load box; other serials are skipped, and a later row with
        /// the same serial overwrites an earlier one. Returns true whenever rows exist, even if no
        /// serial matched. A null or empty table returns false and changes nothing.
        /// </summary>
        public override bool SetAutoMachineData()
        {
            //读取自动数据
            DataTable dt = GetAutoMachineData(SampleID);
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string indexStr = BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["SerialNo"]);
                    string value = Extend.ObjectToString(dt.Rows[i]["DestoryValue"]);
                    if (indexStr == "1")
                    {
                        txb破坏荷载1.Text = value;
                    }
                    else if (indexStr == "2")
                    {
                        txb破坏荷载2.Text = value;
                    }
                    else if (indexStr == "3")
                    {
                        txb破坏荷载3.Text = value;
                    }
                }
                // Each load assignment above has already triggered a row recompute through its
                // TextChanged handler; this final pass uses all three loads together.
                CalculateDeputyValue();//根据读取的试模尺寸  算出标准
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Length and width are rounded first so the area is built from the values as displayed.
        /// </summary>
        private void txb面积1_LostFocus(object sender, EventArgs e)
        {
            RoundingOff.SetFormat(txb长度1);
            RoundingOff.SetFormat(txb宽度1);
            CalculateIntensity(txb长度1, txb宽度1, txb面积1);
        }

        private void txb面积2_LostFocus(object sender, EventArgs e)
        {
            RoundingOff.SetFormat(txb长度2);
            RoundingOff.SetFormat(txb宽度2);
            CalculateIntensity(txb长度2, txb宽度2, txb面积2);
        }

        private void txb面积3_LostFocus(object sender, EventArgs e)
        {
            RoundingOff.SetFormat(txb长度3);
            RoundingOff.SetFormat(txb宽度3);
            CalculateIntensity(txb长度3, txb宽度3, txb面积3);
        }

        private void txb代表值_LostFocus(object sender, EventArgs e)
        {
            Only_CalculateDeputyValue();
        }

        private void CalculateIntensity(TextBox txbLength, TextBox txbWidth, TextBox txbArea)
        {
            if (!string.IsNullOrEmpty(txbWidth.Text) && !string.IsNullOrEmpty(txbLength.Text))
                txbArea.Text = (Convert.ToDouble(txbWidth.Text) * Convert.ToDouble(txbLength.Text)).ToString();

            if (string.IsNullOrEmpty(txbArea.Text)) return;

            CalculateDeputyValue();
        }

        /// <summary>
        /// 根据通道1-3的值计算MPa,代表值
        /// </summary>
        private void CalculateDeputyValue()
        {
            // The inherited flag switches off every automatic calculation while it is false.
            if (!IsCalculateOpen) return;

            // Without a specimen size control, no strengths are computed at all.
            if (DictAllCustomCtrlItem.ContainsKey("txb试件尺寸"))
            {
                string temp = DictAllCustomCtrlItem["txb试件尺寸"].Ctrl.Text;
                // All three strengths use specimen 1's format; the designer sets the same "0.1d"
                // format on all three strength boxes.
                txb抗压强度1.Text = betonPressCalculate.MPaCalculate(temp, txb破坏荷载1.Text, txb面积1.Text, txb抗压强度1.ZrFormat, MPaCalculateMethod);
                txb抗压强度2.Text = betonPressCalculate.MPaCalculate(temp, txb破坏荷载2.Text, txb面积2.Text, txb抗压强度1.ZrFormat, MPaCalculateMethod);
                txb抗压强度3.Text = betonPressCalculate.MPaCalculate(temp, txb破坏荷载3.Text, txb面积3.Text, txb抗压强度1.ZrFormat, MPaCalculateMethod);

                txb代表值.Text = betonPressCalculate.DefaultValueCalculate(Convert.ToDouble(txb抗压强度1.Text), Convert.ToDouble(txb抗压强度2.Text), Convert.ToDouble(txb抗压强度3.Text));

                if (MPaCalculateMethod)
                {
                    txb标准试件值.Text = betonPressCalculate.StandardMpa(temp, txb代表值.Text, txb标准试件值.ZrFormat);
                }

                // The warning shows when specimen 1 has a strength but the representative value is
                // empty or zero.
                if (!string.IsNullOrEmpty(txb抗压强度1.Text) && (string.IsNullOrEmpty(txb代表值.Text) || Convert.ToDouble(txb代表值.Text) == 0))
                {
                    lbl代表值无效.Visible = true;
                }
                else
                {
                    lbl代表值无效.Visible = false;
                }

                // Rounding happens before the percentage so the percentage is based on the
                // displayed representative value.
                RoundingOff.SetFormat(txb代表值);
                if (MPaCalculateMethod)
                    txb达到设计百分比.Text = betonPressCalculate.TestResultCalculate(txb指标要求.Text, Convert.ToDouble(txb标准试件值.Text), txb达到设计百分比.ZrFormat);
                else
                    txb达到设计百分比.Text = betonPressCalculate.TestResultCalculate(txb指标要求.Text, Convert.ToDouble(txb代表值.Text), txb达到设计百分比.ZrFormat);
                // Always ends by refreshing the conclusion from the new percentage.
                CalculateTestResult();
            }
        }

        /// <summary>
        /// 仅计算代表值，不重新计算Mpa
        /// </summary>
        private void Only_CalculateDeputyValue()
        {
            // Same gate as the full path, but it starts from the strengths as they are instead of
            // recomputing them from loads and areas.
            if (!IsCalculateOpen) return;

            // If any strength is empty, the representative value is set to "0". When specimen 1
            // still has a value, that shows the invalid warning below.
            if (!string.IsNullOrEmpty(txb抗压强度1.Text) && !string.IsNullOrEmpty(txb抗压强度2.Text) && !string.IsNullOrEmpty(txb抗压强度3.Text))
            {
                txb代表值.Text = betonPressCalculate.DefaultValueCalculate(Convert.ToDouble(txb抗压强度1.Text), Convert.ToDouble(txb抗压强度2.Text), Convert.ToDouble(txb抗压强度3.Text));

            }
            else
                txb代表值.Text = "0";

            // The standard specimen value still needs the size text, so it is skipped when that
            // control is missing.
            if (MPaCalculateMethod)
            {
                if (DictAllCustomCtrlItem.ContainsKey("txb试件尺寸"))
                {
                    string temp = DictAllCustomCtrlItem["txb试件尺寸"].Ctrl.Text;
                    txb标准试件值.Text = betonPressCalculate.StandardMpa(temp, txb代表值.Text, txb标准试件值.ZrFormat);
                }
            }

            if (!string.IsNullOrEmpty(txb抗压强度1.Text) && (string.IsNullOrEmpty(txb代表值.Text) || Convert.ToDouble(txb代表值.Text) == 0))
            {
                lbl代表值无效.Visible = true;
            }
            else
            {
                lbl代表值无效.Visible = false;
            }

            RoundingOff.SetFormat(txb代表值);
            if (MPaCalculateMethod)
                txb达到设计百分比.Text = betonPressCalculate.TestResultCalculate(txb指标要求.Text, Convert.ToDouble(txb标准试件值.Text), txb达到设计百分比.ZrFormat);
            else
                txb达到设计百分比.Text = betonPressCalculate.TestResultCalculate(txb指标要求.Text, Convert.ToDouble(txb代表值.Text), txb达到设计百分比.ZrFormat);
            CalculateTestResult();
        }

        /// <summary>
        /// The conclusion is set only when a curing method control exists. An empty or "0"
        /// percentage clears it; otherwise GetResult derives it from the curing method and the
        /// percentage text. CreateConclusion runs in every case.
        /// </summary>
        private void CalculateTestResult()
        {
            if (DictAllCustomCtrlItem.ContainsKey("cmb养护方法"))
            {
                string yanghufangshi = DictAllCustomCtrlItem["cmb养护方法"].Ctrl.Text;
                if (txb达到设计百分比.Text == "" || txb达到设计百分比.Text == "0")
                {
                    cmb检测结论.Text = "";
                }
                else
                {
                    cmb检测结论.Text = betonPressCalculate.GetResult(yanghufangshi, txb达到设计百分比.Text);
                }
            }
            CreateConclusion();
        }


        #region 组件设计器生成代码

        /// <summary>
        /// Container that owns the designer-created components and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tcTest;
        private System.Windows.Forms.TabPage tp强度检验;
        private System.Windows.Forms.Label lbl指标要求MPa;
        private ZrDynamicTextBox txb指标要求;
        private System.Windows.Forms.Label lbl序号;
        private System.Windows.Forms.Label lbl平整度;
        private System.Windows.Forms.Label lbl垂直度;
        private System.Windows.Forms.Label lbl长度mm;
        private System.Windows.Forms.Label lbl宽度mm;
        private System.Windows.Forms.Label lbl高度mm;
        private System.Windows.Forms.Label lbl面积mm;
        private System.Windows.Forms.Label lbl破坏荷载kN;
        private System.Windows.Forms.Label lbl抗压强度MPa;
        private System.Windows.Forms.Label lbl1;
        private ZrDynamicTextBox txb平整度1;
        private ZrDynamicTextBox txb垂直度1;
        private ZrDynamicTextBox txb长度1;
        private ZrDynamicTextBox txb宽度1;
        private ZrDynamicTextBox txb高度1;
        private ZrDynamicTextBox txb面积1;
        private ZrDynamicTextBox txb破坏荷载1;
        private ZrDynamicTextBox txb抗压强度1;
        private System.Windows.Forms.Label lbl2;
        private ZrDynamicTextBox txb平整度2;
        private ZrDynamicTextBox txb垂直度2;
        private ZrDynamicTextBox txb长度2;
        private ZrDynamicTextBox txb宽度2;
        private ZrDynamicTextBox txb高度2;
        private ZrDynamicTextBox txb面积2;
        private ZrDynamicTextBox txb破坏荷载2;
        private ZrDynamicTextBox txb抗压强度2;
        private System.Windows.Forms.Label lbl3;
        private ZrDynamicTextBox txb平整度3;
        private ZrDynamicTextBox txb垂直度3;
        private ZrDynamicTextBox txb长度3;
        private ZrDynamicTextBox txb宽度3;
        private ZrDynamicTextBox txb高度3;
        private ZrDynamicTextBox txb面积3;
        private ZrDynamicTextBox txb破坏荷载3;
        private ZrDynamicTextBox txb抗压强度3;
        private System.Windows.Forms.Label lbl达到设计强度;
        private ZrDynamicTextBox txb达到设计百分比;
        private System.Windows.Forms.Label lbl代表值MPa;
        private ZrDynamicTextBox txb代表值;
        private System.Windows.Forms.Label lbl检测结论;
        private ZrDynamicComboBox cmb检测结论;
        private System.Windows.Forms.Label lbl判定结果;
        private ZrDynamicTextBox txb判定结果;
        private System.Windows.Forms.Label lbl代表值无效;
        private System.Windows.Forms.Label label标准试件值;
        private ZrDynamicTextBox txb标准试件值;

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region 组件设计器生成代码

		/// <summary>
		/// Builds the layout. Every data box is bound to table T_CHK_BetonPress by its ZrField. The
		/// area, load, strength, representative and percentage boxes are read-only because they are
		/// filled by code. The standard specimen label and box start hidden until
		/// MPaCalculateMethod shows them.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcTest = new System.Windows.Forms.TabControl();
            this.tp强度检验 = new System.Windows.Forms.TabPage();
            this.label标准试件值 = new System.Windows.Forms.Label();
            this.txb标准试件值 = new ZrControl.ZrDynamicTextBox(this.components);
            this.lbl代表值无效 = new System.Windows.Forms.Label();
            this.lbl指标要求MPa = new System.Windows.Forms.Label();
            this.txb指标要求 = new ZrControl.ZrDynamicTextBox(this.components);
            this.lbl序号 = new System.Windows.Forms.Label();
            this.lbl平整度 = new System.Windows.Forms.Label();
            this.lbl垂直度 = new System.Windows.Forms.Label();
            this.lbl长度mm = new System.Windows.Forms.Label();
            this.lbl宽度mm = new System.Windows.Forms.Label();
            this.lbl高度mm = new System.Windows.Forms.Label();
            this.lbl面积mm = new System.Windows.Forms.Label();
            this.lbl破坏荷载kN = new System.Windows.Forms.Label();
            this.lbl抗压强度MPa = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.txb平整度1 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb垂直度1 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb长度1 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb宽度1 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb高度1 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb面积1 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb破坏荷载1 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb抗压强度1 = new ZrControl.ZrDynamicTextBox(this.components);
            this.lbl2 = new System.Windows.Forms.Label();
            this.txb平整度2 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb垂直度2 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb长度2 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb宽度2 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb高度2 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb面积2 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb破坏荷载2 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb抗压强度2 = new ZrControl.ZrDynamicTextBox(this.components);
            this.lbl3 = new System.Windows.Forms.Label();
            this.txb平整度3 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb垂直度3 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb长度3 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb宽度3 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb高度3 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb面积3 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb破坏荷载3 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb抗压强度3 = new ZrControl.ZrDynamicTextBox(this.components);
            this.lbl达到设计强度 = new System.Windows.Forms.Label();
            this.txb达到设计百分比 = new ZrControl.ZrDynamicTextBox(this.components);
            this.lbl代表值MPa = new System.Windows.Forms.Label();
            this.txb代表值 = new ZrControl.ZrDynamicTextBox(this.components);
            this.lbl检测结论 = new System.Windows.Forms.Label();
            this.cmb检测结论 = new ZrControl.ZrDynamicComboBox(this.components);
            this.lbl判定结果 = new System.Windows.Forms.Label();
            this.txb判定结果 = new ZrControl.ZrDynamicTextBox(this.components);
            this.tcTest.SuspendLayout();
            this.tp强度检验.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcTest
            // 
            this.tcTest.Controls.Add(this.tp强度检验);
            this.tcTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTest.Location = new System.Drawing.Point(0, 0);
            this.tcTest.Name = "tcTest";
            this.tcTest.SelectedIndex = 0;
            this.tcTest.Size = new System.Drawing.Size(956, 362);
            this.tcTest.TabIndex = 0;
            // 
            // tp强度检验
            // 
            this.tp强度检验.Controls.Add(this.label标准试件值);
            this.tp强度检验.Controls.Add(this.txb标准试件值);
            this.tp强度检验.Controls.Add(this.lbl代表值无效);
            this.tp强度检验.Controls.Add(this.lbl指标要求MPa);
            this.tp强度检验.Controls.Add(this.txb指标要求);
            this.tp强度检验.Controls.Add(this.lbl序号);
            this.tp强度检验.Controls.Add(this.lbl平整度);
            this.tp强度检验.Controls.Add(this.lbl垂直度);
            this.tp强度检验.Controls.Add(this.lbl长度mm);
            this.tp强度检验.Controls.Add(this.lbl宽度mm);
            this.tp强度检验.Controls.Add(this.lbl高度mm);
            this.tp强度检验.Controls.Add(this.lbl面积mm);
            this.tp强度检验.Controls.Add(this.lbl破坏荷载kN);
            this.tp强度检验.Controls.Add(this.lbl抗压强度MPa);
            this.tp强度检验.Controls.Add(this.lbl1);
            this.tp强度检验.Controls.Add(this.txb平整度1);
            this.tp强度检验.Controls.Add(this.txb垂直度1);
            this.tp强度检验.Controls.Add(this.txb长度1);
            this.tp强度检验.Controls.Add(this.txb宽度1);
            this.tp强度检验.Controls.Add(this.txb高度1);
            this.tp强度检验.Controls.Add(this.txb面积1);
            this.tp强度检验.Controls.Add(this.txb破坏荷载1);
            this.tp强度检验.Controls.Add(this.txb抗压强度1);
            this.tp强度检验.Controls.Add(this.lbl2);
            this.tp强度检验.Controls.Add(this.txb平整度2);
            this.tp强度检验.Controls.Add(this.txb垂直度2);
            this.tp强度检验.Controls.Add(this.txb长度2);
            this.tp强度检验.Controls.Add(this.txb宽度2);
            this.tp强度检验.Controls.Add(this.txb高度2);
            this.tp强度检验.Controls.Add(this.txb面积2);
            this.tp强度检验.Controls.Add(this.txb破坏荷载2);
            this.tp强度检验.Controls.Add(this.txb抗压强度2);
            this.tp强度检验.Controls.Add(this.lbl3);
            this.tp强度检验.Controls.Add(this.txb平整度3);
            this.tp强度检验.Controls.Add(this.txb垂直度3);
            this.tp强度检验.Controls.Add(this.txb长度3);
            this.tp强度检验.Controls.Add(this.txb宽度3);
            this.tp强度检验.Controls.Add(this.txb高度3);
            this.tp强度检验.Controls.Add(this.txb面积3);
            this.tp强度检验.Controls.Add(this.txb破坏荷载3);
            this.tp强度检验.Controls.Add(this.txb抗压强度3);
            this.tp强度检验.Controls.Add(this.lbl达到设计强度);
            this.tp强度检验.Controls.Add(this.txb达到设计百分比);
            this.tp强度检验.Controls.Add(this.lbl代表值MPa);
            this.tp强度检验.Controls.Add(this.txb代表值);
            this.tp强度检验.Controls.Add(this.lbl检测结论);
            this.tp强度检验.Controls.Add(this.cmb检测结论);
            this.tp强度检验.Controls.Add(this.lbl判定结果);
            this.tp强度检验.Controls.Add(this.txb判定结果);
            this.tp强度检验.Location = new System.Drawing.Point(4, 22);
            this.tp强度检验.Name = "tp强度检验";
            this.tp强度检验.Size = new System.Drawing.Size(948, 336);
            this.tp强度检验.TabIndex = 0;
            this.tp强度检验.Text = "强度检验";
            // 
            // label标准试件值
            // 
            this.label标准试件值.Location = new System.Drawing.Point(183, 196);
            this.label标准试件值.Name = "label标准试件值";
            this.label标准试件值.Size = new System.Drawing.Size(106, 16);
            this.label标准试件值.TabIndex = 51;
            this.label标准试件值.Text = "标准试件值";
            this.label标准试件值.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label标准试件值.Visible = false;
            // 
            // txb标准试件值
            // 
            this.txb标准试件值.BorderColor = System.Drawing.Color.Red;
            this.txb标准试件值.Location = new System.Drawing.Point(293, 192);
            this.txb标准试件值.Name = "txb标准试件值";
            this.txb标准试件值.ReadOnly = true;
            this.txb标准试件值.Size = new System.Drawing.Size(100, 21);
            this.txb标准试件值.TabIndex = 52;
            this.txb标准试件值.Visible = false;
            this.txb标准试件值.ZrDescription = "标准试件值";
            this.txb标准试件值.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb标准试件值.ZrExplain = null;
            this.txb标准试件值.ZrField = "标准试件值";
            this.txb标准试件值.ZrFieldLength = 10;
            this.txb标准试件值.ZrFormat = "0.1d";
            this.txb标准试件值.ZrIsNotNull = false;
            this.txb标准试件值.ZrIsReadOnly = true;
            this.txb标准试件值.ZrShowLabelName = null;
            this.txb标准试件值.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb标准试件值.ZrTable = "T_CHK_BetonPress";
            this.txb标准试件值.ZrVerify = "";
            // 
            // lbl代表值无效
            // 
            this.lbl代表值无效.AutoSize = true;
            this.lbl代表值无效.ForeColor = System.Drawing.Color.Red;
            this.lbl代表值无效.Location = new System.Drawing.Point(598, 195);
            this.lbl代表值无效.Name = "lbl代表值无效";
            this.lbl代表值无效.Size = new System.Drawing.Size(101, 12);
            this.lbl代表值无效.TabIndex = 50;
            this.lbl代表值无效.Text = "提示：代表值无效";
            this.lbl代表值无效.Visible = false;
            // 
            // lbl指标要求MPa
            // 
            this.lbl指标要求MPa.Location = new System.Drawing.Point(377, 33);
            this.lbl指标要求MPa.Name = "lbl指标要求MPa";
            this.lbl指标要求MPa.Size = new System.Drawing.Size(111, 16);
            this.lbl指标要求MPa.TabIndex = 1;
            this.lbl指标要求MPa.Text = "指标要求(MPa)";
            this.lbl指标要求MPa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txb指标要求
            // 
            this.txb指标要求.BorderColor = System.Drawing.Color.Red;
            this.txb指标要求.Location = new System.Drawing.Point(492, 28);
            this.txb指标要求.Name = "txb指标要求";
            this.txb指标要求.Size = new System.Drawing.Size(100, 21);
            this.txb指标要求.TabIndex = 2;
            this.txb指标要求.ZrDescription = "指标要求";
            this.txb指标要求.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb指标要求.ZrExplain = null;
            this.txb指标要求.ZrField = "指标要求";
            this.txb指标要求.ZrFieldLength = 10;
            this.txb指标要求.ZrFormat = "";
            this.txb指标要求.ZrIsNotNull = false;
            this.txb指标要求.ZrIsReadOnly = false;
            this.txb指标要求.ZrShowLabelName = null;
            this.txb指标要求.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb指标要求.ZrTable = "T_CHK_BetonPress";
            this.txb指标要求.ZrVerify = "";
            // 
            // lbl序号
            // 
            this.lbl序号.Location = new System.Drawing.Point(16, 65);
            this.lbl序号.Name = "lbl序号";
            this.lbl序号.Size = new System.Drawing.Size(39, 16);
            this.lbl序号.TabIndex = 3;
            this.lbl序号.Text = "序号";
            // 
            // lbl平整度
            // 
            this.lbl平整度.Location = new System.Drawing.Point(79, 65);
            this.lbl平整度.Name = "lbl平整度";
            this.lbl平整度.Size = new System.Drawing.Size(55, 16);
            this.lbl平整度.TabIndex = 4;
            this.lbl平整度.Text = "平整度";
            // 
            // lbl垂直度
            // 
            this.lbl垂直度.Location = new System.Drawing.Point(189, 65);
            this.lbl垂直度.Name = "lbl垂直度";
            this.lbl垂直度.Size = new System.Drawing.Size(55, 16);
            this.lbl垂直度.TabIndex = 5;
            this.lbl垂直度.Text = "垂直度";
            // 
            // lbl长度mm
            // 
            this.lbl长度mm.Location = new System.Drawing.Point(291, 65);
            this.lbl长度mm.Name = "lbl长度mm";
            this.lbl长度mm.Size = new System.Drawing.Size(71, 16);
            this.lbl长度mm.TabIndex = 6;
            this.lbl长度mm.Text = "长度(mm)";
            // 
            // lbl宽度mm
            // 
            this.lbl宽度mm.Location = new System.Drawing.Point(401, 65);
            this.lbl宽度mm.Name = "lbl宽度mm";
            this.lbl宽度mm.Size = new System.Drawing.Size(71, 16);
            this.lbl宽度mm.TabIndex = 7;
            this.lbl宽度mm.Text = "宽度(mm)";
            // 
            // lbl高度mm
            // 
            this.lbl高度mm.Location = new System.Drawing.Point(511, 65);
            this.lbl高度mm.Name = "lbl高度mm";
            this.lbl高度mm.Size = new System.Drawing.Size(71, 16);
            this.lbl高度mm.TabIndex = 8;
            this.lbl高度mm.Text = "高度(mm)";
            // 
            // lbl面积mm
            // 
            this.lbl面积mm.Location = new System.Drawing.Point(617, 65);
            this.lbl面积mm.Name = "lbl面积mm";
            this.lbl面积mm.Size = new System.Drawing.Size(79, 16);
            this.lbl面积mm.TabIndex = 9;
            this.lbl面积mm.Text = "面积(mm²)";
            // 
            // lbl破坏荷载kN
            // 
            this.lbl破坏荷载kN.Location = new System.Drawing.Point(715, 65);
            this.lbl破坏荷载kN.Name = "lbl破坏荷载kN";
            this.lbl破坏荷载kN.Size = new System.Drawing.Size(103, 16);
            this.lbl破坏荷载kN.TabIndex = 10;
            this.lbl破坏荷载kN.Text = "破坏荷载(kN)";
            // 
            // lbl抗压强度MPa
            // 
            this.lbl抗压强度MPa.Location = new System.Drawing.Point(822, 65);
            this.lbl抗压强度MPa.Name = "lbl抗压强度MPa";
            this.lbl抗压强度MPa.Size = new System.Drawing.Size(111, 16);
            this.lbl抗压强度MPa.TabIndex = 11;
            this.lbl抗压强度MPa.Text = "抗压强度(MPa)";
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(28, 97);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(15, 16);
            this.lbl1.TabIndex = 12;
            this.lbl1.Text = "1";
            // 
            // txb平整度1
            // 
            this.txb平整度1.BorderColor = System.Drawing.Color.Red;
            this.txb平整度1.Location = new System.Drawing.Point(52, 92);
            this.txb平整度1.Name = "txb平整度1";
            this.txb平整度1.Size = new System.Drawing.Size(100, 21);
            this.txb平整度1.TabIndex = 13;
            this.txb平整度1.ZrDescription = "平整度1";
            this.txb平整度1.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb平整度1.ZrExplain = null;
            this.txb平整度1.ZrField = "平整度1";
            this.txb平整度1.ZrFieldLength = 10;
            this.txb平整度1.ZrFormat = "";
            this.txb平整度1.ZrIsNotNull = false;
            this.txb平整度1.ZrIsReadOnly = false;
            this.txb平整度1.ZrShowLabelName = null;
            this.txb平整度1.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb平整度1.ZrTable = "T_CHK_BetonPress";
            this.txb平整度1.ZrVerify = "整数";
            // 
            // txb垂直度1
            // 
            this.txb垂直度1.BorderColor = System.Drawing.Color.Red;
            this.txb垂直度1.Location = new System.Drawing.Point(162, 92);
            this.txb垂直度1.Name = "txb垂直度1";
            this.txb垂直度1.Size = new System.Drawing.Size(100, 21);
            this.txb垂直度1.TabIndex = 14;
            this.txb垂直度1.ZrDescription = "垂直度1";
            this.txb垂直度1.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb垂直度1.ZrExplain = null;
            this.txb垂直度1.ZrField = "垂直度1";
            this.txb垂直度1.ZrFieldLength = 10;
            this.txb垂直度1.ZrFormat = "";
            this.txb垂直度1.ZrIsNotNull = false;
            this.txb垂直度1.ZrIsReadOnly = false;
            this.txb垂直度1.ZrShowLabelName = null;
            this.txb垂直度1.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb垂直度1.ZrTable = "T_CHK_BetonPress";
            this.txb垂直度1.ZrVerify = "整数";
            // 
            // txb长度1
            // 
            this.txb长度1.BorderColor = System.Drawing.Color.Red;
            this.txb长度1.Location = new System.Drawing.Point(272, 92);
            this.txb长度1.Name = "txb长度1";
            this.txb长度1.Size = new System.Drawing.Size(100, 21);
            this.txb长度1.TabIndex = 15;
            this.txb长度1.ZrDescription = "长度1";
            this.txb长度1.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb长度1.ZrExplain = null;
            this.txb长度1.ZrField = "长度1";
            this.txb长度1.ZrFieldLength = 10;
            this.txb长度1.ZrFormat = "";
            this.txb长度1.ZrIsNotNull = false;
            this.txb长度1.ZrIsReadOnly = false;
            this.txb长度1.ZrShowLabelName = null;
            this.txb长度1.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb长度1.ZrTable = "T_CHK_BetonPress";
            this.txb长度1.ZrVerify = "小数";
            // 
            // txb宽度1
            // 
            this.txb宽度1.BorderColor = System.Drawing.Color.Red;
            this.txb宽度1.Location = new System.Drawing.Point(382, 92);
            this.txb宽度1.Name = "txb宽度1";
            this.txb宽度1.Size = new System.Drawing.Size(100, 21);
            this.txb宽度1.TabIndex = 16;
            this.txb宽度1.ZrDescription = "宽度1";
            this.txb宽度1.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb宽度1.ZrExplain = null;
            this.txb宽度1.ZrField = "宽度1";
            this.txb宽度1.ZrFieldLength = 10;
            this.txb宽度1.ZrFormat = "";
            this.txb宽度1.ZrIsNotNull = false;
            this.txb宽度1.ZrIsReadOnly = false;
            this.txb宽度1.ZrShowLabelName = null;
            this.txb宽度1.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb宽度1.ZrTable = "T_CHK_BetonPress";
            this.txb宽度1.ZrVerify = "小数";
            // 
            // txb高度1
            // 
            this.txb高度1.BorderColor = System.Drawing.Color.Red;
            this.txb高度1.Location = new System.Drawing.Point(492, 92);
            this.txb高度1.Name = "txb高度1";
            this.txb高度1.Size = new System.Drawing.Size(100, 21);
            this.txb高度1.TabIndex = 17;
            this.txb高度1.ZrDescription = "高度1";
            this.txb高度1.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb高度1.ZrExplain = null;
            this.txb高度1.ZrField = "高度1";
            this.txb高度1.ZrFieldLength = 10;
            this.txb高度1.ZrFormat = "";
            this.txb高度1.ZrIsNotNull = false;
            this.txb高度1.ZrIsReadOnly = false;
            this.txb高度1.ZrShowLabelName = null;
            this.txb高度1.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb高度1.ZrTable = "T_CHK_BetonPress";
            this.txb高度1.ZrVerify = "小数";
            // 
            // txb面积1
            // 
            this.txb面积1.BorderColor = System.Drawing.Color.Red;
            this.txb面积1.Location = new System.Drawing.Point(602, 92);
            this.txb面积1.Name = "txb面积1";
            this.txb面积1.ReadOnly = true;
            this.txb面积1.Size = new System.Drawing.Size(100, 21);
            this.txb面积1.TabIndex = 18;
            this.txb面积1.ZrDescription = "面积1";
            this.txb面积1.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb面积1.ZrExplain = null;
            this.txb面积1.ZrField = "面积1";
            this.txb面积1.ZrFieldLength = 10;
            this.txb面积1.ZrFormat = "";
            this.txb面积1.ZrIsNotNull = false;
            this.txb面积1.ZrIsReadOnly = true;
            this.txb面积1.ZrShowLabelName = null;
            this.txb面积1.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb面积1.ZrTable = "T_CHK_BetonPress";
            this.txb面积1.ZrVerify = "";
            // 
            // txb破坏荷载1
            // 
            this.txb破坏荷载1.BorderColor = System.Drawing.Color.Red;
            this.txb破坏荷载1.Location = new System.Drawing.Point(712, 92);
            this.txb破坏荷载1.Name = "txb破坏荷载1";
            this.txb破坏荷载1.ReadOnly = true;
            this.txb破坏荷载1.Size = new System.Drawing.Size(100, 21);
            this.txb破坏荷载1.TabIndex = 19;
            this.txb破坏荷载1.ZrDescription = "破坏荷载1";
            this.txb破坏荷载1.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb破坏荷载1.ZrExplain = null;
            this.txb破坏荷载1.ZrField = "破坏荷载1";
            this.txb破坏荷载1.ZrFieldLength = 10;
            this.txb破坏荷载1.ZrFormat = "0.1d";
            this.txb破坏荷载1.ZrIsNotNull = false;
            this.txb破坏荷载1.ZrIsReadOnly = true;
            this.txb破坏荷载1.ZrShowLabelName = null;
            this.txb破坏荷载1.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb破坏荷载1.ZrTable = "T_CHK_BetonPress";
            this.txb破坏荷载1.ZrVerify = "";
            // 
            // txb抗压强度1
            // 
            this.txb抗压强度1.BorderColor = System.Drawing.Color.Red;
            this.txb抗压强度1.Location = new System.Drawing.Point(822, 92);
            this.txb抗压强度1.Name = "txb抗压强度1";
            this.txb抗压强度1.ReadOnly = true;
            this.txb抗压强度1.Size = new System.Drawing.Size(100, 21);
            this.txb抗压强度1.TabIndex = 20;
            this.txb抗压强度1.ZrDescription = "抗压强度1";
            this.txb抗压强度1.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb抗压强度1.ZrExplain = null;
            this.txb抗压强度1.ZrField = "抗压强度1";
            this.txb抗压强度1.ZrFieldLength = 10;
            this.txb抗压强度1.ZrFormat = "0.1d";
            this.txb抗压强度1.ZrIsNotNull = false;
            this.txb抗压强度1.ZrIsReadOnly = true;
            this.txb抗压强度1.ZrShowLabelName = null;
            this.txb抗压强度1.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb抗压强度1.ZrTable = "T_CHK_BetonPress";
            this.txb抗压强度1.ZrVerify = "";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(28, 129);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(15, 16);
            this.lbl2.TabIndex = 21;
            this.lbl2.Text = "2";
            // 
            // txb平整度2
            // 
            this.txb平整度2.BorderColor = System.Drawing.Color.Red;
            this.txb平整度2.Location = new System.Drawing.Point(52, 124);
            this.txb平整度2.Name = "txb平整度2";
            this.txb平整度2.Size = new System.Drawing.Size(100, 21);
            this.txb平整度2.TabIndex = 22;
            this.txb平整度2.ZrDescription = "平整度2";
            this.txb平整度2.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb平整度2.ZrExplain = null;
            this.txb平整度2.ZrField = "平整度2";
            this.txb平整度2.ZrFieldLength = 10;
            this.txb平整度2.ZrFormat = "";
            this.txb平整度2.ZrIsNotNull = false;
            this.txb平整度2.ZrIsReadOnly = false;
            this.txb平整度2.ZrShowLabelName = null;
            this.txb平整度2.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb平整度2.ZrTable = "T_CHK_BetonPress";
            this.txb平整度2.ZrVerify = "整数";
            // 
            // txb垂直度2
            // 
            this.txb垂直度2.BorderColor = System.Drawing.Color.Red;
            this.txb垂直度2.Location = new System.Drawing.Point(162, 124);
            this.txb垂直度2.Name = "txb垂直度2";
            this.txb垂直度2.Size = new System.Drawing.Size(100, 21);
            this.txb垂直度2.TabIndex = 23;
            this.txb垂直度2.ZrDescription = "垂直度2";
            this.txb垂直度2.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb垂直度2.ZrExplain = null;
            this.txb垂直度2.ZrField = "垂直度2";
            this.txb垂直度2.ZrFieldLength = 10;
            this.txb垂直度2.ZrFormat = "";
            this.txb垂直度2.ZrIsNotNull = false;
            this.txb垂直度2.ZrIsReadOnly = false;
            this.txb垂直度2.ZrShowLabelName = null;
            this.txb垂直度2.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb垂直度2.ZrTable = "T_CHK_BetonPress";
            this.txb垂直度2.ZrVerify = "整数";
            // 
            // txb长度2
            // 
            this.txb长度2.BorderColor = System.Drawing.Color.Red;
            this.txb长度2.Location = new System.Drawing.Point(272, 124);
            this.txb长度2.Name = "txb长度2";
            this.txb长度2.Size = new System.Drawing.Size(100, 21);
            this.txb长度2.TabIndex = 24;
            this.txb长度2.ZrDescription = "长度2";
            this.txb长度2.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb长度2.ZrExplain = null;
            this.txb长度2.ZrField = "长度2";
            this.txb长度2.ZrFieldLength = 10;
            this.txb长度2.ZrFormat = "";
            this.txb长度2.ZrIsNotNull = false;
            this.txb长度2.ZrIsReadOnly = false;
            this.txb长度2.ZrShowLabelName = null;
            this.txb长度2.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb长度2.ZrTable = "T_CHK_BetonPress";
            this.txb长度2.ZrVerify = "小数";
            // 
            // txb宽度2
            // 
            this.txb宽度2.BorderColor = System.Drawing.Color.Red;
            this.txb宽度2.Location = new System.Drawing.Point(382, 124);
            this.txb宽度2.Name = "txb宽度2";
            this.txb宽度2.Size = new System.Drawing.Size(100, 21);
            this.txb宽度2.TabIndex = 25;
            this.txb宽度2.ZrDescription = "宽度2";
            this.txb宽度2.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb宽度2.ZrExplain = null;
            this.txb宽度2.ZrField = "宽度2";
            this.txb宽度2.ZrFieldLength = 10;
            this.txb宽度2.ZrFormat = "";
            this.txb宽度2.ZrIsNotNull = false;
            this.txb宽度2.ZrIsReadOnly = false;
            this.txb宽度2.ZrShowLabelName = null;
            this.txb宽度2.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb宽度2.ZrTable = "T_CHK_BetonPress";
            this.txb宽度2.ZrVerify = "小数";
            // 
            // txb高度2
            // 
            this.txb高度2.BorderColor = System.Drawing.Color.Red;
            this.txb高度2.Location = new System.Drawing.Point(492, 124);
            this.txb高度2.Name = "txb高度2";
            this.txb高度2.Size = new System.Drawing.Size(100, 21);
            this.txb高度2.TabIndex = 26;
            this.txb高度2.ZrDescription = "高度2";
            this.txb高度2.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb高度2.ZrExplain = null;
            this.txb高度2.ZrField = "高度2";
            this.txb高度2.ZrFieldLength = 10;
            this.txb高度2.ZrFormat = "";
            this.txb高度2.ZrIsNotNull = false;
            this.txb高度2.ZrIsReadOnly = false;
            this.txb高度2.ZrShowLabelName = null;
            this.txb高度2.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb高度2.ZrTable = "T_CHK_BetonPress";
            this.txb高度2.ZrVerify = "小数";
            // 
            // txb面积2
            // 
            this.txb面积2.BorderColor = System.Drawing.Color.Red;
            this.txb面积2.Location = new System.Drawing.Point(602, 124);
            this.txb面积2.Name = "txb面积2";
            this.txb面积2.ReadOnly = true;
            this.txb面积2.Size = new System.Drawing.Size(100, 21);
            this.txb面积2.TabIndex = 27;
            this.txb面积2.ZrDescription = "面积2";
            this.txb面积2.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb面积2.ZrExplain = null;
            this.txb面积2.ZrField = "面积2";
            this.txb面积2.ZrFieldLength = 10;
            this.txb面积2.ZrFormat = "";
            this.txb面积2.ZrIsNotNull = false;
            this.txb面积2.ZrIsReadOnly = true;
            this.txb面积2.ZrShowLabelName = null;
            this.txb面积2.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb面积2.ZrTable = "T_CHK_BetonPress";
            this.txb面积2.ZrVerify = "";
            // 
            // txb破坏荷载2
            // 
            this.txb破坏荷载2.BorderColor = System.Drawing.Color.Red;
            this.txb破坏荷载2.Location = new System.Drawing.Point(712, 124);
            this.txb破坏荷载2.Name = "txb破坏荷载2";
            this.txb破坏荷载2.ReadOnly = true;
            this.txb破坏荷载2.Size = new System.Drawing.Size(100, 21);
            this.txb破坏荷载2.TabIndex = 28;
            this.txb破坏荷载2.ZrDescription = "破坏荷载2";
            this.txb破坏荷载2.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb破坏荷载2.ZrExplain = null;
            this.txb破坏荷载2.ZrField = "破坏荷载2";
            this.txb破坏荷载2.ZrFieldLength = 10;
            this.txb破坏荷载2.ZrFormat = "0.1d";
            this.txb破坏荷载2.ZrIsNotNull = false;
            this.txb破坏荷载2.ZrIsReadOnly = true;
            this.txb破坏荷载2.ZrShowLabelName = null;
            this.txb破坏荷载2.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb破坏荷载2.ZrTable = "T_CHK_BetonPress";
            this.txb破坏荷载2.ZrVerify = "";
            // 
            // txb抗压强度2
            // 
            this.txb抗压强度2.BorderColor = System.Drawing.Color.Red;
            this.txb抗压强度2.Location = new System.Drawing.Point(822, 124);
            this.txb抗压强度2.Name = "txb抗压强度2";
            this.txb抗压强度2.ReadOnly = true;
            this.txb抗压强度2.Size = new System.Drawing.Size(100, 21);
            this.txb抗压强度2.TabIndex = 29;
            this.txb抗压强度2.ZrDescription = "抗压强度2";
            this.txb抗压强度2.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb抗压强度2.ZrExplain = null;
            this.txb抗压强度2.ZrField = "抗压强度2";
            this.txb抗压强度2.ZrFieldLength = 10;
            this.txb抗压强度2.ZrFormat = "0.1d";
            this.txb抗压强度2.ZrIsNotNull = false;
            this.txb抗压强度2.ZrIsReadOnly = true;
            this.txb抗压强度2.ZrShowLabelName = null;
            this.txb抗压强度2.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb抗压强度2.ZrTable = "T_CHK_BetonPress";
            this.txb抗压强度2.ZrVerify = "";
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(28, 161);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(15, 16);
            this.lbl3.TabIndex = 30;
            this.lbl3.Text = "3";
            // 
            // txb平整度3
            // 
            this.txb平整度3.BorderColor = System.Drawing.Color.Red;
            this.txb平整度3.Location = new System.Drawing.Point(52, 156);
            this.txb平整度3.Name = "txb平整度3";
            this.txb平整度3.Size = new System.Drawing.Size(100, 21);
            this.txb平整度3.TabIndex = 31;
            this.txb平整度3.ZrDescription = "平整度3";
            this.txb平整度3.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb平整度3.ZrExplain = null;
            this.txb平整度3.ZrField = "平整度3";
            this.txb平整度3.ZrFieldLength = 10;
            this.txb平整度3.ZrFormat = "";
            this.txb平整度3.ZrIsNotNull = false;
            this.txb平整度3.ZrIsReadOnly = false;
            this.txb平整度3.ZrShowLabelName = null;
            this.txb平整度3.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb平整度3.ZrTable = "T_CHK_BetonPress";
            this.txb平整度3.ZrVerify = "整数";
            // 
            // txb垂直度3
            // 
            this.txb垂直度3.BorderColor = System.Drawing.Color.Red;
            this.txb垂直度3.Location = new System.Drawing.Point(162, 156);
            this.txb垂直度3.Name = "txb垂直度3";
            this.txb垂直度3.Size = new System.Drawing.Size(100, 21);
            this.txb垂直度3.TabIndex = 32;
            this.txb垂直度3.ZrDescription = "垂直度3";
            this.txb垂直度3.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb垂直度3.ZrExplain = null;
            this.txb垂直度3.ZrField = "垂直度3";
            this.txb垂直度3.ZrFieldLength = 10;
            this.txb垂直度3.ZrFormat = "";
            this.txb垂直度3.ZrIsNotNull = false;
            this.txb垂直度3.ZrIsReadOnly = false;
            this.txb垂直度3.ZrShowLabelName = null;
            this.txb垂直度3.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb垂直度3.ZrTable = "T_CHK_BetonPress";
            this.txb垂直度3.ZrVerify = "整数";
            // 
            // txb长度3
            // 
            this.txb长度3.BorderColor = System.Drawing.Color.Red;
            this.txb长度3.Location = new System.Drawing.Point(272, 156);
            this.txb长度3.Name = "txb长度3";
            this.txb长度3.Size = new System.Drawing.Size(100, 21);
            this.txb长度3.TabIndex = 33;
            this.txb长度3.ZrDescription = "长度3";
            this.txb长度3.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb长度3.ZrExplain = null;
            this.txb长度3.ZrField = "长度3";
            this.txb长度3.ZrFieldLength = 10;
            this.txb长度3.ZrFormat = "";
            this.txb长度3.ZrIsNotNull = false;
            this.txb长度3.ZrIsReadOnly = false;
            this.txb长度3.ZrShowLabelName = null;
            this.txb长度3.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb长度3.ZrTable = "T_CHK_BetonPress";
            this.txb长度3.ZrVerify = "小数";
            // 
            // txb宽度3
            // 
            this.txb宽度3.BorderColor = System.Drawing.Color.Red;
            this.txb宽度3.Location = new System.Drawing.Point(382, 156);
            this.txb宽度3.Name = "txb宽度3";
            this.txb宽度3.Size = new System.Drawing.Size(100, 21);
            this.txb宽度3.TabIndex = 34;
            this.txb宽度3.ZrDescription = "宽度3";
            this.txb宽度3.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb宽度3.ZrExplain = null;
            this.txb宽度3.ZrField = "宽度3";
            this.txb宽度3.ZrFieldLength = 10;
            this.txb宽度3.ZrFormat = "";
            this.txb宽度3.ZrIsNotNull = false;
            this.txb宽度3.ZrIsReadOnly = false;
            this.txb宽度3.ZrShowLabelName = null;
            this.txb宽度3.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb宽度3.ZrTable = "T_CHK_BetonPress";
            this.txb宽度3.ZrVerify = "小数";
            // 
            // txb高度3
            // 
            this.txb高度3.BorderColor = System.Drawing.Color.Red;
            this.txb高度3.Location = new System.Drawing.Point(492, 156);
            this.txb高度3.Name = "txb高度3";
            this.txb高度3.Size = new System.Drawing.Size(100, 21);
            this.txb高度3.TabIndex = 35;
            this.txb高度3.ZrDescription = "高度3";
            this.txb高度3.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb高度3.ZrExplain = null;
            this.txb高度3.ZrField = "高度3";
            this.txb高度3.ZrFieldLength = 10;
            this.txb高度3.ZrFormat = "";
            this.txb高度3.ZrIsNotNull = false;
            this.txb高度3.ZrIsReadOnly = false;
            this.txb高度3.ZrShowLabelName = null;
            this.txb高度3.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb高度3.ZrTable = "T_CHK_BetonPress";
            this.txb高度3.ZrVerify = "小数";
            // 
            // txb面积3
            // 
            this.txb面积3.BorderColor = System.Drawing.Color.Red;
            this.txb面积3.Location = new System.Drawing.Point(602, 156);
            this.txb面积3.Name = "txb面积3";
            this.txb面积3.ReadOnly = true;
            this.txb面积3.Size = new System.Drawing.Size(100, 21);
            this.txb面积3.TabIndex = 36;
            this.txb面积3.ZrDescription = "面积3";
            this.txb面积3.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb面积3.ZrExplain = null;
            this.txb面积3.ZrField = "面积3";
            this.txb面积3.ZrFieldLength = 10;
            this.txb面积3.ZrFormat = "";
            this.txb面积3.ZrIsNotNull = false;
            this.txb面积3.ZrIsReadOnly = true;
            this.txb面积3.ZrShowLabelName = null;
            this.txb面积3.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb面积3.ZrTable = "T_CHK_BetonPress";
            this.txb面积3.ZrVerify = "";
            // 
            // txb破坏荷载3
            // 
            this.txb破坏荷载3.BorderColor = System.Drawing.Color.Red;
            this.txb破坏荷载3.Location = new System.Drawing.Point(712, 156);
            this.txb破坏荷载3.Name = "txb破坏荷载3";
            this.txb破坏荷载3.ReadOnly = true;
            this.txb破坏荷载3.Size = new System.Drawing.Size(100, 21);
            this.txb破坏荷载3.TabIndex = 37;
            this.txb破坏荷载3.ZrDescription = "破坏荷载3";
            this.txb破坏荷载3.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb破坏荷载3.ZrExplain = null;
            this.txb破坏荷载3.ZrField = "破坏荷载3";
            this.txb破坏荷载3.ZrFieldLength = 10;
            this.txb破坏荷载3.ZrFormat = "0.1d";
            this.txb破坏荷载3.ZrIsNotNull = false;
            this.txb破坏荷载3.ZrIsReadOnly = true;
            this.txb破坏荷载3.ZrShowLabelName = null;
            this.txb破坏荷载3.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb破坏荷载3.ZrTable = "T_CHK_BetonPress";
            this.txb破坏荷载3.ZrVerify = "";
            // 
            // txb抗压强度3
            // 
            this.txb抗压强度3.BorderColor = System.Drawing.Color.Red;
            this.txb抗压强度3.Location = new System.Drawing.Point(822, 156);
            this.txb抗压强度3.Name = "txb抗压强度3";
            this.txb抗压强度3.ReadOnly = true;
            this.txb抗压强度3.Size = new System.Drawing.Size(100, 21);
            this.txb抗压强度3.TabIndex = 38;
            this.txb抗压强度3.ZrDescription = "抗压强度3";
            this.txb抗压强度3.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb抗压强度3.ZrExplain = null;
            this.txb抗压强度3.ZrField = "抗压强度3";
            this.txb抗压强度3.ZrFieldLength = 10;
            this.txb抗压强度3.ZrFormat = "0.1d";
            this.txb抗压强度3.ZrIsNotNull = false;
            this.txb抗压强度3.ZrIsReadOnly = true;
            this.txb抗压强度3.ZrShowLabelName = null;
            this.txb抗压强度3.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb抗压强度3.ZrTable = "T_CHK_BetonPress";
            this.txb抗压强度3.ZrVerify = "";
            // 
            // lbl达到设计强度
            // 
            this.lbl达到设计强度.Location = new System.Drawing.Point(361, 226);
            this.lbl达到设计强度.Name = "lbl达到设计强度";
            this.lbl达到设计强度.Size = new System.Drawing.Size(127, 16);
            this.lbl达到设计强度.TabIndex = 39;
            this.lbl达到设计强度.Text = "达到设计强度(%)";
            this.lbl达到设计强度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txb达到设计百分比
            // 
            this.txb达到设计百分比.BorderColor = System.Drawing.Color.Red;
            this.txb达到设计百分比.Location = new System.Drawing.Point(492, 221);
            this.txb达到设计百分比.Name = "txb达到设计百分比";
            this.txb达到设计百分比.ReadOnly = true;
            this.txb达到设计百分比.Size = new System.Drawing.Size(100, 21);
            this.txb达到设计百分比.TabIndex = 40;
            this.txb达到设计百分比.ZrDescription = "达到设计百分比";
            this.txb达到设计百分比.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb达到设计百分比.ZrExplain = null;
            this.txb达到设计百分比.ZrField = "达到设计百分比";
            this.txb达到设计百分比.ZrFieldLength = 10;
            this.txb达到设计百分比.ZrFormat = "1d";
            this.txb达到设计百分比.ZrIsNotNull = false;
            this.txb达到设计百分比.ZrIsReadOnly = true;
            this.txb达到设计百分比.ZrShowLabelName = null;
            this.txb达到设计百分比.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb达到设计百分比.ZrTable = "T_CHK_BetonPress";
            this.txb达到设计百分比.ZrVerify = "";
            // 
            // lbl代表值MPa
            // 
            this.lbl代表值MPa.Location = new System.Drawing.Point(393, 195);
            this.lbl代表值MPa.Name = "lbl代表值MPa";
            this.lbl代表值MPa.Size = new System.Drawing.Size(95, 16);
            this.lbl代表值MPa.TabIndex = 41;
            this.lbl代表值MPa.Text = "代表值(MPa)";
            this.lbl代表值MPa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txb代表值
            // 
            this.txb代表值.BorderColor = System.Drawing.Color.Red;
            this.txb代表值.Location = new System.Drawing.Point(492, 190);
            this.txb代表值.Name = "txb代表值";
            this.txb代表值.ReadOnly = true;
            this.txb代表值.Size = new System.Drawing.Size(100, 21);
            this.txb代表值.TabIndex = 42;
            this.txb代表值.ZrDescription = "代表值";
            this.txb代表值.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb代表值.ZrExplain = null;
            this.txb代表值.ZrField = "代表值";
            this.txb代表值.ZrFieldLength = 10;
            this.txb代表值.ZrFormat = "0.1d";
            this.txb代表值.ZrIsNotNull = false;
            this.txb代表值.ZrIsReadOnly = true;
            this.txb代表值.ZrShowLabelName = null;
            this.txb代表值.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb代表值.ZrTable = "T_CHK_BetonPress";
            this.txb代表值.ZrVerify = "";
            // 
            // lbl检测结论
            // 
            this.lbl检测结论.Location = new System.Drawing.Point(417, 257);
            this.lbl检测结论.Name = "lbl检测结论";
            this.lbl检测结论.Size = new System.Drawing.Size(71, 16);
            this.lbl检测结论.TabIndex = 43;
            this.lbl检测结论.Text = "检测结论";
            this.lbl检测结论.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb检测结论
            // 
            this.cmb检测结论.BorderColor = System.Drawing.Color.Red;
            this.cmb检测结论.Location = new System.Drawing.Point(492, 253);
            this.cmb检测结论.Name = "cmb检测结论";
            this.cmb检测结论.Size = new System.Drawing.Size(100, 20);
            this.cmb检测结论.TabIndex = 44;
            this.cmb检测结论.ZrDescription = "检测结论";
            this.cmb检测结论.ZrEnumType = ZrDynamicComboBoxEnumType.无;
            this.cmb检测结论.ZrExplain = null;
            this.cmb检测结论.ZrField = "检测结论";
            this.cmb检测结论.ZrFieldLength = 30;
            this.cmb检测结论.ZrFormat = "";
            this.cmb检测结论.ZrIsNotNull = false;
            this.cmb检测结论.ZrIsReadOnly = false;
            this.cmb检测结论.ZrTable = "T_CHK_BetonPress";
            this.cmb检测结论.ZrVerify = "";
            // 
            // lbl判定结果
            // 
            this.lbl判定结果.Location = new System.Drawing.Point(417, 289);
            this.lbl判定结果.Name = "lbl判定结果";
            this.lbl判定结果.Size = new System.Drawing.Size(71, 16);
            this.lbl判定结果.TabIndex = 45;
            this.lbl判定结果.Text = "判定结果";
            this.lbl判定结果.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txb判定结果
            // 
            this.txb判定结果.BorderColor = System.Drawing.Color.Red;
            this.txb判定结果.Location = new System.Drawing.Point(492, 284);
            this.txb判定结果.Name = "txb判定结果";
            this.txb判定结果.Size = new System.Drawing.Size(100, 21);
            this.txb判定结果.TabIndex = 46;
            this.txb判定结果.ZrDescription = "判定结果";
            this.txb判定结果.ZrEnumType = ZrDynamicTextBoxEnumType.无;
            this.txb判定结果.ZrExplain = null;
            this.txb判定结果.ZrField = "判定结果";
            this.txb判定结果.ZrFieldLength = 10;
            this.txb判定结果.ZrFormat = "";
            this.txb判定结果.ZrIsNotNull = false;
            this.txb判定结果.ZrIsReadOnly = false;
            this.txb判定结果.ZrShowLabelName = null;
            this.txb判定结果.ZrShowMode = ZrDynamicTextBoxShowMode.默认;
            this.txb判定结果.ZrTable = "T_CHK_BetonPress";
            this.txb判定结果.ZrVerify = "";
            // 
            // UcProcessInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tcTest);
            this.Name = "UcProcessInfo";
            this.Size = new System.Drawing.Size(956, 362);
            this.tcTest.ResumeLayout(false);
            this.tp强度检验.ResumeLayout(false);
            this.tp强度检验.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

		#endregion
	}
}
