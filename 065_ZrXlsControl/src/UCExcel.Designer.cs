namespace ZrXlsControl
{
    partial class UCExcel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCExcel));
            this.lblSetRowHeight = new System.Windows.Forms.Label();
            this.lblSetColumnWidth = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCancelMerge = new System.Windows.Forms.Label();
            this.lblMerge = new System.Windows.Forms.Label();
            this.lblBorder = new System.Windows.Forms.Label();
            this.lblAlignRight = new System.Windows.Forms.Label();
            this.lblAlignHCenter = new System.Windows.Forms.Label();
            this.lblAlignLeft = new System.Windows.Forms.Label();
            this.lblAlignBottom = new System.Windows.Forms.Label();
            this.lblAlignVCenter = new System.Windows.Forms.Label();
            this.lblAlignTop = new System.Windows.Forms.Label();
            this.lblAutoWarp = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFontBold = new System.Windows.Forms.Label();
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.panToolTitle = new System.Windows.Forms.Panel();
            this.lblToolBarStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpread1_Sheet1 = this.fpSpread1.GetSheet(0);
            this.panToolTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSetRowHeight
            // 
            this.lblSetRowHeight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSetRowHeight.Location = new System.Drawing.Point(464, 40);
            this.lblSetRowHeight.Name = "lblSetRowHeight";
            this.lblSetRowHeight.Size = new System.Drawing.Size(53, 21);
            this.lblSetRowHeight.TabIndex = 19;
            this.lblSetRowHeight.Text = "设置行高";
            this.lblSetRowHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetColumnWidth
            // 
            this.lblSetColumnWidth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSetColumnWidth.Location = new System.Drawing.Point(464, 8);
            this.lblSetColumnWidth.Name = "lblSetColumnWidth";
            this.lblSetColumnWidth.Size = new System.Drawing.Size(53, 21);
            this.lblSetColumnWidth.TabIndex = 18;
            this.lblSetColumnWidth.Text = "设置列宽";
            this.lblSetColumnWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(456, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1, 55);
            this.label1.TabIndex = 16;
            // 
            // lblCancelMerge
            // 
            this.lblCancelMerge.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancelMerge.Location = new System.Drawing.Point(396, 30);
            this.lblCancelMerge.Name = "lblCancelMerge";
            this.lblCancelMerge.Size = new System.Drawing.Size(53, 21);
            this.lblCancelMerge.TabIndex = 15;
            this.lblCancelMerge.Text = "取消合并";
            this.lblCancelMerge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMerge
            // 
            this.lblMerge.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMerge.Location = new System.Drawing.Point(396, 52);
            this.lblMerge.Name = "lblMerge";
            this.lblMerge.Size = new System.Drawing.Size(53, 21);
            this.lblMerge.TabIndex = 14;
            this.lblMerge.Text = "合并居中";
            this.lblMerge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBorder
            // 
            this.lblBorder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBorder.Location = new System.Drawing.Point(59, 40);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(32, 21);
            this.lblBorder.TabIndex = 13;
            this.lblBorder.Text = "边框";
            this.lblBorder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlignRight
            // 
            this.lblAlignRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAlignRight.Location = new System.Drawing.Point(338, 40);
            this.lblAlignRight.Name = "lblAlignRight";
            this.lblAlignRight.Size = new System.Drawing.Size(43, 21);
            this.lblAlignRight.TabIndex = 12;
            this.lblAlignRight.Text = "右对齐";
            this.lblAlignRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlignHCenter
            // 
            this.lblAlignHCenter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAlignHCenter.Location = new System.Drawing.Point(260, 40);
            this.lblAlignHCenter.Name = "lblAlignHCenter";
            this.lblAlignHCenter.Size = new System.Drawing.Size(53, 21);
            this.lblAlignHCenter.TabIndex = 11;
            this.lblAlignHCenter.Text = "水平居中";
            this.lblAlignHCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlignLeft
            // 
            this.lblAlignLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAlignLeft.Location = new System.Drawing.Point(192, 40);
            this.lblAlignLeft.Name = "lblAlignLeft";
            this.lblAlignLeft.Size = new System.Drawing.Size(43, 21);
            this.lblAlignLeft.TabIndex = 10;
            this.lblAlignLeft.Text = "左对齐";
            this.lblAlignLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlignBottom
            // 
            this.lblAlignBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAlignBottom.Location = new System.Drawing.Point(328, 8);
            this.lblAlignBottom.Name = "lblAlignBottom";
            this.lblAlignBottom.Size = new System.Drawing.Size(53, 21);
            this.lblAlignBottom.TabIndex = 9;
            this.lblAlignBottom.Text = "底端对齐";
            this.lblAlignBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlignVCenter
            // 
            this.lblAlignVCenter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAlignVCenter.Location = new System.Drawing.Point(260, 8);
            this.lblAlignVCenter.Name = "lblAlignVCenter";
            this.lblAlignVCenter.Size = new System.Drawing.Size(53, 21);
            this.lblAlignVCenter.TabIndex = 8;
            this.lblAlignVCenter.Text = "垂直居中";
            this.lblAlignVCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlignTop
            // 
            this.lblAlignTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAlignTop.Location = new System.Drawing.Point(192, 8);
            this.lblAlignTop.Name = "lblAlignTop";
            this.lblAlignTop.Size = new System.Drawing.Size(53, 21);
            this.lblAlignTop.TabIndex = 7;
            this.lblAlignTop.Text = "顶端对齐";
            this.lblAlignTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAutoWarp
            // 
            this.lblAutoWarp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAutoWarp.Location = new System.Drawing.Point(396, 8);
            this.lblAutoWarp.Name = "lblAutoWarp";
            this.lblAutoWarp.Size = new System.Drawing.Size(53, 21);
            this.lblAutoWarp.TabIndex = 6;
            this.lblAutoWarp.Text = "自动换行";
            this.lblAutoWarp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(387, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 55);
            this.label3.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(184, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 55);
            this.label2.TabIndex = 3;
            // 
            // lblFontBold
            // 
            this.lblFontBold.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFontBold.Location = new System.Drawing.Point(14, 40);
            this.lblFontBold.Name = "lblFontBold";
            this.lblFontBold.Size = new System.Drawing.Size(25, 23);
            this.lblFontBold.TabIndex = 2;
            this.lblFontBold.Text = "B";
            this.lblFontBold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.cmbFontSize.Location = new System.Drawing.Point(137, 8);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(39, 20);
            this.cmbFontSize.TabIndex = 1;
            this.cmbFontSize.Text = "11";
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.Location = new System.Drawing.Point(10, 8);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(121, 20);
            this.cmbFont.TabIndex = 0;
            // 
            // panToolTitle
            // 
            this.panToolTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panToolTitle.Controls.Add(this.lblToolBarStatus);
            this.panToolTitle.Controls.Add(this.label4);
            this.panToolTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panToolTitle.Location = new System.Drawing.Point(0, 0);
            this.panToolTitle.Name = "panToolTitle";
            this.panToolTitle.Size = new System.Drawing.Size(656, 35);
            this.panToolTitle.TabIndex = 6;
            // 
            // lblToolBarStatus
            // 
            this.lblToolBarStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblToolBarStatus.Location = new System.Drawing.Point(580, 7);
            this.lblToolBarStatus.Name = "lblToolBarStatus";
            this.lblToolBarStatus.Size = new System.Drawing.Size(70, 21);
            this.lblToolBarStatus.TabIndex = 1;
            this.lblToolBarStatus.Text = "收起工具栏";
            this.lblToolBarStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "常用";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(0, 35);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblSetRowHeight);
            this.splitContainer1.Panel1.Controls.Add(this.lblCancelMerge);
            this.splitContainer1.Panel1.Controls.Add(this.lblSetColumnWidth);
            this.splitContainer1.Panel1.Controls.Add(this.cmbFont);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.cmbFontSize);
            this.splitContainer1.Panel1.Controls.Add(this.lblFontBold);
            this.splitContainer1.Panel1.Controls.Add(this.lblMerge);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.lblBorder);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.lblAlignRight);
            this.splitContainer1.Panel1.Controls.Add(this.lblAutoWarp);
            this.splitContainer1.Panel1.Controls.Add(this.lblAlignHCenter);
            this.splitContainer1.Panel1.Controls.Add(this.lblAlignTop);
            this.splitContainer1.Panel1.Controls.Add(this.lblAlignLeft);
            this.splitContainer1.Panel1.Controls.Add(this.lblAlignVCenter);
            this.splitContainer1.Panel1.Controls.Add(this.lblAlignBottom);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(656, 80);
            this.splitContainer1.SplitterDistance = 218;
            this.splitContainer1.TabIndex = 7;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Font = new System.Drawing.Font("宋体", 11F);
            this.fpSpread1.Location = new System.Drawing.Point(0, 115);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(656, 243);
            this.fpSpread1.TabIndex = 8;
            // 
            // UCExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panToolTitle);
            this.Name = "UCExcel";
            this.Size = new System.Drawing.Size(656, 358);
            this.panToolTitle.ResumeLayout(false);
            this.panToolTitle.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbFontSize;
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFontBold;
        private System.Windows.Forms.Label lblAutoWarp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAlignRight;
        private System.Windows.Forms.Label lblAlignHCenter;
        private System.Windows.Forms.Label lblAlignLeft;
        private System.Windows.Forms.Label lblAlignBottom;
        private System.Windows.Forms.Label lblAlignVCenter;
        private System.Windows.Forms.Label lblAlignTop;
        private System.Windows.Forms.Label lblBorder;
        private System.Windows.Forms.Label lblMerge;
        private System.Windows.Forms.Label lblCancelMerge;
        private System.Windows.Forms.Label lblSetRowHeight;
        private System.Windows.Forms.Label lblSetColumnWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panToolTitle;
        private System.Windows.Forms.Label lblToolBarStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
    }
}
