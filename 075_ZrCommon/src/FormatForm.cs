/*
 * Edits the report format of one field of one sample under ApplicationData.FC1. The constructor
 * parses the stored string into the font-size box and the alignment list, and Save rebuilds that
 * string and replaces the row with a delete-then-insert batch. The key parameters come from
 * parameters(), so reads and writes always target the same SampleId, FieldName and FC.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrCommon
{
    /// <summary>
    /// 样品字段的报告格式（字体大小、对齐方式），存于 T_RP_SampleFormat.FiledFormat，
    /// 形如 "字体大小=10;对齐方式=居中"，由 ZrReport.BookmarkFormatGet 读取
    /// </summary>
    public class FormatForm : ZrUserFormBase.FormEditBase
    {
        private readonly string sampleId;
        private readonly string fieldName;
        private readonly string zrCode;
        private NumericUpDown nudFontSize;
        private ComboBox cmbAlign;
        private Label label1;
        private Label label2;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;

        public FormatForm(string SampleId, string FieldName, string ZrCode)
        {
            InitializeComponent();
            sampleId = SampleId;
            fieldName = FieldName;
            zrCode = ZrCode;
            this.Text = "字段格式：" + FieldName;
            object format = SQLObbeVik.GetSingle("SELECT FiledFormat FROM T_RP_SampleFormat WHERE SampleId=@SampleId AND FieldName=@FieldName AND FC=@FC", parameters());
            // A missing row gives an empty string, whose split yields one empty item. That item
            // matches neither key, so both controls keep their defaults.
            foreach (string item in (format == null ? "" : format.ToString()).Split(';'))
            {
                if (item.Contains("字体大小=")) nudFontSize.Value = Convert.ToDecimal(item.Replace("字体大小=", "").Trim());
                else if (item.Contains("对齐方式=")) cmbAlign.Text = item.Replace("对齐方式=", "").Trim();
            }
        }

        private SqlParameter[] parameters(params SqlParameter[] more)
        {
            // New SqlParameter objects are created on each call, so every statement gets its own
            // set; any extra parameters are appended after the three keys.
            var list = new List<SqlParameter> { new SqlParameter("@SampleId", sampleId), new SqlParameter("@FieldName", fieldName), new SqlParameter("@FC", ApplicationData.FC1) };
            list.AddRange(more);
            return list.ToArray();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var items = new List<string>();
            // A font size of zero and the empty alignment entry both mean unset and are left out.
            // Example: 10 and 居中 give 字体大小=10;对齐方式=居中.
            if (nudFontSize.Value > 0) items.Add("字体大小=" + nudFontSize.Value);
            if (!string.IsNullOrEmpty(cmbAlign.Text)) items.Add("对齐方式=" + cmbAlign.Text);
            var sqls = new List<string> { "DELETE FROM T_RP_SampleFormat WHERE SampleId=@SampleId AND FieldName=@FieldName AND FC=@FC" };
            var pars = new List<List<SqlParameter>> { new List<SqlParameter>(parameters()) };
            // When nothing is set, only the DELETE runs, which removes the field's stored format.
            if (items.Count > 0)
            {
                sqls.Add("INSERT INTO T_RP_SampleFormat(SampleId,FieldName,FiledFormat,ZrCode,FC) VALUES(@SampleId,@FieldName,@FiledFormat,@ZrCode,@FC)");
                pars.Add(new List<SqlParameter>(parameters(new SqlParameter("@FiledFormat", string.Join(";", items)), new SqlParameter("@ZrCode", zrCode))));
            }
            SQLObbeVik.ExecuteSqlTran(sqls, pars);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.label1 = new Label();
            this.nudFontSize = new NumericUpDown();
            this.label2 = new Label();
            this.cmbAlign = new ComboBox();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave });
            this.toolStripOperate.Size = new Size(320, 38);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 55);
            this.label1.Text = "字体大小";
            this.nudFontSize.Location = new Point(110, 52);
            this.nudFontSize.Maximum = 72;
            this.nudFontSize.Size = new Size(120, 24);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 92);
            this.label2.Text = "对齐方式";
            this.cmbAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAlign.Items.AddRange(new object[] { "", "左对齐", "居中", "右对齐" });
            this.cmbAlign.Location = new Point(110, 89);
            this.cmbAlign.Size = new Size(120, 24);
            this.ClientSize = new Size(320, 130);
            this.Controls.Add(this.cmbAlign);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudFontSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 12F);
            this.toolStripOperate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
