/*
 * Builds the edit dialog from the fields table by reflection. Each entry names an ItemSubmandate
 * property and its label; DateTime properties get a DateTimePicker, all others a TextBox, and
 * every control is stored in inputs under the property name. On Load, copy and edit modes fetch
 * the record and copy its property values into the controls. save checks the two required fields,
 * copies the controls back into a new ItemSubmandate, sets RowID and FC, and calls SavaInfo. Copy
 * mode therefore saves a brand-new record rather than changing the source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace FenmeFen.Submandate
{
    /// <summary>
    /// 分包委托编辑：op "1" 新增，"2" 复制新增（以 RowID 的记录为底），"3" 修改 RowID 的记录
    /// </summary>
    public class FrmSubmandateEdit : Form
    {
        /// <summary>
        /// 字段：ItemSubmandate 的属性名、显示文字（与列表 BllQuerySubmandate 的表头一致）
        /// </summary>
        private static readonly string[][] fields =
        {
            new[] { "TrustDepartment", "委托单位" }, new[] { "ProjectName", "工程名称" },
            new[] { "SampleName", "样品名称" }, new[] { "CheckItem", "检测项目或参数" },
            new[] { "Position", "使用部位" }, new[] { "GroupNumber", "组数" },
            new[] { "TrustDate", "委托日期" }, new[] { "SubmandateDate", "流转日期" },
            new[] { "ProcessDate", "处理日期" }, new[] { "PaymentUnit", "缴费单位" },
            new[] { "ModifyInfo", "修改信息" }, new[] { "AcceptDate", "报告接收日期" },
            new[] { "ReportCode", "报告编号" }, new[] { "ReportDate", "报告日期" },
            new[] { "ReportSend", "报告发放" }, new[] { "TrustDetails", "委托说明" },
            new[] { "Remark1", "备注" }, new[] { "PaymentNo", "收费单号" },
            new[] { "UnitPrice", "单价" }, new[] { "Surcharge", "附加费用" },
            new[] { "TotalPrice", "总价" }, new[] { "Discount", "折扣" },
            new[] { "PaymentDate", "交款日期" }, new[] { "AmountReceived", "实收金额" },
            new[] { "BusinessManager", "业务员" },
        };

        private readonly string op;
        private readonly string rowID;
        private readonly BllSubmandate bll = new BllSubmandate();
        /// <summary>
        /// Keyed by property name; loadData and save walk it to move values between controls and
        /// the model.
        /// </summary>
        private readonly Dictionary<string, Control> inputs = new Dictionary<string, Control>();
        private readonly Button btnSave = new Button { Name = "btnSave", Text = "保存", Width = 80, Height = 28 };
        private readonly Button btnCancel = new Button { Text = "取消", Width = 80, Height = 28, DialogResult = DialogResult.Cancel };

        public FrmSubmandateEdit(string op, string rowID = null)
        {
            this.op = op;
            this.rowID = rowID;
            Text = op == "3" ? "修改分包委托" : "新增分包委托";
            Icon = ApplicationData.AppIcon;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;

            for (int i = 0; i < fields.Length; i++)
            {
                // Even indexes go in the left column and odd ones in the right. For example, i = 5
                // gives left 12 + 330 = 342 and top 12 + 2 × 30 = 72.
                int left = 12 + (i % 2) * 330, top = 12 + (i / 2) * 30;
                Controls.Add(new Label { Text = fields[i][1], Left = left, Top = top + 3, Width = 100 });
                // Only properties of exactly type DateTime get a picker; any other type, including
                // a nullable date, becomes a text box.
                Control input = typeof(ItemSubmandate).GetProperty(fields[i][0]).PropertyType == typeof(DateTime)
                    ? (Control)new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today }
                    : new TextBox();
                input.Name = fields[i][0];
                input.SetBounds(left + 104, top, 210, 23);
                inputs.Add(fields[i][0], input);
                Controls.Add(input);
            }
            // The row count is rounded up. With 25 fields it is (25 + 1) / 2 = 13, so bottom = 12
            // + 390 + 10 = 412 and the client height is 452.
            int bottom = 12 + (fields.Length + 1) / 2 * 30 + 10;
            btnSave.Location = new Point(482, bottom);
            btnCancel.Location = new Point(572, bottom);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            ClientSize = new Size(664, bottom + 40);

            btnSave.Click += (s, e) => save();
            Load += (s, e) => loadData();
        }

        private void loadData()
        {
            // New records, or a missing rowID, keep the empty form, with every picker left at
            // today.
            if (op == "1" || string.IsNullOrEmpty(rowID)) return;
            ItemSubmandate item = bll.getModelByRowID(rowID);
            if (item == null)
            {
                MsgShow.MsgWarm("没有找到该分包委托记录。", "系统消息");
                return;
            }
            foreach (var kv in inputs)
            {
                object value = typeof(ItemSubmandate).GetProperty(kv.Key).GetValue(item, null);
                if (kv.Value is DateTimePicker)
                {
                    // The cast assumes a non-nullable DateTime. Dates earlier than the picker's
                    // MinDate, such as DateTime.MinValue for an unset date, are skipped, and the
                    // picker keeps today.
                    DateTime date = (DateTime)value;
                    if (date >= ((DateTimePicker)kv.Value).MinDate) ((DateTimePicker)kv.Value).Value = date;
                }
                else
                    kv.Value.Text = value as string;
            }
        }

        private void save()
        {
            // Only 委托单位 and 工程名称 are required; every other field may be empty.
            if (string.IsNullOrWhiteSpace(inputs["TrustDepartment"].Text))
            {
                MsgShow.MsgWarm("委托单位不能为空。", "系统消息");
                return;
            }
            if (string.IsNullOrWhiteSpace(inputs["ProjectName"].Text))
            {
                MsgShow.MsgWarm("工程名称不能为空。", "系统消息");
                return;
            }

            ItemSubmandate item = new ItemSubmandate();
            foreach (var kv in inputs)
            {
                PropertyInfo property = typeof(ItemSubmandate).GetProperty(kv.Key);
                if (kv.Value is DateTimePicker)
                    property.SetValue(item, ((DateTimePicker)kv.Value).Value.Date, null);
                else
                    property.SetValue(item, kv.Value.Text.Trim(), null);
            }
            // Edit keeps the existing RowID. New and copy both get a fresh GUID, so a copy never
            // overwrites its source row.
            item.RowID = op == "3" ? rowID : Guid.NewGuid().ToString();
            item.FC = ApplicationData.FC1;

            // Op "2" is sent as "1", so the business layer only ever sees insert or update.
            if (bll.SavaInfo(item, op == "3" ? "3" : "1"))
                DialogResult = DialogResult.OK;
            else
                MsgShow.ShowOperationFail();
        }
    }
}
