/*
 * Keeps a PageInfo together with a page number and page count that mirror it after each fetch. No
 * query runs until GetPageData is called. Every button or jump goes through changePage, which
 * clamps the target before the event is raised.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZrDbComponent
{
    /// <summary>
    /// 分页控件：Initial 接收查询条件，GetPageData 取当前页；翻页（首页、上一页、下一页、末页、跳转）
    /// 和 RefreshData 触发 PageIndexChanged，由窗体在事件里调用 GetPageData 绑定数据。
    /// </summary>
    [DefaultEvent("PageIndexChanged")]
    public class WinFormPager : UserControl
    {
        private PageInfo pageInfo;
        /// <summary>
        /// Mirrors pageInfo.PageIndex after each fetch and is the value the buttons move; it starts
        /// at 1.
        /// </summary>
        private int pageIndex = 1;
        private int pageSize = 20;
        /// <summary>
        /// Page count from the last fetch. It stays 0 until GetPageData has run, so before that
        /// every page change clamps to 1 and raises nothing.
        /// </summary>
        private int pageCount;

        private readonly Label lblInfo = new Label();
        private readonly Button btnFirst = new Button();
        private readonly Button btnPrev = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnLast = new Button();
        private readonly TextBox txtPage = new TextBox();
        private readonly Button btnGo = new Button();

        /// <summary>
        /// 页码改变（翻页、刷新）
        /// </summary>
        public event EventHandler PageIndexChanged;

        public WinFormPager()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, BackColor = Color.Transparent };
            lblInfo.AutoSize = true;
            lblInfo.Margin = new Padding(3, 6, 10, 0);
            panel.Controls.Add(lblInfo);
            foreach (var b in new[] { btnFirst, btnPrev, btnNext, btnLast })
            {
                b.AutoSize = true;
                b.Height = 23;
                b.Margin = new Padding(2, 1, 2, 0);
                b.Click += pageButton_Click;
                panel.Controls.Add(b);
            }
            btnFirst.Text = "首页";
            btnPrev.Text = "上一页";
            btnNext.Text = "下一页";
            btnLast.Text = "末页";
            txtPage.Width = 40;
            txtPage.Margin = new Padding(8, 2, 2, 0);
            txtPage.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) goPage(); };
            panel.Controls.Add(txtPage);
            btnGo.Text = "跳转";
            btnGo.AutoSize = true;
            btnGo.Height = 23;
            btnGo.Margin = new Padding(2, 1, 2, 0);
            btnGo.Click += (s, e) => goPage();
            panel.Controls.Add(btnGo);
            Controls.Add(panel);
            Height = 27;
            showState();
        }

        /// <summary>
        /// 当前页码（从 1 开始）
        /// </summary>
        public int PageIndex
        {
            get { return pageIndex; }
            // Setting this only updates the display; it neither raises PageIndexChanged nor
            // queries.
            set { pageIndex = value; showState(); }
        }

        /// <summary>
        /// 记录条数
        /// </summary>
        public int RecordCount { get; set; }

        /// <summary>
        /// 每页记录条数（即查询条件的 OnePageCount）
        /// </summary>
        public int PageSize
        {
            // Once a PageInfo is set, the page size lives in its OnePageCount. A size set before
            // Initial stays in pageSize and is not copied into the new PageInfo, so set the size
            // after Initial.
            get { return pageInfo != null ? pageInfo.OnePageCount : pageSize; }
            set
            {
                pageSize = value;
                if (pageInfo != null) pageInfo.OnePageCount = value;
            }
        }

        /// <summary>
        /// 用新的查询条件初始化：回到第 1 页，下次取数时重新统计记录条数
        /// </summary>
        public void Initial(PageInfo info)
        {
            // Neither fetches nor raises the event, so the caller follows with GetPageData.
            // Passing null detaches the control: GetPageData then returns null and page changes do
            // nothing.
            pageInfo = info;
            if (pageInfo == null) return;
            pageInfo.WhereChange = true;
            pageInfo.PageIndex = 1;
            pageIndex = 1;
        }

        /// <summary>
        /// 取当前页数据（未 Initial 时返回 null）
        /// </summary>
        public DataTable GetPageData()
        {
            if (pageInfo == null) return null;
            var dbPage = new DbPage();
            pageInfo.PageIndex = pageIndex < 1 ? 1 : pageIndex;
            dbPage.GetPageList(pageInfo);
            RecordCount = pageInfo.RecordCount;
            pageCount = pageInfo.PageCount;
            // 记录减少后当前页已超出末页时，取末页
            if (pageCount > 0 && pageInfo.PageIndex > pageCount)
            {
                // Example: RefreshData recounts 70 rows while on page 5 of 5 at 20 per page, which
                // leaves 4 pages, so page 4 is fetched. This second fetch skips the count because
                // the first fetch cleared the flag.
                pageInfo.PageIndex = pageCount;
                dbPage.GetPageList(pageInfo);
            }
            pageIndex = pageInfo.PageIndex;
            showState();
            return pageInfo.RecordDT;
        }

        /// <summary>
        /// 重新统计并刷新当前页（触发 PageIndexChanged）
        /// </summary>
        public void RefreshData()
        {
            if (pageInfo == null) return;
            // Only marks the count for recomputation. The data is fetched by whoever handles the
            // event, so with no handler nothing is reloaded.
            pageInfo.WhereChange = true;
            PageIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void pageButton_Click(object sender, EventArgs e)
        {
            int index = pageIndex;
            // Targets can fall outside the range, e.g. next from the last page; changePage clamps
            // them.
            if (sender == btnFirst) index = 1;
            else if (sender == btnPrev) index = pageIndex - 1;
            else if (sender == btnNext) index = pageIndex + 1;
            else if (sender == btnLast) index = pageCount;
            changePage(index);
        }

        private void goPage()
        {
            int index;
            if (int.TryParse(txtPage.Text.Trim(), out index)) changePage(index);
            else txtPage.Text = pageIndex.ToString();
        }

        private void changePage(int index)
        {
            if (pageInfo == null) return;
            // The upper clamp runs first, so with 0 pages the target ends up as 1, not 0.
            if (index > pageCount) index = pageCount;
            if (index < 1) index = 1;
            // On the same page only the display is redrawn, which also restores any edited text in
            // the box; no event fires.
            if (index == pageIndex) { showState(); return; }
            pageIndex = index;
            showState();
            // Raised after pageIndex is updated, so the handler's GetPageData fetches the new
            // page.
            PageIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void showState()
        {
            // Shows page 0 and an empty box when there are no pages; the jump button is enabled
            // only when there is more than one page.
            lblInfo.Text = string.Format("共 {0} 条记录，每页 {1} 条，第 {2}/{3} 页", RecordCount, PageSize, pageCount == 0 ? 0 : pageIndex, pageCount);
            txtPage.Text = pageCount == 0 ? "" : pageIndex.ToString();
            btnFirst.Enabled = btnPrev.Enabled = pageIndex > 1;
            btnNext.Enabled = btnLast.Enabled = pageIndex < pageCount;
            btnGo.Enabled = pageCount > 1;
        }
    }
}
