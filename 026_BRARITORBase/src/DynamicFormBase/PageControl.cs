/*
 * Builds a paging bar for a DataGridView: a 26-pixel panel with first, previous, next and last
 * buttons docked left and a record-count label docked right, all driven by one shared PageInfo.
 * Each button sets the target PageIndex on that PageInfo, clears WhereChange and calls
 * PageTurnEvent. PageTurnEvent asks Page.GetPageList for the page, replaces the stored PageInfo
 * with the result, rebinds the grid and re-enables every button. The handler then disables the
 * buttons that point before the first or past the last page. Code that reloads data elsewhere
 * passes the new PageInfo to the public showPageInfo so the label and buttons follow it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BRARITOR.Base.DbPage;
using ZrResources;

namespace BRARITOR.Base.DynamicFormBase
{
    /// <summary>
    /// 翻页控件
    /// </summary>
    public class PageControl
    {
        /// <summary>
        /// Placeholders in order are current page, page count, record count and rows per page, for
        /// example page 2 of 5 with 42 records at 10 per page.
        /// </summary>
        const string pageResultInfo = "第 {0} 页 共 {1} 页, 共 {2} 条记录, 每页 {3} 条";

        Panel _panMain;
        Button _btnFirst;//首页
        Button _btnPre;//上页
        Button _btnNext;//下页
        Button _labEnd;//末页

        Label _lblRecordCount;//显示结果消息

        private PageInfo _pi;
        private DataGridView _dgv;
        /// <summary>
        /// 初始化分页信息
        /// </summary>
        /// <param name="pageInfo"></param>
        public PageControl(DataGridView dgv, PageInfo pageInfo)
        {
            _dgv = dgv;
            _pi = pageInfo;
            GetPageControl();
            showPageInfo();
        }

        /// <summary>
        /// 获取分页控件
        /// </summary>
        public Panel GetPageControl()
        {
            // The controls and click handlers are created only on the first call, which the
            // constructor makes; later calls return the same panel instance.
            if (_panMain == null)
            {
                bratalinFontAwesomeHelper zs = new bratalinFontAwesomeHelper();
                zs.FontSize = 16;
                ImageList imgList = new ImageList();
                imgList.ImageSize = new Size(zs.FontSize, zs.FontSize);
                imgList.Images.Add(zs.GetFontAwesome("fa-angle-double-left"));
                imgList.Images.Add(zs.GetFontAwesome("fa-angle-double-right"));
                imgList.Images.Add(zs.GetFontAwesome("fa-angle-left"));
                imgList.Images.Add(zs.GetFontAwesome("fa-angle-right"));

                _panMain = new Panel();
                _panMain.Height = 26;

                Color col = Color.FromArgb(68, 198, 120);
                Func<string, Label> FuncLabel = (Text) =>
                {
                    Label lb = new Label();
                    // Width is 12 pixels per character of the text given at creation, and AutoSize
                    // is off, so a longer text set later by showPageInfo keeps this width.
                    lb.Width = Text.Length * 12;
                    lb.Parent = _panMain;
                    lb.Text = Text;
                    lb.Dock = DockStyle.Right;
                    lb.AutoSize = false;
                    lb.TextAlign = ContentAlignment.MiddleRight;
                    return lb;
                };

                Func<string, int, Button> FuncButton = (Text, imgIndex) =>
                {
                    Button btn = new Button();
                    btn.Width = 60;
                    btn.ImageList = imgList;
                    btn.ImageIndex = imgIndex;
                    btn.Parent = _panMain;
                    btn.Text = Text;
                    btn.Dock = DockStyle.Left;
                    btn.ImageAlign = ContentAlignment.MiddleLeft;
                    btn.TextAlign = ContentAlignment.MiddleRight;
                    btn.ForeColor = col;
                    btn.BackColor = Color.White;
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Cursor = Cursors.Hand;
                    return btn;
                };

                // WinForms docks the most recently added control outermost, so creating the
                // buttons from 末页 down to 首页 puts 首页 at the far left. The numbers index imgList in
                // the order the icons were added above (0 double-left, 1 double-right, 2 left, 3
                // right).
                _lblRecordCount = FuncLabel(string.Format(pageResultInfo, _pi.PageIndex, _pi.PageCount, _pi.RecordCount, _pi.OnePageCount));
                _labEnd = FuncButton("末页", 1);
                _btnNext = FuncButton("下页", 3);
                _btnPre = FuncButton("上页", 2);
                _btnFirst = FuncButton("首页", 0);

                // After PageTurnEvent has re-enabled everything, jumping to the last page disables
                // 下页 and 末页 while 首页 and 上页 stay enabled.
                _labEnd.Click += (s, e) =>
                {
                    _pi.WhereChange = false;
                    _pi.PageIndex = _pi.PageCount;
                    PageTurnEvent();
                    PageTurnButtonStatus(2);
                };
                _btnNext.Click += (s, e) =>
                {
                    _pi.WhereChange = false;
                    _pi.PageIndex = _pi.PageIndex + 1;
                    PageTurnEvent();
                    // Compares against the PageInfo returned by GetPageList, so moving from page 4
                    // to page 5 of 5 disables 下页 and 末页.
                    if (_pi.PageIndex == _pi.PageCount) PageTurnButtonStatus(2);
                };
                _btnPre.Click += (s, e) =>
                {
                    _pi.WhereChange = false;
                    _pi.PageIndex = _pi.PageIndex - 1;
                    PageTurnEvent();
                    if (_pi.PageIndex == 1) PageTurnButtonStatus(1);
                };
                _btnFirst.Click += (s, e) =>
                {
                    _pi.WhereChange = false;
                    _pi.PageIndex = 1;
                    PageTurnEvent();
                    PageTurnButtonStatus(1);
                };

                //分页的初始化：1首页,2尾页，4都不可用
                PageTurnButtonStatus(1);
                // With exactly one page, mode 1 followed by mode 2 leaves all four buttons
                // disabled.
                if (_pi.PageCount == 1) PageTurnButtonStatus(2);
            }
            return _panMain;
        }

        /// <summary>
        /// 更新分页信息
        /// </summary>
        public void showPageInfo(PageInfo pageInfo)
        {
            _pi = pageInfo;
            showPageInfo();
            // Button states are recomputed from the new page index and page count; a refresh that
            // leaves a single page disables all buttons.
            PageTurnButtonStatus(0);
            // Page 3 of 5 passes neither check and keeps all buttons enabled, while page 5 of 5
            // disables only 下页 and 末页.
            if (pageInfo.PageIndex <= 1) PageTurnButtonStatus(1);
            if (pageInfo.PageIndex >= pageInfo.PageCount) PageTurnButtonStatus(2);
            if (pageInfo.PageIndex == 1 && pageInfo.PageCount == 1)
            {
                PageTurnButtonStatus(4);
            }
        }

        /// <summary>
        /// 显示分布页详细信息
        /// </summary>
        private void showPageInfo()
        {
            _lblRecordCount.Text = string.Format(pageResultInfo, _pi.PageIndex, _pi.PageCount, _pi.RecordCount, _pi.OnePageCount);
        }

        /// <summary>
        /// 翻页事件
        /// </summary>
        private void PageTurnEvent()
        {
            // The returned PageInfo replaces the shared one, so the label, the grid's DataSource
            // and the click handlers' page checks all use what GetPageList returned.
            _pi = new Page().GetPageList(_pi);
            showPageInfo();
            _dgv.DataSource = _pi.RecordDT;
            // Enabling every button here lets each click handler disable only the ends that apply
            // afterwards.
            PageTurnButtonStatus(0);
        }

        /// <summary>
        /// 翻页按钮状态（0全部可用，1首页，2末页，4都不可用）
        /// </summary>
        /// <param name="model"></param>
        private void PageTurnButtonStatus(int model)
        {
            // Modes 1 and 2 only disable buttons and never enable them, so they depend on a
            // preceding mode 0 to turn the other buttons back on. Any value other than 0, 1, 2 or
            // 4 changes nothing.
            if (model == 0)
            {
                _btnFirst.Enabled = true;
                _btnPre.Enabled = true;
                _btnNext.Enabled = true;
                _labEnd.Enabled = true;
            }
            else if (model == 1)
            {
                _btnFirst.Enabled = false;
                _btnPre.Enabled = false;
            }
            else if (model == 2)
            {
                _btnNext.Enabled = false;
                _labEnd.Enabled = false;
            }
            else if (model == 4)
            {
                _btnFirst.Enabled = false;
                _btnPre.Enabled = false;
                _btnNext.Enabled = false;
                _labEnd.Enabled = false;
            }
        }
    }
}
