/*
 * Builds an edit form from a list of check-parameter DTOs, with one labelled text box per item
 * placed in a three-column TableLayoutPanel, and saves the entered values through
 * BllCheckParameter. The constructor picks add mode when rowId is 0 and update mode otherwise. On
 * save, saveData_Check walks the whole control tree. It collects errors for required blank fields
 * and writes the other fields' text back into the DTOs, which are the same objects the caller
 * passed in. Only when there are no errors does saveData insert or update, close the form and
 * raise RefreshDGVEvent.
 */
using ApplicationData = ZrApplicationMap.ApplicationData;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

using ZrUserFormBase;

namespace ZrCheckParameterTable
{
    public partial class FormParamsEdit : FormEditBase
    {
        private OperateType _operateType;
        private List<CheckParameterDTO> _listModel;
        /// <summary>
        /// Holds one panel per DTO, in list order, for the table helper to place.
        /// </summary>
        private List<Control> _listEdit;
        private string _zrCode;
        private int _rowId;
        private BllCheckParameter _bllCheckParameter;
        /// <summary>
        /// When true, each text box starts out filled with its DTO's current InputValue.
        /// </summary>
        private bool _showText;

        public delegate void RefreshDGVHandler(int rowId);

        /// <summary>
        /// Raised only after a successful save. It receives the new row id in add mode or the
        /// original rowId in update mode.
        /// </summary>
        public event RefreshDGVHandler RefreshDGVEvent;


        /// <summary>
        /// 添加数据:不用传rowid,要传zrcode 
        /// 修改数据:不用传zrcode，要传rowid,且rowid不等于0
        /// </summary>
        /// <param name="listModel"></param>
        /// <param name="ZrCode"></param>
        /// <param name="rowId"></param>
        public FormParamsEdit(List<CheckParameterDTO> listModel,string ZrCode, int rowId,bool showText)
        {
            InitializeComponent();
            _rowId = rowId;
            _zrCode = ZrCode;
            // _zrCode is read only on the add path, and _rowId only on the update path.
            _operateType = rowId == 0 ? OperateType.Add : OperateType.Update;
            _listModel = listModel;
            _showText = showText;
            _bllCheckParameter = new BllCheckParameter();
            init();
        }

        private void init()
        {
            initFormText("检测项目参数管理", _operateType);
            initLabelText();
        }

        private void initFormText(string Text,OperateType op)
        {
            var txtOp = string.Empty;
            switch (op)
            {
                case OperateType.Add:
                    txtOp = "新增";
                    break;
                case OperateType.Update:
                    txtOp = "修改";
                    break;
                default:
                    break;
            }
            // In add mode, for example, this gives "检测项目参数管理[新增]".
            this.Text = string.Format("{0}[{1}]",Text,txtOp);
        }

