/*
 * Maps the custom Zr input controls of a check form to and from CtrlItem metadata, and drives a
 * Rockwell hardness entry form. That form lays its sample controls out in pages and saves them
 * across a main table plus numbered overflow tables. SysWriteControlMap holds static helpers that
 * decide which controls take input, clear and set their values, toggle editability, and resolve
 * each control's table and field name. CHKProcessRockwellFormBase must first receive its controls
 * through RockwellInitial, which builds groups of up to five sample lines from the sample count
 * and page size and then loads saved values. Its listUcSample, dicAllTextBox and dicOldValues are
 * rebuilt together whenever a count box loses focus with changed text. SaveSqlAddition reads
 * dicAllTextBox to produce parameterized update, delete and insert statements, and creates any
 * missing tables at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZrControl;
using ZrWitnessManage;

namespace ZrCHKFormBase
{
    /// <summary>
    /// Static helpers with no state. Each method branches on the runtime type of the control, and
    /// the first matching type check wins, so a control that is several of these types takes the
    /// earliest branch.
    /// </summary>
    public class SysWriteControlMap
    {
        /// <summary>
        ///  是否是写入数据的控件。
        /// </summary>
        /// <param name="Control"></param>
        /// <returns></returns>
        public static bool IsWirteControl(Object Control)
        {
            //常用录入控件。
            if (Control is ZrDynamicRichTextBox || Control is ZrDynamicTextBox || Control is ZrDynamicNumericUpDown
                || Control is ZrDynamicComboBox || Control is ZrDynamicCheckBox || Control is ZrDateTimePicker || Control is ZrPictureBox)
            {
                // The seven types listed are the ones GetOrigCtrlItem and SetControlInfo map. Any
                // other control, including plain WinForms inputs, returns false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 将控件的文本置空。
        /// </summary>
        /// <param name="Control"></param>
        /// <returns></returns>
        public static void ClearControlText(Control Control)
        {
            // Any TextBoxBase subclass is emptied, and combo boxes are emptied through their Text.
            // Check boxes, date pickers, picture boxes and any other control are left unchanged.
            if (Control is TextBoxBase)
            {
                TextBoxBase txbGroupCode = Control as TextBoxBase;
                txbGroupCode.Text = "";
            }
            else if (Control is ZrDynamicComboBox)
            {
                ZrDynamicComboBox cbbDiameter = Control as ZrDynamicComboBox;
                cbbDiameter.Text = "";
            }
            else if (Control is ZrDynamicNumericUpDown)
            {
                ZrDynamicNumericUpDown zdHardness = Control as ZrDynamicNumericUpDown;
                // The numeric control is reset to 1, not 0, so a cleared numeric field reads 1.
                zdHardness.Value = 1;
            }
        }

        /// <summary>
        /// 获取控件的entity的数据
        /// </summary>
        /// <returns></returns>
        public static CtrlItem GetOrigCtrlItem(Control Control, string CurrentFlow, string DefaultTableName, OperationTypeEnum OperationType)
        {
            // Properties the matching branch does not set keep whatever the CtrlItem constructor
            // gives them. For example, a check box never fills DataFormat, FieldLength,
            // ValidFormat, IsMust, EnumType or IsReadOnly.
            CtrlItem ctrlItem = new CtrlItem();
            if (Control is ZrDynamicRichTextBox)
            {
                ZrDynamicRichTextBox zdRTextBox = Control as ZrDynamicRichTextBox;
                // Field names pass through getDaysField, so outside 报告审核 a @Day placeholder is
                // replaced by CurrentFlow. TableOrder resolves a blank, "0" or single-digit
                // ZrTable against DefaultTableName.
                ctrlItem.FieldName = getDaysField(zdRTextBox.ZrField, CurrentFlow, OperationType);
                ctrlItem.DataFormat = zdRTextBox.ZrFormat;
                ctrlItem.FieldLength = zdRTextBox.ZrFieldLength;
                ctrlItem.FieldText = zdRTextBox.ZrDescription;
                ctrlItem.ValidFormat = zdRTextBox.ZrVerify;
                ctrlItem.IsMust = zdRTextBox.ZrIsNotNull;
                ctrlItem.EnumType = zdRTextBox.ZrEnumType;
                ctrlItem.IsReadOnly = zdRTextBox.ZrIsReadOnly;
                ctrlItem.TableOrder = getTableName(zdRTextBox.ZrTable, DefaultTableName);
            }
            else if (Control is ZrDynamicComboBox)
            {
                ZrDynamicComboBox zdComboBox = Control as ZrDynamicComboBox;
                ctrlItem.FieldName = getDaysField(zdComboBox.ZrField, CurrentFlow, OperationType);
                ctrlItem.DataFormat = zdComboBox.ZrFormat;
                ctrlItem.FieldLength = zdComboBox.ZrFieldLength;
                ctrlItem.FieldText = zdComboBox.ZrDescription;
                ctrlItem.ValidFormat = zdComboBox.ZrVerify;
                ctrlItem.IsMust = zdComboBox.ZrIsNotNull;
                ctrlItem.EnumType = zdComboBox.ZrEnumType;
                ctrlItem.IsReadOnly = zdComboBox.ZrIsReadOnly;
                ctrlItem.TableOrder = getTableName(zdComboBox.ZrTable, DefaultTableName);
            }
            else if (Control is ZrDynamicTextBox)
            {
                ZrDynamicTextBox zdTextBox = Control as ZrDynamicTextBox;
                ctrlItem.FieldName = getDaysField(zdTextBox.ZrField, CurrentFlow, OperationType);
                ctrlItem.DataFormat = zdTextBox.ZrFormat;
                ctrlItem.FieldLength = zdTextBox.ZrFieldLength;
                ctrlItem.FieldText = zdTextBox.ZrDescription;
                ctrlItem.ValidFormat = zdTextBox.ZrVerify;
                ctrlItem.IsMust = zdTextBox.ZrIsNotNull;
                ctrlItem.EnumType = zdTextBox.ZrEnumType;
                ctrlItem.IsReadOnly = zdTextBox.ZrIsReadOnly;
                ctrlItem.TableOrder = getTableName(zdTextBox.ZrTable, DefaultTableName);
            }
            else if (Control is ZrDynamicCheckBox)
            {
                ZrDynamicCheckBox zdCheckBox = Control as ZrDynamicCheckBox;
                ctrlItem.FieldName = getDaysField(zdCheckBox.ZrField, CurrentFlow, OperationType);
                ctrlItem.FieldText = zdCheckBox.ZrDescription;
                ctrlItem.TableOrder = getTableName(zdCheckBox.ZrTable, DefaultTableName);
            }
            else if (Control is ZrDateTimePicker)
            {
                ZrDateTimePicker zdDateTimePicker = Control as ZrDateTimePicker;
                ctrlItem.FieldName = getDaysField(zdDateTimePicker.ZrField, CurrentFlow, OperationType);
                ctrlItem.FieldText = zdDateTimePicker.ZrDescription;
                ctrlItem.TableOrder = getTableName(zdDateTimePicker.ZrTable, DefaultTableName);
                // The date picker's format comes from the standard CustomFormat property rather
                // than from a Zr property.
                ctrlItem.DataFormat = zdDateTimePicker.CustomFormat;
            }
            else if (Control is ZrDynamicNumericUpDown)
            {
                ZrDynamicNumericUpDown zdNumericUpDown = Control as ZrDynamicNumericUpDown;
                ctrlItem.FieldName = getDaysField(zdNumericUpDown.ZrField, CurrentFlow, OperationType);
                ctrlItem.FieldText = zdNumericUpDown.ZrDescription;
                ctrlItem.TableOrder = getTableName(zdNumericUpDown.ZrTable, DefaultTableName);
            }
            else if (Control is ZrPictureBox)
            {
                ZrPictureBox zdpic = Control as ZrPictureBox;
                ctrlItem.FieldName = getDaysField(zdpic.ZrField, CurrentFlow, OperationType);
                ctrlItem.FieldText = zdpic.ZrDescription;
                ctrlItem.IsMust = zdpic.ZrIsNotNull;
                ctrlItem.IsReadOnly = zdpic.ZrIsReadOnly;
                ctrlItem.TableOrder = getTableName(zdpic.ZrTable, DefaultTableName);
            }
            // Name and TabIndex are taken for every control. A control that matches none of the
            // branches therefore yields a CtrlItem with only these two values plus defaults.
            ctrlItem.ControlName = Control.Name;
            ctrlItem.TabIndex = Control.TabIndex;
            return ctrlItem;
        }

        /// <summary>
        /// 设置控件的自定义属性值
        /// </summary>
        /// <returns></returns>
        public static void SetControlInfo(Control control, CtrlItem ctrlItem)
        {
            // TabIndex is nullable in CtrlItem; without a value the control keeps its current tab
            // order. Metadata is written back without translation. So when the item came from
            // GetOrigCtrlItem, ZrTable receives the already resolved table name and ZrField the
            // name with @Day already replaced.
            if (ctrlItem.TabIndex.HasValue) control.TabIndex = ctrlItem.TabIndex.Value;
            if (control is ZrDynamicRichTextBox)
            {
                ZrDynamicRichTextBox zdRTextBox = control as ZrDynamicRichTextBox;
                zdRTextBox.ZrIsNotNull = ctrlItem.IsMust;
                zdRTextBox.ZrFieldLength = ctrlItem.FieldLength;
                zdRTextBox.ZrFormat = ctrlItem.DataFormat;
                zdRTextBox.ZrIsReadOnly = ctrlItem.IsReadOnly;
                zdRTextBox.ZrTable = ctrlItem.TableOrder;
                zdRTextBox.ZrVerify = ctrlItem.ValidFormat;
                zdRTextBox.ZrEnumType = ctrlItem.EnumType;
                zdRTextBox.ZrField = ctrlItem.FieldName;
                zdRTextBox.ZrDescription = ctrlItem.FieldText;
            }
            else if (control is ZrDynamicComboBox)
            {
                ZrDynamicComboBox zdComboBox = control as ZrDynamicComboBox;
                zdComboBox.ZrIsNotNull = ctrlItem.IsMust;
                zdComboBox.ZrFieldLength = ctrlItem.FieldLength;
                zdComboBox.ZrFormat = ctrlItem.DataFormat;
                zdComboBox.ZrIsReadOnly = ctrlItem.IsReadOnly;
                zdComboBox.ZrTable = ctrlItem.TableOrder;
                zdComboBox.ZrVerify = ctrlItem.ValidFormat;
                zdComboBox.ZrEnumType = ctrlItem.EnumType;
                zdComboBox.ZrField = ctrlItem.FieldName;
                zdComboBox.ZrDescription = ctrlItem.FieldText;
            }
            else if (control is ZrDynamicTextBox)
            {
                ZrDynamicTextBox zdTextBox = control as ZrDynamicTextBox;
                zdTextBox.ZrIsNotNull = ctrlItem.IsMust;
                zdTextBox.ZrFieldLength = ctrlItem.FieldLength;
                zdTextBox.ZrFormat = ctrlItem.DataFormat;
                zdTextBox.ZrIsReadOnly = ctrlItem.IsReadOnly;
                zdTextBox.ZrTable = ctrlItem.TableOrder;
                zdTextBox.ZrVerify = ctrlItem.ValidFormat;
                zdTextBox.ZrEnumType = ctrlItem.EnumType;
                zdTextBox.ZrField = ctrlItem.FieldName;
                zdTextBox.ZrDescription = ctrlItem.FieldText;
            }
            else if (control is ZrDateTimePicker)
            {
                ZrDateTimePicker zdDateTimePicker = control as ZrDateTimePicker;
                zdDateTimePicker.ZrTable = ctrlItem.TableOrder;
                zdDateTimePicker.ZrField = ctrlItem.FieldName;
                zdDateTimePicker.ZrDescription = ctrlItem.FieldText;
                // DataFormat is written to ZrFormat here, while GetOrigCtrlItem reads the date
                // picker's format from CustomFormat.
                zdDateTimePicker.ZrFormat = ctrlItem.DataFormat;
            }
            else if (control is ZrDynamicNumericUpDown)
            {
                ZrDynamicNumericUpDown zdNumericUpDown = control as ZrDynamicNumericUpDown;
                zdNumericUpDown.ZrTable = ctrlItem.TableOrder;
                zdNumericUpDown.ZrField = ctrlItem.FieldName;
                zdNumericUpDown.ZrDescription = ctrlItem.FieldText;
            }
            else if (control is ZrDynamicCheckBox)
            {
                ZrDynamicCheckBox zdCheckbox = control as ZrDynamicCheckBox;
                zdCheckbox.ZrTable = ctrlItem.TableOrder;
                zdCheckbox.ZrField = ctrlItem.FieldName;
                zdCheckbox.ZrDescription = ctrlItem.FieldText;
            }
            else if (control is ZrPictureBox)
            {
                ZrPictureBox zdpic = control as ZrPictureBox;
                zdpic.ZrIsNotNull = ctrlItem.IsMust;
                zdpic.ZrIsReadOnly = ctrlItem.IsReadOnly;
                zdpic.ZrTable = ctrlItem.TableOrder;
                zdpic.ZrField = ctrlItem.FieldName;
                zdpic.ZrDescription = ctrlItem.FieldText;
            }
        }

        /// <summary>
        /// 设置控件的文本值。
        /// </summary>
        /// <returns></returns>
        public static void SetCtrlValue(Control Control, string Value)
        {
            // Uses the same type dispatch as ClearControlText; controls of any other type ignore
            // the value.
            if (Control is TextBoxBase)
            {
                TextBoxBase txbGroupCode = Control as TextBoxBase;
                txbGroupCode.Text = Value;
            }
            else if (Control is ZrDynamicComboBox)
            {
                ZrDynamicComboBox cbbDiameter = Control as ZrDynamicComboBox;
                cbbDiameter.Text = Value;
            }
            else if (Control is ZrDynamicNumericUpDown)
            {
                ZrDynamicNumericUpDown zdHardness = Control as ZrDynamicNumericUpDown;
                // Convert.ToDecimal parses with the current culture. A null string gives 0, while
                // empty or non-numeric text throws FormatException.
                zdHardness.Value = Convert.ToDecimal(Value);
            }
        }

        /// <summary>
        /// 设置控件是否可写。
        /// </summary>
        /// <returns></returns>
        public static void SetCtrlReadOnly(Control Control, bool IsReadOnly)
        {
            ///ReadOnly 属性为 Boolean 值，指示文本是否为只读。 当此属性设置为 true 时，将无法在编辑框中输入和编辑文本
            if (Control is ZrDynamicTextBox)
            {
                ZrDynamicTextBox zrDynamicTextBox = Control as ZrDynamicTextBox;
                // A control flagged ZrIsReadOnly in its metadata is never touched, so this call
                // can neither unlock it nor change its state.
                if (!zrDynamicTextBox.ZrIsReadOnly)
                {
                    // Text boxes use ReadOnly, which blocks typing but keeps the control enabled,
                    // unlike the Enabled switch used for the combo box and the fallback branch.
                    zrDynamicTextBox.ReadOnly = IsReadOnly;
                }
            }
            else if (Control is ZrDynamicComboBox)
            {
                ZrDynamicComboBox cbbDiameter = Control as ZrDynamicComboBox;
                if (!cbbDiameter.ZrIsReadOnly)
                {
                    cbbDiameter.Enabled = !IsReadOnly;
                }
            }
            else if (Control is ZrDynamicRichTextBox)
            {
                ZrDynamicRichTextBox zdNumericUpDown = Control as ZrDynamicRichTextBox;
                if (!zdNumericUpDown.ZrIsReadOnly)
                {
                    zdNumericUpDown.ReadOnly = IsReadOnly;
                }
            }
            else
            {
                // Any control not matched above is switched through Enabled, with no ZrIsReadOnly
                // check.
                Control.Enabled = !IsReadOnly;
            }
        }

        /// <summary>
        /// 获取控件的数据所在的表。当zrTable为1、2、3、4、5、6则代表对应的章节为主表了，则将对应的数据保存到主表，否则创建数据表新表。
        /// </summary>
        /// <returns></returns>
        public static string getTableName(string ZrTable, string DefaultTableName)
        {
            // Example with DefaultTableName "T_X": null, "" or "0" gives "T_X", and "3" gives
            // "T_X3". "12" or "T_Other" fails the single-digit pattern and is returned as given.
            if (string.IsNullOrEmpty(ZrTable) || ZrTable == "0")
            {
                return DefaultTableName;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(ZrTable, @"^\d$"))
            {
                return DefaultTableName + ZrTable;
            }
            else
            {
                return ZrTable;
            }
        }

        /// <summary>
        /// Resolves a control's stored field name for the current step. Example: "Hard@Day" with
        /// CurrentFlow "2" becomes "Hard2", while in 报告审核 mode it stays "Hard@Day". A null or empty
        /// name gives "" in every mode.
        /// </summary>
        private static string getDaysField(string FieldName, string CurrentFlow, OperationTypeEnum OperationType)
        {
            if (string.IsNullOrEmpty(FieldName))
            {
                return "";
            }
            if (OperationType == OperationTypeEnum.报告审核)
            {
                return FieldName;
            }
            else
            {
                // Every occurrence of @Day is replaced, and the match is case-sensitive.
                return FieldName.Replace("@Day", CurrentFlow);
            }
        }
    }


    /// <summary>
    /// 洛氏硬度保存
    /// 由于要获取UcRockwellLabel，所以进行封装，需要输入的只有Label控件和采样控件的tabcontrol，再传一个每页数量的默认值
    /// </summary>
    public class CHKProcessRockwellFormBase : CHKProessFormBase
    {
        //构造函数
        public CHKProcessRockwellFormBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化洛氏硬度数量
        /// </summary>
        System.Collections.Generic.List<UcRockwellSample> listUcSample = new System.Collections.Generic.List<UcRockwellSample>();
        /// <summary>
        /// 所有lablel控件
        /// </summary>
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Control>> dicAllTextBox = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Control>>();
        /// <summary>
        /// 旧的硬度值
        /// </summary>
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> dicOldValues = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>();
        /// <summary>
        /// 默认每页数量
        /// </summary>
        int default每页数量 = 50;

        /// <summary>
        /// These controls are supplied by RockwellInitial and stay null until it runs, so the
        /// rebuild, load and save methods need that call first. listUcSample holds the sample
        /// groups in on-screen order. dicAllTextBox and dicOldValues hold the input controls and
        /// their texts per line key, with list positions matching listField.
        /// </summary>
        System.Windows.Forms.TextBox txb试样数量;
        System.Windows.Forms.ComboBox cmb每页数量;
        System.Windows.Forms.TabControl tcTest;
        /// <summary>
        /// ucLabelModel and ucSampleModel act as templates: each page gets copies from
        /// GetMyUcRockwellLabel and GetMyUcRockwellSample, placed at the template's Left and given
        /// its Size.
        /// </summary>
        UcRockwellLabel ucLabelModel;
        UcRockwellSample ucSampleModel;
        private string myTableName;
        /// <summary>
        /// 用于保存的表单创建单个表包含的试样数量
        /// </summary>
        private int perTableCount = 100;
        /// <summary>
        /// 实现保存的控件，该控件保存时在后面加上比如1，2以区分
        /// </summary>
        System.Collections.Generic.List<string> listField = new System.Collections.Generic.List<string>();
        /// <summary>
        /// These are the texts the current layout was built from. The LostFocus handlers rebuild
        /// only when the box text differs from them.
        /// </summary>
        private string old试样数量;
        private string old每页数量;
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 洛氏硬度初始化，第一个是试样数量，第二个是每页数量（默认值可以自己删掉），第三个是tabcontrol，第四个是label标签，第五个是lucsample，第六个寄存器名称，第七个默认每页数量
        /// </summary>
        /// <param name="_txb试样数量"></param>
        /// <param name="_cmb每页数量"></param>
        /// <param name="_tcTest"></param>
        /// <param name="_ucLabelModel"></param>
        /// <param name="_ucSampleModel"></param>
        /// <param name="_listField"></param>
        /// <param name="_default每页数量"></param>
        public void RockwellInitial(System.Windows.Forms.TextBox _txb试样数量, System.Windows.Forms.ComboBox _cmb每页数量, System.Windows.Forms.TabControl _tcTest, UcRockwellLabel _ucLabelModel, UcRockwellSample _ucSampleModel, System.Collections.Generic.List<string> _listField, int _default每页数量 = 50)
        {
            // The controls, field list and default page size are stored before anything else,
            // since every step below reads them.
            txb试样数量 = _txb试样数量;
            cmb每页数量 = _cmb每页数量;
            tcTest = _tcTest;
            ucLabelModel = _ucLabelModel;
            ucSampleModel = _ucSampleModel;
            default每页数量 = _default每页数量;
            listField = _listField;
            // The default page size is filled in only in 样品录入 mode and only when the page-size box
            // is empty; other modes keep the box as it is.
            if (OperationType == OperationTypeEnum.样品录入 && string.IsNullOrEmpty(cmb每页数量.Text))
            {
                setDefaultValue();
            }
            // Controls are built before getValue because getValue fills dicOldValues only for keys
            // already present in dicAllTextBox. On this first build listUcSample is still empty,
            // so there are no old values to carry over.
            createControlAndValue();
            getValue();
            // The texts are recorded after the build, so focus leaving an unchanged box does not
            // trigger a rebuild.
            old试样数量 = txb试样数量.Text;
            old每页数量 = cmb每页数量.Text;
            // LostFocus fires on every focus loss; the handlers compare the text against the
            // recorded values to skip needless rebuilds.
            txb试样数量.LostFocus += txb试样数量_LostFocus;
            cmb每页数量.LostFocus += cmb硬度_每页数量_LostFocus;
        }

        private void txb试样数量_LostFocus(object sender, EventArgs e)
        {
            // The recorded text is updated only after the rebuild, which has already carried the
            // entered values over by group position.
            if (old试样数量 != txb试样数量.Text)
            {
                createControlAndValue();
                old试样数量 = txb试样数量.Text;
            }
        }

        private void cmb硬度_每页数量_LostFocus(object sender, EventArgs e)
        {
            if (old每页数量 != cmb每页数量.Text)
            {
                createControlAndValue();
                old每页数量 = cmb每页数量.Text;
            }
        }

        /// <summary>
        /// Writes the default page size as text, which createControl later parses with
        /// int.TryParse.
        /// </summary>
        private void setDefaultValue()
        {
            cmb每页数量.Text = default每页数量.ToString();
        }
        /// <summary>
        /// Loads the saved values for SampleID from the tables listed for ZrCode and copies them
        /// into the current input controls. GetTableName throws when no table list exists, and the
        /// loaded data must hold at least one row because row 0 is read.
        /// </summary>
        private void getValue()
        {
            string tbName = GetTableName(ZrCode);
            CurrentSampleIDData = GetSampleDataBySampleId(tbName, SampleID);
            foreach (var linetag in dicAllTextBox.Keys)
            {
                // Every shown line key gets a list, so the lookups below cannot miss a key that
                // has controls.
                if (!dicOldValues.ContainsKey(linetag))
                {
                    dicOldValues.Add(linetag, new System.Collections.Generic.List<string>());
                }
            }
            // Column {listField[i]}{n} holds what SaveSqlAddition wrote from dicAllTextBox[n - 1][i],
            // so its loaded value goes to dicOldValues[n - 1][i]; numbers past the shown sample
            // controls are skipped.
            for (int index = 0; index < CurrentSampleIDData.Columns.Count; index++)
            {
                string colsName = CurrentSampleIDData.Columns[index].ColumnName;
                for (int i = 0; i < listField.Count; i++)
                {
                    // Example: with listField ["HRC"], column "HRC12" matches with group 1 = "12",
                    // so its value goes to line key 11, position 0. Field names are inserted into
                    // the pattern as they are.
                    System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(colsName, $"^{listField[i]}(\\d+)$");
                    if (match.Success)
                    {
                        int linetag = System.Convert.ToInt32(match.Groups[1].Value) - 1;
                        if (dicOldValues.ContainsKey(linetag))
                        {
                            while (dicOldValues[linetag].Count <= i) dicOldValues[linetag].Add("");
                            // The list is first padded with empty strings up to position i, so a
                            // later field can be set before earlier ones are found.
                            dicOldValues[linetag][i] = CurrentSampleIDData.Rows[0][index].ToString();
                        }
                        // Once a column matches one field prefix, later prefixes are not tried for
                        // it.
                        break;
                    }
                }
            }

            //数据添加进控件，顺序和页数不能出错，页数保存在Label的时候就保存好了，0就对应0.Count的模式
            foreach (var linetag in dicAllTextBox.Keys)
            {
                for (int i = 0; i < dicAllTextBox[linetag].Count; i++)
                {
                    // Copying stops at the shorter of the control list and the loaded value list
                    // for that line; extra controls keep their text.
                    if (i > dicAllTextBox[linetag].Count - 1)
                    {
                        break;
                    }
                    if (i > dicOldValues[linetag].Count - 1)
                    {
                        break;
                    }
                    //可能会报错，请注意！！
                    dicAllTextBox[linetag][i].Text = dicOldValues[linetag][i];
                }
            }
        }

        /// <summary>
        /// 根据控件数量创建控件
        /// </summary>
        private void createControlAndValue()
        {
            //获取旧值
            dicOldValues = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>();
            // Before the layout is rebuilt, each current group's texts are read into dicOldValues
            // under its group index through GetOldValue.
            for (int i = 0; i < listUcSample.Count; i++)
            {
                dicOldValues.Add(i, new System.Collections.Generic.List<string>());
                listUcSample[i].GetOldValue(i, dicOldValues);
            }
            // createControl discards the old groups and fills listUcSample afresh. If the count
            // boxes do not parse, it leaves the same groups in place, and their values are simply
            // written back.
            createControl();
            //赋值
            dicAllTextBox = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Control>>();
            for (int i = 0; i < listUcSample.Count; i++)
            {
                dicAllTextBox.Add(i, new System.Collections.Generic.List<Control>());
                // AddControl registers the new group's input controls under key i, and SetOldValue
                // restores the texts the group at the same index held before. Values follow group
                // position, so changing from 50 to 12 per page moves group 3 from samples 16-20 to
                // samples 13-17 while it keeps its old texts.
                listUcSample[i].AddControl(i, dicAllTextBox);
                if (dicOldValues.ContainsKey(i))
                {
                    listUcSample[i].SetOldValue(dicOldValues[i]);
                }
            }
        }
        private void createControl()
        {
            //用于创建Label控件
            int iSamCount, iPerPageCount;       //样品数量，每页数量
            // Empty or non-numeric text in either box, or a page size of 0, keeps the current
            // sample controls until the boxes hold numbers again.
            if (!int.TryParse(txb试样数量.Text, out iSamCount) || !int.TryParse(cmb每页数量.Text, out iPerPageCount) || iPerPageCount == 0) return;
            // Pages are the sample count divided by the page size, rounded up. Example: 120
            // samples at 50 per page gives 2 full pages and one of 20, so 3 pages.
            int pageCount = iSamCount / iPerPageCount + (iSamCount % iPerPageCount == 0 ? 0 : 1);//总页数

            //清除所有附加页
            for (int i = tcTest.TabPages.Count - 1; i >= 1; i--)
            {
                // Pages are removed from the last index down to 1, so each removal does not shift
                // the indexes still to visit; page 0 is kept and reused.
                tcTest.TabPages.RemoveAt(i);
            }
            //从默认第一页中清除原来UcSample区域
            for (int i = 0; i < listUcSample.Count; i++)
            {
                // Groups are added to page 0 first, so those on page 0 form the start of
                // listUcSample. The first group not found there ends the loop; the remaining
                // groups left with the removed pages.
                if (!tcTest.TabPages[0].Controls.Contains(listUcSample[i]))
                {
                    break;
                }
                tcTest.TabPages[0].Controls.Remove(listUcSample[i]);
            }
            //清除原标记，重新开始添加对应的UCSample控件
            listUcSample = new List<UcRockwellSample>();

            //添加丁tab页
            if (pageCount > 1)
            {
                for (int i = 1; i < pageCount; i++)
                {
                    System.Windows.Forms.TabPage tabPage = new System.Windows.Forms.TabPage();
                    // Page i covers samples perPage·i+1 up to the smaller of perPage·(i+1) and the
                    // sample count. Example: 120 samples at 50 per page gives "51-100" and
                    // "101-120"; page 0 keeps its existing title.
                    if ((iPerPageCount * (i + 1)) > iSamCount)
                    {
                        tabPage.Text = (iPerPageCount * i + 1) + "-" + iSamCount;
                    }
                    else
                    {
                        tabPage.Text = (iPerPageCount * i + 1) + "-" + (iPerPageCount * (i + 1));
                    }
                    tabPage.Dock = DockStyle.Fill;
                    tabPage.AutoScroll = true;
                    tcTest.TabPages.Add(tabPage);
                }
            }

            //每页创建控件集合TabPage，控件集合(用户添加样品文本框的页卡)。可能不只一页。由于第一页是默认tabpage，需要特殊处理
            for (int i = 0; i < pageCount; i++)
            {
                // Page 0 is the existing page and gets groups only, while each added page first
                // gets a copy of the label template.
                if (i == 0)
                {
                    TabPage tabPage = tcTest.TabPages[0];
                    // Each group covers up to 5 samples, the constant passed here.
                    addUcSampleControlFirst(tabPage, i, pageCount, iPerPageCount, iSamCount, 5, perTableCount);
                }
                else
                {
                    TabPage tabPage = tcTest.TabPages[i];
                    addUcSampleControlOther(tabPage, i, pageCount, iPerPageCount, iSamCount, 5, perTableCount);
                }
            }

        }

        /// <summary>
        /// 添加第一页tab页的控件
        /// </summary>
        /// <param name="tabPage"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageCount"></param>
        /// <param name="perPageCount"></param>
        /// <param name="sampleCount"></param>
        /// <param name="perUcSampleCount"></param>
        /// <param name="perTableCount"></param>
        private void addUcSampleControlFirst(System.Windows.Forms.TabPage tabPage, int pageIndex, int pageCount, int perPageCount, int sampleCount, int perUcSampleCount, int perTableCount)
        {
            // Works out how many groups page 0 needs and how many samples the last one holds, with
            // 0 meaning a full group.
            int ucSamCount = 0;
            int lastSamCount = 0;
            if (pageCount > 1)
            {
                //每一分组控件数
                ucSamCount = perPageCount / perUcSampleCount + (perPageCount % perUcSampleCount == 0 ? 0 : 1);
                //添加完后剩余的空容器
                lastSamCount = perUcSampleCount - perUcSampleCount * ucSamCount % perPageCount;
                // Multiplication binds before %, so the leftover is 5 - (5·groups % perPage).
                // Example: 12 per page gives 3 groups, 15 % 12 = 3 and a last group of 2, so 5 + 5
                // + 2 = 12. At 50 per page the result is 5, a full group, and becomes 0.
                if (lastSamCount % perUcSampleCount == 0)
                {
                    lastSamCount = 0;
                }
            }
            else
            {
                // With one page the groups cover the whole sample count. Example: 12 samples give
                // 3 groups starting at samples 1, 6 and 11, with the last holding 2.
                ucSamCount = sampleCount / perUcSampleCount + (sampleCount % perUcSampleCount == 0 ? 0 : 1);
                lastSamCount = sampleCount % perUcSampleCount;
            }
            for (int i = 0; i < ucSamCount; i++)
            {
                UcRockwellSample sam = ucSampleModel.GetMyUcRockwellSample();
                sam.Left = ucSampleModel.Left;
                // Groups stack down from the template's Top, one template height apart.
                sam.Top = ucSampleModel.Top + ucSampleModel.Height * i;
                sam.Size = ucSampleModel.Size;
                if (i == ucSamCount - 1 && lastSamCount > 0)
                {
                    // The first sample number is pageIndex·perPage + i·5 + 1; pageIndex is 0 here,
                    // so group 2 starts at sample 11.
                    sam.SetCount(pageIndex * perPageCount + i * perUcSampleCount + 1, lastSamCount);
                }
                else
                {
                    sam.SetCount(pageIndex * perPageCount + i * perUcSampleCount + 1, perUcSampleCount);
                }
                // The template is taken off the page. Removing it again on later passes changes
                // nothing, since it is no longer in the collection.
                tabPage.Controls.Remove(ucSampleModel);
                tabPage.Controls.Add(sam);
                listUcSample.Add(sam);
            }
        }

        /// <summary>
        /// 添加其余分页的控件
        /// </summary>
        private void addUcSampleControlOther(System.Windows.Forms.TabPage tabPage, int pageIndex, int pageCount, int perPageCount, int sampleCount, int perUcSampleCount, int perTableCount)
        {
            int ucSamCount = 0;
            int lastSamCount = 0;
            //最后页。最后页计算
            if ((pageIndex + 1) == pageCount)
            {
                // On the last page only the remaining samples are laid out. Example: 120 samples
                // at 50 per page leaves 20 for page 2, giving 4 full groups and a remainder of 0.
                lastSamCount = sampleCount - pageIndex * perPageCount;
                ucSamCount = lastSamCount / perUcSampleCount + (lastSamCount % perUcSampleCount == 0 ? 0 : 1);
                lastSamCount = lastSamCount % perUcSampleCount;
            }
            else
            {
                ucSamCount = perPageCount / perUcSampleCount + (perPageCount % perUcSampleCount == 0 ? 0 : 1);
                // At 50 per page this gives 5 - 0 = 5, so the last group is given 5, the same as a
                // full group.
                lastSamCount = perUcSampleCount - perUcSampleCount * ucSamCount % perPageCount;
            }

            UcRockwellLabel rockwellLabel = ucLabelModel.GetMyUcRockwellLabel();
            rockwellLabel.Left = ucLabelModel.Left;
            rockwellLabel.Size = ucLabelModel.Size;
            // The label copy sits near the top of each added page, and the groups start right
            // below its bottom edge.
            rockwellLabel.Top = 10;
            tabPage.Controls.Add(rockwellLabel);
            //每页创建控件数量。每页按照每页数量来创建控件，若不足每 perUcSample 个，则使用该数值为实际数量。
            for (int j = 0; j < ucSamCount; j++)
            {
                UcRockwellSample ucSample = ucSampleModel.GetMyUcRockwellSample();
                ucSample.Left = rockwellLabel.Left;
                ucSample.Top = rockwellLabel.Top + rockwellLabel.Height + ucSample.Height * j;
                ucSample.Size = ucSampleModel.Size;
                if (j == ucSamCount - 1 && lastSamCount > 0)
                {
                    // Numbering continues from earlier pages. Example: at 50 per page, group 0 on
                    // page 1 starts at sample 51.
                    ucSample.SetCount(pageIndex * perPageCount + j * perUcSampleCount + 1, lastSamCount);
                }
                else
                {
                    ucSample.SetCount(pageIndex * perPageCount + j * perUcSampleCount + 1, perUcSampleCount);
                }
                tabPage.Controls.Add(ucSample);
                listUcSample.Add(ucSample);
            }
        }

        #region 保存工具，由于需要累加多个控件，需要封装，传入后返回当前的SB
        /// <summary>
        /// 为了可拓展性选用封装 返回SQL
        /// </summary>
        /// <returns></returns>
        public override BRARITOR.Model.BaseResult SaveSqlAddition(out System.Collections.Generic.List<string> SbSqlFront, out System.Collections.Generic.List<System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>> ListSqlParam)
        {
            //生成对应的Sql语句，创建Tables等
            SbSqlFront = new System.Collections.Generic.List<string>();
            // Each statement in SbSqlFront has its parameter list at the same index in
            // ListSqlParam.
            ListSqlParam = new System.Collections.Generic.List<System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>>();
            // Convert.ToInt32 throws on empty or non-numeric text here, unlike createControl,
            // which skips such input.
            int iSamCount = System.Convert.ToInt32(txb试样数量.Text);       //样品数量
            string TbName = GetTableName(ZrCode);
            // TableNamesRockwell is a comma-separated list whose first name is the main table.
            System.Collections.Generic.List<string> aName = TbName.Split(',').ToList();
            myTableName = aName[0];
            // One table is used per perTableCount samples, rounded up. Example: 250 samples at 100
            // per table gives 3 tables, the main one and two more.
            int pageCount = iSamCount / perTableCount + (iSamCount % perTableCount == 0 ? 0 : 1);//总页数
            // When fewer tables are now needed, this sample's rows are deleted from the extra
            // tables, and the stored name list is left as it is.
            if (aName.Count > pageCount)
            {
                ///删多用户需求，保留第一个表单，其它直接
                for (int i = pageCount; i < aName.Count; i++)
                {
                    string sql = $"delete from {aName[i]} where SampleID=@SampleID and FC=@FC";
                    SbSqlFront.Add(sql);
                    ListSqlParam.Add(sampleKeyParams(SampleID));
                }
            }
            else if (aName.Count < pageCount)
            {///样本数大于创建的表数，需要建表
                // Missing tables are created and the name list in T_CK_CheckClass is extended here
                // at once, through ExecuteSqlTran in its own transaction, separately from the
                // returned statements.
                System.Collections.Generic.List<string> sqlList = new System.Collections.Generic.List<string>();
                for (int i = aName.Count; i < pageCount; i++)
                {
                    string sqlTable = "";
                    //建表语句
                    sqlTable = $"Create Table {myTableName}{i}(SampleID varchar(30),IsDel tinyint Default(0),FC varchar(100), ";
                    //添加对应的硬度值列
                    for (int j = 0; j < perTableCount; j++)
                    {
                        for (int k = 0; k < listField.Count; k++)
                        {
                            // Table i holds the samples from i·100+1 to (i+1)·100 for every field.
                            // With field "HRC", table 1 gets HRC101 to HRC200, each varchar(20).
                            sqlTable += $"{listField[k]}{i * perTableCount + j + 1} varchar(20),";
                        }
                    }
                    sqlTable = sqlTable.TrimEnd(',') + @")";
                    sqlList.Add(sqlTable);
                    // Each new name is myTableName plus the table index, appended to the list.
                    TbName += "," + myTableName + i;
                }
                // Table names and keys are placed into the statement text with single quotes
                // doubled by sqlText.
                string sqlUpdate = $"update T_CK_CheckClass set TableNamesRockwell='{sqlText(TbName)}' WHERE IsDel=0 AND ZRCode='{sqlText(ZrCode)}' and FC='{sqlText(ZrApplicationMap.ApplicationData.FC1)}'";
                sqlList.Add(sqlUpdate);
                int count = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(sqlList);
            }
            for (int i = 0; i < pageCount; i++)
            {
                if (i == 0)
                {
                    // The main table row is updated, not inserted, so it must already exist for
                    // this SampleID and FC. Its columns carry the suffixes 1 to 100.
                    string updateSql = $"update {myTableName} set ";
                    System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> updateParams = sampleKeyParams(SampleID);
                    for (int j = 0; j < perTableCount; j++)
                    {
                        for (int k = 0; k < listField.Count; k++)
                        {
                            // Lines beyond the shown controls are written as empty strings. The
                            // names @v{j}_{k} are unique within one statement.
                            if (j + 1 <= dicAllTextBox.Count)
                            {
                                string paramName = $"@v{j}_{k}";
                                updateSql += $" {listField[k]}{j + 1}={paramName},";
                                updateParams.Add(new System.Data.SqlClient.SqlParameter(paramName, dicAllTextBox[j][k].Text ?? ""));
                            }
                            else
                            {
                                updateSql += $" {listField[k]}{j + 1}='',";
                            }
                        }
                    }
                    updateSql = updateSql.TrimEnd(',') + $" where  SampleID=@SampleID and IsDel=0 and FC=@FC";
                    SbSqlFront.Add(updateSql);
                    ListSqlParam.Add(updateParams);
                }
                else
                {
                    // Each numbered table is refreshed by deleting this sample's row and inserting
                    // a new one with IsDel 0.
                    string inserSql = $"delete from {myTableName}{i.ToString()} where SampleID=@SampleID and IsDel=0 and FC=@FC ";
                    SbSqlFront.Add(inserSql);
                    ListSqlParam.Add(sampleKeyParams(SampleID));
                    // Each statement gets a new parameter list from sampleKeyParams.
                    System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> insertParams = sampleKeyParams(SampleID);
                    inserSql = $"insert Into {myTableName}{i.ToString()}(SampleID,IsDel,FC, ";
                    for (int j = 0; j < perTableCount; j++)
                    {
                        for (int k = 0; k < listField.Count; k++)
                        {
                            inserSql += $"{listField[k]}{i * perTableCount + j + 1},";
                        }
                    }
                    // The interpolated {0} writes a literal 0 for IsDel.
                    inserSql = inserSql.TrimEnd(',') + $") values(@SampleID,{0},@FC, ";
                    for (int j = 0; j < perTableCount; j++)
                    {
                        for (int k = 0; k < listField.Count; k++)
                        {
                            // Line key j + 100·i supplies column suffix 100·i + j + 1, the mapping
                            // getValue reverses, and lines past the last control get ''. Reusing
                            // @v{j}_{k} across tables works because each statement has its own
                            // parameter list.
                            if (j + perTableCount * i > dicAllTextBox.Count - 1)
                            {
                                inserSql += $"'',";
                            }
                            else
                            {
                                string paramName = $"@v{j}_{k}";
                                inserSql += $"{paramName},";
                                insertParams.Add(new System.Data.SqlClient.SqlParameter(paramName, dicAllTextBox[j + perTableCount * i][k].Text ?? ""));
                            }
                        }
                    }
                    inserSql = inserSql.TrimEnd(',') + $")";
                    SbSqlFront.Add(inserSql);
                    ListSqlParam.Add(insertParams);
                }
            }
            // The result is Ok whenever no exception was thrown.
            return BRARITOR.Model.BaseResultInstance.Ok();
        }

        /// <summary>
        /// 获取数据表，如果是最早的单个Tabel，正常使用，如果是拆分后的Table，需要Union，创建一个干净的表，比对是否拆分
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <returns></returns>
        public string GetTableName(string ZrCode)
        {
            // Reads the comma-separated table list for ZrCode and the current FC, with quotes
            // doubled in both values.
            object tbName = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select TableNamesRockwell from T_CK_CheckClass where ZrCode='{sqlText(ZrCode)}' and isdel=0 and FC='{sqlText(ZrApplicationMap.ApplicationData.FC1)}'");
            if (tbName == null || string.IsNullOrEmpty(tbName.ToString()))
            {
                throw new System.Exception("没有存在" + ZrCode + "的数据表");
            }
            return tbName.ToString();
        }

        /// <summary>
        /// Extends, in place, the DataTable already held in CurrentSampleIDData with the columns of
        /// each numbered table after the first name, reading row 0 of each. It does not query the
        /// main table itself.
        /// </summary>
        public System.Data.DataTable GetSampleDataBySampleId(string TableName, string SampleId)
        {
            System.Collections.Generic.List<string> aName = TableName.Split(',').ToList();
            System.Data.DataTable savedData = CurrentSampleIDData;
            int i = 1;
            // Starting at 1 skips the main table. The loop stops at the first numbered table with
            // no row for this sample, so tables after it are not read.
            for (; i < aName.Count; i++)
            {
                System.Collections.Generic.List<string> tables = new System.Collections.Generic.List<string>() { aName[i] };
                System.Data.DataTable table = BRARITOR.Runtime.SQLObbeVik.Query(GetSqlBySampleId(aName[i], tables, SampleId)).Tables[0];
                if (table == null || table.Rows.Count == 0)
                {
                    break;
                }
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    string columnName = table.Columns[j].ColumnName;
                    // SampleID, IsDel and FC would clash with the main table's columns, and every
                    // numbered table has them.
                    if (columnName != "SampleID" && columnName != "IsDel" && columnName != "FC")
                    {
                        // Each column is added and its value set on row 0, which
                        // CurrentSampleIDData must already have.
                        savedData.Columns.Add(columnName);
                        savedData.Rows[0][columnName] = table.Rows[0][columnName];
                    }
                }
            }
            return savedData;
        }


        /// <summary>
        /// Builds a select for one sample under the current FC. GetSampleDataBySampleId passes a
        /// one-element list, which takes the single-table branch.
        /// </summary>
        private static string GetSqlBySampleId(string TableName, System.Collections.Generic.List<string> tables, string SampleId)
        {
            string sql = "";
            if (tables.Count > 1)
            {
                System.Text.StringBuilder Union = new System.Text.StringBuilder();
                Union.Append(" where ");
                for (int i = 1; i < tables.Count; i++)
                {
                    // With several names, each later table is tied to the first on SampleId and FC
                    // and must not be deleted, while TableName supplies the from clause.
                    Union.Append($"{tables[0]}.SampleId={tables[i]}.SampleId and {tables[i]}.isdel=0 AND {tables[0]}.FC={tables[i]}.FC");
                }
                sql = $"select * from {TableName} {Union.ToString()} {tables[0]}.SampleId='{sqlText(SampleId)}' and {tables[0]}.isdel=0 AND {tables[0]}.FC='{sqlText(ZrApplicationMap.ApplicationData.FC1)}'";
            }
            else
            {
                // SampleId and FC are quoted into the text with quotes doubled; the table name is
                // used as given.
                sql = $"select *  from {TableName} WHERE SampleId='{sqlText(SampleId)}' and isdel=0 AND FC='{sqlText(ZrApplicationMap.ApplicationData.FC1)}'";
            }
            return sql;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string sqlText(string value)
        {
            // Example: a'b becomes a''b; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 生成SampleID与FC的参数
        /// </summary>
        private static System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> sampleKeyParams(string sampleId)
        {
            // A fresh list with new parameter objects is built on every call, because one
            // SqlParameter can belong to only one SqlParameterCollection. A null SampleID or FC
            // becomes an empty string.
            return new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>()
            {
                new System.Data.SqlClient.SqlParameter("@SampleID", sampleId ?? ""),
                new System.Data.SqlClient.SqlParameter("@FC", ZrApplicationMap.ApplicationData.FC1 ?? "")
            };
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, and the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
