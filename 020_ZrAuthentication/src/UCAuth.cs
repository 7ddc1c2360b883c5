/*
 * Card control for one accreditation. It shows the class, icon, number, validity range, title and
 * subtitle in fixed vertical slots. Each property setter stores its value and redraws every label,
 * so the card always reflects the latest assignments. SetDoubleClick routes double-clicks on the
 * card or any child to DoubleClickModifyEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZrAuthentication
{
    /// <summary>
    /// 认证卡片：一种认证的图标、编号、有效期、标题和副标题
    /// </summary>
    public class UCAuth : UserControl
    {
        /// <summary>
        /// The six children are laid out top to bottom with fixed bounds inside the 228×372 card.
        /// </summary>
        private readonly Label lblClassify = new Label();
        private readonly PictureBox pbImage = new PictureBox();
        private readonly Label lblNo = new Label();
        private readonly Label lblDate = new Label();
        private readonly Label lblTitle = new Label();
        private readonly Label lblSubhead = new Label();

        /// <summary>
        /// Backing fields; the card shows these through showValues, never the labels' own text.
        /// </summary>
        private string authClassify;
        private string authNO;
        private DateTime authDateStart;
        private DateTime authDateEnd;
        private Image authImage;
        private string authTitle;
        private string authSubhead;

        /// <summary>
        /// 双击卡片时修改它
        /// </summary>
        public event Action<UCAuth> DoubleClickModifyEvent;

        public UCAuth()
        {
            this.Size = new Size(228, 372);
            this.lblClassify.SetBounds(0, 4, 226, 28);
            // The bold font is based on the control's font at construction and does not follow
            // later font changes.
            this.lblClassify.Font = new Font(this.Font, FontStyle.Bold);
            this.pbImage.SetBounds(13, 36, 200, 200);
            this.pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.lblNo.SetBounds(0, 244, 226, 28);
            this.lblDate.SetBounds(0, 274, 226, 28);
            this.lblTitle.SetBounds(0, 304, 226, 28);
            this.lblSubhead.SetBounds(0, 334, 226, 28);
            // Long text is cut with an ellipsis instead of wrapping or spilling past the 226-pixel
            // label width.
            foreach (Label l in new[] { lblClassify, lblNo, lblDate, lblTitle, lblSubhead })
            {
                l.TextAlign = ContentAlignment.MiddleCenter;
                l.AutoEllipsis = true;
            }
            this.Controls.AddRange(new Control[] { lblClassify, pbImage, lblNo, lblDate, lblTitle, lblSubhead });
        }

        /// <summary>
        /// Each setter redraws all six parts; setting every property in turn redraws the card once
        /// per assignment.
        /// </summary>
        public string AuthClassify
        {
            get { return authClassify; }
            set { authClassify = value; showValues(); }
        }

        public string AuthNO
        {
            get { return authNO; }
            set { authNO = value; showValues(); }
        }

        public DateTime AuthDateStart
        {
            get { return authDateStart; }
            set { authDateStart = value; showValues(); }
        }

        public DateTime AuthDateEnd
        {
            get { return authDateEnd; }
            set { authDateEnd = value; showValues(); }
        }

        public Image AuthImage
        {
            get { return authImage; }
            set { authImage = value; showValues(); }
        }

        public string AuthTitle
        {
            get { return authTitle; }
            set { authTitle = value; showValues(); }
        }

        public string AuthSubhead
        {
            get { return authSubhead; }
            set { authSubhead = value; showValues(); }
        }

        /// <summary>
        /// 双击卡片或其上任一部分即触发修改事件
        /// </summary>
        public void SetDoubleClick()
        {
            // One shared handler passes this card, so a subscriber knows which card was
            // double-clicked.
            EventHandler modify = (s, e) => DoubleClickModifyEvent?.Invoke(this);
            this.DoubleClick += modify;
            // Only the direct children present now are wired. Calling this twice adds the handler
            // twice, so the event fires twice per double-click.
            foreach (Control c in this.Controls)
            {
                c.DoubleClick += modify;
            }
        }

        /// <summary>
        /// 按当前的值重绘卡片
        /// </summary>
        public void SetRefresh()
        {
            // Refresh repaints at once instead of waiting for the next paint message.
            showValues();
            this.Refresh();
        }

        /// <summary>
        /// Uses the field values as they are; nothing is checked or converted.
        /// </summary>
        private void showValues()
        {
            lblClassify.Text = authClassify;
            pbImage.Image = authImage;
            // A null number still shows the "编号：" prefix.
            lblNo.Text = "编号：" + authNO;
            // An unset date shows DateTime.MinValue in yyyy-MM-dd form.
            lblDate.Text = string.Format("{0:yyyy-MM-dd} 至 {1:yyyy-MM-dd}", authDateStart, authDateEnd);
            lblTitle.Text = authTitle;
            lblSubhead.Text = authSubhead;
        }
    }
}
