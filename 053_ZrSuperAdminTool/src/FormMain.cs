/*
 * Builds the tool window. On construction it loads ZrSuperAdminTool.dll from the startup folder
 * and instantiates each enabled ITool type that has a key in SortIndexDefined.SortInfo. It adds
 * one tab per tool in ascending key order, then shows the server and database names in the status
 * bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrSuperAdminTool
{
    partial class FormMain : FormListBase
    {

        /// <summary>
        /// Stays null when the assembly file is absent, and initForm checks for that.
        /// </summary>
        private SortedDictionary<byte, ITool> dictITool;

        public FormMain()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it fills tcMain and the status labels which
            // that call creates.
            Init();
        }

        public override void Init()
        {
            this.InitFormStyle(true);
            getListIAfterTrust();
            initForm();

            lblServer.Text = ZrApplicationMap.ApplicationData.Server;
            lblDatabase.Text = ZrApplicationMap.ApplicationData.DataBase;
        }

        /// <summary>
        /// 抓取自定义程序
        /// </summary>
        private void getListIAfterTrust()
        {
            string file = System.IO.Path.Combine(ApplicationData.StartupPath, "ZrSuperAdminTool.dll");
            if (!System.IO.File.Exists(file)) return;

            dictITool = new SortedDictionary<byte, ITool>();

            Assembly ass = System.Reflection.Assembly.LoadFrom(file);
            var types = ass.GetTypes();
            foreach (var type in types)
            {
                if (type.GetInterfaces().Contains(typeof(ITool)))
                {
                    var obj = Activator.CreateInstance(type) as ITool;
                    if (obj != null)
                    {
                        if (!obj.IsOpen) continue;
                        // FirstOrDefault on a KeyValuePair yields a default pair with key 0 when
                        // the type is unlisted, so such tools are skipped; tab order comes from
                        // this key, not from ITool.Index.
                        var pair = SortIndexDefined.SortInfo.Where(i => i.Value == obj.GetType()).FirstOrDefault();
                        if (pair.Key == (byte)0) continue;

                        dictITool.Add(pair.Key, obj);
                        
                    }
                }
            }
        }

        private void initForm()
        {
            if (dictITool == null || dictITool.Count == 0) return;
            foreach (var item in dictITool)
            {
                var tp = new TabPage();
                tp.Text = item.Value.GetName();
                var uc = item.Value.GetUserControl();
                uc.Parent = tp;
                uc.Dock = DockStyle.Fill;
                tcMain.TabPages.Add(tp);
                uc.Show();
            }
        }
    }
}
