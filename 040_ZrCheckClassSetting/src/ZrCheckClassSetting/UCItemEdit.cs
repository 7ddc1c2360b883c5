/*
 * Edits one part of an ID format as a single row, where the part type is picked from the
 * ZrTBMIDSettingEnum names in cmbItems. Choosing a type hides all value panels and shows only the
 * one that type needs: serial settings, a date format, or constant text. ToModel then reads the
 * value from whichever panel is visible. Constructors chain from the one-argument form through the
 * sort form to the model form. The model form selects the stored key only after the change handler
 * is hooked, so the right panel is shown before setValue fills it. Checking the row's checkbox
 * highlights it and raises SelectedClickEvent with the control's Name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// 项目的编辑
    /// </summary>
    public partial class UCItemEdit : UserControl
    {
        /// <summary>
        /// 选中状态
        /// </summary>
        public event SelectedHandler SelectedClickEvent;
        /// <summary>
        /// 选中状态委托
        /// </summary>
        /// <param name="selectedStatus">选中状态</param>
        /// <param name="name">选中的UCItem的Name</param>
        public delegate void SelectedHandler(bool selectedStatus,string name);
        /// <summary>
        /// 编号类型
        /// </summary>
        private readonly IDClassifyEnum _idClassify;
        /// <summary>
        /// 模型
        /// </summary>
        private ZrTBMIDItemConfigModel _model;
        /// <summary>
        /// 构造
        /// </summary>
        public UCItemEdit(IDClassifyEnum idClassify)
        {
            InitializeComponent();
            _idClassify = idClassify;
            cmbItems.Items.Clear();
            // Items are the enum names verbatim, so Key and the stored K are those names.
            cmbItems.Items.AddRange(Enum.GetNames(typeof(ZrTBMIDSettingEnum)));
            cmbSerialMode.Items.Clear();
            cmbSerialMode.Items.AddRange(Enum.GetNames(typeof(SerialModal)));
            // A new row starts with the first SerialModal mode, so a fresh serial part never gets
            // an empty mode.
            cmbSerialMode.SelectedIndex = 0;
            this.Height = 40;
        }

        public UCItemEdit(IDClassifyEnum idClassify,int sort) : this(idClassify)
        {
            this.nudSort.Value = sort;
            // Only this constructor and the model constructor hook the handler, so a control built
            // with the one-argument constructor shows no value panel when the item changes.
            cmbItems.SelectedIndexChanged += cmbItems_SelectedIndexChanged;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="idClassify">类型</param>
        /// <param name="model">模型</param>
        public UCItemEdit(IDClassifyEnum idClassify, ZrTBMIDItemConfigModel model) : this(idClassify, model.Sort)
        {
            _model = model;
            // If the key is not an enum name, IndexOf gives -1, nothing is selected, and setValue
            // matches no branch and fills nothing.
            cmbItems.SelectedIndex = this.cmbItems.Items.IndexOf(_model.Key);
            setValue();
        }

        /// <summary>
        /// 关闭重置流水号设置
        /// </summary>
        private void closeResetSerialNumber()
        {
            // Only InspectID unticks and hides the reset controls, matching BllInspect.Save, which
            // throws for a reset on that classify.
            if (_idClassify == IDClassifyEnum.InspectID)
            {
                this.ckbRestartSerialNo.Checked = false;
                this.ckbRestartSerialNo.Visible = false;
                this.nudSerialStart.Visible = false;
            }
        }

        /// <summary>
        /// 配置项选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            closeResetSerialNumber();
            // Hiding first leaves at most one value panel visible, which ToModel relies on to
            // choose where Value comes from.
            allHide();
            // These types carry no extra value, so every panel stays hidden and ToModel keeps
            // whatever Value the model already had.
            if (cmbItems.Text == ZrTBMIDSettingEnum.年份.ToString() ||
                cmbItems.Text == ZrTBMIDSettingEnum.月份.ToString() ||
                cmbItems.Text == ZrTBMIDSettingEnum.日期.ToString() ||
                cmbItems.Text == ZrTBMIDSettingEnum.动态公式.ToString())
            {

            }
            else if (cmbItems.Text == ZrTBMIDSettingEnum.流水链.ToString())
            {
                this.panSerial.Visible = true;
            }
            else if (cmbItems.Text == ZrTBMIDSettingEnum.文本串.ToString())
            {
                panConst.Visible = true;
            }
            else if (cmbItems.Text == ZrTBMIDSettingEnum.年.ToString() || cmbItems.Text == ZrTBMIDSettingEnum.月.ToString() || cmbItems.Text == ZrTBMIDSettingEnum.日.ToString())
            {
                this.panFormat.Visible = true;
                cmbFormat.Items.Clear();
                if (cmbItems.Text == ZrTBMIDSettingEnum.年.ToString())
                { 
                    this.cmbFormat.Items.Add("yyyy");
                    this.cmbFormat.Items.Add("yy");
                }
                else if (cmbItems.Text == ZrTBMIDSettingEnum.月.ToString())
                {
                    this.cmbFormat.Items.Add("MM");
                }
                else
                {
                    this.cmbFormat.Items.Add("dd");
                }
                // The first format is preselected, for example yyyy for 年, so a new date part
                // always has a format.
                cmbFormat.SelectedIndex = 0;
            }
            else
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgError("没有实现项：" + cmbItems.Text + "的逻辑。","系统消息");
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        private void setValue()
        {
            if (cmbItems.Text == ZrTBMIDSettingEnum.流水链.ToString())
            {
                // The stored Value is parsed back into mode, length, reset flag and start.
                // NumericUpDown throws for values outside its designer range, which is length 1 to
                // 9 and start 1 to 999999.
                ZrTBMIDItemConfigSerialModel confInfo = new ZrTBMIDItemConfigSerialModel(_model.Value);
                cmbSerialMode.SelectedIndex = cmbSerialMode.Items.IndexOf(confInfo.SerialModal.ToString());
                nudSerialLength.Value = confInfo.SerialLength;
                this.ckbRestartSerialNo.Checked = confInfo.IsResetSerial;
                this.nudSerialStart.Value = confInfo.ResetSerialStart;
            }
            else if (cmbItems.Text == ZrTBMIDSettingEnum.文本串.ToString())
            {
                this.txbConst.Text = _model.Value;
            }
            else if (cmbItems.Text == ZrTBMIDSettingEnum.年.ToString() ||
                     cmbItems.Text == ZrTBMIDSettingEnum.月.ToString() ||
                     cmbItems.Text == ZrTBMIDSettingEnum.日.ToString())
            {
                // The list is rebuilt here because the stored format is selected from it; a Value
                // that is not in the list gives index -1 and no selection.
                panFormat.Visible = true;
                cmbFormat.Items.Clear();
                if (cmbItems.Text == ZrTBMIDSettingEnum.年.ToString())
                {
                    this.cmbFormat.Items.Add("yyyy");
                    this.cmbFormat.Items.Add("yy");
                }
                else if (cmbItems.Text == ZrTBMIDSettingEnum.月.ToString())
                {
                    this.cmbFormat.Items.Add("MM");
                }
                else
                {
                    this.cmbFormat.Items.Add("dd");
                }
                cmbFormat.SelectedIndex = cmbFormat.Items.IndexOf(_model.Value);
            }
        }

        /// <summary>
        /// 隐藏所有项目面板
        /// </summary>
        private void allHide()
        {
            foreach (Control item in this.Controls)
            {
                // Matching by designer Name keeps the sort and item panel and the bottom rule
                // visible, so renaming either in the designer would hide it too.
                if(item.Name=="panel1" || item.Name=="label7")
                    continue;
                item.Visible = false;
            }
        }

        /// <summary>
        /// 模型转换
        /// </summary>
        /// <returns></returns>
        public ZrTBMIDItemConfigModel ToModel()
        {
            // A control built from a model changes and returns that same instance, so the caller's
            // object is updated in place.
            if (_model == null)
            {
                _model = new ZrTBMIDItemConfigModel();
            }
            _model.Key = cmbItems.Text;
            _model.Sort = (int) nudSort.Value;
            // Panels are checked in the order serial, format, text, and when none is visible Value
            // is left untouched.
            if (this.panSerial.Visible)
            {
                // For example, length 6 and start 100 give mode,6,flag,100, where flag is ToInt of
                // the reset checkbox; ZrTBMIDItemConfigSerialModel parses this text in setValue
                // and in BllInspect.
                _model.Value = $"{cmbSerialMode.Text},{nudSerialLength.Value},{ckbRestartSerialNo.Checked.ToInt()},{nudSerialStart.Value}";
            }
            else if (panFormat.Visible)
            {
                _model.Value = cmbFormat.Text;
            }
            else if (panConst.Visible)
            {
                _model.Value = this.txbConst.Text;
            }
            return _model;
        }

        /// <summary>
        /// 回调柔性排序号
        /// </summary>
        /// <param name="sort"></param>
        public void ResetSort(int sort)
        {
            // nudSort accepts only 1 to 20, and any other value throws.
            nudSort.Value = sort;
        }

        /// <summary>
        /// 项目名称（已使用枚举翻译）
        /// </summary>
        public string Key
        {
            // Returns an empty string when no item is selected.
            get { return this.cmbItems.Text; }
        }
        /// <summary>
        /// 触发选中事件
        /// </summary>
        public bool Checked
        {
            get
            {
                return ckbCelectedStatus.Checked;
            }
            set
            {
                // Setting this raises CheckedChanged, which recolours the row and raises
                // SelectedClickEvent when the value is true.
                ckbCelectedStatus.Checked = value;
            }
        }

        /// <summary>
        /// 重置流水号状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbRestartSerialNo_CheckedChanged(object sender, EventArgs e)
        {
            // The start value can be edited only while reset is ticked.
            nudSerialStart.Enabled = ckbRestartSerialNo.Checked;
        }

        /// <summary>
        /// 选中触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbCelectedStatus_CheckedChanged(object sender, EventArgs e)
        {
            this.BackColor = ckbCelectedStatus.Checked ? SystemColors.Info : Color.White;
            // The event fires only on checking, never on unchecking, and passes this control's
            // Name so the listener can tell rows apart.
            if (ckbCelectedStatus.Checked)
                this.SelectedClickEvent?.Invoke(true, this.Name);
        }

        private void ckbCelectedStatus_CheckStateChanged(object sender, EventArgs e)
        {
            
        }
    }
}
