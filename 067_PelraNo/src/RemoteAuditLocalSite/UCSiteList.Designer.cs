using System.Windows.Forms;
using System.ComponentModel;

namespace PelraNo.RemoteAuditLocalSite
{
    partial class UCSiteList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOkModify = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSite = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSite);
            this.panel1.Controls.Add(this.btnOkModify);
            this.panel1.Controls.Add(this.btnModify);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(550, 50);
            this.panel1.TabIndex = 5;
            // 
            // btnOkModify
            // 
            this.btnOkModify.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOkModify.FlatAppearance.BorderSize = 0;
            this.btnOkModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOkModify.Location = new System.Drawing.Point(400, 0);
            this.btnOkModify.Name = "btnOkModify";
            this.btnOkModify.Size = new System.Drawing.Size(50, 50);
            this.btnOkModify.TabIndex = 11;
            this.btnOkModify.UseVisualStyleBackColor = true;
            this.btnOkModify.Click += new System.EventHandler(this.btnOkModify_Click);
            // 
            // btnModify
            // 
            this.btnModify.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnModify.FlatAppearance.BorderSize = 0;
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModify.Location = new System.Drawing.Point(450, 0);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(50, 50);
            this.btnModify.TabIndex = 10;
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModufy_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Location = new System.Drawing.Point(500, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(50, 50);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(550, 1);
            this.label1.TabIndex = 6;
            // 
            // lblSite
            // 
            this.lblSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(155)))));
            this.lblSite.Location = new System.Drawing.Point(0, 0);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(394, 50);
            this.lblSite.TabIndex = 12;
            this.lblSite.Text = "label2";
            this.lblSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSite.Click += new System.EventHandler(this.lblSite_Click);
            this.lblSite.MouseLeave += new System.EventHandler(this.lblSite_MouseLeave);
            this.lblSite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblSite_MouseMove);
            // 
            // UCSiteList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCSiteList";
            this.Size = new System.Drawing.Size(550, 51);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel1;
        private Label label1;
        private Button btnDelete;
        private Button btnOkModify;
        private Button btnModify;
        private Label lblSite;
    }
}
