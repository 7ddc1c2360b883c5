/*
 * Lists the shared serial-number configurations for ApplicationData.FC1 in a read-only grid and
 * lets the user add, modify or delete them. Init creates the BllCheckClass that every later load
 * and delete goes through, then initData binds the grid, caches the code-to-name lookup and
 * attaches the cell formatter. Add and modify open FormShareSerialEdit modally and reload the grid
 * only when the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;

namespace ZrCheckClassSetting
{
    public partial class FormShareSerial : ZrUserFormBase.FormListBase
    {
        private BllCheckClass bllCheckClass;
        /// <summary>
        /// Filled once in initData and read by the CellFormatting handler; it is not refreshed by
        /// showData.
        /// </summary>
        private Dictionary<string, string> dictCheckClassInfo = null; // 字典:项目编码->项目名称

        public FormShareSerial()
            : base()
        {
            // Must run before Init, because initData uses dgvData, which InitializeComponent
            // creates.
            InitializeComponent();
            // 初始化FormBase
            Init();
        }


        public override void Init()
        {
            bllCheckClass = new BllCheckClass();
            // The BLL has to exist before initData calls it.
            initData();
        }

        private void initData()
        {
            this.dgvData.DataSource = bllCheckClass.GetShareSerialConfig(ApplicationData.FC1);
            this.dictCheckClassInfo = bllCheckClass.GetCheckClassInfo(ApplicationData.FC1);
            ZrUserFormBase.Helper.HideDataGridViewColumns(this.dgvData, "RowID");
            // The handler is attached only here; showData just rebinds the DataSource, so
            // reloading never stacks duplicate handlers.
            this.dgvData.CellFormatting += (s, e) =>
            {
                // Only the column at index 1 is rewritten, from a comma list of codes into
                // code:name pairs. For example, "A1,,B2" with only A1 in the dictionary, mapped to
                // N, shows as "A1:N,B2:未知项目".
                if (e.ColumnIndex == 1)
                {
                    string[] parts = e.Value.ToString().Split(',');
                    List<string> list = new List<string>(parts.Length);
                    foreach (var item in parts)
                    {
                        // Empty pieces from doubled or trailing commas are dropped rather than
                        // shown as a lone colon.
                        if (string.IsNullOrEmpty(item))
                            continue;
                        if (this.dictCheckClassInfo.ContainsKey(item))
                        {
                            list.Add(item + ":" + this.dictCheckClassInfo[item]);
                        }
                        else
                        {
                            list.Add(item + ":未知项目");
                        }
                    }
                    e.Value = string.Join(",", list);
                }
            };
        }

        private void showData()
        {
            this.dgvData.DataSource = bllCheckClass.GetShareSerialConfig(ApplicationData.FC1);
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (this.dgvData.Rows.Count == 0) return;
            if (this.dgvData.CurrentRow == null) return;
            // The 类别 cell text must match a ShareSerialClassify member name; Enum.Parse throws
            // otherwise.
            var shareSerialClassify = (ShareSerialClassify)Enum.Parse(typeof(ShareSerialClassify), this.dgvData.CurrentRow.Cells["类别"].Value.ToString());
            var configId = this.dgvData.CurrentRow.Cells["ConfigId"].Value.CastTo<long>();
            FormShareSerialEdit form = new FormShareSerialEdit(
                this.dgvData.CurrentRow.Cells["RowID"].Value.ObjectToInt(),
                configId,
                this.dgvData.CurrentRow.Cells["共用配置"].FormattedValue.ToString(),
                shareSerialClassify);
            DialogResult dr = form.ShowDialog();
            if (dr == DialogResult.OK)
                showData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvData.Rows.Count == 0) return;
            if (this.dgvData.CurrentRow == null) return;
            if (!MsgShow.MsgOK("删除数据后将不可恢复，是否确认删除？ ", "系统消息")) return;
            // Deletes by the hidden RowID; the grid reloads only when the BLL reports success.
            bool result = bllCheckClass.DeleteShareSerialConfig(Convert.ToInt32(this.dgvData.CurrentRow.Cells["RowID"].Value));
            ZrUserFormBase.Helper.ShowOperateResult(result);
            if (result)
                showData();
        }

        private void 样品编号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zeros and null take the place of the row id, config id and config text that modify
            // reads from the selected row.
            FormShareSerialEdit form = new FormShareSerialEdit(0, 0, null, ShareSerialClassify.样品编号);
            DialogResult dr = form.ShowDialog();
            if (dr == DialogResult.OK)
                showData();
        }

        private void 报告编号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormShareSerialEdit form = new FormShareSerialEdit(0, 0, null, ShareSerialClassify.报告编号);
            DialogResult dr = form.ShowDialog();
            if (dr == DialogResult.OK)
                showData();
        }

        private void 委托编号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Configs of the 委托编号 kind can be added only when IsTrustIDByZrCode is true; otherwise
            // an error is shown and no dialog opens.
            if(!ApplicationData.IsTrustIDByZrCode)
            {
                MsgShow.MsgError("当前委托编号没有按项目流水，无法设置。", "系统消息");
                return;
            }
            FormShareSerialEdit form = new FormShareSerialEdit(0, 0, null, ShareSerialClassify.委托编号);
            DialogResult dr = form.ShowDialog();
            if (dr == DialogResult.OK)
                showData();
        }
    }
}
