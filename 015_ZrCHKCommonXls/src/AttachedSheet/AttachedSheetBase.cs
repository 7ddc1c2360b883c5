/*
 * Builds the pages of an attached sheet, either as Aspose worksheets added to a caller's workbook
 * or as FarPoint SheetView objects, as IsUsingAspose selects. The constructor loads the sample IDs
 * and check items for one trust ID, dictionary code and composite code. GetSheetViews and
 * SetWorksheet then run the same fixed sequence: create one sheet per page with its header cells,
 * fill in the items, set page numbers, write the footer, then apply merge, font and border
 * styling. Derived classes supply the header and the per-page content by overriding the virtual
 * hooks in that sequence.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using ZrApplicationMap;
using Aspose.Cells;
using BRARITOR.Model.BaseData;
using BRARITOR.Model;
using static BRARITOR.Model.Common;
using ZrUserFormBase;
using ZrDbHelper;
using ZrReportCommon;
using BRARITOR.SystemExtendFunction;
using ZrXlsControl;
using Newtonsoft.Json;
using BRARITOR.Sample.Extend;

namespace ZrCHKCommonXls.AttachedSheet
{
    /// <summary>
    /// Each instance serves one trust ID, dictionary code and composite code, fixed in the
    /// constructor; the matching properties have private setters, so they cannot change afterwards.
    /// </summary>
    internal class AttachedSheetBase
    {
        /// <summary>
        /// Created in the constructor and used there to load CheckItems; it is protected, so
        /// derived classes can query through it too.
        /// </summary>
        protected readonly BllAttachedSheet BllAttachedSheet;

        /// <summary>
        /// Header cells for a sheet; SetSheetViews calls SetTableHeaderCellValueStructs before each
        /// page and then writes every entry at row X, column Y, so the override must fill this
        /// list.
        /// </summary>
        protected List<CellValueStruct> TableHeaderCellValueStructs;

        /// <summary>
        /// 附页 Sheet数组
        /// </summary>
        protected SheetView[] SheetViews;

        /// <summary>
        /// 附页错点 Sheet数组
        /// </summary>
        protected Worksheet[] Worksheets;

       

        /// <summary>
        /// One entry per page holding the row where that page's content ends; SetSheetViewsFooter
        /// writes its closing text at this row on the last page. Both entry points allocate it all
        /// zeros and the base hooks never change it, so the footer lands on row 0 unless an
        /// override stores a row here.
        /// </summary>
        protected int[] SheetViewsLastRowIndex;

        /// <summary>
        /// 表示是否用的Aspose
        /// </summary>
        protected bool IsUsingAspose = true;

        /// <summary>
        /// 附页Sheet默认名称
        /// </summary>
        internal string SheetName = "附页";

        /// <summary>
        /// 表单行数
        /// </summary>
        protected int MaxRowCount = 100;

        /// <summary>
        /// 表格列数
        /// </summary>
        protected int MaxColumnCount = 17;

        /// <summary>
        /// Sheet索引
        /// </summary>
        protected int SheetIndex = 0;

       
        /// <summary>
        /// 附页生成器
        /// </summary>
        /// <param name="zrCode">字典编码</param>
        /// <param name="trustID">委托编号</param>
        /// <param name="fc">复合编码</param>
        internal AttachedSheetBase(string zrCode, string trustID, string fc)
        {
            ZRCode = zrCode;
            TrustID = trustID;
            FC = fc;
            SampleIDs = trustID.TrustID2SampleIDArray(zrCode, fc, true);




            BllAttachedSheet = new BllAttachedSheet();

            // CheckItems is null when no live row matches, and an empty array when the matching
            // rows hold only blank values.
            CheckItems = BllAttachedSheet.GetCheckItems(zrCode, trustID, fc);
            

        }

        /// <summary>
        /// 委托编号
        /// </summary>
        protected string TrustID { get;private set; }

        /// <summary>
        /// 样品编号
        /// </summary>
        protected string[] SampleIDs { get; private set; }

        /// <summary>
        /// 字典编码
        /// </summary>
        protected string ZRCode { get; private set; }

        /// <summary>
        /// 复合编码
        /// </summary>
        protected string FC { get;private set; }

        /// <summary>
        /// 项目集合
        /// </summary>
        internal string[] CheckItems { get; private set; }

        /// <summary>
        /// 获取分页序列
        /// </summary>
        /// <param name="pageItems">分页数据集合</param>
        /// <returns></returns>
        internal IList<SheetView> GetSheetViews(List<List<string>> pageItems)
        {
           
            // One sheet per inner list of pageItems, so three lists of items give three sheets.
            SheetViews = new SheetView[pageItems.Count];
            
            SheetViewsLastRowIndex=  new int[pageItems.Count];

            // Sheets must exist before the hooks below run, because each hook writes into
            // SheetViews or Worksheets; no workbook is passed, and the FarPoint branch builds its
            // SheetView objects itself.
            SetSheetViews(pageItems.Count,null);

            // Content and page numbers come before the footer, which reads SheetViewsLastRowIndex,
            // and styling runs last over the finished sheets.
            SetCheckItems(pageItems);
            SetPageIndex();

            SetSheetViewsFooter();

            setSheetViewStyle();


            return SheetViews;

        }

        /// <summary>
        /// 获取分页序列
        /// </summary>
        /// <param name="pageItems"></param>
        /// <param name="workbook"></param>
        /// <returns></returns>
        internal void SetWorksheet(List<List<string>> pageItems, Workbook workbook)
        {

            // Same sequence as GetSheetViews, but the new worksheets are added to the caller's
            // workbook instead of being returned.
            Worksheets = new Worksheet[pageItems.Count];

            SheetViewsLastRowIndex = new int[pageItems.Count];

            SetSheetViews(pageItems.Count, workbook);

            SetCheckItems(pageItems);
            SetPageIndex();

            SetSheetViewsFooter();

            setSheetViewStyle();

           
        }

        /// <summary>
        /// 设置SheetView集合
        /// </summary>
        /// <param name="count">界面上的SheetView数量</param>
        protected virtual void SetSheetViews(int count, Workbook workbook)
        {
            for (int i = 0; i < count; i++)
            {

                // A single page is named SheetName as it stands; with several pages a 1-based
                // number is appended, so three pages give 附页1, 附页2 and 附页3.
                string sheetName = string.Format("{0}{1}", SheetName, count == 1 ? "" : (i+1).ToString());

                if (IsUsingAspose)
                {
                    // Add returns the index of the new worksheet, which is fetched and kept in
                    // Worksheets[i] for the later hooks.
                    int t = workbook.Worksheets.Add();
                    Worksheet workSheet = workbook.Worksheets[t];
                    Worksheets[i] = workSheet;

                    workSheet.Name = sheetName;
                    // Rebuilt for every page, so each sheet gets whatever header the override
                    // produces at that moment.
                    SetTableHeaderCellValueStructs();
                    foreach (CellValueStruct cvs in TableHeaderCellValueStructs)
                    {
                        workSheet.Cells[cvs.X, cvs.Y].Value = cvs.Text;

                        // Font settings apply only when both a font name and a positive size were
                        // given; cells made with the three-argument CellValueStruct constructor
                        // keep the default style.
                        if (cvs.FontName.IsNotBlank() && cvs.FontSize > 0)
                        {
                            // The style is read from the cell, changed, and passed back through
                            // SetStyle.
                            var style = workSheet.Cells[cvs.X, cvs.Y].GetStyle();
                            style.Font.Size = cvs.FontSize;
                            style.Font.Name = cvs.FontName;
                            style.Font.IsBold =cvs.IsBlod;
                            workSheet.Cells[cvs.X, cvs.Y].SetStyle(style);
                        }

                    }



                }
                else
                {
                    SheetView sheetView = new SheetView();
                    sheetView.SheetName = sheetName; //界面Sheet的名称

                    // Each FarPoint sheet gets a fixed grid of MaxRowCount by MaxColumnCount, 100
                    // by 17 unless a derived class changes the fields.
                    sheetView.RowCount = MaxRowCount;
                    sheetView.ColumnCount = MaxColumnCount;

                    // Row headers, column headers and the border are left out of the printout, and
                    // printing starts at row 1 and column 1.
                    sheetView.PrintInfo.ShowRowHeader = PrintHeader.Hide;
                    sheetView.PrintInfo.ShowColumnHeader = PrintHeader.Hide;
                    sheetView.PrintInfo.ShowBorder = false;
                    sheetView.PrintInfo.ColStart = 1;
                    sheetView.PrintInfo.RowStart = 1;


                    SetTableHeaderCellValueStructs();
                    foreach (CellValueStruct cvs in TableHeaderCellValueStructs)
                    {
                        sheetView.Cells[cvs.X, cvs.Y].Value = cvs.Text;

                        if (cvs.FontName.IsNotBlank() && cvs.FontSize > 0)
                        {
                            // Only name and size carry over here; IsBlod is applied in the Aspose
                            // branch alone.
                            sheetView.Cells[cvs.X, cvs.Y].Font = new System.Drawing.Font(cvs.FontName, cvs.FontSize);
                        }

                    }


                    SheetViews[i] = sheetView;
                }
            }
        }

        /// <summary>
        /// 设置表头
        /// </summary>
        protected virtual void SetTableHeaderCellValueStructs()
        {
            // Calling this base version throws, so every derived class that creates sheets has to
            // override it and fill TableHeaderCellValueStructs.
            throw new NotImplementedException("必须覆写方法 SetSheetViews");
        }

        /// <summary>
        /// 设置检验项集合
        /// </summary>
        /// <param name="pageItems">项目分页集合</param>
        protected virtual void SetCheckItems(List<List<string>> pageItems)
        {
        }

        /// <summary>
        /// 设置分页
        /// </summary>
        protected virtual void SetPageIndex()
        {
        }

        /// <summary>
        /// 设置SheetView样式
        /// </summary>
        private void setSheetViewStyle()
        {
            // Merge first, then font size, then borders; all three are empty here until a derived
            // class overrides them.
            SetSheetViewStyleMerge();
            SetSheetViewStyleFontSize();
            SetSheetViewStyleBorder();
        }

        /// <summary>
        /// 设置合并
        /// </summary>
        protected virtual void SetSheetViewStyleMerge()
        {

        }

        /// <summary>
        /// 设置字体大小
        /// </summary>
        protected virtual void SetSheetViewStyleFontSize()
        {

        }

        /// <summary>
        /// 设置边框
        /// </summary>
        protected virtual void SetSheetViewStyleBorder()
        {
        }

        /// <summary>
        /// 设置页脚
        /// </summary>
        protected virtual void SetSheetViewsFooter()
        {
            if (IsUsingAspose)
            {
                // Nothing is written when there are no pages or the last page was never created.
                if (Worksheets.NotHasItem() || Worksheets[Worksheets.Length - 1] == null) return;


               

                // Only the last page gets the closing 以下空白 text, in column 0 of the row recorded
                // for that page.
                Worksheets[Worksheets.Length - 1].Cells[SheetViewsLastRowIndex[Worksheets.Length - 1], 0].Value = "以下空白";
            }
            else
            {
                if (SheetViews.NotHasItem() || SheetViews[SheetViews.Length - 1] == null) return;
                

                
                SheetViews[SheetViews.Length - 1].Cells[SheetViewsLastRowIndex[SheetViews.Length - 1], 0].Value = "以下空白";
            }

        }

        /// <summary>
        /// 设置文本居中
        /// </summary>
        /// <param name="cell"></param>
        protected void SetTextCenter(FarPoint.Win.Spread.Cell cell)
        {
            // Centers both ways and leaves borders unchanged, unlike the Aspose overload, which
            // can also add them.
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        /// <summary>
        /// 设置文本居中
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="isTextCenter"></param>
        /// <param name="isBorder"></param>
        protected void SetTextCenter(Aspose.Cells.Cell cell, bool isTextCenter = true,bool isBorder =false)
        {
            var style = cell.GetStyle();

            // With both flags at their defaults the cell is centered both ways and its borders
            // stay as they were.
            if (isTextCenter)
            {
                style.VerticalAlignment = TextAlignmentType.Center;
                style.HorizontalAlignment = TextAlignmentType.Center;
            }

            if (isBorder)
            {
                // Thin lines on all four sides of the cell.
                style.Borders[Aspose.Cells.BorderType.LeftBorder].LineStyle= Aspose.Cells.CellBorderType.Thin;
                style.Borders[Aspose.Cells.BorderType.RightBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
                style.Borders[Aspose.Cells.BorderType.TopBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
                style.Borders[Aspose.Cells.BorderType.BottomBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;

            }


            cell.SetStyle(style);

        }
    }
}
