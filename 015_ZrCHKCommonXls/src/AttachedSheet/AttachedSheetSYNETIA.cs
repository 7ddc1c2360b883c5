/*
 * Lays out the continuation pages of a test report as spreadsheet sheets, doing each step through
 * either Aspose worksheets or FarPoint sheet views depending on IsUsingAspose. The overrides write
 * fixed header text, number and write each page's check items from row 5, stamp a running page
 * label, then merge, size and centre cells. SetCheckItems records the row just past each page's
 * last item in SheetViewsLastRowIndex, and SetSheetViewStyleMerge reads it, so items must be
 * written before the merge step runs. The font-size and border hooks do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win;

namespace ZrCHKCommonXls.AttachedSheet
{
    class AttachedSheetSYNETIA: AttachedSheetBase
    {
        /// <summary>
        /// Page number printed on the first sheet of this set, 2 unless the constructor is given
        /// another value; later sheets count up from it and the printed total is derived from it.
        /// </summary>
        private int startPageIndex = 2;
        protected string SheetName = "附页";       
        /// <summary>
        /// First data row on every page; the column headings sit one row above, at row 4, which is
        /// why the styling loops start at CheckItemStartRowIndex - 1.
        /// </summary>
        protected int CheckItemStartRowIndex = 5;

        internal AttachedSheetSYNETIA(string zrCode, string trustID, string fc, int startPageIndex=2) :base(zrCode, trustID, fc)
        {
            this.startPageIndex = startPageIndex;
        }

        /// <summary>
        /// Each entry places a fixed text at (row, column); the row 4 headings sit at columns 0, 1,
        /// 4, 6, 9, 11 and 14, the first cell of each column group that SetSheetViewStyleMerge
        /// later merges.
        /// </summary>
        protected override void SetTableHeaderCellValueStructs()
        {
            TableHeaderCellValueStructs = new List<CellValueStruct>();
            TableHeaderCellValueStructs.Add(new CellValueStruct(0, 0, "示范质量实验室"));
            TableHeaderCellValueStructs.Add(new CellValueStruct(1, 0, "检测报告", "微软雅黑", 16, true));
            TableHeaderCellValueStructs.Add(new CellValueStruct(3, 0, "续页"));
            TableHeaderCellValueStructs.Add(new CellValueStruct(4, 0, "序号"));
            TableHeaderCellValueStructs.Add(new CellValueStruct(4, 1, "检验项目"));
            TableHeaderCellValueStructs.Add(new CellValueStruct(4, 4, "指标"));
            TableHeaderCellValueStructs.Add(new CellValueStruct(4, 6, "检测结果"));
            TableHeaderCellValueStructs.Add(new CellValueStruct(4, 9, "单项评定"));
            TableHeaderCellValueStructs.Add(new CellValueStruct(4, 11, "检测方法"));
            TableHeaderCellValueStructs.Add(new CellValueStruct(4, 14, "检出限/定量限"));
        }
        protected override void SetCheckItems(List<List<string>> pageItems)
        {
            // && binds tighter than ||, so this throws when whichever backend collection exists
            // holds a different number of sheets than pageItems has pages.
            if (SheetViews != null && pageItems.Count != SheetViews.Length || Worksheets != null && pageItems.Count != Worksheets.Length)
                throw new Exception("添加的页数与检测参数的页数不一致");
            for (var i = 0; i < pageItems.Count; i++)
            {
                // Numbering restarts at 1 on each page: a page with three items writes 1, 2, 3
                // into column 0 of rows 5, 6, 7 and the item text into column 1.
                for (int j = 0; j < pageItems[i].Count; j++)
                {
                    if (IsUsingAspose)
                    {
                        Worksheets[i].Cells[j + CheckItemStartRowIndex, 0].Value = j + 1;
                        Worksheets[i].Cells[j + CheckItemStartRowIndex, 1].Value = pageItems[i][j];                        
                    }
                    else
                    {
                        SheetViews[i].Cells[j + CheckItemStartRowIndex, 0].Value = j + 1;
                        SheetViews[i].Cells[j + CheckItemStartRowIndex, 1].Value = pageItems[i][j];
                    }
                }
                
                // Stores the row right after the page's last item, 8 in that example; the merge
                // step styles rows up to but not including it and, on the last page, uses it as
                // the closing full-width row.
                SheetViewsLastRowIndex[i] = pageItems[i].Count + CheckItemStartRowIndex;
            }
        }

        protected override void SetPageIndex()
        {
            if (IsUsingAspose)
            {
                for (var i = 0; i < Worksheets.Length; i++)
                {
                    // With startPageIndex 2 and three sheets the labels read page 2, 3 and 4, each
                    // of 4 in total, since the total is startPageIndex + sheet count - 1.
                    Worksheets[i].Cells[3,14].Value = $"(第{startPageIndex + i}页 共{startPageIndex + Worksheets.Length-1}页)";                    
                }
            }
            else
            {
                for (var i = 0; i < SheetViews.Length; i++)
                {
                    SheetViews[i].Cells[3, 14].Value = $"(第{startPageIndex + i}页 共{startPageIndex + SheetViews.Length - 1}页)";
                }               
            }
        }

        protected override void SetSheetViewStyleMerge()
        {
            if (IsUsingAspose)
            {
                for(var i=0;i< Worksheets.Length; i++)
                {
                    for (int index = 0; index < MaxColumnCount; index++)
                    {
                        // The two branches use different width values because each library
                        // measures column width in its own unit.
                        Worksheets[i].Cells.Columns[index].Width = 4;
                    }
                    Worksheets[i].Cells.Merge(0, 0, 1, MaxColumnCount);
                    Worksheets[i].Cells.Merge(1, 0, 1, MaxColumnCount);
                    // Row 3 keeps two merged blocks: columns 0 to 1 for the continuation label and
                    // columns 14 to 16 for the page label written by SetPageIndex.
                    Worksheets[i].Cells.Merge(3, 0, 1, 2);
                    Worksheets[i].Cells.Merge(3, 14, 1, 3);
                    Worksheets[i].Cells.Rows[0].Height = 50;
                    Worksheets[i].Cells.Rows[1].Height = 50;
                    SetTextCenter(Worksheets[i].Cells[0, 0], true, false);
                    SetTextCenter(Worksheets[i].Cells[1, 0], true, false);

                    // Runs from the heading row through the last item row, merging each row into
                    // the groups 0, 1-3, 4-5, 6-8, 9-10, 11-13 and 14-16 that line up with the
                    // header texts.
                    for (int index = CheckItemStartRowIndex - 1; index < SheetViewsLastRowIndex[i]; index++)
                    {
                        for (int index_col = 0; index_col < MaxColumnCount; index_col++)
                        {
                            SetTextCenter(Worksheets[i].Cells[index, index_col], true, true);
                        }
                        Worksheets[i].Cells.Rows[index].Height = 50;
                        Worksheets[i].Cells.Merge(index, 1, 1, 3);
                        Worksheets[i].Cells.Merge(index, 4, 1, 2);
                        Worksheets[i].Cells.Merge(index, 6, 1, 3);
                        Worksheets[i].Cells.Merge(index, 9, 1, 2);
                        Worksheets[i].Cells.Merge(index, 11, 1, 3);
                        Worksheets[i].Cells.Merge(index, 14, 1, 3);
                    }
                    // Only the last sheet gets an extra full-width row at its
                    // SheetViewsLastRowIndex, just below its final item; earlier sheets end at
                    // their last item row.
                    if (i == Worksheets.Length - 1)
                    {
                        Worksheets[i].Cells.Merge(SheetViewsLastRowIndex[Worksheets.Length - 1], 0, 1, MaxColumnCount);
                        Worksheets[i].Cells.Rows[SheetViewsLastRowIndex[Worksheets.Length - 1]].Height = 30;                        
                        for (int index_col = 0; index_col < MaxColumnCount; index_col++)
                        {
                            SetTextCenter(Worksheets[i].Cells[SheetViewsLastRowIndex[Worksheets.Length - 1], index_col], true, true);
                        }
                    }
                }                
            }
            else
            {
                // Border with all four sides, used for the closing row of the last sheet; each
                // data row below gets its own LineBorder of the same kind.
                LineBorder bBottom = new LineBorder(Color.Black, 1, true, true, true, true);
                for (var i = 0; i < SheetViews.Length; i++)
                {
                    for (int index = 0; index < MaxColumnCount; index++)
                    {
                        SheetViews[i].Columns[index].Width = 40;
                    }
                    SheetViews[i].AddSpanCell(0, 0, 1, MaxColumnCount);
                    SheetViews[i].AddSpanCell(1, 0, 1, MaxColumnCount);
                    SheetViews[i].AddSpanCell(3, 0, 1, 2);
                    SheetViews[i].AddSpanCell(3, 14, 1, 3);
                    SheetViews[i].Rows[0].Height = 50;
                    SheetViews[i].Rows[1].Height = 50;
                    SetTextCenter(SheetViews[i].Cells[0, 0]);
                    SetTextCenter(SheetViews[i].Cells[1, 0]);

                    for (int index = CheckItemStartRowIndex - 1; index < SheetViewsLastRowIndex[i]; index++)
                    {
                        // Only the first cell of each merged group is centred here, whereas the
                        // Aspose branch centres every cell of the row.
                        SetTextCenter(SheetViews[i].Cells[index, 0]);
                        SetTextCenter(SheetViews[i].Cells[index, 1]);
                        SetTextCenter(SheetViews[i].Cells[index, 4]);
                        SetTextCenter(SheetViews[i].Cells[index, 6]);
                        SetTextCenter(SheetViews[i].Cells[index, 9]);
                        SetTextCenter(SheetViews[i].Cells[index, 11]);
                        SetTextCenter(SheetViews[i].Cells[index, 14]);
                        SheetViews[i].Rows[index].Border = new LineBorder(Color.Black, 1, true, true, true, true);

                        SheetViews[i].Rows[index].Height = 50;
                        SheetViews[i].AddSpanCell(index, 1, 1, 3);
                        SheetViews[i].AddSpanCell(index, 4, 1, 2);
                        SheetViews[i].AddSpanCell(index, 6, 1, 3);
                        SheetViews[i].AddSpanCell(index, 9, 1, 2);
                        SheetViews[i].AddSpanCell(index, 11, 1, 3);
                        SheetViews[i].AddSpanCell(index, 14, 1, 3);
                    }
                    if (i == SheetViews.Length - 1)
                    {
                        SheetViews[i].Rows[SheetViewsLastRowIndex[SheetViews.Length - 1]].Height = 40;
                        SheetViews[i].Rows[SheetViewsLastRowIndex[SheetViews.Length - 1]].Border = bBottom;
                        SheetViews[i].AddSpanCell(SheetViewsLastRowIndex[SheetViews.Length - 1], 0, 1, MaxColumnCount);
                        SetTextCenter(SheetViews[i].Cells[SheetViewsLastRowIndex[SheetViews.Length - 1], 0]);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for this layout; in the FarPoint branch borders are already set during the
        /// merge step.
        /// </summary>
        protected override void SetSheetViewStyleFontSize()
        {
        }

        protected override void SetSheetViewStyleBorder()
        {
        }
    }
}
