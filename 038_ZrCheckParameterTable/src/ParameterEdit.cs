/*
 * Builds a form to add or edit one set of check parameters. Each CheckParameterDTO gets a panel
 * with a label and a text box, laid out in a three-column table. On save, the form's controls are
 * walked recursively, which checks required fields and copies each box's text back into its DTO.
 * The data is then added under a newly fetched sample code or updated by row id through
 * BllCheckParameter. On success the form closes and RefreshDGVEvent reports the affected row id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.DynamicFormBase;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;
using System.Text;

namespace ZrCheckParameterTable
{
    public class ParameterEdit : bratalinDynamicFormBase, IzsbDynamicFormBase
    {
        /// <summary>
        /// Subscribers receive the row id that was just added or updated, so they can refresh or
        /// reselect that row.
        /// </summary>
        public delegate void RefreshDGVHandler(int rowId);
        public event RefreshDGVHandler RefreshDGVEvent;
        /// <summary>
        /// 操作类型
        /// </summary>
        private OperateType _operateType;
        /// <summary>
        /// 当前数据行
        /// </summary>
        private List<CheckParameterDTO> _listModel;
        private List<Control> _listEdit;
        private string _zrCode;
        private int _rowId;
        private BllCheckParameter _bllCheckParameter;
        private bool _showText;

        public ParameterEdit(List<CheckParameterDTO> listModel, string ZrCode, int rowId,bool showText)
        {
            _rowId = rowId;
            _zrCode = ZrCode;
            // A rowId of 0 means a new record; any other value is the existing row that Update
            // targets.
            _operateType = rowId == 0 ? OperateType.Add : OperateType.Update;
            _listModel = listModel;
            _showText = showText;
            _bllCheckParameter = new BllCheckParameter();
        }
        public override string AddOtherControlsAndShow()
        {
            this.InitFormText("检测项目参数管理", _operateType);
            this.InitToolsButton(PanelTool, ToolsSet.Save);

            initLabelText();
            initBtnEvent();

            zdForm.MinimumSize = new Size(1200, 600);

            return base.AddOtherControlsAndShow();
        }
        private void initLabelText()
        {
            TablePanelCondition.Height = 400;
            TablePanelCondition.BackColor = Color.SkyBlue;
            PanelContent.BackColor = Color.SkyBlue;
            var twidth = 40;
            int iColumn = 3;
            int rowheight = 60;
            // Width of one grid column; for example, a parent width of 1240 gives (1240 - 40) / 3
            // = 400.
            int columnWidth = (TablePanelCondition.Parent.Width - twidth) / iColumn;

            int[] columnWidths = new int[iColumn];
            for (int i = 0; i < iColumn; i++)
            {
                columnWidths[i] = columnWidth;
            }

            // With no parameters the method returns before _listEdit is created, so the form has
            // no edit fields and saving finds nothing to check.
            if(_listModel == null || _listModel.Count == 0)
                return;

            _listEdit = new List<Control>();

            Action<CheckParameterDTO> addLabelText = item =>
            {
                Panel pan = new Panel();
                // ControlWidth is how many columns the field spans: with a width of 2 and a column
                // width of 400, the panel is 800 wide, and the span is also kept in the panel's
                // Tag.
                pan.Width = columnWidth * item.ControlWidth;
                pan.Height = rowheight;
                pan.Dock = DockStyle.Fill;
                pan.Tag = item.ControlWidth;

                Label lbl = new Label();
                lbl.Parent = pan;
                lbl.TextAlign = ContentAlignment.MiddleRight;
                lbl.Dock = DockStyle.Left;
                lbl.Text = item.ParameterKey;
                lbl.AutoSize = false;
                lbl.Width = 100;
                lbl.TextAlign = ContentAlignment.MiddleRight;

                TextBox tb = new TextBox();
                tb.Left = lbl.Width;
                tb.Parent = pan;
                // The last 20 px are left free for the red asterisk that marks required fields.
                tb.Width = pan.Width - lbl.Width - 20;
                tb.Multiline = item.IsMultiline;
                tb.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                if (_showText)
                {
                    tb.Text = item.InputValue;
                }
                if (item.IsMultiline)
                {
                    tb.Top = 5;
                    tb.Height = pan.Height - 10;
                }
                else
                {
                    // Centres a single-line box vertically; for a 20 px high box in a 60 px row,
                    // (60 - 20 - 4) / 2 = 18.
                    tb.Top = (pan.Height - tb.Height- 4) / 2;
                }
                // The DTO in Tag is how saveData_Check finds which parameter a box edits; the same
                // objects in _listModel are updated and then saved.
                tb.Tag = item;

                if (item.IsMust)
                {
                    Label lbl2 = new Label();
                    lbl2.Parent = pan;
                    lbl2.Dock = DockStyle.Right;
                    lbl2.Text = "*";
                    lbl2.ForeColor = Color.Red;
                    lbl2.Width = 20;
                    lbl2.TextAlign = ContentAlignment.MiddleLeft;
                }

                _listEdit.Add(pan);
            };

            var totalWidth = 0;
            foreach (var item in _listModel)
            {
                totalWidth += item.ControlWidth;

                addLabelText(item);
            }
            TableLayoutPanelHelper tablePanelHelper = new TableLayoutPanelHelper(TablePanelCondition);
            tablePanelHelper.ColumnSpan = true;
            // Row count uses integer division plus two spare rows; five single-width items give 5
            // / 3 + 2 = 3 rows.
            tablePanelHelper.InitTableRowAndColumns(columnWidths, rowheight, totalWidth / iColumn + 2);
            tablePanelHelper.TableInsertControlByList(_listEdit, false);

        }

        private void initBtnEvent()
        {
            toolsButton.btnCancel.Click += (s, e) =>
            {
                zdForm.Close();
            };

            toolsButton.btnSave.Click += (s, e) =>
                 {
                     saveData(ApplicationData.FC1);
                 };
        }

        /// <summary>储存数据</summary>
        private void saveData(string fc)
        {
            //判断是否为空
            StringBuilder sbError = new StringBuilder();
            // Besides collecting errors, this pass writes every non-failing box's text into its
            // DTO, so it must run before the data is saved.
            saveData_Check(zdForm, ref sbError);

            if (!string.IsNullOrEmpty(sbError.ToString()))
            {
                MsgShow.MsgError(sbError.ToString(), "系统消息");
                return;
            }
            bool execSuccess = true;
            int resultRowId = _rowId;
            if (_operateType == OperateType.Add)
            {
                // A new record needs a fresh sample code for this product; if none is returned,
                // nothing is saved.
                var smapleCode = _bllCheckParameter.GetNextSampleCode(_zrCode, fc);
                if (string.IsNullOrEmpty(smapleCode))
                {
                    MsgShow.MsgError($"{_zrCode} SampleCode 获取失败,未能完成操作.", "系统消息");
                    return;
                }
                resultRowId = _bllCheckParameter.AddCheckParameterData(_zrCode, smapleCode, _listModel);
                // The add call returns the new row id, and 0 is treated as failure.
                execSuccess = resultRowId != 0;
            }
            else
            {
                execSuccess = _bllCheckParameter.UpdateCheckParameterData(_rowId, _listModel);
            }

            if (execSuccess)
            {
                // The form is closed before the event fires; for updates the event gets the
                // original _rowId.
                zdForm.Close();
                this.RefreshDGVEvent?.Invoke(resultRowId);
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        private void saveData_Check(Control ct, ref StringBuilder sbError)
        {
            foreach (Control c in ct.Controls)
            {
                // Panels hold an int in Tag, so only the text boxes carrying a CheckParameterDTO
                // are expected to match here.
                if (c is TextBox || (c as Control).Tag is CheckParameterDTO)
                {
                    var cModel = (c as Control).Tag as CheckParameterDTO;

                    // Whitespace-only input counts as empty for required fields; in that case
                    // InputValue keeps its old value, while other input is stored untrimmed.
                    if (cModel.IsMust == true && string.IsNullOrEmpty(c.Text.Trim()))
                    {
                        sbError.Append($"{cModel.ParameterKey}为必填项不能为空,");
                    }
                    else
                    {
                        cModel.InputValue = c.Text;
                    }
                }
            }
            // Recursing into every child reaches the text boxes nested inside panels inside the
            // table layout.
            foreach (Control ctm1 in ct.Controls)
            {
                saveData_Check(ctm1, ref sbError);
            }
        }
    }
}
