/*
 * Window for viewing and annotating stored procedures, views and triggers. The constructor fills
 * the type dictionary before Init, because Init hands it to the type combo and to bll and then
 * runs the first search. serachData binds the DataTable from bll.GetAllObjectInfo and locks every
 * column except the editable tail. Saving sends only rows whose 备注 or 标签 differ from their Remark
 * or Tag cells. The sync and delete buttons confirm, call bll, report a count and reload through
 * serachData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseRemark.Model;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;

namespace DataBaseRemark
{
	/// <summary>
	/// 对数据库中的对象(存储过程、视图、触发器)添加说明
	/// </summary>
	public class FormDbObjectRemark : FormListBase
	{
		private BllDataBaseRemark bll;

		/// <summary>
		/// Maps the object-type codes P, V and TR to display names. It is shared by the type combo,
		/// the 对象类别 cell formatting and bll.
		/// </summary>
		private readonly Dictionary<string, string> dictXType;

		private Panel panel1;
		private Panel panel2;
		private ToolStrip toolStripOperate;
		private ToolStripButton btnRefresh;
		private ToolStripButton btnModify;
		private ToolStripButton btnUpdateTableName;
		private Panel panel4;
		private DataGridView dataGridView1;
		private Panel panel3;
		private TextBox txbTag;
		private Label label2;
		private TextBox txbTableName;
		private Label label1;
		private ToolStripButton btnDelete;
		private TextBox txbRemark;
		private Label label3;
		private ToolStripSeparator toolStripSeparator1;
		private Label label4;
		private ComboBox cmbXType;
		private IContainer components = null;

		/// <summary>
		/// 执行更新操作的方法，返回影响行数
		/// </summary>
		private delegate int UpdateDelegate();

		/// <summary>
		/// 初始化操作
		/// </summary>
		public FormDbObjectRemark()
		{
			InitializeComponent();

			dictXType = new Dictionary<string, string>(3);
			dictXType.Add("P", "存储过程");
			dictXType.Add("V", "视图");
			dictXType.Add("TR", "触发器");

			base.InitFormStyle(true);
			this.Init();
		}

		/// <summary>
		/// 对对象的操作
		/// </summary>
		/// <param name="method">具体操作的方法</param>
		private void UpdateData(UpdateDelegate method)
		{
			if (MsgShow.MsgOK("确认操作吗?", "系统消息"))
			{
				// The row position is read before the call because serachData rebinds the grid and
				// loses it. With no current row, 0 is used.
				int rowIndex = dataGridView1.CurrentRow == null ? 0 : dataGridView1.CurrentRow.Index;
				int retValue = method();
				MsgShow.MsgInfo(string.Format("操作完成，影响行数为:{0}", retValue), "系统消息");

				serachData();

				if (rowIndex > 0 && rowIndex < dataGridView1.Rows.Count)
				{
					// Rows 0 and below are left alone; after the reload the grid's own default
					// position is kept. A row index past the new row count is also left alone, e.g.
					// when the operation removed rows.
					dataGridView1.CurrentCell = dataGridView1[1, rowIndex];
				}
			}
		}

		/// <summary>
		/// 界面加载的初始化操作
		/// </summary>
		public override void Init()
		{
			//构建业务逻辑
			cmbXType.Items.Add("");
			// The combo holds display names, so the type text that serachData sends is, for
			// example, 视图 rather than V. The leading empty entry is selected by default and sends
			// an empty type text.
			cmbXType.Items.AddRange(dictXType.Values.ToArray());
			cmbXType.SelectedIndex = 0;
			// bll has to be set before initData below, which queries through it.
			bll = new BllDataBaseRemark(dictXType);

			//初始化数据GridView
			Helper.SetDataGridViewRowNumber(dataGridView1);
			// serachData sets the grid writable again after it has set each column's own read-only
			// flag.
			dataGridView1.ReadOnly = true;
			dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			dataGridView1.CellFormatting += (s, e) =>
			{
				// DataTable nulls arrive as DBNull, whose ToString is empty, so empty cells skip
				// formatting. This rule covers every column whose name ends in 时间, such as 对象创建时间
				// and 更新时间.
				if (dataGridView1.Columns[e.ColumnIndex].Name.EndsWith("时间") && !string.IsNullOrEmpty(e.Value.ToString()))
				{
					e.Value = e.Value.ObjectToDateTimeString();
				}
				//其他列没有更新时间格式
				else if (dataGridView1.Columns[e.ColumnIndex].Name == "对象类别" && !string.IsNullOrEmpty(e.Value.ToString()))
				{
					// The stored code is trimmed before the lookup, so a padded value such as "P "
					// still matches the key P.
					e.Value = dictXType[e.Value.ObjectToString().Trim()];
				}
			};

			initData();
			this.Shown += (s, e) => Helper.DefaultDataGridViewWidth(false, dataGridView1, this.GetType().FullName, dataGridView1.Name);
			this.FormClosing += (s, e) => Helper.DefaultDataGridViewWidth(true, dataGridView1, this.GetType().FullName, dataGridView1.Name);

			//快捷点查询
			txbTableName.KeyDown += (s, e) =>
			{
				// Pressing Enter in the name or tag box runs the search. The remark box and the
				// combo have no such shortcut.
				if (e.KeyCode == Keys.Return) serachData();
			};
			txbTag.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Return) serachData();
			};
		}

		/// <summary>
		/// 初始化数据
		/// </summary>
		private void initData()
		{
			//获取信息
			serachData();
		}

		/// <summary>
		/// 查询
		/// </summary>
		private void serachData()
		{
			//1.3 列表数据
			DataTable dt = bll.GetAllObjectInfo(txbTableName.Text.Trim(), txbTag.Text.Trim(), txbRemark.Text.Trim(), cmbXType.Text);
			dataGridView1.DataSource = dt;
			dataGridView1.ReadOnly = false;

			// Every column except the last four is locked and shaded. For example, with 8 columns,
			// indices 0–3 are locked, 4 and 5 stay editable, and 6 and 7 are hidden below. The
			// result depends on the column order of the DataTable from bll.
			for (int i = 0; i < dataGridView1.Columns.Count - 4; i++)
			{
				dataGridView1.Columns[i].ReadOnly = true;
				dataGridView1.Columns[i].DefaultCellStyle.BackColor = SystemColors.Info;
			}

			dataGridView1.Columns[dataGridView1.Columns.Count - 1].Visible = false;
			dataGridView1.Columns[dataGridView1.Columns.Count - 2].Visible = false;
		}

		/// <summary>
		/// 同步表信息
		/// </summary>
		/// <param name="sender">事件对象</param>
		/// <param name="e">事件参数</param>
		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			//新插入数据后，完成之前行的定位
			UpdateData(bll.UpdateObjectInfo);
		}

		/// <summary>
		/// 刷新 
		/// </summary>
		/// <param name="sender">事件对象</param>
		/// <param name="e">事件参数</param>
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			serachData();
		}

		/// <summary>
		/// 保存表的备注信息和标签
		/// </summary>
		/// <param name="sender">事件对象</param>
		/// <param name="e">事件参数</param>
		private void btnModify_Click(object sender, EventArgs e)
		{
			if (dataGridView1.Rows.Count == 0)
			{
				MsgShow.MsgError("没有可保存的数据。", "系统消息");
				return;
			}

			//具体更改
			dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
			// CommitEdit above pushes a cell that is still in edit mode into its value first.
			// Without it, the last typed change would be compared as unchanged.
			List<T_SYS_DBProgrammeRemark> listTable = new List<T_SYS_DBProgrammeRemark>(dataGridView1.Rows.Count);
			// A row is skipped only when 备注 equals Remark and 标签 equals Tag, both compared as
			// strings.
			for (int i = 0; i < dataGridView1.Rows.Count; i++)
			{
				//没有更改的数据
				if (dataGridView1.Rows[i].Cells["Remark"].Value.ObjectToString() == dataGridView1.Rows[i].Cells["备注"].Value.ObjectToString() &&
					dataGridView1.Rows[i].Cells["Tag"].Value.ObjectToString() == dataGridView1.Rows[i].Cells["标签"].Value.ObjectToString())
				{
					continue;
				}
				else
				{
					// Only ObjectID, 备注 and 标签 are filled. The other entity members keep their
					// defaults.
					T_SYS_DBProgrammeRemark t = new T_SYS_DBProgrammeRemark()
					{
						ObjectID = dataGridView1.Rows[i].Cells["ObjectID"].Value.ObjectToInt(),
						Remark = dataGridView1.Rows[i].Cells["备注"].Value.ObjectToString(),
						Tag=  dataGridView1.Rows[i].Cells["标签"].Value.ObjectToString()
					};

					listTable.Add(t);
				}
			}

			if (listTable.NotHasItem())
			{
				MsgShow.MsgWarm("没有发现更改的数据。", "系统消息");
				return;
			}

			bool retValue = bll.SaveObject(listTable);
			Helper.ShowOperateResult(retValue);
		}

		/// <summary>
		/// 删除失效的表
		/// </summary>
		/// <param name="sender">事件对象</param>
		/// <param name="e">事件参数</param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			List<int> listObjectId = bll.GetNotExistsObject();
			// A null list and an empty list from bll are handled the same way.
			if (listObjectId == null || listObjectId.Count == 0)
			{
				MsgShow.MsgError("没有可操作的对象。", "系统消息");
				return;
			}

			if (!MsgShow.MsgOK(string.Format("确认删除数据吗？有 {0} 张表会被删除。", listObjectId.Count), "系统消息"))
			{
				return;
			}

			int del = bll.DeleteNotExistsObject(listObjectId);
			// The grid reloads only when every listed ID was deleted. For example, if 5 are
			// expected and 4 are deleted, both counts are shown and the grid is left as it was.
			if (del == listObjectId.Count)
			{
				MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
				serachData();
			}
			else
			{
				MsgShow.MsgError(string.Format("实际删除数量为{0}, 期望删除数量为{1}，可能有点问题。", del, listObjectId.Count), "系统消息");
			}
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

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.toolStripOperate = new ToolStrip();
			this.btnUpdateTableName = new ToolStripButton();
			this.btnDelete = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.btnRefresh = new ToolStripButton();
			this.btnModify = new ToolStripButton();
			this.panel2 = new Panel();
			this.panel4 = new Panel();
			this.dataGridView1 = new DataGridView();
			this.panel3 = new Panel();
			this.txbRemark = new TextBox();
			this.label3 = new Label();
			this.txbTag = new TextBox();
			this.label2 = new Label();
			this.txbTableName = new TextBox();
			this.label1 = new Label();
			this.cmbXType = new ComboBox();
			this.label4 = new Label();
			this.panel1.SuspendLayout();
			this.toolStripOperate.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			((ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.toolStripOperate);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Margin = new Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1069, 38);
			this.panel1.TabIndex = 0;
			// 
			// toolStripOperate
			// 
			this.toolStripOperate.AutoSize = false;
			this.toolStripOperate.Dock = DockStyle.Fill;
			this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
				this.btnUpdateTableName,
				this.btnDelete,
				this.toolStripSeparator1,
				this.btnRefresh,
				this.btnModify});
			this.toolStripOperate.Location = new Point(0, 0);
			this.toolStripOperate.Name = "toolStripOperate";
			this.toolStripOperate.Size = new Size(1069, 38);
			this.toolStripOperate.TabIndex = 56;
			this.toolStripOperate.Text = "toolStrip1";
			// 
			// btnUpdateTableName
			// 
			this.btnUpdateTableName.ImageTransparentColor = Color.Magenta;
			this.btnUpdateTableName.Name = "btnUpdateTableName";
			this.btnUpdateTableName.Size = new Size(124, 35);
			this.btnUpdateTableName.Text = "同步未存在对象";
			this.btnUpdateTableName.Click += new EventHandler(this.toolStripButton5_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.ImageTransparentColor = Color.Magenta;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(124, 35);
			this.btnDelete.Text = "删除失效的对象";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 38);
			// 
			// btnRefresh
			// 
			this.btnRefresh.ImageTransparentColor = Color.Magenta;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new Size(44, 35);
			this.btnRefresh.Text = "刷新";
			this.btnRefresh.Click += new EventHandler(this.toolStripButton2_Click);
			// 
			// btnModify
			// 
			this.btnModify.ImageTransparentColor = Color.Magenta;
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new Size(44, 35);
			this.btnModify.Text = "保存";
			this.btnModify.Click += new EventHandler(this.btnModify_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 38);
			this.panel2.Margin = new Padding(2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(1069, 511);
			this.panel2.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.dataGridView1);
			this.panel4.Dock = DockStyle.Fill;
			this.panel4.Location = new Point(0, 36);
			this.panel4.Margin = new Padding(2);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(1069, 475);
			this.panel4.TabIndex = 2;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Location = new Point(0, 0);
			this.dataGridView1.Margin = new Padding(2);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.Size = new Size(1069, 475);
			this.dataGridView1.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label4);
			this.panel3.Controls.Add(this.cmbXType);
			this.panel3.Controls.Add(this.txbRemark);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.txbTag);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.txbTableName);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Dock = DockStyle.Top;
			this.panel3.Location = new Point(0, 0);
			this.panel3.Margin = new Padding(2);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(1069, 36);
			this.panel3.TabIndex = 1;
			// 
			// txbRemark
			// 
			this.txbRemark.BackColor = Color.White;
			this.txbRemark.Location = new Point(689, 8);
			this.txbRemark.Margin = new Padding(2);
			this.txbRemark.Name = "txbRemark";
			this.txbRemark.Size = new Size(249, 21);
			this.txbRemark.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(653, 12);
			this.label3.Margin = new Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(29, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "备注";
			// 
			// txbTag
			// 
			this.txbTag.BackColor = Color.White;
			this.txbTag.Location = new Point(519, 8);
			this.txbTag.Margin = new Padding(2);
			this.txbTag.Name = "txbTag";
			this.txbTag.Size = new Size(123, 21);
			this.txbTag.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(483, 12);
			this.label2.Margin = new Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(29, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "标签";
			// 
			// txbTableName
			// 
			this.txbTableName.Location = new Point(89, 8);
			this.txbTableName.Margin = new Padding(2);
			this.txbTableName.Name = "txbTableName";
			this.txbTableName.Size = new Size(213, 21);
			this.txbTableName.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(21, 12);
			this.label1.Margin = new Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "ObjectName";
			// 
			// cmbXType
			// 
			this.cmbXType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbXType.FormattingEnabled = true;
			this.cmbXType.Location = new Point(356, 8);
			this.cmbXType.Name = "cmbXType";
			this.cmbXType.Size = new Size(110, 20);
			this.cmbXType.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(322, 12);
			this.label4.Margin = new Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(29, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "类别";
			// 
			// FormDbObjectRemark
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1069, 549);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Location = new Point(0, 0);
			this.Margin = new Padding(2);
			this.Name = "FormDbObjectRemark";
			this.Text = "数据库对象说明(视图、存储过程、触发器)";
			this.panel1.ResumeLayout(false);
			this.toolStripOperate.ResumeLayout(false);
			this.toolStripOperate.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridView1)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
