/*
 * Shows one card per qualification classification and opens the edit dialog when a card is
 * double-clicked. When the form is shown, the cards are filled from the database for
 * ApplicationData.FC1. The three named classifications fall back to built-in images when no image
 * is stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrResources.Properties;
using ZrUserFormBase;

namespace ZrAuthentication
{
    public partial class FormMain : FormListBase
    {
        string[] arrayAuth;

        public FormMain()
        {
            this.InitializeComponent();

            // base init
            this.Init();
        }

        public override void Init()
        {
            base.Init();

            this.arrayAuth = Enum.GetNames(typeof(AuthClassify));

            this.setModifyEvent();

            // Loading waits for the Shown event rather than running in Init, so data is fetched
            // after the form is first displayed.
            this.Shown += (s, e) =>
            {
                // 查询获取资质图片
                List<UCAuth> l = new List<UCAuth>() { this.authCAL, this.authCMA, this.authCNAS,this.authOther };
                // Set only fills cards that have a stored row. The Other card gets no fallback
                // below and keeps a null image when none is stored.
                new BllAuth().Set(l,ApplicationData.FC1);

                // 如果没有，加载默认图片
                if(this.authCAL.AuthImage == null)
                {
                    this.authCAL.AuthImage = Auth.CAL;
                }

                if(this.authCMA.AuthImage == null)
                {
                    this.authCMA.AuthImage = Auth.CMA;
                }

                if(this.authCNAS.AuthImage == null)
                {
                    this.authCNAS.AuthImage = Auth.CNAS;
                }
            };
        }

        private void setModifyEvent()
        {
            // Only controls placed directly on the form are scanned, which covers the four cards.
            // FormEdit writes saved values back into the card that was passed to it.
            foreach (Control c in this.Controls)
            {
                if (c is UCAuth)
                {
                    (c as UCAuth).DoubleClickModifyEvent += (ucAuth) =>
                    {
                        FormEdit frm = new FormEdit(ucAuth);
                        frm.ShowDialog();
                    };

                    (c as UCAuth).SetDoubleClick();
                }
            }
        }

        private void btnAuthUnify_Click(object sender, EventArgs e)
        {
            FormUnifyMain frm = new FormUnifyMain();
            // Opens the window without blocking, as a child of the same MDI parent as this form.
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
    }
}
