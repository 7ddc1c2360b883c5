using System.Windows.Forms;

namespace BRARITOR.Base.ZrLog
{
    partial class UcCheckLog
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblContent = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTime_lbl = new System.Windows.Forms.Label();
            this.lblIndex = new System.Windows.Forms.Label();
            this.linkLabel_UEditorDetail = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblContent
            // 
            this.lblContent.ForeColor = System.Drawing.Color.Blue;
            this.lblContent.Location = new System.Drawing.Point(77, 34);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(540, 41);
            this.lblContent.TabIndex = 7;
            this.lblContent.Text = "操作内容";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.ForeColor = System.Drawing.Color.Blue;
            this.lblTime.Location = new System.Drawing.Point(516, 10);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(137, 12);
            this.lblTime.TabIndex = 6;
            this.lblTime.Text = "2020年7月10日 14:21:10";
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserName.AutoSize = true;
            this.lblUserName.ForeColor = System.Drawing.Color.Blue;
            this.lblUserName.Location = new System.Drawing.Point(387, 10);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(53, 12);
            this.lblUserName.TabIndex = 5;
            this.lblUserName.Text = "操作人员";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblTitle.Location = new System.Drawing.Point(77, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(59, 12);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "标题+阶段";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(41, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "详情:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(41, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "标题:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(328, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "操作人员:";
            // 
            // lblTime_lbl
            // 
            this.lblTime_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime_lbl.AutoSize = true;
            this.lblTime_lbl.ForeColor = System.Drawing.Color.Gray;
            this.lblTime_lbl.Location = new System.Drawing.Point(457, 10);
            this.lblTime_lbl.Name = "lblTime_lbl";
            this.lblTime_lbl.Size = new System.Drawing.Size(59, 12);
            this.lblTime_lbl.TabIndex = 11;
            this.lblTime_lbl.Text = "操作时间:";
            // 
            // lblIndex
            // 
            this.lblIndex.BackColor = System.Drawing.SystemColors.Info;
            this.lblIndex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIndex.ForeColor = System.Drawing.Color.Black;
            this.lblIndex.Location = new System.Drawing.Point(0, 0);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(35, 27);
            this.lblIndex.TabIndex = 12;
            this.lblIndex.Text = "1";
            this.lblIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel_UEditorDetail
            // 
            this.linkLabel_UEditorDetail.AutoSize = true;
            this.linkLabel_UEditorDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_UEditorDetail.Location = new System.Drawing.Point(41, 63);
            this.linkLabel_UEditorDetail.Name = "linkLabel_UEditorDetail";
            this.linkLabel_UEditorDetail.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_UEditorDetail.TabIndex = 13;
            this.linkLabel_UEditorDetail.TabStop = true;
            this.linkLabel_UEditorDetail.Text = "查看详情";
            // 
            // UcCheckLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.linkLabel_UEditorDetail);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.lblTime_lbl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblTitle);
            this.Name = "UcCheckLog";
            this.Size = new System.Drawing.Size(656, 80);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblContent;
        private Label lblTime;
        private Label lblUserName;
        private Label lblTitle;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblTime_lbl;
        private Label lblIndex;
        private LinkLabel linkLabel_UEditorDetail;
    }
}
