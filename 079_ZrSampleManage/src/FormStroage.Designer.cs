using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ZrSampleManage
{
    partial class FormStroage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.panTools = new System.Windows.Forms.Panel();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnSerach = new System.Windows.Forms.ToolStripButton();
            this.btnOutStroage = new System.Windows.Forms.ToolStripButton();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.paneDGV = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panCondition = new System.Windows.Forms.Panel();
            this.btnBatch = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txbBarcode = new System.Windows.Forms.TextBox();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.panTools.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.paneDGV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTools
            // 
            this.panTools.Controls.Add(this.toolStripOperate);
            this.panTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTools.Location = new System.Drawing.Point(0, 0);
            this.panTools.Margin = new System.Windows.Forms.Padding(2);
            this.panTools.Name = "panTools";
            this.panTools.Size = new System.Drawing.Size(698, 31);
            this.panTools.TabIndex = 0;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnSerach,
            this.btnOutStroage,
            this.btnBatch,
            this.btnEdit,
            this.btnBack});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(698, 31);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 28);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnSerach
            // 
            this.btnSerach.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSerach.Name = "btnSerach";
            this.btnSerach.Size = new System.Drawing.Size(36, 28);
            this.btnSerach.Text = "查询";
            // 
            // btnOutStroage
            // 
            this.btnOutStroage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOutStroage.Name = "btnOutStroage";
            this.btnOutStroage.Size = new System.Drawing.Size(36, 28);
            this.btnOutStroage.Text = "出库";
            this.btnOutStroage.Click += new System.EventHandler(this.btnOutStroage_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(698, 352);
            this.dgvData.TabIndex = 55;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 12);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "样品编号";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(73, 8);
            this.txbSampleID.Margin = new System.Windows.Forms.Padding(2);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(114, 21);
            this.txbSampleID.TabIndex = 3;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lorvoVel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(0, 0);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(224, 445);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // paneDGV
            // 
            this.paneDGV.Controls.Add(this.dgvData);
            this.paneDGV.Controls.Add(this.winFormPager1);
            this.paneDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneDGV.Location = new System.Drawing.Point(0, 67);
            this.paneDGV.Margin = new System.Windows.Forms.Padding(2);
            this.paneDGV.Name = "paneDGV";
            this.paneDGV.Size = new System.Drawing.Size(698, 378);
            this.paneDGV.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.paneDGV);
            this.splitContainer1.Panel2.Controls.Add(this.panCondition);
            this.splitContainer1.Panel2.Controls.Add(this.panTools);
            this.splitContainer1.Size = new System.Drawing.Size(926, 445);
            this.splitContainer1.SplitterDistance = 224;
            this.splitContainer1.TabIndex = 2;
            // 
            // panCondition
            // 
            this.panCondition.Controls.Add(this.txbBarcode);
            this.panCondition.Controls.Add(this.label1);
            this.panCondition.Controls.Add(this.txbSampleID);
            this.panCondition.Controls.Add(this.label2);
            this.panCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCondition.Location = new System.Drawing.Point(0, 31);
            this.panCondition.Margin = new System.Windows.Forms.Padding(2);
            this.panCondition.Name = "panCondition";
            this.panCondition.Size = new System.Drawing.Size(698, 36);
            this.panCondition.TabIndex = 1;
            // 
            // btnBatch
            // 
            this.btnBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(84, 28);
            this.btnBatch.Text = "批量扫描出库";
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 28);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnBack
            // 
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(36, 28);
            this.btnBack.Text = "退库";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(205, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "条码";
            // 
            // txbBarcode
            // 
            this.txbBarcode.Location = new System.Drawing.Point(240, 8);
            this.txbBarcode.Margin = new System.Windows.Forms.Padding(2);
            this.txbBarcode.Name = "txbBarcode";
            this.txbBarcode.Size = new System.Drawing.Size(114, 21);
            this.txbBarcode.TabIndex = 5;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 352);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(698, 26);
            this.winFormPager1.TabIndex = 56;
            // 
            // FormStroage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 445);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormStroage";
            this.Text = "样品出库";
            this.panTools.ResumeLayout(false);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.paneDGV.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panCondition.ResumeLayout(false);
            this.panCondition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panTools;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnChangeShow;
        private ToolStripButton btnSerach;
        private ToolStripButton btnOutStroage;
        private ZrControl.DataGridViewDefault dgvData;
        private Label label2;
        private TextBox txbSampleID;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private Panel paneDGV;
        private SplitContainer splitContainer1;
        private Panel panCondition;
        private ToolStripButton btnBatch;
        private ToolStripButton btnEdit;
        private ToolStripButton btnBack;
        private Label label1;
        private TextBox txbBarcode;
        private ZrDbComponent.WinFormPager winFormPager1;
    }
}