        //初始化控件
        private void initLabelText()
        {
            // With no items nothing is built and _listEdit stays null.
            if (_listModel == null || _listModel.Count == 0)
                return;

            var tableLayout = new TableLayoutPanel();
            tableLayout.Dock = DockStyle.Fill;
            tableLayout.Parent = this.panel1;

            var gapWidth = 40;
            var columnCount = 3;
            var rowheight = 60;//行高

            // For example, a form width of 690 gives (690 - 40) / 3 = 216 px per column.
            var columnWidth = (this.Width - gapWidth) / columnCount;

            int[] columnWidths = new int[columnCount];
            for (var i = 0; i < columnCount; i++)
            {
                columnWidths[i] = columnWidth;
            }
            _listEdit = new List<Control>();

            Action<CheckParameterDTO> action = (item) =>
            {
                var control = new Panel();
                // ControlWidth is a count of columns, so a value of 2 with 216 px columns gives a
                // 432 px panel. Tag keeps that count on the panel.
                control.Width = columnWidth * item.ControlWidth;
                control.Height = rowheight;
                control.Dock = DockStyle.Fill;
                control.Tag = item.ControlWidth;

                var lbl = new Label();
                lbl.Parent = control;
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lbl.Dock = DockStyle.Left;
                lbl.Text = item.ParameterKey;
                lbl.AutoSize = false;
                lbl.Width = 100;
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                var txt = new TextBox();
                txt.Left = lbl.Width;
                txt.Parent = control;
                // The box fills the panel after the 100 px label, less 20 px kept for the red
                // asterisk even when the field is optional.
                txt.Width = control.Width-lbl.Width-20;
                txt.Multiline = item.IsMultiline;
                txt.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                if (_showText)
                {
                    txt.Text = item.InputValue;
                }
                if (item.IsMultiline)
                {
                    txt.Top = 5;
                    txt.Height = control.Height - 10;
                }
                else
                {
                    // Centres a single-line box vertically: with a 60 px row and a 21 px box, Top
                    // = (60 - 21 - 4) / 2 = 17.
                    txt.Top = (control.Height - txt.Height - 4) / 2;
                }
                // This Tag is how saveData_Check finds the box's DTO and writes the typed text
                // back into it.
                txt.Tag = item;

                if (item.IsMust)
                {
                    var lblRemind = new Label();
                    lblRemind.Parent = control;
                    lblRemind.Dock = DockStyle.Right;
                    lblRemind.Text = "*";
                    lblRemind.ForeColor = System.Drawing.Color.Red;
                    lblRemind.Width = 20;
                    lblRemind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                }
                _listEdit.Add(control);
            };
            var rowCount = 0;
            foreach (var item in _listModel)
            {
                // This sums the grid cells taken, not the rows.
                rowCount += item.ControlWidth;
                action(item);
            }
            // For example, 7 cells give 7 / 3 + 2 = 4 rows and a 240 px form. Integer division
            // drops a partly filled last row, which the two added rows make up for.
            var leftRow = rowCount / columnCount + 2;
            this.Height = leftRow * rowheight;

            TableLayoutPanelHelper tlHeper = new TableLayoutPanelHelper(tableLayout);
            tlHeper.ColumnSpan = true;
            tlHeper.InitTableRowAndColumns(columnWidths, rowheight, leftRow);
            tlHeper.TableInsertControlByList(_listEdit, false);
        }

        private void saveData()
        {
            var sbError=new System.Text.StringBuilder();
            // Validation also copies the typed text into _listModel, so it must run before the add
            // or update calls that send that list.
            saveData_Check(this, ref sbError);
            if (!string.IsNullOrEmpty(sbError.ToString()))
            {
                MsgShow.MsgError(sbError.ToString(),"系统消息");           
                return;
            }
            var rFlag = true;
            int rowId = this._rowId;
            if (_operateType == OperateType.Add)
            {//增加
                // A new record needs a fresh sample code for this zrCode, and an empty result
                // stops the save.
                var sampleCode = _bllCheckParameter.GetNextSampleCode(this._zrCode, ApplicationData.FC1);
                if(string.IsNullOrEmpty(sampleCode))
                {
                    MsgShow.MsgError(string.Format("{0} SampleCode 获取失败,未能完成操作.",this._zrCode),"系统消息");
                    return;
                }
                rowId= _bllCheckParameter.AddCheckParameterData(this._zrCode,sampleCode,this._listModel);
                // AddCheckParameterData returns the new row id, and 0 is treated as failure.
                rFlag = rowId == 0 ? false : true;
            }
            else 
            {
                rFlag = _bllCheckParameter.UpdateCheckParameterData(this._rowId,_listModel);
            }

            if (rFlag)
            {
                // The form closes before the event fires, and the handler gets the new id on add
                // or _rowId on update.
                this.Close();
                if (this.RefreshDGVEvent != null)
                {
                    RefreshDGVEvent(rowId);
                }
                return;
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        /// <summary>
        /// 检查必填项并回写输入值
        /// </summary>
        /// <param name="ct"></param>
        /// <param name="sbError"></param>
        private void saveData_Check(Control ct,ref System.Text.StringBuilder sbError)
        {
            foreach (Control control in ct.Controls)
            {
                // Each text box built in initLabelText carries its DTO in Tag, which links it back
                // to the model.
                if (control is TextBox||control.Tag is CheckParameterDTO)
                {
                    //检查完整
                    var param=control.Tag as CheckParameterDTO;

                    // A required field holding only spaces counts as empty: an error is appended
                    // and InputValue keeps its old value. Any other text is stored untrimmed.
                    if (param.IsMust&&String.IsNullOrEmpty(control.Text.Trim()))
                    {   
                        sbError.Append( string.Format("{0}为必填项不能为空,", param.ParameterKey) );
                    }
                    else
                    {
                        param.InputValue = control.Text;
                    }
                }
            }


            // Recurses depth-first into every child, so that text boxes nested inside panel1, the
            // table layout and the per-item panels are reached.
            foreach (Control control in ct.Controls)
            {
                saveData_Check(control, ref sbError);
            }
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            saveData();
        }

        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
