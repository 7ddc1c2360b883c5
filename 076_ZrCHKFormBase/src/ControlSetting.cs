/*
 * Binds configured controls to the first row of a DataTable, and later turns the edited controls
 * back into SQL fragments and parameters for an insert or an update. ControlLoad copies each
 * column's type onto its CtrlItem and runs Execute in Loading mode, which fills the controls and
 * hooks key, focus and text handlers. It then attaches the shared right-click menu, the F11
 * word-list pickers and the masked text boxes. ControlSave rebuilds the item list and creates one
 * column builder, one placeholder builder and one parameter list per TableOrder, then runs Execute
 * in Insert or Update mode, which validates each control and appends its column. Text boxes
 * replaced by combo or masked boxes stay hidden, are recorded in dictReplacedControls, and keep
 * their Text synchronized with the replacement, so saving still reads the original box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrCache;
using ZrCommon;
using ZrCommon.F11;
using ZrControl;
using ZrDbHelper;
using ZrLog4Net;
using Clipboard = System.Windows.Forms.Clipboard;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using MessageBox = System.Windows.Forms.MessageBox;

namespace ZrCHKFormBase
{
    /// <summary>
    /// 通过控件配置结果，获得控件赋值对象
    /// </summary>
    public class ControlSetting
    {
        /// <summary>
        /// Fixed in the constructor. When true, empty F11 combo boxes and empty F11 text boxes are
        /// given the first entry of their word list.
        /// </summary>
        private readonly bool cmbSelectedFirstItem;
        /// <summary>
        /// Decides what Execute does with each item: Loading fills controls, while Insert and
        /// Update check them and build SQL. Every other value makes Execute do nothing per item and
        /// return true.
        /// </summary>
        private CtrlIniTypeEnum ctrlIniTypeEnum = CtrlIniTypeEnum.Loading;
        /// <summary>
        /// 数据库专用字段更新信息
        /// </summary>
        private List<FieldUpdateInfo> _listFieldUpdateInfo;
        /// <summary>
        /// 控件绑定的数据表
        /// </summary>
        private readonly DataTable dtData = null;
        /// <summary>
        /// Only the first row of the table is ever read. It stays null for a null or empty table,
        /// and then setControlValue returns false for every item.
        /// </summary>
        private DataRow dtRow = null;

        private Dictionary<string, StringBuilder> _returnSql1 = null;
        private Dictionary<string, StringBuilder> _returnSql2 = null;
        /// <summary>
        /// One parameter list per TableOrder. Each parameter is named "@" plus the field name and
        /// carries the converted control value.
        /// </summary>
        private Dictionary<string, List<SqlParameter>> returnPms = null;
        /// <summary>
        /// Property cache for the reflection lookup in getControlFormatValue, filled on first use.
        /// </summary>
        private PropertyInfo[] propertyInfos = null;

        /// <summary>
        /// ControlLoad creates this list only once and appends to it on every call, while
        /// ControlSave replaces it. tsmuFormat_Click searches it by control name.
        /// </summary>
        private List<CtrlItem> listCtrlItem = null;
        /// <summary>
        /// The control last right-clicked, set by Ctrl_MouseDown. Both context-menu handlers act on
        /// it, because they receive the menu item, not the control, as sender.
        /// </summary>
        private Control lastControl;
        /// <summary>
        /// Key of the private word list: used when a control's EnumType is 1, while "ALL" names the
        /// public list. Also passed to FormatText.
        /// </summary>
        private string zrCode = "";
        /// <summary>
        /// Passed unchanged to FormatText by the "设置格式" menu item.
        /// </summary>
        private string sampleID = "";
        /// <summary>
        /// 已被动态控件替换的原控件
        /// </summary>
        private Dictionary<string, bool> dictReplacedControls = new Dictionary<string, bool>();
        /// <summary>
        /// A single menu shared by every bound control and replacement control. Its Enabled state
        /// is reset on each right-click to suit the control clicked.
        /// </summary>
        private ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        /// <summary>
        /// Keeps the table and its first row. It also decides cmbSelectedFirstItem, which later
        /// makes F11 lists preselect their first entry.
        /// </summary>
        public ControlSetting(bool isNewLoad, DataTable dt, string zrCode, string sampleID)
        {
            this.zrCode = zrCode;
            this.sampleID = sampleID;
            dtData = dt;
            if (dt != null && dt.Rows.Count > 0)
            {
                dtRow = dt.Rows[0];
                // `&` evaluates both sides, and both must be true. SaveTime "1" with isNewLoad
                // true gives true, while SaveTime "0" or isNewLoad false gives false. A non-empty
                // table must have a SaveTime column, or this read fails.
                cmbSelectedFirstItem = dtRow["SaveTime"].ToString() == "1" & isNewLoad;
            }
            else
            {
                // With no data row there is nothing to show, so F11 controls always default to
                // their first list entry.
                cmbSelectedFirstItem = true;
            }
        }

        /// <summary>
        /// 控件载入
        /// </summary>
        /// <param name="listCtrlItem"></param>
        /// <param name="controlIniType"></param>
        /// <param name="fc">表示检验的是源样(0)、原样(1),设计(2)、碱集料骨料(202)、初凝(3)、终凝(4)、坍落度(5)、坍落度扩展度(6)、收缩率(7)
        /// 压力泌水率比(8)、原材料(9)、硫酸钠质量分数(10)、碱含量(11)、骨料活性检验(12)、粉体活性指数(13)、拌合用水(14)、关键参数(15)、碳钢腐蚀(16)
        /// 表面电阻率(17)、水溶性氯离子(18)、提前进行下委托将会绑定报告编号及相关信息(19)、老变化率(21)、新变化率(22)、龄期5(23)、水胶比1(24)、浆集比1(25)、现场水灰比(26)、表观密度(27)、含水率(28)、含砂率(29)、BB3335-2011(30)、密度等级分档(31)、歌结合规定(32)、砂含水率25(34)，
        /// 活性指数（35），干缩率超龄期（36），</param>
        public bool ControlLoad(List<CtrlItem> listCtrlItem, CtrlIniTypeEnum controlIniType, string fc)
        {
            // The list is created only on the first call. Later calls add their items to it, and
            // Execute then runs over every item held so far.
            if (this.listCtrlItem == null)
                this.listCtrlItem = new List<CtrlItem>();
            ctrlIniTypeEnum = controlIniType;
            // Each item takes the .NET type of its column. Setting DataType here lets
            // setControlValue and checkControlValue run, since both return false while DataType is
            // null.
            foreach (var ci in listCtrlItem)
            {
                if (dtData != null)
                {
                    if (dtData.Columns.Contains(ci.FieldName))
                    {
                        ci.DataType = dtData.Columns[ci.FieldName].DataType;
                    }
                    else
                    {
                        // A field missing from the table stops loading at once. Items processed
                        // before it stay in the list, and menus, F11 pickers and masks are not
                        // attached.
                        MsgShow.MsgError(string.Format("请注意，控件 [{0}] 的所配置的数据库字段 [{1}]({2})，不存在于相关表中，请检查配置。", ci.ControlName, ci.FieldName, ci.FieldText), "系统消息");
                        return false;
                    }
                }
                // With dtData null, items are still added but keep their existing DataType.
                this.listCtrlItem.Add(ci);
            }
            // Execute's result is kept but returned only at the end, so a control that failed to
            // fill still gets its menu, F11 picker and mask.
            var execute = Execute();
            //以下也有加载配置，仅执行一次
            setRightMenu(listCtrlItem);
            // Runs before setMaskedTextBox. Both may hide a single-line ZrDynamicTextBox and
            // overwrite its Tag with the replacement they create.
            setF11(listCtrlItem, fc);
            setMaskedTextBox(listCtrlItem, fc);
            // False when any control could not be filled, for example an unsupported control type
            // or a missing row.
            return execute;
        }
        public bool ControlSave(
            List<CtrlItem> listCtrlItem,
            CtrlIniTypeEnum ctrlIniTypeEnum,
            out Dictionary<string, StringBuilder> listSQlFront,
            out Dictionary<string, StringBuilder> listSQlBehind,
            out Dictionary<string, List<SqlParameter>> listSqlParameters,
            out List<FieldUpdateInfo> listFieldUpdateInfo)
        {
            #region 	判断传值是否正常
            // A single result value: true for an empty list, otherwise whatever Execute returned.
            bool returnResult;
            // With no items, every out value is null and the call still reports success, so
            // callers must handle null dictionaries.
            if (listCtrlItem.Count == 0)
            {
                listSQlFront = null;
                listSQlBehind = null;
                listSqlParameters = null;
                listFieldUpdateInfo = null;
                returnResult = true;
            }
            else
            {
                #region 数据装载
                // The list from any earlier ControlLoad is discarded, so only the items passed
                // here are validated.
                this.listCtrlItem = new List<CtrlItem>();
                this.ctrlIniTypeEnum = ctrlIniTypeEnum;

                foreach (var ci in listCtrlItem)
                {
                    // Unlike ControlLoad, a missing column is not reported here. The item keeps
                    // whatever DataType it already has, and a null type makes checkControlValue
                    // fail.
                    if (dtData.Columns.Contains(ci.FieldName))
                    {
                        ci.DataType = dtData.Columns[ci.FieldName].DataType;
                    }
                    this.listCtrlItem.Add(ci);
                }

                #endregion
                #region 初始化
                // Fresh collections on every save, so results from an earlier call are not mixed
                // in.
                _listFieldUpdateInfo = new List<FieldUpdateInfo>();
                _returnSql1 = new Dictionary<string, StringBuilder>();
                _returnSql2 = new Dictionary<string, StringBuilder>();
                returnPms = new Dictionary<string, List<SqlParameter>>();
                // Distinct keeps the dictionary Add calls from meeting a duplicate key. Every
                // TableOrder in the list gets its own builders and parameter list, which
                // checkControlValue later indexes directly.
                var tabOrders = listCtrlItem.Select(v => v.TableOrder).Distinct().ToList();
                for (var ci = 0; ci < tabOrders.Count(); ci++)
                {
                    _returnSql1.Add(tabOrders[ci], new StringBuilder());
                    _returnSql2.Add(tabOrders[ci], new StringBuilder());
                    returnPms.Add(tabOrders[ci], new List<SqlParameter>());
                }
                #endregion
                // In Insert or Update mode, Execute stops at the first control that fails
                // validation. A failure returns all four outputs as null.
                var execute = Execute();
                if (execute)
                {
                    listSQlFront = new Dictionary<string, StringBuilder>();
                    foreach (var key in _returnSql1.Keys)
                    {
                        // TrimEnd removes every trailing comma, so "A,B," becomes "A,B". A
                        // TableOrder with no appended columns returns an empty builder.
                        listSQlFront.Add(key, new StringBuilder(_returnSql1[key].ToString().TrimEnd(',')));
                    }
                    listSQlBehind = new Dictionary<string, StringBuilder>();
                    foreach (var key in _returnSql2.Keys)
                    {
                        listSQlBehind.Add(key, new StringBuilder(_returnSql2[key].ToString().TrimEnd(',')));
                    }
                    // The parameter dictionary and the change list are the same instances this
                    // object filled. The next ControlSave replaces the fields with new ones, so
                    // results already returned are not touched.
                    listSqlParameters = returnPms;
                    listFieldUpdateInfo = _listFieldUpdateInfo;
                }
                else
                {
                    listSQlFront = null;
                    listSQlBehind = null;
                    listSqlParameters = null;
                    listFieldUpdateInfo = null;
                }
                returnResult = execute;
            }
            #endregion
            return returnResult;
        }
        /// <summary>
        /// Shared by load and save. In Loading mode every item is processed and the results are
        /// combined with AND, so one failure does not stop the rest. In Insert or Update mode the
        /// first failing item returns false at once.
        /// </summary>
        private bool Execute()
        {
            #region 判断传值是否正常
            // No items, or a null list, counts as success.
            if (listCtrlItem == null || listCtrlItem.Count <= 0) return true;
            #endregion
            var bl = true;
            foreach (var ci in listCtrlItem)
            {
                if (ctrlIniTypeEnum == CtrlIniTypeEnum.Loading)
                {
                    #region 数据装载
                    // `&=` keeps false once any control has failed to fill, while the loop still
                    // fills the remaining controls.
                    bl &= setControlValue(ci);
                    // Date pickers are excluded. For the rest, "整数" allows only digits and "小数"
                    // allows digits and one dot while typing, and LostFocus checks the full text
                    // against the regex.
                    if (!string.IsNullOrEmpty(ci.ValidFormat) && !(ci.Ctrl is DateTimePicker))
                    {
                        ci.Ctrl.LostFocus += ctrlValid_LostFocus; //注册LostFocus事件
                        if (ci.ValidFormat == "整数")
                        {
                            ci.Ctrl.KeyPress += ctrlInt_KeyPress;
                        }
                        else if (ci.ValidFormat == "小数")
                        {
                            ci.Ctrl.KeyPress += ctrlFloat_KeyPress;
                        }
                    }
                    // Editable controls are formatted when they lose focus. TextChanged reformats
                    // only read-only or disabled ones, which never get or lose focus.
                    if (!string.IsNullOrEmpty(ci.DataFormat) && !(ci.Ctrl is DateTimePicker))//DateTimePicker日期控件不是FormatTextBoxBase可放到setControlValue()中
                    {
                        ci.Ctrl.LostFocus += ctrlFormat_LostFocus; //注册LostFocus事件
                        ci.Ctrl.TextChanged += ctrlFormat_TextChanged;
                    }
                    // Date pickers get their display format from ZrFormat instead of the format
                    // handlers.
                    if (ci.Ctrl is DateTimePicker) setDateTimePicker(ci.Ctrl as DateTimePicker);
                    #endregion
                }
                else if (ctrlIniTypeEnum == CtrlIniTypeEnum.Insert || ctrlIniTypeEnum == CtrlIniTypeEnum.Update)
                {
                    // One failed check ends the save at once. checkControlValue has already shown
                    // the message and moved focus to the control.
                    bl &= checkControlValue(ci);
                    if (!bl) return false;
                }
            }
            return bl;
        }
        #region （监听事件）

        #region （整数、小数的Ctrl_KeyPress事件）

        /// <summary>
        /// 整数的Ctrl_KeyPress事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // char.IsNumber also accepts Unicode numeric characters beyond 0–9. No sign or
            // separator gets through. Only typed keys are filtered, so text set in code is not
            // checked here.
            if (char.IsNumber(e.KeyChar)) //判断是否是数值（整数）
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8) //8为退格键的ASCII码值
            {
                // Backspace must stay allowed, or the user could not delete digits.
                e.Handled = false;
            }
            else //其他输入状态，屏蔽键盘输入
            {
                // Setting Handled to true drops the character, so the control never receives it.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 小数的Ctrl_KeyPress事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlFloat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Like the integer filter, but with one decimal point allowed under the rules below.
            if (char.IsNumber(e.KeyChar)) //判断是否是数值（整数）
            {
                e.Handled = false;
            }
            else if (e.KeyChar == Convert.ToChar(".")) //判断是否是小数点
            {
                // On empty text a dot becomes "0." with the caret after both characters, so typing
                // "." then "5" yields "0.5".
                var tb = sender as Control;
                if (string.IsNullOrWhiteSpace(tb.Text))
                {
                    tb.Text = "0.";
                    if (tb is TextBoxBase) (tb as TextBoxBase).SelectionStart = 2;
                    else if (tb is ComboBox) (tb as ComboBox).SelectionStart = 2;
                    // The dot was already written as part of "0.", so the key itself is dropped.
                    e.Handled = true;
                }
                else if (tb.Text.IndexOf(".") > 0)
                {
                    // A dot is refused when the text already contains one past the first position.
                    // In every other case Handled stays false and the dot is inserted.
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == 8) //8为退格键的ASCII码值
            {
                // Backspace is always allowed.
                e.Handled = false;
            }
            else //其他输入状态，屏蔽键盘输入
            {
                // Every other key, including a minus sign, is dropped.
                e.Handled = true;
            }
        }

        #endregion

        #region （控件验证）

        /// <summary>
        /// 控件验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlValid_LostFocus(object sender, EventArgs e)
        {
            // Only the three dynamic control types carry a ZrVerify rule and a description, and
            // any other sender is ignored.
            var verify = "";
            var description = "";
            if (sender is ZrDynamicTextBox)
            {
                verify = (sender as ZrDynamicTextBox).ZrVerify;
                description = (sender as ZrDynamicTextBox).ZrDescription;
            }
            else if (sender is ZrDynamicRichTextBox)
            {
                verify = (sender as ZrDynamicRichTextBox).ZrVerify;
                description = (sender as ZrDynamicRichTextBox).ZrDescription;
            }
            else if (sender is ZrDynamicComboBox)
            {
                verify = (sender as ZrDynamicComboBox).ZrVerify;
                description = (sender as ZrDynamicComboBox).ZrDescription;
            }
            else
            {
                return;
            }
            // No rule configured means no check on focus loss.
            if (string.IsNullOrEmpty(verify)) return;

            // ToRegex turns the configured ZrVerify text into a regular expression.
            verify = verify.ToRegex();
            // Empty text passes. Regex.IsMatch finds a match anywhere in the text unless the
            // pattern is anchored. On a mismatch the message is shown and the text is cleared.
            if (!string.IsNullOrEmpty((sender as Control).Text) && !Regex.IsMatch((sender as Control).Text, verify))
            {
                MsgShow.MsgError("控件验证失败，请输入正确的" + description + "。", "系统消息");
                (sender as Control).Text = "";
            }
        }

        /// <summary>
        /// 控格格式化文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlFormat_LostFocus(object sender, EventArgs e)
        {
            //控件不可用，或者不见了
            if (!(sender is Control input) || (!input.Visible && dictReplacedControls.ContainsKey(input.Name))) return;

            // A hidden original box recorded in dictReplacedControls is skipped. Its visible
            // replacement formats itself, and its TextChanged handler copies the result back to
            // the original.
            string format = null;
            string field = null;
            if (sender is ZrDynamicTextBox)
            {
                format = (sender as ZrDynamicTextBox).ZrFormat;
                field = (sender as ZrDynamicTextBox).ZrField;
            }
            else if (sender is ZrDynamicRichTextBox)
            {
                format = (sender as ZrDynamicRichTextBox).ZrFormat;
                field = (sender as ZrDynamicRichTextBox).ZrField;
            }
            else if (sender is ZrDynamicComboBox)
            {
                format = (sender as ZrDynamicComboBox).ZrFormat;
                field = (sender as ZrDynamicComboBox).ZrField;
            }
            else
            {
                return;
            }
            // Without a bound field there is no column type to decide the format, so the text is
            // left as it is.
            if (!string.IsNullOrEmpty(field))
            {
                // Without sample data the value is null, which .NET's Text takes as "" (no change);
                // Mono raises TextChanged, which for a read-only box formats it again, endlessly.
                input.Text = getControlFormatValue(field, format, input.Text) ?? "";
            }
        }

        /// <summary>
        /// 控格格式化文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlFormat_TextChanged(object sender, EventArgs e)
        {
            // Editable controls format on LostFocus. Read-only or disabled ones never lose focus,
            // so they are formatted whenever their text is set in code.
            if (sender is TextBoxBase)
            {
                var tb = sender as TextBoxBase;
                // A disabled or read-only text box is formatted through the same path as focus
                // loss, with a null event argument.
                if (tb.ReadOnly || !tb.Enabled)
                {
                    ctrlFormat_LostFocus(sender, null);
                }
            }
            else if (sender is ComboBox)
            {
                // Combo boxes have no ReadOnly, so only a disabled combo box is formatted on text
                // change.
                var cmb = sender as ComboBox;
                if (!cmb.Enabled)
                {
                    ctrlFormat_LostFocus(sender, null);
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// 设置只读  
        /// </summary>
        /// <param name="ci"></param>
        private void setReadOnly(CtrlItem ci)
        {
            // Text boxes become ReadOnly, so their text can still be selected and copied. Every
            // other control type is disabled instead.
            if (ci.IsReadOnly)
            {
                if (ci.Ctrl is TextBoxBase)
                {
                    (ci.Ctrl as TextBoxBase).ReadOnly = true;
                }
                else
                {
                    // Disabled controls also turn the shared context menu off on right-click.
                    ci.Ctrl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 获得格式化值
        /// </summary>
        /// <param name="ci"></param>
        private object getControlFormatValue(CtrlItem ci)
        {
            // Reads the field from the first data row and stores the raw value in ci.OldValue as
            // the baseline for change detection. It then rounds or stringifies the value for
            // text-like controls with a DataFormat. Returns null when there is no row, no item or
            // no field.
            if (!(dtRow != null && ci != null) || string.IsNullOrEmpty(ci.FieldName))
                return null;

            object value = null;
            if (dtRow != null)
            {
                var dr = dtRow;
                // A field that is not a column leaves value null, which setControlValue treats as
                // an empty value.
                if (dr.Table.Columns.Contains(ci.FieldName))
                    value = dr[ci.FieldName];
            }
            else
            {
                //反射
                if (propertyInfos == null)
                    propertyInfos = dtRow.GetType().GetProperties();
                foreach (var pi in propertyInfos)
                    if (ci.FieldName.Equals(pi.Name))
                    {
                        value = pi.GetValue(dtRow, null);
                        break;
                    }
            }
            // OldValue keeps the raw database value, possibly DBNull, before any formatting.
            // isEqualValue later compares its text with the saved value.
            ci.OldValue = value;

            #region 格式化判断
            // DBNull and empty strings skip formatting, because their text is empty.
            if (value != null && !string.IsNullOrEmpty(value.ToString()))//DataFormat判断
            {
                //TextBoxBase,Label,ComboBox格式化文本
                if (!string.IsNullOrEmpty(ci.DataFormat))
                {
                    if (ci.Ctrl is TextBoxBase || ci.Ctrl is Label || ci.Ctrl is ComboBox)
                    {
                        // A format made of digits ending in "d", such as "2d", loses every "d" and
                        // becomes "2". The change is written back to ci.DataFormat, so later calls
                        // see "2".
                        if (Regex.IsMatch(ci.DataFormat, @"\dd$"))
                        {
                            ci.DataFormat = ci.DataFormat.ToString().Replace("d", "");
                        }

                        // A format that parses as a number is passed to Rounding. Any other
                        // format, such as a date pattern, only turns the value into its default
                        // text here.
                        if (ci.DataFormat == null || !ci.DataFormat.IsCan2Double())
                            value = value.ToString();
                        else
                            value = value.ToString().Rounding(ci.DataFormat);
                    }
                }
            }
            #endregion
            // Numeric formats give a string, and other controls or formats give the raw cell
            // value.
            return value;
        }

        /// <summary>
        /// 获得格式化值
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="format"></param>
        /// <param name="value"></param>
        private string getControlFormatValue(string fieldName, string format, string value)
        {
            // Returns null when there is no table. ctrlFormat_LostFocus turns null into "".
            if (dtData == null) return null;
            var returnValue = "";
            var emptyReplace = "";
            // fieldName must be a column of the table, because its DataType is read without a
            // check. The format must not be null, because StartsWith is called on it next.
            var dataType = dtData.Columns[fieldName].DataType;

            #region 格式化判断
            // 判断数据类型 datetime 数据格式化
            if ((dataType == typeof(DateTime) || format.StartsWith("yyyy") || format.StartsWith("MM")) ||
                format.StartsWith("HH"))
            {
                // The date branch applies to date columns and to formats starting "yyyy", "MM" or
                // "HH". Text that does not parse as a date is returned unchanged, so partial input
                // survives focus loss.
                var b = value.IsTypeOfDateTime();
                if (!b) return value;

                // Convert.ToDateTime and ToString(format) use the current culture.
                var date = Convert.ToDateTime(value);
                //处理空值
                var dateFormat = format == null ? date.ToString() : date.ToString(format);
                if (string.IsNullOrEmpty(dateFormat)) dateFormat = emptyReplace;
                returnValue = dateFormat;
            }
            else if (dataType == typeof(decimal)
                     || dataType == typeof(double)
                     || dataType == typeof(float)
                     || dataType == typeof(short)
                     || dataType == typeof(int)
                     || dataType == typeof(long))
            {
                if (format == null || !format.IsCan2Double())
                    returnValue = value;
                else
                    returnValue = value.Rounding(format);
            }
            else
            {
                // Every other column type, strings included, goes through Rounding with the
                // configured format.
                returnValue = value.Rounding(format);
            }
            #endregion
            return returnValue;
        }

        /// <summary>
        /// 设置控件值
        /// 补充文本格式化
        /// </summary>
        /// <param name="ci"></param>
        private bool setControlValue(CtrlItem ci)
        {
            // A control, a data row, a field name and a DataType are all required. Without any of
            // them the item counts as not filled.
            if (!(ci.Ctrl != null && dtRow != null && !string.IsNullOrEmpty(ci.FieldName) && ci.DataType != null))
                return false;
            //获取格式化值
            var value = getControlFormatValue(ci);

            // A null TabIndex in the configuration becomes 0.
            ci.Ctrl.TabIndex = ci.TabIndex == null ? 0 : Convert.ToInt32(ci.TabIndex);
            // An empty value is not a failure: check boxes on bool columns are cleared and date
            // pickers are prepared, and every other control keeps its designer text.
            if (value == null || value == DBNull.Value)
            {
                // Only a bool column clears the check box, so other column types keep the check
                // box's designer state.
                if (ci.Ctrl is ZrDynamicCheckBox && ci.DataType == typeof(bool))
                {
                    (ci.Ctrl as ZrDynamicCheckBox).Checked = false;
                }
                else if (ci.Ctrl is ZrDateTimePicker)
                {
                    // Display mode 1 shows the picker empty. The ValueChanged handler restores the
                    // custom format as soon as the user picks a value. Every other mode shows the
                    // current time, checked.
                    if ((ci.Ctrl as ZrDateTimePicker).ZrDisplayModeOfEmpty == 1)
                    {
                        (ci.Ctrl as IZrControlEmpty).SetEmpty();//先设置成空值
                        (ci.Ctrl as ZrDateTimePicker).ValueChanged += (s, e) => (ci.Ctrl as IZrControlDateTimePicker).RecoverCustomFormat();
                    }
                    else
                    {
                        (ci.Ctrl as ZrDateTimePicker).Checked = true;
                        (ci.Ctrl as ZrDateTimePicker).Value = DateTime.Now;
                    }
                }

                // Returning true here means an empty database value never blocks loading.
                return true;
            }
            else if (ci.Ctrl is TextBoxBase) //文本框
            {
                // The text box also takes its ReadOnly state from the configuration, which can
                // clear a ReadOnly set in the designer.
                ci.Ctrl.Text = value.ToString();
                (ci.Ctrl as TextBoxBase).ReadOnly = ci.IsReadOnly;
                return true;
            }
            else if (ci.Ctrl is ComboBox)
            {
                // For a bool value, the first item whose ObjectToBool result matches is selected.
                // If none matches, the selection is left as it was.
                var cmb = ci.Ctrl as ComboBox;
                // An empty item list falls through to the Text assignment even for bool values.
                if (value is bool && cmb.Items.Count > 0)
                {
                    for (var bi = 0; bi < cmb.Items.Count; bi++)
                    {
                        if (cmb.Items[bi].ObjectToBool() == value.ObjectToBool())
                        {
                            cmb.SelectedIndex = bi;
                            break;
                        }
                    }
                }
                else
                {
                    // Setting Text on a drop-down list style combo box only selects an item when
                    // one has that text.
                    ci.Ctrl.Text = value.ToString();
                }
                (ci.Ctrl as ComboBox).Enabled = !ci.IsReadOnly;
                return true;
            }
            else if (ci.Ctrl is NumericUpDown)
            {
                var nud = ci.Ctrl as NumericUpDown;
                // decimal.Parse throws on text that is not a number, and a value outside
                // Minimum..Maximum makes the Value setter throw. Neither is caught here.
                nud.Value = decimal.Parse(value.ToString());
                (ci.Ctrl as NumericUpDown).ReadOnly = ci.IsReadOnly;
                return true;
            }
            else if (ci.Ctrl is DateTimePicker)
            {
                // ZrAlreadySet is set before the value is written, as its own comment says, so
                // this programmatic change is not treated as an edit.
                if (ci.Ctrl is ZrDateTimePicker ctrl)
                {
                    ctrl.ZrAlreadySet = true; //不监听值改变时间
                }
                var dtp1 = ci.Ctrl as DateTimePicker;
                // A picker without a check box is forced to Checked, so the loaded value is shown.
                if (!dtp1.ShowCheckBox)
                {
                    dtp1.Checked = true;
                }

                // Convert.ToDateTime throws for a value that is not a date, and the exception is
                // not caught here.
                dtp1.Value = Convert.ToDateTime(value);
                (ci.Ctrl as DateTimePicker).Enabled = !ci.IsReadOnly;

                //尝试
                var originalEnabled = dtp1.Enabled;
                // The picker is enabled just long enough to set Capture, then its configured state
                // is put back.
                dtp1.Enabled = true;
                dtp1.Capture = true;
                dtp1.Enabled = originalEnabled;
                return true;
            }
            else if (ci.Ctrl is CheckBox)
            {
                var cb = ci.Ctrl as CheckBox;
                // The value is trimmed and lower-cased, so " True " and "1" check the box, while
                // "0", "false" or any other text leaves it unchecked.
                var checkValue = value.ToString().Trim().ToLower();
                cb.Checked = checkValue.Equals("1") || checkValue.Equals("true");
                (ci.Ctrl as CheckBox).Enabled = !ci.IsReadOnly;
                return true;
            }
            else if (ci.Ctrl is ZrPictureBox)
            {
                // The raw bytes are kept in Tag, because checkControlValue saves a picture column
                // from Tag, not from the image.
                try
                {
                    var img = ci.Ctrl as ZrPictureBox;
                    var dr = dtRow;
                    if (dr[ci.FieldName] == null || dr[ci.FieldName] == DBNull.Value)
                        return true;

                    // The cast throws when the column does not hold byte[], and the catch below
                    // handles it like an unreadable image.
                    img.Tag = (byte[])dr[ci.FieldName];
                    var ms = new MemoryStream(img.Tag as byte[], 0, (img.Tag as byte[]).Length);
                    img.Image = Image.FromStream(ms);
                    return true;
                }
                catch (Exception)
                {
                    // After the message the method falls through and reports the item as not
                    // filled.
                    MsgShow.MsgError("图片格式不正确加载失败。", "系统消息");
                }
            }
            // Control types not listed here, such as Label or RadioButton, report failure when
            // they have a non-empty value.
            return false;
        }

        /// <summary>
        /// 验证输入。
        /// </summary>
        /// <param name="ci"></param>
        /// <returns></returns>
        private bool checkControlValue(CtrlItem ci)
        {
            // Turns the control's state into text, checks it against IsMust, ValidFormat,
            // FieldLength and the column type, then appends the column to the SQL builders for its
            // TableOrder. Every refusal shows a message and returns false, and most also focus the
            // control.
            if (ci == null || ci.Ctrl == null || ci.DataType == null)
                return false;

            // Rereads the row so ci.OldValue holds the current database value. Change detection in
            // Update mode compares against it.
            var value = getControlFormatValue(ci);
            string format = null;
            // Text-like controls contribute their text. Check boxes, radio buttons, number boxes,
            // pictures and date pickers are each mapped to text below.
            if (ci.Ctrl is TextBoxBase || ci.Ctrl is ComboBox || ci.Ctrl is Label)
            {
                // A TextBox whose Tag is a ZrMaskedTextBox was replaced by setMaskedTextBox. The
                // masked box holds the mask, while the hidden original holds the copied text.
                if (ci.Ctrl is TextBox && ci.Ctrl.Tag != null && ci.Ctrl.Tag.GetType() == typeof(ZrMaskedTextBox))
                {
                    // The masked replacement is read here to find out whether any characters were
                    // actually typed.
                    var mtb = ci.Ctrl.Tag as ZrMaskedTextBox;

                    //BB3335 这种特殊数据无法验证
                    if (ci.MaskedValidatingType == (int)MaskedValidatingTypeEnum.DateTime)
                    {
                        // TextMaskFormat is switched briefly to read only the typed characters,
                        // then restored. A mask holding only prompts and literals counts as empty.
                        var origionalMode = mtb.TextMaskFormat;
                        // ExcludePromptAndLiterals leaves only the characters the user typed, so
                        // unfilled mask positions and separators are left out.
                        mtb.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        var text = mtb.Text;
                        mtb.TextMaskFormat = origionalMode;

                        // Nothing typed counts as empty, so IsMust applies and no date check is
                        // made. The original box's text would still hold the mask's literals.
                        if (text.IsBlank())
                        {
                            format = "";
                        }
                        else
                        {
                            var formatResult = ci.Ctrl.Text.Trim().IsTypeOfDateTime();
                            if (!formatResult)
                            {
                                MsgShow.MsgError($"控件 [{ci.ControlName}] 输入有误:{ci.Ctrl.Text.Trim()} [{ci.FieldName}]({ci.FieldText})。", "系统消息");
                                return false;
                            }
                        }
                    }
                }

                // Only trailing white space is removed, and leading spaces are saved.
                if (format == null) format = ci.Ctrl.Text.TrimEnd();
            }
            else if (ci.Ctrl is CheckBox)
            {
                // Check boxes and radio buttons always give "true" or "false", so IsMust is always
                // met for them.
                format = (ci.Ctrl as CheckBox).Checked ? "true" : "false";
            }
            else if (ci.Ctrl is RadioButton)
                format = (ci.Ctrl as RadioButton).Checked ? "true" : "false";
            else if (ci.Ctrl is NumericUpDown)
                format = (ci.Ctrl as NumericUpDown).Value.ToString();
            else if (ci.Ctrl is PictureBox)
            {
                // A picture counts as present when Tag holds something. The saved value itself is
                // taken from Tag as byte[] further down.
                if (ci.Ctrl.Tag == null)
                {
                    format = "";
                }
                else
                {
                    format = "true";
                }

            }
            else if (ci.Ctrl is ZrPictureBox)
            {
                // Same rule as the branch above: a filled Tag counts as a picture to save.
                if (ci.Ctrl.Tag == null)
                {
                    format = "";
                }
                else
                {
                    format = "true";
                }
            }
            else if (ci.Ctrl is DateTimePicker)
            {
                // Non-empty picker text is saved as "yyyy-MM-dd HH:mm:ss" using the current
                // culture's calendar.
                if ((ci.Ctrl as DateTimePicker).Text.Trim().Length > 0)
                {
                    format = (ci.Ctrl as DateTimePicker).Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    // Display mode 0 saves the current time for an empty picker. Other modes leave
                    // format null, which is handled as an empty value.
                    if (ci.Ctrl is ZrDateTimePicker && (ci.Ctrl as ZrDateTimePicker).ZrDisplayModeOfEmpty == 0)
                    {
                        format = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
            }
            else
            {
                // An unsupported control type stops the whole save, with a message naming its
                // type.
                MessageBox.Show("请添加控件支持:" + ci.Ctrl.GetType(), "开发", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // These keys exist only after ControlSave has built the dictionaries for every
            // TableOrder, so this path is meant to run through ControlSave.
            var returnSql1 = _returnSql1[ci.TableOrder];
            var returnSql2 = _returnSql2[ci.TableOrder];
            var pms = returnPms[ci.TableOrder];
            // Empty input: a required field is refused. Otherwise only an Update whose old value
            // was not empty writes the column as null.
            if (string.IsNullOrEmpty(format))
            {
                // The message names FieldText, and SetCtrlFocused brings the control's tab pages
                // forward before focusing it.
                if (ci.IsMust)
                {
                    MsgShow.MsgError("请输入\"" + ci.FieldText + "\"的值。", "系统消息");
                    SetCtrlFocused(ci.Ctrl);
                    return false;
                }

                // The old value's text is compared with "". A DBNull or empty old value is equal,
                // so nothing is written. An old "abc" differs, so "Field=null," is appended.
                if (!isEqualValue(ci.OldValue, format))
                {
                    if (ctrlIniTypeEnum == CtrlIniTypeEnum.Update && returnSql1 != null)
                    {
                        // No parameter is added for null. In Insert mode an empty optional field
                        // is left out of both column lists.
                        returnSql1.Append(string.Format("{0}=null,", ci.FieldName));
                        if (ci.DataType != typeof(byte[]))
                        {
                            var fieldUpdateInfo = new FieldUpdateInfo();
                            fieldUpdateInfo.UpdateField = ci.FieldName;
                            fieldUpdateInfo.UpdateFieldName = ci.FieldText;
                            // The change log records the old value's text, while NewValue is the
                            // empty string.
                            fieldUpdateInfo.OldValue = ci.OldValue.ObjectToString();
                            fieldUpdateInfo.NewValue = format;
                            _listFieldUpdateInfo.Add(fieldUpdateInfo);
                        }
                    }
                }
                return true;
            }

            #region 值判断
            // The same ToRegex conversion as the LostFocus check. A non-empty value that does not
            // match is refused and the details are logged.
            if (!string.IsNullOrEmpty(ci.ValidFormat)) //输入验证
            {
                var verify = ci.ValidFormat.ToRegex();
                // IsMatch finds a match anywhere unless the pattern is anchored with ^ and $.
                if (!Regex.IsMatch(format, verify))
                {
                    MsgShow.MsgError("控件文本验证失败，请输入正确的" + ci.FieldText + "。", "系统消息");
                    ZrLog4Net.File.WriteLine(string.Format(@"控件名称：{0}，字段：{1} 文本验证失败，ValidFormat 验证式：{2} 转换后的ValidFormat：{3}", ci.Ctrl.Name,
                        ci.FieldName, ci.ValidFormat, verify));
                    SetCtrlFocused(ci.Ctrl);
                    return false;
                }
            }

            // FieldLength counts characters: with FieldLength 10, an 11-character entry is
            // refused. A value of 0 or less turns the check off.
            if ((ci.Ctrl is TextBoxBase || ci.Ctrl is ComboBox) && ci.FieldLength > 0) //长度判断
            {
                // Only text boxes and combo boxes are length-checked. Labels, and text produced
                // for other controls, skip this check.
                if (format.Length > ci.FieldLength)
                {
                    MsgShow.MsgError("\"" + ci.FieldText + "\"" + "的输入值超过长度" + ci.FieldLength + "。", "系统消息");
                    SetCtrlFocused(ci.Ctrl);
                    return false;
                }
            }
            #endregion
            #region 数据类数据转化
            object val;
            // The value is converted to the column's .NET type, so SqlParameter infers the
            // matching database type.
            if (ci.DataType == typeof(byte[]))
            {
                val = ci.Ctrl.Tag as byte[];
            }
            else if (ci.DataType == typeof(bool))
            {
                // Bool columns take the "true"/"false" text produced above, or typed text, through
                // ToBool.
                val = format.ToBool();
            }
            else
            {
                // Text that cannot convert to the column type is refused here. ValidFormat is the
                // only check before this point.
                try
                {
                    // Convert.ChangeType uses the current culture: "12.5" becomes 12.5 for a
                    // decimal column, while "abc" for an int column throws and is refused.
                    val = Convert.ChangeType(format, ci.DataType);
                }
                catch (Exception)
                {
                    MsgShow.MsgError("控件文本验证失败，请输入正确的" + ci.FieldText + "。", "系统消息");
                    SetCtrlFocused(ci.Ctrl);
                    return false;
                }
            }
            #endregion
            // Insert appends every non-empty field. Update appends a field only when its value
            // differs from OldValue as text.
            if (returnSql1 != null && returnSql2 != null)
            {
                // Columns and placeholders are appended in the same order, so they line up when
                // ControlSave returns them.
                if (ctrlIniTypeEnum == CtrlIniTypeEnum.Insert)
                {
                    returnSql1.Append(string.Format("{0},", ci.FieldName));
                    returnSql2.Append(string.Format("@{0},", ci.FieldName));
                    // The parameter name is "@" plus the field name, matching the placeholder
                    // appended above.
                    pms.Add(new SqlParameter(string.Format("@{0}", ci.FieldName), val));
                }
                else if (ctrlIniTypeEnum == CtrlIniTypeEnum.Update)
                {
                    // The comparison is by text. An old decimal read as "12.50" and a new 12.5
                    // ("12.5") count as changed.
                    if (!isEqualValue(ci.OldValue, val))
                    {
                        returnSql1.Append(string.Format("{0}=@{0},", ci.FieldName));
                        pms.Add(new SqlParameter(string.Format("@{0}", ci.FieldName), val));
                        // Picture columns are saved, but they are not written to the change log.
                        if (ci.DataType != typeof(byte[]))
                        {
                            var fieldUpdateInfo = new FieldUpdateInfo();
                            fieldUpdateInfo.UpdateField = ci.FieldName;
                            fieldUpdateInfo.UpdateFieldName = ci.FieldText;
                            fieldUpdateInfo.OldValue = ci.OldValue.ObjectToString();
                            fieldUpdateInfo.NewValue = val.ObjectToString();
                            _listFieldUpdateInfo.Add(fieldUpdateInfo);
                        }
                    }

                }

            }
            // A control reaches this point only after passing every check above.
            return true;
        }

        /// <summary>
        /// 比较是否值相等
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool isEqualValue(object oldValue, object newValue)
        {
            // Two byte arrays are compared with Equals, which for arrays is reference equality.
            // Two separate arrays with the same content therefore count as different.
            if (oldValue != null && oldValue.GetType() == typeof(byte[])
               && newValue != null && newValue.GetType() == typeof(byte[]))
            {
                return Equals(oldValue, newValue);
            }

            // Everything else is compared as text, with null read as "". A DBNull and "" are
            // equal, and so are 1 and "1".
            var oldText = oldValue == null ? "" : oldValue.ToString();
            var newText = newValue == null ? "" : newValue.ToString();
            return oldText == newText;
        }

        /// <summary>
        /// 给F11实现提供注入注册点
        /// </summary>
        /// <param name="listCtrlItem"></param>
        /// <param name="fc">表示检验的是源样(0)、原样(1),设计(2),
        /// 碱集料骨料(202)、初凝(3)、终凝(4)、坍落度(5)、坍落度扩展度(6)、收缩率(7)压力泌水率比(8)、原材料(9)、
        /// 硫酸钠质量分数(10)、碱含量(11)、骨料活性检验(12)、粉体活性指数(13)、拌合用水(14)、关键参数(15)、
        /// 碳钢腐蚀(16)、表面电阻率(17)、水溶性氯离子(18)、提前进行下委托将会绑定报告编号及相关信息(19)、老变化率(21)、
        /// 新变化率(22)、龄期5(23)、水胶比1(24)、浆集比1(25)、现场水灰比(26)、表观密度(27)、含水率(28)、含砂率(29)、 BB3335-2011(30)、密度等级分档(31)、歌结合规定(32)，砂含水率25(34)，
        /// 活性指数（35），干缩率超龄期（36），BB3335-2011(37)</param>
        private void setF11(List<CtrlItem> listCtrlItem, string fc)
        {

            // Only items with EnumType 1 (the zrCode list) or 2 (the public "ALL" list) get F11
            // support. What is added depends on the control type.
            foreach (var ci in listCtrlItem)
            {
                // Every other EnumType value is skipped.
                if (ci.EnumType == 1 || ci.EnumType == 2)
                {
                    // A single-line text box is covered by a combo box of the same place and size
                    // that shows the word list. The hidden original keeps receiving the text, and
                    // saving reads that text.
                    if (ci.Ctrl is ZrDynamicTextBox && !((ci.Ctrl as ZrDynamicTextBox).Multiline))
                    {
                        var ctrl = ci.Ctrl;
                        //建立一个新的comboBox控件
                        var newCtrl = new ZrDynamicComboBox();
                        setControlRightMenu(newCtrl);
                        newCtrl.Enabled = ctrl.Enabled;
                        // The new name is the original's name with "Dynamic." in front. Name
                        // lookups on the right-clicked control therefore see this prefixed name.
                        newCtrl.Name = "Dynamic." + ctrl.Name;
                        newCtrl.Parent = ctrl.Parent;
                        newCtrl.Location = ctrl.Location;
                        newCtrl.Size = ctrl.Size;
                        newCtrl.Text = ctrl.Text;
                        newCtrl.ZrField = ci.FieldName;
                        newCtrl.ZrFormat = ci.DataFormat;
                        newCtrl.ZrEnumType = ci.EnumType;
                        // Tag points to the CtrlItem, so the handlers below reach the hidden
                        // original through ci.Ctrl.
                        newCtrl.Tag = ci;

                        // The original now stays hidden. Its Tag points to the combo box, and
                        // checkControlValue reads it from there.
                        ctrl.Visible = false;
                        //后续注意维护此代码
                        //不要在做反向替换
                        //每次保存进入数据库前，先替换为原控件
                        ctrl.Tag = newCtrl;
                        // Recording the name makes ctrlFormat_LostFocus skip the hidden original.
                        if (!dictReplacedControls.ContainsKey(ctrl.Name)) dictReplacedControls.Add(ctrl.Name, true);

                        //当控件文本改变的时候。
                        ctrl.TextChanged += (s, e) => { (ctrl.Tag as ZrDynamicComboBox).Text = ctrl.Text; };
                        // Text typed in the combo box and items picked from it are both copied
                        // back to the original.
                        newCtrl.TextChanged += (s, e) => { ((s as ZrDynamicComboBox).Tag as CtrlItem).Ctrl.Text = (s as ZrDynamicComboBox).Text; };
                        newCtrl.SelectedIndexChanged += (s, e) => { ((s as ZrDynamicComboBox).Tag as CtrlItem).Ctrl.Text = (s as ZrDynamicComboBox).Text; };
                        // EnumType 2 reads the public list and 1 reads the zrCode list. The list
                        // may preselect its first entry.
                        getF11DataSource(newCtrl, ci.FieldName, newCtrl.ZrEnumType == 2, fc);
                        if (!string.IsNullOrEmpty(ci.DataFormat))
                        {
                            newCtrl.LostFocus += ctrlFormat_LostFocus;
                        }
                        // F11 opens the word-list editor for the field, unless the combo box is
                        // read-only. If the list was changed, Item1 is true and the items are
                        // reloaded.
                        newCtrl.KeyDown += (s, e) =>
                        {
                            if (e.KeyCode == Keys.F11)
                            {
                                var c = s as ZrDynamicComboBox;
                                if (!c.ZrIsReadOnly)
                                {
                                    var fieldName = (c.Tag as CtrlItem).FieldName; //获得源字段的FieldName
                                    var publicTable = "ALL";
                                    // EnumType 1 edits the zrCode list, and every other value
                                    // edits "ALL".
                                    if (c.ZrEnumType == 1)
                                    {
                                        publicTable = zrCode;
                                    }

                                    // Item2 is the entry the user picked. An empty pick leaves the
                                    // text unchanged.
                                    var dictionaryValue =
                                        ZrDictionaryFactory.CreateInstace().ShowFormToEidt(publicTable, fieldName); //显示F11编辑窗口，返回选择的词条
                                    var isChanged = dictionaryValue.Item1;
                                    var text = dictionaryValue.Item2;
                                    // The list is reloaded only when the editor reports a change,
                                    // which keeps the current items otherwise.
                                    if (isChanged)
                                    {
                                        getF11DataSource(c, fieldName, c.ZrEnumType == 2, fc);
                                    }

                                    //添加词条，将词条应用到输入框。
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        c.Text = text;
                                    }
                                }
                            }
                        };
                    }
                    else if (ci.Ctrl is ZrDynamicRichTextBox || (ci.Ctrl is ZrDynamicTextBox && ((ci.Ctrl as ZrDynamicTextBox).Multiline)))
                    {
                        // Multi-line and rich text boxes keep their own control. A "…" link placed
                        // at their bottom-right opens the same editor, and no item list is loaded
                        // for them.
                        var lbl = new LinkLabel();
                        lbl.Text = "…";
                        lbl.LinkColor = Color.Blue;
                        lbl.AutoSize = true;
                        // The link sits just right of the box, with its bottom aligned to the
                        // box's bottom.
                        lbl.Left = ci.Ctrl.Left + ci.Ctrl.Width;
                        lbl.Top = ci.Ctrl.Top + ci.Ctrl.Height - lbl.Height;

                        // Tag holds the box, so the click handler finds it without a closure over
                        // this item.
                        lbl.Tag = ci.Ctrl;

                        // The link is added to the box's parent, so the box must already have a
                        // parent.
                        ci.Ctrl.Parent.Controls.Add(lbl);
                        lbl.LinkClicked += (s, e) =>
                        {
                            #region link控件点击
                            if ((s as Control).Tag is ZrDynamicRichTextBox)
                            {
                                var c = (s as Control).Tag as ZrDynamicRichTextBox;
                                if (!c.ZrIsReadOnly)
                                {
                                    var publicTable = "ALL";
                                    if (c.ZrEnumType == 1)
                                    {
                                        publicTable = zrCode;
                                    }
                                    var dictionaryValue =
                                       ZrDictionaryFactory.CreateInstace().ShowFormToEidt(publicTable, c.ZrField); //显示F11编辑窗口，返回选择的词条
                                    var text = dictionaryValue.Item2;
                                    //添加词条，将词条应用到输入框。
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        c.Text = text;
                                    }
                                }

                            }
                            else
                            {
                                var c = (s as Control).Tag as ZrDynamicTextBox;
                                if (!c.ZrIsReadOnly)
                                {
                                    var publicTable = "ALL";
                                    if (c.ZrEnumType == 1)
                                    {
                                        publicTable = zrCode;
                                    }
                                    var dictionaryValue =
                                       ZrDictionaryFactory.CreateInstace().ShowFormToEidt(publicTable, c.ZrField); //显示F11编辑窗口，返回选择的词条
                                    var text = dictionaryValue.Item2;

                                    //添加词条，将词条应用到输入框。
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        c.Text = text;
                                    }
                                }
                            }
                            #endregion
                        };

                        #region 添加控件快捷键事件
                        // F11 inside a multi-line or rich text box opens the same editor as the
                        // link. The picked entry replaces the whole text.
                        ci.Ctrl.KeyDown += (s, e) =>
                        {
                            if (e.KeyCode == Keys.F11)
                            {
                                #region 词条添加快捷键F11 + F12
                                if (s is ZrDynamicRichTextBox)
                                {
                                    var c = s as ZrDynamicRichTextBox;
                                    if (!c.ZrIsReadOnly)
                                    {
                                        var publicTable = "ALL";
                                        if (c.ZrEnumType == 1)
                                        {
                                            publicTable = zrCode;
                                        }

                                        var Dictionary =
                                            ZrDictionaryFactory.CreateInstace().ShowFormToEidt(publicTable, c.ZrField); //显示F11编辑窗口，返回选择的词条
                                        var text = Dictionary.Item2;
                                        //添加词条，将词条应用到输入框。
                                        if (!string.IsNullOrEmpty(text))
                                        {
                                            c.Text = text;
                                        }
                                    }

                                }
                                else
                                {
                                    var c = s as ZrDynamicTextBox;
                                    if (!c.ZrIsReadOnly)
                                    {
                                        var publicTable = "ALL";
                                        if (c.ZrEnumType == 1)
                                        {
                                            publicTable = zrCode;
                                        }
                                        var Dictionary =
                                            ZrDictionaryFactory.CreateInstace().ShowFormToEidt(publicTable, c.ZrField); //显示F11编辑窗口，返回选择的词条
                                        var text = Dictionary.Item2;

                                        //添加词条，将词条应用到输入框。
                                        if (!string.IsNullOrEmpty(text))
                                        {
                                            c.Text = text;
                                        }
                                    }
                                }
                                #endregion
                            }
                        };
                        #endregion
                        //20211202设置所有的ZrDynamicTextBox、DynamicRichTextBox 显示值
                        if (cmbSelectedFirstItem && string.IsNullOrEmpty(ci.Ctrl.Text))
                        {
                            // With cmbSelectedFirstItem set and the box empty, the first entry of
                            // the word list is filled in. EnumType 1 reads the zrCode list and
                            // every other value reads "ALL".
                            var publicTable = ci.EnumType == 1 ? zrCode : "ALL";
                            var itemsArr = getF11Items(publicTable, ci.FieldName, fc);
                            if (itemsArr.HasItem()) ci.Ctrl.Text = itemsArr[0];
                        }
                    }
                    else if (ci.Ctrl is ZrDynamicComboBox)
                    {
                        // A combo box already configured as ZrDynamicComboBox is filled in place,
                        // without any replacement control.
                        getF11DataSource(ci.Ctrl as ComboBox, ci.FieldName, ci.EnumType == 2, fc);
                        // The F11 handler reads the field and list type from the combo box's own
                        // properties, not from the CtrlItem.
                        ci.Ctrl.KeyDown += (s, e) =>
                        {
                            if (e.KeyCode == Keys.F11)
                            {
                                var c = s as ZrDynamicComboBox;
                                if (!c.ZrIsReadOnly)
                                {
                                    var publicTable = "ALL";
                                    if (c.ZrEnumType == 1)
                                    {
                                        publicTable = zrCode;
                                    }

                                    var dictionaryValue =
                                        ZrDictionaryFactory.CreateInstace().ShowFormToEidt(publicTable, c.ZrField); //显示F11编辑窗口，返回选择的词条
                                    var isChange = dictionaryValue.Item1;
                                    var text = dictionaryValue.Item2;
                                    if (isChange)
                                    {
                                        getF11DataSource(c, c.ZrField, c.ZrEnumType == 2, fc);
                                    }
                                    //添加词条，将词条应用到输入框。
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        c.Text = text;
                                    }
                                }
                            }
                        };
                    }
                }
            }
        }
        /// <summary>
        /// 处理格式问题
        /// </summary>
        /// <param name="listCtrlItem"></param>
        /// <param name="fc"></param>
        private void setMaskedTextBox(List<CtrlItem> listCtrlItem, string fc)
        {
            // Only items with IsToMasked and a non-blank DataFormat get a mask. Other controls are
            // left untouched.
            foreach (var ci in listCtrlItem)
            {
                // Items without IsToMasked or without a DataFormat are skipped.
                if (!ci.IsToMasked||BRARITOR.SystemExtendFunction.Extend.IsBlank(ci.DataFormat)) continue;
                // Only single-line ZrDynamicTextBox controls are replaced. Multi-line boxes and
                // other types are skipped even when IsToMasked is set.
                if (ci.Ctrl is ZrDynamicTextBox && !((ci.Ctrl as ZrDynamicTextBox).Multiline))
                {
                    var ctrl = ci.Ctrl;
                    //建立一个新的掩码控件
                    var maskedCtrl = new ZrMaskedTextBox();

                    setControlRightMenu(maskedCtrl);
                    maskedCtrl.Enabled = ctrl.Enabled;
                    maskedCtrl.Name = "Dynamic." + ctrl.Name;
                    maskedCtrl.Parent = ctrl.Parent;
                    maskedCtrl.Location = ctrl.Location;
                    maskedCtrl.Size = ctrl.Size;
                    maskedCtrl.Text = ctrl.Text;

                    maskedCtrl.ZrField = ci.FieldName;
                    maskedCtrl.ZrFormat = ci.DataFormat;
                    maskedCtrl.ZrEnumType = ci.EnumType;
                    // IncludeLiterals makes Text carry the separators but not the prompt
                    // characters. That text is then copied back to the original box.
                    maskedCtrl.TextMaskFormat = MaskFormat.IncludeLiterals;//包含分隔符和文本
                    maskedCtrl.PromptChar = '_';
                    // A DataFormat of "yyyy-MM-dd" gives the mask "0000-00-00".
                    maskedCtrl.Mask = dataFormatToMask(ci.DataFormat);
                    maskedCtrl.Tag = ci;

                    // The original is hidden and recorded like an F11 replacement. From here on
                    // its Tag points to the masked box.
                    ctrl.Visible = false;
                    if (!dictReplacedControls.ContainsKey(ctrl.Name)) dictReplacedControls.Add(ctrl.Name, true);

                    //后续注意维护此代码
                    //不要在做反向替换
                    //每次保存进入数据库前，先替换为原控件
                    ctrl.Tag = maskedCtrl;

                    // Two-way copy: text set on the original shows in the mask, and typed text
                    // returns to the original.
                    ctrl.TextChanged += (s, e) =>
                    {
                        (ctrl.Tag as ZrMaskedTextBox).Text = ctrl.Text;
                    };
                    maskedCtrl.TextChanged += (s, e) =>
                    {
                        ((s as ZrMaskedTextBox).Tag as CtrlItem).Ctrl.Text = (s as ZrMaskedTextBox).Text;
                    };
                    // Enabled and ReadOnly are copied from the original only once, when the masked
                    // box's window handle is created.
                    maskedCtrl.HandleCreated += (s, e) =>
                    {

                        (s as ZrMaskedTextBox).Enabled = ((s as ZrMaskedTextBox).Tag as CtrlItem).Ctrl.Enabled;
                        (s as ZrMaskedTextBox).ReadOnly = (((s as ZrMaskedTextBox).Tag as CtrlItem).Ctrl as ZrDynamicTextBox).ReadOnly;

                    };

                    // Type 1 checks the entry as a date on focus loss and type 2 as an integer.
                    // Every other value gets no check.
                    if (ci.DataFormat.IsNotBlank() && ci.MaskedValidatingType > 0)//日期验证
                    {
                        if (ci.MaskedValidatingType == 1)
                        {
                            maskedCtrl.ValidatingType = typeof(DateTime);
                            maskedCtrl.LostFocus += mtb_LostFocus_DateTime; //在控件失去焦点时，检测掩码日期
                        }
                        else if (ci.MaskedValidatingType == 2)
                        {
                            maskedCtrl.ValidatingType = typeof(int);
                            maskedCtrl.LostFocus += mtb_LostFocus_Int; //在控件失去焦点时，检测掩码整数
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the masked entry as a date when the box loses focus.
        /// </summary>
        private void mtb_LostFocus_DateTime(object sender, EventArgs e)
        {
            var ctrl = sender as MaskedTextBox;
            if (ctrl == null) return;
            masked_lostFocus(MaskedValidatingTypeEnum.DateTime, ctrl); //在控件失去焦点时，检测掩码日期
        }


        /// <summary>
        /// Checks the masked entry as an integer when the box loses focus.
        /// </summary>
        private void mtb_LostFocus_Int(object sender, EventArgs e)
        {
            var ctrl = sender as MaskedTextBox;
            if (ctrl == null) return;
            masked_lostFocus(MaskedValidatingTypeEnum.Int32, ctrl); //在控件失去焦点时，检测掩码整数
        }

        /// <summary>
        /// 在控件失去焦点时，检测掩码值
        /// </summary>
        /// <param name="maskedValidatingType"></param>
        /// <param name="mtb"></param>
        private void masked_lostFocus(MaskedValidatingTypeEnum maskedValidatingType, MaskedTextBox mtb)
        {
            // No check runs before the control has a handle, or for a type of 0.
            if (!(mtb != null && maskedValidatingType != 0) || !mtb.IsHandleCreated) return;

            // The format is switched briefly to read only the typed characters, then restored.
            var originalMode = mtb.TextMaskFormat;
            mtb.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            var text = mtb.Text;
            mtb.TextMaskFormat = originalMode;

            // A box with nothing typed is not checked.
            if (text.IsBlank()) return;

            // The full text, separators included, is what gets parsed.
            var testValue = mtb.Text;
            var resultVal = false;
            if (maskedValidatingType == MaskedValidatingTypeEnum.DateTime)
                resultVal = testValue.IsTypeOfDateTime();
            else if (maskedValidatingType == MaskedValidatingTypeEnum.Int32) resultVal = testValue.IsTypeOfInt32();

            if (!resultVal)
            {
                // While Helper still holds an entry for this control's name under
                // Domain.OneSecond, focus is returned without showing the message again. Otherwise
                // the message is shown and an entry is stored.
                if (Helper.Exists(Domain.OneSecond, mtb.Name))
                {
                    mtb.Focus();
                }
                else
                {
                    // The Tag, when it holds a CtrlItem, supplies the names used in the message.
                    var ci = mtb.Tag as CtrlItem;
                    if (ci == null)
                    {
                        MsgShow.MsgError("控件有误", "系统消息");
                    }
                    else
                    {
                        MsgShow.MsgError($"控件 [{ci.ControlName}] 输入有误 [{ci.FieldName}]({ci.FieldText})。", "系统消息");
                    }

                    mtb.Focus();
                    Helper.Set(Domain.OneSecond, mtb.Name, false, 5);
                }
            }
        }


        /// <summary>
        /// 将数据库的dataFormat格式转为Mask格式。
        /// </summary>
        /// <param name="dataFormat"></param>
        /// <returns></returns>
        private string dataFormatToMask(string dataFormat)
        {
            // A blank format is returned as it is. Otherwise every date or time letter and 年, 月, 日
            // become the required-digit mask character "0", and every other character stays a
            // literal separator.
            if (BRARITOR.SystemExtendFunction.Extend.IsBlank(dataFormat)) return dataFormat;
            var format = dataFormat
                    .Replace("y", "0")
                    .Replace("m", "0")
                    .Replace("d", "0")
                    .Replace("H", "0")
                    .Replace("M", "0")
                    .Replace("s", "0")
                    .Replace("f", "0")

                    .Replace("年", "0")
                    .Replace("月", "0")
                    .Replace("日", "0");
            return format;
        }



        /// <summary>
        /// 检测日期格式
        /// 验证输入是否有效，无效时提示并取消。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtb_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            // Runs after the masked box has parsed its text. An invalid, non-blank entry shows a
            // message, and Cancel keeps focus in the box.
            if (!e.IsValidInput && !string.IsNullOrWhiteSpace((sender as MaskedTextBox).Text))
            {
                var ci = (sender as MaskedTextBox).Tag as CtrlItem;
                if (ci == null)
                {
                    MsgShow.MsgError("输入有误", "系统消息");
                }
                else
                {
                    MsgShow.MsgError($"控件 [{ci.ControlName}] 输入有误 [{ci.FieldName}]({ci.FieldText})。", "系统消息");
                }
                // Cancel keeps focus in the box until the entry parses.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 获得F11数据源
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="FieldName"></param>
        /// <param name="IsPublic"></param>
        /// <param name="fc">表示检验的是源样(0)、原样(1),设计(2),
        /// 碱集料骨料(202)、初凝(3)、终凝(4)、坍落度(5)、坍落度扩展度(6)、收缩率(7)
        /// 压力泌水率比(8)、原材料(9)、硫酸钠质量分数(10)、碱含量(11)、骨料活性检验(12)、粉体活性指数(13)、拌合用水(14)、关键参数(15)、碳钢腐蚀(16)
        /// 表面电阻率(17)、水溶性氯离子(18)、提前进行下委托将会绑定报告编号及相关信息(19)、老变化率(21)、新变化率(22)、龄期5(23)、水胶比1(24)、浆集比1(25)、现场水灰比(26)、表观密度(27)、含水率(28)、含砂率(29)、BB3335-2011(30)、密度等级分档(31)、歌结合规定(32)</param>
        private void getF11DataSource(ComboBox cmb, string FieldName, bool IsPublic, string fc)
        {
            // IsPublic reads the "ALL" list, otherwise the zrCode list. Afterwards the first item
            // is selected when cmbSelectedFirstItem is set, the list is not empty and the box has
            // no text.
            if (IsPublic)
            {
                getF11PublicSource(cmb, FieldName, fc);
            }
            else
            {
                getF11PrivateDataSource(cmb, FieldName, fc);
            }

            //强制设置combox 显示值
            if (cmb.Items.Count > 0 && cmbSelectedFirstItem && string.IsNullOrEmpty(cmb.Text))
                cmb.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取私有F11数据源
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="fieldName"></param>
        /// <param name="fc">表示检验的是源样(0)、原样(1),设计(2),
        /// 碱集料骨料(202)、初凝(3)、终凝(4)、坍落度(5)、坍落度扩展度(6)、收缩率(7)
        /// 压力泌水率比(8)、原材料(9)、硫酸钠质量分数(10)、碱含量(11)、骨料活性检验(12)、粉体活性指数(13)、拌合用水(14)、关键参数(15)、碳钢腐蚀(16)
        /// 表面电阻率(17)、水溶性氯离子(18)、提前进行下委托将会绑定报告编号及相关信息(19)、老变化率(21)、新变化率(22)、龄期5(23)、水胶比1(24)、浆集比1(25)、现场水灰比(26)、表观密度(27)、含水率(28)、含砂率(29)、BB3335-2011(30)、密度等级分档(31)</param>
        private void getF11PrivateDataSource(ComboBox cmb, string fieldName, string fc)
        {
            // Clearing first makes a reload after F11 editing replace the list instead of adding
            // to it.
            cmb.Items.Clear();
            var itemsArr = getF11Items(zrCode, fieldName, fc);
            if (itemsArr.HasItem()) cmb.Items.AddRange(itemsArr);
        }

        /// <summary>
        /// 获取公共F11数据源
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="fieldName"></param>
        /// <param name="fc">表示检验的是源样(0)、原样(1),设计(2),
        /// 碱集料骨料(202)、初凝(3)、终凝(4)、坍落度(5)、坍落度扩展度(6)、收缩率(7)
        /// 压力泌水率比(8)、原材料(9)、硫酸钠质量分数(10)、碱含量(11)、骨料活性检验(12)、粉体活性指数(13)、拌合用水(14)、关键参数(15)、碳钢腐蚀(16)
        /// 表面电阻率(17)、水溶性氯离子(18)、提前进行下委托将会绑定报告编号及相关信息(19)、老变化率(21)、新变化率(22)、龄期5(23)、水胶比1(24)、浆集比1(25)、现场水灰比(26)、表观密度(27)、含水率(28)、含砂率(29)、BB3335-2011(30)、密度等级分档(31)、歌结合规定(32)</param>
        private void getF11PublicSource(ComboBox cmb, string fieldName, string fc)
        {
            // Same as the private loader, but reads the public "ALL" list.
            cmb.Items.Clear();
            var itemsArr = getF11Items("ALL", fieldName, fc);
            if (itemsArr.HasItem()) cmb.Items.AddRange(itemsArr);
        }

        /// <summary>
        /// 获得F11Items
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="fieldName"></param>
        /// <param name="fc">表示检验的是源样(0)、原样(1),设计(2),
        /// 碱集料骨料(202)、初凝(3)、终凝(4)、坍落度(5)、坍落度扩展度(6)、收缩率(7)
        /// 压力泌水率比(8)、原材料(9)、硫酸钠质量分数(10)、碱含量(11)、骨料活性检验(12)、粉体活性指数(13)、拌合用水(14)、关键参数(15)、碳钢腐蚀(16)
        /// 表面电阻率(17)、水溶性氯离子(18)、提前进行下委托将会绑定报告编号及相关信息(19)、</param>
        /// <returns></returns>
        private string[] getF11Items(string zrCode, string fieldName, string fc)
        {
            // HelperF11.GetItems supplies the entries. Callers check HasItem before using the
            // result.
            return HelperF11.GetItems(zrCode, fieldName, fc);
        }

        /// <summary>
        /// Sets up the shared context menu and assigns it to every configured control.
        /// </summary>
        private void setRightMenu(List<CtrlItem> ListCtrlItem)
        {
            // Both items are added to the shared menu on every call.
            var tsmuFormat = new ToolStripMenuItem();
            var tsmuSpecialChar = new ToolStripMenuItem();
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { tsmuFormat, tsmuSpecialChar });

            tsmuFormat.Name = "tsmuFormat";
            tsmuFormat.Size = new Size(124, 22);
            tsmuFormat.Text = "设置格式";
            tsmuFormat.Click += tsmuFormat_Click;


            tsmuSpecialChar.Name = "tsmuSpecialChar";
            tsmuSpecialChar.Size = new Size(124, 22);
            tsmuSpecialChar.Text = "特殊字符";
            tsmuSpecialChar.Click += tsmuSpecialChar_Click;



            // Every configured control shares the menu, and MouseDown records which control it was
            // opened on.
            foreach (var control in ListCtrlItem)
            {
                control.Ctrl.ContextMenuStrip = contextMenuStrip;
                control.Ctrl.MouseDown += Ctrl_MouseDown;
            }
        }

        /// <summary>
        /// 设置单个控件右键菜单
        /// </summary>
        /// <param name="ctrl"></param>
        private void setControlRightMenu(Control ctrl)
        {
            // Used for replacement controls created after setRightMenu, so they get the same menu.
            ctrl.ContextMenuStrip = contextMenuStrip;
            ctrl.MouseDown += Ctrl_MouseDown;
        }


        /// <summary>
        /// 控件内按下鼠标右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click records the control, which is what the menu handlers act on.
            if (e.Button == MouseButtons.Right)
            {
                // The menu is off for disabled controls and read-only text boxes, and on for
                // everything else.
                lastControl = sender as Control;
                if (!(sender as Control).Enabled)
                {
                    contextMenuStrip.Enabled = false;
                }
                else if (sender is TextBoxBase)
                {
                    contextMenuStrip.Enabled = !(sender as TextBoxBase).ReadOnly;
                }
                else
                {
                    contextMenuStrip.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Inserts a special character chosen in a dialog into the right-clicked control.
        /// </summary>
        private void tsmuSpecialChar_Click(object sender, EventArgs e)
        {
            if (lastControl != null)
            {
                // Combo boxes and text boxes insert at the caret. Other controls insert at
                // position 0.
                var selectedIndex = 0;
                if (lastControl is ComboBox)
                {
                    selectedIndex = (lastControl as ComboBox).SelectionStart;
                }
                else if (lastControl is TextBoxBase)
                {
                    selectedIndex = (lastControl as TextBoxBase).SelectionStart;
                }
                // The dialog's result is inserted as it is.
                var s = ZrSpecialCharFactory.CreateInstace().SelectSpecialChar();

                // The whole text is replaced and the caret moves to the end. For example, "ab"
                // with the caret at 1 and "°" chosen gives "a°b".
                lastControl.Text = lastControl.Text.Insert(selectedIndex, s);
                if (lastControl is ComboBox)
                {
                    (lastControl as ComboBox).SelectionStart = (lastControl as ComboBox).Text.Length;
                }
                else if (lastControl is TextBoxBase)
                {
                    (lastControl as TextBoxBase).SelectionStart = (lastControl as TextBoxBase).Text.Length;
                }

            }


        }


        /// <summary>
        /// Opens the formatting tool for the field bound to the right-clicked control.
        /// </summary>
        private void tsmuFormat_Click(object sender, EventArgs e)
        {
            if (lastControl != null)
            {
                // The first item whose ControlName equals the control's name supplies the field.
                // With no match, nothing happens.
                var fieldName = listCtrlItem.Where(v => v.ControlName == lastControl.Name).Select(v => v.FieldName).FirstOrDefault();
                if (!string.IsNullOrEmpty(fieldName))
                {
                    ZrSpecialCharFactory.CreateInstace().FormatText(sampleID, fieldName, zrCode);
                }
            }
        }


        /// <summary>
        /// 激活焦点
        /// </summary>
        /// <param name="ctrl"></param>
        private void SetCtrlFocused(Control ctrl)
        {
            // Walks from the control up to its form and selects every enclosing TabPage, so a
            // control on nested tabs is visible before it takes focus.
            var parentCtrl = ctrl;
            if (parentCtrl == null) return;
             
            // The loop ends at the form or at a control without a parent.
            while (true)
            {
                if (parentCtrl == null) break;
                if (parentCtrl is Form) break;

                // Each TabPage on the way up is selected in its own TabControl.
                if (parentCtrl is TabPage && parentCtrl.Parent is TabControl) (parentCtrl.Parent as TabControl).SelectedTab = parentCtrl as TabPage;
                parentCtrl = parentCtrl.Parent;
            }
            // Focus is set only after all enclosing tabs are shown.
            ctrl.Focus();
        }

        /// <summary>
        /// 设置日期显示格式
        /// </summary>
        /// <param name="dtp"></param>
        private void setDateTimePicker(DateTimePicker dtp)
        {
            // Only ZrDateTimePicker has ZrFormat. Plain pickers, and ones without a format, keep
            // their display format.
            var ctrl = dtp as ZrDateTimePicker;
            if (ctrl == null || string.IsNullOrEmpty(ctrl.ZrFormat)) return;

            // CustomFormat takes effect once Format is Custom.
            dtp.CustomFormat = ctrl.ZrFormat;
            dtp.Format = DateTimePickerFormat.Custom;
        }
    }
}
