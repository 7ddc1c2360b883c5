/*
 * Runs the post-publication settings dialog. It loads ZrAfterTrust.dll from the startup folder and
 * creates each type that implements IAfterTrust. It keeps the pages whose IsOpen accepts the
 * parameters and embeds each page's form in a tab placed by its Index. The window is sized from
 * the largest page width and the largest page height. Saving first asks every page to verify, then
 * collects each page's SQL into one list run by ExecuteSqlTran. Closing without a successful save
 * asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrAfterTrust
{
    public class FormAfterTrust : FormEditBase
    {
        /// <summary>
        /// Set only after a successful save, so that FormClosing skips its confirmation prompt.
        /// </summary>
        bool isSaved;

        AfterTrustParameters parameters;

        /// <summary>
        /// Pages are kept in the order assembly.GetTypes returns them; tab order is decided
        /// separately by Index in initForm.
        /// </summary>
        List<IAfterTrust> listIAfterTrust;

        /// <summary>
        /// Holds one entry per page, recorded in initForm and sorted in operateFromSize to find the
        /// largest value.
        /// </summary>
        List<int> listFormSizeWidth;

        List<int> listFormSizeHeight;

        private ToolStrip toolStripOperate;

        private ToolStripButton btnSave;

        private TabControl tcMain;

        private IContainer components = null;

        /// <param name="parameters">任务分配相关参数。</param>
        public FormAfterTrust(AfterTrustParameters parameters)
        {
            InitializeComponent();
            this.parameters = parameters;

            listIAfterTrust = new List<IAfterTrust>();
            listFormSizeWidth = new List<int>();
            listFormSizeHeight = new List<int>();

            Init();
        }

        public override void Init()
        {
            MaximumSize = new ScreenFontSize().GetScreenSize();

            getListIAfterTrust();
            initForm();
            operateFromSize();
        }

        private void getListIAfterTrust()
        {
            string fileName = string.Format(@"{0}\ZrAfterTrust.dll", ApplicationData.StartupPath);
            // Without the DLL no page is created, the tab control stays empty, and Helper then
            // never shows the dialog.
            if (!System.IO.File.Exists(fileName)) return;

            Assembly assembly = Assembly.LoadFrom(fileName);
            Type[] types = assembly.GetTypes();

            foreach (Type type in types)
            {
                if (type.GetInterfaces().Contains(typeof(IAfterTrust)))
                {
                    // Activator.CreateInstance needs a public parameterless constructor. IsOpen
                    // runs before GetShowInfo and, in FormTrialTask, stores the parameters that
                    // later calls use.
                    IAfterTrust after = Activator.CreateInstance(type) as IAfterTrust;
                    if (after != null)
                    {
                        if (!after.IsOpen(parameters))
                        {
                            continue;
                        }
                        listIAfterTrust.Add(after);
                    }
                }
            }
        }

        private void initForm()
        {
            if (listIAfterTrust.Count == 0) return;

            // There are ten slots addressed by Index(), so each page's Index must be 0 to 9. Two
            // pages with the same Index leave only the later page's tab.
            TabPage[] tabPages = new TabPage[10];

            foreach (IAfterTrust item in listIAfterTrust)
            {
                TabPage tp = new TabPage();

                int i = item.Index();
                tabPages[i] = tp;

                Form form = item.GetShowInfo();

                // SetSize runs after GetShowInfo has loaded the page's data, so its height can
                // follow the rows. It also runs before the size is recorded below.
                item.SetSize();

                listFormSizeWidth.Add(form.Size.Width);
                listFormSizeHeight.Add(form.Size.Height);

                // TopLevel must be false before a form can be given a tab page as its parent.
                form.TopLevel = false;
                form.Parent = tp;
                form.FormBorderStyle = FormBorderStyle.None;
                tp.Text = form.Text;

                form.Dock = DockStyle.Fill;
                form.Show();
                // Mono's ShowDialog disables every open form, these embedded ones too (.NET only
                // the other top-level windows): they are enabled again as the dialog loads.
                Load += (s, e) => form.Enabled = true;
            }

            // Null slots are skipped, so tabs appear in ascending Index with any gaps closed.
            foreach (TabPage item in tabPages)
            {
                if (item != null)
                {
                    tcMain.TabPages.Add(item);
                }
            }
        }

        private void operateFromSize()
        {
            if (listFormSizeWidth.Count == 0) return;

            listFormSizeWidth.Sort();
            listFormSizeHeight.Sort();

            // After sorting, the last element is the largest, and width and height may come from
            // different pages. For example, pages of 400×300 and 600×200 give a width of 620 and a
            // height of 300+40+30+30=400.
            int w = listFormSizeWidth[listFormSizeWidth.Count - 1];
            int h = listFormSizeHeight[listFormSizeHeight.Count - 1];

            this.Width = w + 20;
            this.Height = h + tcMain.ItemSize.Height + toolStripOperate.Height + 30;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (listIAfterTrust.Count == 0) throw new Exception("打开异常，没有接口实现。");

            bool isSave = true;

            // Every page is verified, not just up to the first failure. Each failing page selects
            // its tab and shows its own message.
            for (int i = 0; i < listIAfterTrust.Count; i++)
            {
                string message = listIAfterTrust[i].BeforeSaveVerify();
                if (string.IsNullOrEmpty(message)) continue;
                else
                {
                    isSave = false;

                    tcMain.SelectedIndex = i;

                    MsgShow.MsgError(message, "系统消息");
                }
            }

            if (isSave) save();
        }

        private void save()
        {
            List<string> sqls = new List<string>();
            foreach (IAfterTrust item in listIAfterTrust)
            {
                List<string> sql = item.GetSaveSQL();
                if (sql != null)
                {
                    sqls.AddRange(sql);
                }
            }

            // Pages returning null add nothing; if none contributes, saving throws instead of
            // running an empty transaction.
            if (sqls.Count == 0) throw new Exception("内部发生错误，没有获取到保存的对象。");

            BaseIsSaved = true;

            // All statements from all pages run as one transaction, and a positive returned count
            // is taken as success.
            bool isSuccese = SQLObbeVik.ExecuteSqlTran(sqls) > 0;

            ZrUserFormBase.Helper.ShowOperateResult(isSuccese);

            if (isSuccese)
            {
                isSaved = true;
                Close();
            }
        }

        private void FormAfterTrust_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the user declines the prompt, the close is cancelled and the dialog stays open.
            if (!isSaved && !MsgShow.MsgOK("操作未保存，确认直接退出吗？", "系统消息")) e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.tcMain = new TabControl();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave });
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(821, 30);
            this.toolStripOperate.TabIndex = 661;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(44, 27);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // tcMain
            // 
            this.tcMain.Dock = DockStyle.Fill;
            this.tcMain.ItemSize = new Size(76, 40);
            this.tcMain.Location = new Point(0, 30);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new Size(821, 488);
            this.tcMain.TabIndex = 662;
            // 
            // FormAfterTrust
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(821, 518);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAfterTrust";
            this.Text = "其他设置";
            this.FormClosing += new FormClosingEventHandler(this.FormAfterTrust_FormClosing);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
