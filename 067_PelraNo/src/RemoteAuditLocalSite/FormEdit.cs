/*
 * Dialog that adds one remote site (a name and a WebApi address) to the "远程批准站点配置" section of
 * remote-audit-local-site.ini.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZrUserFormBase;

namespace PelraNo.RemoteAuditLocalSite
{
    public partial class FormEdit : FormEditBase
    {
        /// <summary>
        /// The caller's dictionary, held by reference, so the Add below also updates FormList's
        /// list of sites.
        /// </summary>
        private Dictionary<string ,string> _dict;
        public FormEdit(Dictionary<string,string> dict)
        {
            InitializeComponent();
            _dict = dict;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both fields are trimmed first, so input made only of spaces counts as empty.
            if(string.IsNullOrEmpty(txbKey.Text.Trim()) ||string.IsNullOrEmpty(txbAddress.Text.Trim()))
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgError("内容不能为空。", "系统消息");
            }
            else if (_dict.ContainsKey(txbKey.Text.Trim())) {

                BRARITOR.Base.CommonFunctions.MsgShow.MsgError("名称已存在。", "系统消息");
            }
            else
            {
                var iniFilePath = System.IO.Path.Combine(Application.StartupPath, "remote-audit-local-site.ini");
                var iniset = new BRARITOR.Base.CommonFunctions.InitHelper(iniFilePath);
                // The dictionary is updated and DialogResult set to OK only when the INI write
                // succeeds; setting DialogResult closes the modal dialog.
                if (iniset.WriteKey("远程批准站点配置", txbKey.Text.Trim(), txbAddress.Text.Trim()))
                {
                    _dict.Add(txbKey.Text.Trim(), txbAddress.Text.Trim());

                    DialogResult = DialogResult.OK;
                }
                else
                {
                    BRARITOR.Base.CommonFunctions.MsgShow.MsgWarm("保存失败。", "系统消息");
                }
            }
        }
    }
}
