/*
 * Shows a trust document as a PDF next to a signature pad and hands the drawn signature back to
 * the caller. When the form is first shown, processIPreviewPdf picks a viewer, either a plugin
 * type found by reflection or an AxAcroPDF control as fallback, and loadPdf then generates the
 * document by trust ID and loads it into that viewer. This order is required because loadPdf uses
 * the fallback control whenever no plugin exists. On the pad, the mouse handlers add points to one
 * shared GraphicsPath, and the Paint handler redraws the whole path on every repaint. Submitting
 * captures the picture box into img, sets flag and closes the form; cancelling only closes it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.ZrLog;
using BRARITOR.Model;
using ZrApplicationMap;
using ZrDbComponent;
using ZrPrinter;
using FenmeFen.Report;
using prireRen.PreviewPdf;
namespace FenmeFen
{
    /// <summary>
    /// 查询-委托书处理签字
    /// </summary>
    public partial class FormTrustSign : Form
    {
        private ZrPrinter.Print printer;
        private BllQueryReport bllQueryReport = new BllQueryReport();//查询报告操作类
        /// <summary>
        /// 委托书打印类型
        /// </summary>
        private string printType = "委托书";
        private string printName = "委托书打印";
        /// <summary>
        /// Stays false when DictSampleFileConfig has no entry for printType; otherwise it is true
        /// unless that template is private.
        /// </summary>
        private bool isCommon;
        private PrintDataTypeEnum printDataType;
        private string resultPath;
        private Bitmap bmSave;
        /// <summary>
        /// Supplies the ZrCode, AgeDay, ReportID, SampleId and TrustID used to generate the PDF.
        /// </summary>
        private readonly ReportItem reportItem;

        /// <summary>
        /// 得到预览PDF实例
        /// </summary>
        private IPreviewPdf iPreviewPdf = null;
        /// <summary>
        /// 是否已经加载过PDF实例
        /// </summary>
        private bool iPreviewPdfIsCreate = false;
        ///预览PDF控件
        private Control iPreviewPdfControl;
        /// <summary>
        /// 默认PDF预览控件
        /// </summary>
        private AxAcroPDFLib.AxAcroPDF _axAcroPDF1;

        /// <summary>
        /// Becomes true only in the submit handler, just before the form closes, so callers read it
        /// afterwards to tell a submitted signature from a cancel.
        /// </summary>
        public bool flag = false;
        /// <summary>
        /// 鼠标路径
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath mousePath = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// 图片保存
        /// </summary>
        public Bitmap SavedBitmap;
        /// <summary>
        /// 当前画笔设置透明度
        /// </summary>
        int myAlpha = 100;
        /// <summary>
        /// 用户设置画笔颜色
        /// </summary>
        Color myUserColor = Color.Black;
        /// <summary>
        /// 画笔大小
        /// </summary>
        int myPenWidth = 6;
        /// <summary>
        /// 当前画笔
        /// </summary>
        Pen CurrentPen;
        /// <summary>
        /// 画板
        /// </summary>
        Graphics canvasImg;


        /// <summary>
        /// 图片传出
        /// </summary>
        public Image img = null;
        [System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, ExactSpelling = true)]
        public static extern int BitBlt(System.Runtime.InteropServices.HandleRef hDC, int x, int y, int nWidth, int nHeight, System.Runtime.InteropServices.HandleRef hSrcDC, int xSrc, int ySrc, int dwRop);
        /// <summary>
        /// InitializeComponent must run first because the bitmap below takes pictureBox1's size
        /// from the designer. The PDF is loaded later, on Shown.
        /// </summary>
        public FormTrustSign(ReportItem ListItem, string _resultPath)
        {
            InitializeComponent();
            this.reportItem = ListItem;
            printDataType = PrintDataTypeEnum.ByTrustID;
            if (ApplicationData.DictSampleFileConfig.ContainsKey(printType))
            {
                this.isCommon = !ApplicationData.DictSampleFileConfig[printType].IsPrivateTemplate;
            }
            this.printer = new Print(this.printName, ApplicationData.PdfPrintMethod);
            //创建一个画板    
            bmSave = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            canvasImg = Graphics.FromImage(bmSave);
            this.resultPath = _resultPath;
            //第一次显示窗口
            this.Shown += this.FormTrustSign_Shown;
        }
        #region --预览委托书
        /// <summary>
        /// 显示第一次打开预览
        /// </summary>
        private void FormTrustSign_Shown(object sender, EventArgs e)
        {
            // processIPreviewPdf must run first: it sets either iPreviewPdf or _axAcroPDF1, and
            // loadPdf chooses between them by checking iPreviewPdf for null.
            processIPreviewPdf();
            loadPdf();
        }

        /// <summary>
        /// 加载PDF
        /// </summary>
        private void loadPdf()
        {
            // Generates the trust document from the report item and the current FC1. On success
            // Result is handed to the viewer's LoadFile; when Error is non-empty, nothing is
            // loaded and a warning shows the error text.
            var result = BRARITOR.Report.Create.ByTrustID(reportItem.ZrCode, reportItem.AgeDay, reportItem.ReportID, reportItem.SampleId, ApplicationData.FC1, reportItem.TrustID, printType);
            if (string.IsNullOrEmpty(result.Error))
            {
                if (this.iPreviewPdf == null)
                    this._axAcroPDF1.LoadFile(result.Result);
                else
                    this.iPreviewPdf.LoadFile(result.Result);
            }
            else
                MsgShow.MsgWarm("没有生成委托书，请检查模版配置或上传委托书，错误消息：" + result.Error, "系统消息");
        }
        /// <summary>
        /// 执行处理IPreviewPdf
        /// </summary>
        private void processIPreviewPdf()
        {
            //首先验证文件是否存在
            string filePath = Path.Combine(ApplicationData.StartupPath, ZrApplicationMap.UserConfig.PdfPreviewAssembly);
            // The plugin assembly path comes from user config and is relative to the startup
            // folder; if the file is missing, the default viewer is used.
            bool ifFileExists = System.IO.File.Exists(filePath);
            if (ifFileExists)
            {
                Assembly load = Assembly.LoadFile(filePath);
                Type[] type = load.GetTypes();
                for (int i = 0; i < type.Length; i++)
                {
                    Type temp = type[i];
                    //判断是否实现IPreviewPdf()方法接口的类,只反射实现
                    if (temp.GetInterfaces().Contains(typeof(IPreviewPdf)))
                    {
                        // The as-cast yields null when the instance does not implement the
                        // interface. In that case the loop keeps scanning, and only a non-null
                        // instance reaches the break.
                        this.iPreviewPdf = Activator.CreateInstance(temp) as IPreviewPdf;
                        this.iPreviewPdfIsCreate = true;
                        if (this.iPreviewPdf != null)
                        {
                            if (this.iPreviewPdfControl != null)
                            {
                                // A control left from an earlier call is disposed before it is
                                // replaced, so the panel holds only one plugin viewer.
                                this.iPreviewPdfControl.Dispose();
                            }
                            this.iPreviewPdfControl = this.iPreviewPdf.GetControl();
                            // A new Guid gives the control a unique name, so it cannot clash with
                            // other controls in the panel.
                            this.iPreviewPdfControl.Name = Guid.NewGuid().ToString();
                            this.splitContainer1.Panel1.Controls.Add(this.iPreviewPdfControl);
                            this.iPreviewPdfControl.Parent = this.splitContainer1.Panel1;
                            this.iPreviewPdfControl.Dock = DockStyle.Fill;
                            if (ApplicationData.IsReportPreviewHideButtonsSP)
                                this.iPreviewPdf.SetControl(new string[] { "0", "0" }); //隐藏工具条和按钮
                            break;
                        }
                    }
                }
            }
            // Reached both when the file is missing and when no type produced a usable instance.
            if (this.iPreviewPdf == null)
            {
                this.createDefaultPreviewPdf();
            }
        }
        private void createDefaultPreviewPdf()
        {
            this._axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
            this._axAcroPDF1.Parent = this.splitContainer1.Panel1;
            this._axAcroPDF1.Dock = DockStyle.Fill;
            // Keeping iPreviewPdf null is what makes loadPdf send the file to _axAcroPDF1.
            this.iPreviewPdf = null;
        }
        #endregion

        #region --画板事件
        /// <summary>
        /// 清空画板
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Clearing through CreateGraphics wipes the screen at once, and resetting the path
            // stops the next Paint from redrawing the old strokes.
            pictureBox1.CreateGraphics().Clear(System.Drawing.Color.White);
            mousePath.Reset();
        }
        /// <summary>
        /// 保存画板图片
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // img and flag are set before Close, so the caller sees both once the form has closed.
            img = SaveImage(pictureBox1);
            flag = true;
            this.Close();
        }

        /// <summary>
        ///  保存获取画板中图片
        /// </summary>
        public Bitmap SaveImage(PictureBox pictureBox1)
        {
            Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            // Renders the whole control, background included, into a new bitmap of the control's
            // size; the returned bitmap belongs to the caller.
            pictureBox1.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height));
            return bmp;
        }
        #region 保存画板中图片进行压缩
        /// <summary>
        /// 保存画板中图片进行压缩
        /// </summary>
        /// <param name="b"></param>
        /// <param name="destHeight"></param>
        /// <param name="destWidth"></param>
        /// <returns></returns>
        public Bitmap GetThumbnail(Bitmap b, int destHeight, int destWidth)
        {
            System.Drawing.Image imgSource = b;
            ImageFormat thisFormat = imgSource.RawFormat;
            int sW = 0, sH = 0;
            // 按比例缩放           
            int sourWidth = imgSource.Width;
            int sourHeight = imgSource.Height;
            // The image is only scaled down; a source that fits is drawn at its own size. For a
            // source that is too big, the cross-multiplied test finds which side is relatively
            // wider: 300x200 into 100x100 gives 30000 > 20000, so the width becomes 100 and the
            // height 100*200/300 = 66 by integer division.
            if (sourHeight > destHeight || sourWidth > destWidth)
            {
                if ((sourWidth * destHeight) > (sourHeight * destWidth))
                {
                    sW = destWidth;
                    sH = (destWidth * sourHeight) / sourWidth;
                }
                else
                {
                    sH = destHeight;
                    sW = (sourWidth * destHeight) / sourHeight;
                }
            }
            else
            {
                sW = sourWidth;
                sH = sourHeight;
            }

            // The output is always destWidth by destHeight, with the scaled image centred. A
            // height of 66 in 100 leaves a top offset of (100-66)/2 = 17, and the area around the
            // image stays transparent.
            Bitmap outBmp = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(outBmp);

            // 设置画布的背景色
            g.Clear(Color.Transparent);

            // 设置画布的描绘质量
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgSource, new System.Drawing.Rectangle((destWidth - sW) / 2, (destHeight - sH) / 2, sW, sH), 0, 0, imgSource.Width, imgSource.Height, GraphicsUnit.Pixel);
            g.Dispose();

            // 以下代码为保存图片时，设置压缩质量
            EncoderParameters encoderParams = new EncoderParameters();
            long[] qualityParam = new long[] { 100 };
            EncoderParameter qualityParam_ = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualityParam);
            encoderParams.Param[0] = qualityParam_;
            // imgSource is the same object as b, so this disposes the caller's bitmap too, and b
            // must not be used afterwards.
            imgSource.Dispose(); //关闭资源
            return outBmp;
        }

        #endregion
        /// <summary>
        /// 画笔和鼠标起始路径
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // StartFigure begins a new subpath, so a new stroke is not joined to the end of
                // the previous one.
                mousePath.StartFigure();
            }
        }
        /// <summary>
        /// 画板鼠标
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    // Each move adds a zero-length segment at the cursor; within one figure the
                    // path joins consecutive segments, so the stroke draws as connected lines.
                    mousePath.AddLine(e.X, e.Y, e.X, e.Y);
                }
                catch (Exception f)
                {
                    MessageBox.Show(f.Message);
                }
            }
            // Invalidate runs on every move, even with no button down, and causes
            // pictureBox1_Paint to redraw the full path.
            pictureBox1.Invalidate();
        }
        /// <summary>
        /// picturebox画笔
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Any drawing exception is caught and ignored, so a failed repaint leaves the pad as
            // it was.
            try
            {
                // Alpha is set to 255 on every paint, so the pen is opaque myUserColor, myPenWidth
                // pixels wide, whatever myAlpha held before.
                this.myAlpha = 255;
                CurrentPen = new Pen(System.Drawing.Color.FromArgb(myAlpha, myUserColor), myPenWidth);
                e.Graphics.DrawPath(CurrentPen, mousePath);
            }
            catch
            {

            }

        }
        /// <summary>
        /// 图片板框
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        #endregion --画板事件

        #region --界面事件
        /// <summary>
        /// 关闭界面
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting flag or img, so the caller finds flag still false.
            this.Close();
        }
        #endregion
    }

}
