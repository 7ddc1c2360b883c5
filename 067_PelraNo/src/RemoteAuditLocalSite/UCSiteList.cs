/*
 * One site row that shows the site name, with its address as a tooltip. Buttons modify the
 * address, confirm the change or delete the site from remote-audit-local-site.ini. Clicking the
 * name writes the address as the software's database connection and raises SelectedOkEvent. A
 * successful delete raises DeletekEvent with the row itself, so the owner can remove it.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrResources.Properties;
namespace PelraNo.RemoteAuditLocalSite
{
    public partial class UCSiteList : UserControl
    {
        ToolTip tooltips;
        TextBox txbAddress;
        public UCSiteList(string siteName, string siteAddress)
        {
            InitializeComponent();
            btnModify.Image = Icon24.Modify;
            btnOkModify.Image = Icon24.Ok;
            btnDelete.Image = Icon24.Delete;
            // Starts in display mode: the label and Modify are visible, and OK is hidden.
            buttonStatus(false);


            lblSite.Text = siteName;
            Address = siteAddress;

            tooltips = new ToolTip();
            tooltips.SetToolTip(this.lblSite, siteAddress);


        }

        /// <summary>
        /// 选择完成
        /// </summary>
        public event SelectedOkHandler SelectedOkEvent;

        /// <summary>
        /// 删除事件
        /// </summary>
        public event DeleteHandler DeletekEvent;


        /// <summary>
        /// Current address of the site. It is updated only after an INI write succeeds, and it is
        /// what lblSite_Click saves.
        /// </summary>
        public string Address { get; set; }


        private void btnModufy_Click(object sender, EventArgs e)
        {
            buttonStatus(true);
            // A new TextBox is built each time editing starts. It is docked left in place of the
            // hidden label and filled with the current Address.
            this.txbAddress = new TextBox();
            
            this.txbAddress.Parent = this;
            this.txbAddress.Dock = DockStyle.Left;
            this.txbAddress.Width = this.lblSite.Width;
            this.txbAddress.Multiline = true;
            this.txbAddress.Left = this.lblSite.Width;
            this.txbAddress.Text = Address;
        }

        /// <summary>
        /// Delete stays visible in both modes; only the label, Modify and OK are switched.
        /// </summary>
        private void buttonStatus(bool isEdit) {


            btnModify.Visible = !isEdit;
            btnOkModify.Visible = isEdit;

            lblSite.Visible = !isEdit;
        }

        private void btnOkModify_Click(object sender, EventArgs e)
        {
            var iniFilePath = System.IO.Path.Combine(Application.StartupPath, "remote-audit-local-site.ini");
            var iniset = new InitHelper(iniFilePath);
            // The site name is the INI key, so only the address can change here. On failure the
            // text box stays open and an error is shown.
            if (iniset.WriteKey("远程批准站点配置", lblSite.Text, txbAddress.Text.Trim()))
            {
                this.Address = txbAddress.Text.Trim();
                this.Controls.Remove(this.txbAddress);
                // The edit text box is removed and disposed once saved; the next Modify click
                // creates a fresh one.
                this.txbAddress.Dispose();
                btnOkModify.Visible = false;
                lblSite.Visible = true;
                buttonStatus(false);

                tooltips.SetToolTip(this.lblSite, this.Address);
            }
            else
            {
                MsgShow.MsgError("操作失败，请联系管理员。", "系统消息");
            }
        }

        private void lblSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var iniFilePath = System.IO.Path.Combine(Application.StartupPath, "remote-audit-local-site.ini");
            var iniset = new InitHelper(iniFilePath);
            // The owner is notified only after the key has been removed from the file.
            if (iniset.DeleteKey("远程批准站点配置", lblSite.Text))
            {
                this.DeletekEvent.Invoke(this);
            }
            else
            {
                MsgShow.MsgError("操作失败，请联系管理员。", "系统消息");
            }
        }

        private void lblSite_MouseMove(object sender, MouseEventArgs e)
        {

            // Highlights the row while the pointer is over the name, and MouseLeave restores
            // white.
            this.BackColor = System.Drawing.Color.LightYellow;
        
        }

        private void lblSite_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;

        }

        private void lblSite_Click(object sender, EventArgs e)
        {
            // Writes the address to "软件数据库连接"/"软件数据库" through IniSet, a separate store from
            // remote-audit-local-site.ini. The selection event is raised only if that write
            // succeeds.
            var i = BRARITOR.Base.CommonFunctions.IniSet.WriteKey("软件数据库连接", "软件数据库", this.Address);
            if (i)
            {
                this.SelectedOkEvent.Invoke();

            }
        }
    }
}
