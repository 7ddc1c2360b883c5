/*
 * Shows a check-class tree beside a grid and lets the user mark, for each check project, whether
 * its conclusion is judged automatically. Clicking a single check-class node, or a set of items,
 * turns the selected project codes into a list and asks BllConclusion for their conclusion modes
 * under the company code ApplicationData.FC1; the result is bound to the grid. Saving gathers
 * every grid row into a map of project code to the auto flag and hands it back to BllConclusion
 * with the same company code. A toolbar button collapses or restores the tree panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using LorvoVel;
using ZrUserFormBase;

namespace ZrCheckConclusion
{
    public class FormConclusionModeSet : FormListBase
    {
        private CheckClassTreeForUser lorvoVel1;
        private ToolStripButton btnChangeShow;
        private ToolStripButton btnSave;
        private ToolStrip toolStripOperate;
        private SplitContainer splitContainer1;
        /// <summary>
        /// One business-logic instance serves both loading and saving for the life of the form.
        /// </summary>
        private BllConclusion BllConclusion = new BllConclusion();
        private ZrControl.DataGridViewEdit dgvData;
        private DataGridViewTextBoxColumn ZRCode;
        private DataGridViewTextBoxColumn CustomName;
        private DataGridViewCheckBoxColumn IsAuto;
        private IContainer components = null;

        public FormConclusionModeSet()
        {
            InitializeComponent();
            this.lorvoVel1.Init();
            this.lorvoVel1.CKTreeClickItemsEvent += new CheckClassTreeForUser.CKTreeClickItemsHandler(this.lorvoVel1_CKTreeClickItemsEvent);
            this.lorvoVel1.CKTreeClickEvent += new CheckClassTreeForUser.CKTreeClickHandler(this.lorvoVel1_CKTreeClickEvent);
            this.SetDataGridViewBinding(this.dgvData);

            // Without the blank new-row, the save loop only walks rows that came from the loaded
            // table.
            this.dgvData.AllowUserToAddRows = false;
        }

        private void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            // Nodes that are not check classes are ignored, so the grid keeps its previous
            // contents.
            if (checkClassOut.IsCheckClass)
            {
                List<string> listProjectCode = new List<string>();
                listProjectCode.Add(checkClassOut.ZrCode);
                DataTable dt = BllConclusion.GetConclusionMode(listProjectCode, ApplicationData.FC1);
                this.DataGridViewBinding(this.dgvData, dt);
            }
        }

        private void lorvoVel1_CKTreeClickItemsEvent(List<ClassTreeOut> listClassTreeOut)
        {
            List<string> listProjectCode = new List<string>();
            foreach (ClassTreeOut c in listClassTreeOut)
            {
                listProjectCode.Add(c.ZrCode);
            }
            // An empty selection leaves the grid as it was instead of binding an empty result.
            if (listProjectCode.Count > 0)
            {
                this.DataGridViewBinding(this.dgvData, BllConclusion.GetConclusionMode(listProjectCode, ApplicationData.FC1));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            // With no rows loaded, nothing is sent and no message is shown.
            if (this.dgvData.Rows.Count > 0)
            {
                // Commits an in-progress check box edit so the value read below is the one the
                // user just set.
                this.dgvData.EndEdit();
                Dictionary<string, Boolean> dicProjectAuto = new Dictionary<string, Boolean>();
                for (int i = 0; i < this.dgvData.Rows.Count; i++)
                {
                    bool IsAuto = false;
                    // A database null counts as not automatic; any other value goes through
                    // Convert.ToBoolean.
                    if (this.dgvData.Rows[i].Cells["IsAuto"].Value != DBNull.Value)
                    {
                        IsAuto = Convert.ToBoolean(this.dgvData.Rows[i].Cells["IsAuto"].Value);
                    }
                    // Dictionary.Add throws on a repeated code, so two rows with the same project
                    // code stop the save.
                    dicProjectAuto.Add(this.dgvData.Rows[i].Cells["ZrCode"].Value.ToString(), IsAuto);
                }
                if (BllConclusion.SaveConclusionMode(dicProjectAuto, ApplicationData.FC1))
                {
                    MsgShow.ShowOperationSuccess();
                }
                else 
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            this.splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            // The caption starts as 隐藏 while the tree is shown and swaps with 显示 on each click,
            // tracking the collapsed state.
            this.btnChangeShow.Text = this.btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvData = new ZrControl.DataGridViewEdit(this.components);
            this.ZRCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsAuto = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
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
            this.lorvoVel1.Size = new System.Drawing.Size(252, 452);
            this.lorvoVel1.TabIndex = 1;
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 35);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 35);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnSave});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(780, 38);
            this.toolStripOperate.TabIndex = 53;
            this.toolStripOperate.Text = "toolStrip1";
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
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1036, 452);
            this.splitContainer1.SplitterDistance = 252;
            this.splitContainer1.TabIndex = 3;
            // 
            // dgvData
            // 
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ZRCode,
            this.CustomName,
            this.IsAuto});
            this.dgvData.Location = new System.Drawing.Point(7, 41);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.Size = new System.Drawing.Size(769, 408);
            this.dgvData.TabIndex = 54;
            // 
            // ZRCode
            // 
            this.ZRCode.HeaderText = "检测项目编码";
            this.ZRCode.Name = "ZRCode";
            this.ZRCode.Visible = false;
            // 
            // CustomName
            // 
            this.CustomName.HeaderText = "检测项目";
            this.CustomName.Name = "CustomName";
            this.CustomName.ReadOnly = true;
            this.CustomName.Width = 200;
            // 
            // IsAuto
            // 
            this.IsAuto.HeaderText = "自动判定";
            this.IsAuto.Name = "IsAuto";
            // 
            // FormConclusionModeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 452);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormConclusionModeSet";
            this.Text = "检测结论模式设置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
