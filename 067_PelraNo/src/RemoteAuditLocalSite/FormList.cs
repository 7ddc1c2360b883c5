/*
 * Shows the remote sites stored in remote-audit-local-site.ini as a stack of UCSiteList rows and
 * lets the user pick, add or delete one. The constructor reads the section's "key=value" lines
 * into iniKes, and the Shown handler builds dictSiteInfo and one row per site from them. The rows
 * and FormEdit share dictSiteInfo, so adding or deleting updates it directly. Choosing a row
 * closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.DB;
using BRARITOR.SystemExtendFunction;
using ZrResources.Properties;
using ZrUserFormBase;

namespace PelraNo.RemoteAuditLocalSite
{
    public partial class FormList : FormListBase
    {
        /// <summary>
        /// Raw "key=value" lines from the "远程批准站点配置" section; init parses them into dictSiteInfo.
        /// </summary>
        List<string> iniKes;
        ToolTip toolTipHelper;
        Dictionary<string, string> dictSiteInfo;
        public FormList()
        {
            InitializeComponent();

            // Uses the same icon choice as startup: app.ico if present, otherwise the built-in
            // 16×16 icon.
            var origIconPath = $@"{ZrApplicationMap.ApplicationData.StartupPath}\app.ico";
            if (File.Exists(origIconPath))
            {
                Icon = new Icon(origIconPath);
            }
            else
            {
                Icon = new Icon(Icon48.ZR, new Size(16, 16));
            }

            var iniFilePath = System.IO.Path.Combine(Application.StartupPath, "remote-audit-local-site.ini");
           var fileInfo= new BRARITOR.Base.CommonFunctions.InitHelper(iniFilePath);
            this.iniKes = fileInfo.GetIniKeysValues("远程批准站点配置");
            reasize(iniKes.Count);
            Shown += FormList_Shown;

        }

        /// <summary>
        /// Remote site selection is enabled only when SYSTEM/启用远程批准站点配置 equals exactly "是".
        /// </summary>
        public static bool IsOpen() {

            var iniFilePath = System.IO.Path.Combine(Application.StartupPath, "remote-audit-local-site.ini");
            var fileInfo = new BRARITOR.Base.CommonFunctions.InitHelper(iniFilePath);
            var isOpenStr = fileInfo.ReadKey("SYSTEM", "启用远程批准站点配置");
         return   isOpenStr == "是";
        }
        private void FormList_Shown(object sender, EventArgs e)
        {
            btnAdd.Image = Icon24.Add;
            this.AutoScroll = true;
            init();


            toolTipHelper = new ToolTip();
            toolTipHelper.SetToolTip(btnAdd, "增加");

        }

        private void reset()
        {
            int i = 0;
            foreach (var item in dictSiteInfo)
            {
                // Adds a row only for the entry enumerated last in dictSiteInfo; existing rows are
                // left as they are.
                if (i == dictSiteInfo.Count - 1) {
                    addUC(item.Key, item.Value);
                }
                i++;
            }
            reasize(dictSiteInfo.Count);

        }
        private void init()
        {
            SuspendLayout();
            dictSiteInfo = new Dictionary<string, string>();
            foreach (var item in iniKes)
            {
                // Lines starting with "启用" are flags rather than sites and are skipped.
                if (item.StartsWith("启用")) continue;
                var siteInfo = item.Split(new char[] { '=' });

                dictSiteInfo.Add(siteInfo[0], item.Replace(string.Format("{0}=", siteInfo[0]), ""));

            }
                foreach (var item in dictSiteInfo)
            {
                addUC(item.Key, item.Value);

            }
            ResumeLayout();
        }
        private void addUC(string siteName, string address) {

            UCSiteList uc = new UCSiteList(siteName, address);
            uc.SelectedOkEvent += () => { this.DialogResult = DialogResult.OK; };
            // Deleting a row removes both its control and its dictionary entry, so FormEdit's
            // duplicate check no longer sees that name.
            uc.DeletekEvent += (c) => { this.Controls.Remove(c); dictSiteInfo.Remove(siteName); };
            uc.Width = this.Width;
            this.Controls.Add(uc);
            uc.Dock = DockStyle.Top;
            uc.Parent = this;
        }
        private void reasize(int count) {
        }



        private void btnAdd_Click(object sender, EventArgs e)
        {
            // FormEdit receives the live dictionary for its duplicate check and adds to it on
            // success; reset then adds a row.
            FormEdit f = new FormEdit(dictSiteInfo);
            if (f.ShowDialog() == DialogResult.OK)
                reset();
        }
    }
}
