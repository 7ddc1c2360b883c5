using System;
using System.Drawing;
using System.Windows.Forms;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using ZrUserFormBase;

namespace FenmeFenUserConfig
{
    /// <summary>
    /// 查询排序设置：单表查询与多表查询的 ORDER BY，存于 T_SYS_CustomQueryWhere（ZrCode='ALL'，Classify=分类+“排序”，
    /// 两段以“、”隔开），由 Helper.GetCustomQueryWhereOrderBy 读取
    /// </summary>
    internal class FormOrderBy : FormListBase
    {
        private readonly string classify;
        private readonly BllFenmeFenUserConfig bll = new BllFenmeFenUserConfig();
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnReset;
        private TextBox txbOrderBy;
        private TextBox txbOrderByMulti;

        public FormOrderBy(string classify)
        {
            this.classify = classify;
            InitializeComponent();
            string[] orderBy = Helper.GetCustomQueryWhereOrderBy(classify, ApplicationData.FC1, false);
            txbOrderBy.Text = orderBy[0];
            txbOrderByMulti.Text = orderBy.Length > 1 ? orderBy[1] : "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool rm = bll.SaveColumns("ALL", txbOrderBy.Text.Trim() + "、" + txbOrderByMulti.Text.Trim(), classify + "排序", false, ApplicationData.FC1);
            if (rm) Helper.GetCustomQueryWhereOrderBy(classify, ApplicationData.FC1, false);
            ZrUserFormBase.Helper.ShowOperateResult(rm);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("确认清空排序设置吗？")) return;
            bool rm = bll.ClearColumnsOrder(classify, ApplicationData.FC1);
            string[] orderBy = Helper.GetCustomQueryWhereOrderBy(classify, ApplicationData.FC1, false);
            txbOrderBy.Text = orderBy[0];
            txbOrderByMulti.Text = orderBy.Length > 1 ? orderBy[1] : "";
            ZrUserFormBase.Helper.ShowOperateResult(rm);
        }

        private void InitializeComponent()
        {
            toolStripOperate = new ToolStrip();
            btnSave = new ToolStripButton();
            btnReset = new ToolStripButton();
            txbOrderBy = new TextBox();
            txbOrderByMulti = new TextBox();
            Label lbl1 = new Label();
            Label lbl2 = new Label();
            toolStripOperate.Items.AddRange(new ToolStripItem[] { btnSave, btnReset });
            toolStripOperate.Name = "toolStripOperate";
            btnSave.Name = "btnSave";
            btnSave.Text = "保存";
            btnSave.Click += btnSave_Click;
            btnReset.Name = "btnReset";
            btnReset.Text = "清空";
            btnReset.Click += btnReset_Click;
            lbl1.Text = "单表排序";
            lbl1.Location = new Point(10, 45);
            lbl1.AutoSize = true;
            txbOrderBy.Name = "txbOrderBy";
            txbOrderBy.Location = new Point(100, 42);
            txbOrderBy.Width = 380;
            lbl2.Text = "多表排序";
            lbl2.Location = new Point(10, 85);
            lbl2.AutoSize = true;
            txbOrderByMulti.Name = "txbOrderByMulti";
            txbOrderByMulti.Location = new Point(100, 82);
            txbOrderByMulti.Width = 380;
            ClientSize = new Size(500, 130);
            Controls.AddRange(new Control[] { txbOrderByMulti, lbl2, txbOrderBy, lbl1, toolStripOperate });
            Text = "排序设置";
        }
    }
}
