/*
 * Edit dialog for one seal record whose description is "资质章". The no-argument constructor is for a
 * new record. The rowid constructor loads an existing record's abstract, four dates and image. On
 * save, the image path, description, FC1, rowid, abstract and the date part of each picker go to
 * SaveImage. Success sets DialogResult to OK, which closes the modal dialog and reports the save
 * to the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrUserFormBase;
using ZrApplicationMap;
namespace ZrQualificationSeal
{
    /// <summary>
    /// 资质章编辑：新增(无rowid)或修改(rowid)一枚资质章，保存成功后 DialogResult=OK
    /// </summary>
    internal class FormQuanlificationSealEdit : FormEditBase
    {
        /// <summary>
        /// Passed to both GetImage and SaveImage, so it selects this kind of seal in both reads and
        /// writes.
        /// </summary>
        private const string description = "资质章";
        private BllSeal bllseal = new BllSeal();
        /// <summary>
        /// Null when adding and set only by the edit constructor. SaveImage always receives
        /// whatever value it has.
        /// </summary>
        private string rowid;
        /// <summary>
        /// 印章图片文件；修改时先把库中的图片写到临时文件，不换图也能原样保存
        /// </summary>
        private string imageFile;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;
        private ToolStripButton btnSelectImage;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txbAbstract;
        private DateTimePicker dtpAuthDateStart;
        private DateTimePicker dtpAuthDateEnd;
        private DateTimePicker dtpUseDateStart;
        private DateTimePicker dtpUseDateEnd;
        private PictureBox pictureBox1;
        private IContainer components = null;

        /// <summary>
        /// 新增
        /// </summary>
        public FormQuanlificationSealEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 修改
        /// </summary>
        public FormQuanlificationSealEdit(string rowid)
            : this()
        {
            this.rowid = rowid;
            DataTable dt = bllseal.GetImage(ApplicationData.FC1, rowid, description);
            // If no row is found, the form keeps its defaults, but rowid stays set and goes to the
            // save call.
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow row = dt.Rows[0];
            txbAbstract.Text = row["Abstract"].ToString();
            // A DBNull date leaves that picker at its default value.
            if (row["AuthDateStart"] != DBNull.Value) dtpAuthDateStart.Value = Convert.ToDateTime(row["AuthDateStart"]);
            if (row["AuthDateEnd"] != DBNull.Value) dtpAuthDateEnd.Value = Convert.ToDateTime(row["AuthDateEnd"]);
            if (row["UseDateStart"] != DBNull.Value) dtpUseDateStart.Value = Convert.ToDateTime(row["UseDateStart"]);
            if (row["UseDateEnd"] != DBNull.Value) dtpUseDateEnd.Value = Convert.ToDateTime(row["UseDateEnd"]);
            if (row["SealImage"] != DBNull.Value)
            {
                // GetTempFileName creates an empty file and returns its path. WriteAllBytes then
                // overwrites it with the stored image.
                imageFile = Path.GetTempFileName();
                File.WriteAllBytes(imageFile, (byte[])row["SealImage"]);
                pictureBox1.Image = AboutImage.GetImageFromByte((byte[])row["SealImage"]);
            }
        }

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            string filename = ZrUserFormBase.Helper.SelectImage();
            if (string.IsNullOrEmpty(filename)) return;
            try
            {
                // imageFile changes only after the picked file is read and decoded, so a failed
                // load keeps the previous image and path.
                pictureBox1.Image = AboutImage.GetImageFromByte(File.ReadAllBytes(filename));
                imageFile = filename;
            }
            catch (Exception ee)
            {
                MsgShow.MsgError(ee.Message, "系统消息");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool ok = bllseal.SaveImage(imageFile, description, ApplicationData.FC1, rowid, txbAbstract.Text.Trim(),
                dtpAuthDateStart.Value.Date, dtpAuthDateEnd.Value.Date, dtpUseDateStart.Value.Date, dtpUseDateEnd.Value.Date);
            ZrUserFormBase.Helper.ShowOperateResult(ok);
            // Setting DialogResult on a modal form closes it. After a failure the form stays open
            // for another try.
            if (ok) this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all controls and wires the three toolbar buttons to their handlers.
        /// The edit constructor fills these controls, so this must run first.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.btnSelectImage = new ToolStripButton();
            this.btnCancel = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txbAbstract = new TextBox();
            this.dtpAuthDateStart = new DateTimePicker();
            this.dtpAuthDateEnd = new DateTimePicker();
            this.dtpUseDateStart = new DateTimePicker();
            this.dtpUseDateEnd = new DateTimePicker();
            this.pictureBox1 = new PictureBox();
            this.toolStripOperate.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnSave,
            this.btnSelectImage,
            this.btnCancel});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(420, 30);
            this.toolStripOperate.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Text = "选择图片";
            this.btnSelectImage.Click += new EventHandler(this.btnSelectImage_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 45);
            this.label1.Name = "label1";
            this.label1.Text = "摘要";
            // 
            // txbAbstract
            // 
            this.txbAbstract.Location = new Point(100, 41);
            this.txbAbstract.MaxLength = 50;
            this.txbAbstract.Name = "txbAbstract";
            this.txbAbstract.Size = new Size(300, 21);
            this.txbAbstract.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 77);
            this.label2.Name = "label2";
            this.label2.Text = "授权有效期";
            // 
            // dtpAuthDateStart / dtpAuthDateEnd
            // 
            this.dtpAuthDateStart.Format = DateTimePickerFormat.Short;
            this.dtpAuthDateStart.Location = new Point(100, 73);
            this.dtpAuthDateStart.Name = "dtpAuthDateStart";
            this.dtpAuthDateStart.Size = new Size(140, 21);
            this.dtpAuthDateStart.TabIndex = 2;
            this.dtpAuthDateEnd.Format = DateTimePickerFormat.Short;
            this.dtpAuthDateEnd.Location = new Point(260, 73);
            this.dtpAuthDateEnd.Name = "dtpAuthDateEnd";
            this.dtpAuthDateEnd.Size = new Size(140, 21);
            this.dtpAuthDateEnd.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 109);
            this.label3.Name = "label3";
            this.label3.Text = "使用期";
            // 
            // dtpUseDateStart / dtpUseDateEnd
            // 
            this.dtpUseDateStart.Format = DateTimePickerFormat.Short;
            this.dtpUseDateStart.Location = new Point(100, 105);
            this.dtpUseDateStart.Name = "dtpUseDateStart";
            this.dtpUseDateStart.Size = new Size(140, 21);
            this.dtpUseDateStart.TabIndex = 4;
            this.dtpUseDateEnd.Format = DateTimePickerFormat.Short;
            this.dtpUseDateEnd.Location = new Point(260, 105);
            this.dtpUseDateEnd.Name = "dtpUseDateEnd";
            this.dtpUseDateEnd.Size = new Size(140, 21);
            this.dtpUseDateEnd.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(100, 137);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(200, 200);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // FormQuanlificationSealEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 350);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dtpUseDateEnd);
            this.Controls.Add(this.dtpUseDateStart);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpAuthDateEnd);
            this.Controls.Add(this.dtpAuthDateStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbAbstract);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripOperate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQuanlificationSealEdit";
            this.Text = "资质章编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
