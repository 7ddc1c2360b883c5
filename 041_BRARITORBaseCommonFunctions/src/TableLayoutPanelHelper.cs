/*
 * Sets up the rows and columns of a wrapped TableLayoutPanel and places controls into its cells.
 * TableInsertControlByList wraps to the next row by the panel's current ColumnCount, so an Init
 * method sets that first. Controls then go in left to right, row by row. When ColumnSpan is on, a
 * control whose Tag reads "2", "3" or "4" stretches across that many columns.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    //定义一个表格排版对象
    public class TableLayoutPanelHelper
    {
        private TableLayoutPanel _tablePanel;
        public TableLayoutPanelHelper(TableLayoutPanel tablePanel)
        {
            _tablePanel = tablePanel;
        }
        /// <summary>
        /// Enables reading Tag as a column span in TableInsertControl. It is false by default.
        /// </summary>
        public bool ColumnSpan { get; set; }
        /// <summary>
        /// 设置表格每个列的宽度和行数
        /// </summary>
        /// <param name="aColumnsWidth">每个列的宽度,百分比系数</param>
        /// <param name="RowHeight">每行高度</param>
        public void InitTableRowAndColumnsByPercent(float[] aColumnsWidth, int RowHeight, int RowsCount)
        {
            // Null or empty widths leave the panel untouched, row count included.
            if (aColumnsWidth == null || aColumnsWidth.Length == 0) return;
            // Styles are appended to any already present, so calling an Init method twice adds a
            // second set of styles.
            _tablePanel.RowCount = RowsCount;
            _tablePanel.ColumnCount = aColumnsWidth.Length;
            for (int i = 0; i < aColumnsWidth.Length; i++)//添加若干列
            {
                // Percent widths act as relative shares: {30, 70} splits the width 30/70.
                _tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, aColumnsWidth[i]));
            }
            for (int i = 0; i < RowsCount; i++)//添加若干行
            {
                _tablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, RowHeight));
            }
        }
        /// <summary>
        /// 设置表格每个列的宽度和行数
        /// </summary>
        /// <param name="aColumnsWidth">每个列的宽度</param>
        /// <param name="rowHeight">每行高度</param>
        public void InitTableRowAndColumns(int[] aColumnsWidth, int rowHeight, int rowsCount)
        {
            if (aColumnsWidth == null || aColumnsWidth.Length == 0) return;
            _tablePanel.RowCount = rowsCount;
            _tablePanel.ColumnCount = aColumnsWidth.Length;
            for (int i = 0; i < aColumnsWidth.Length; i++)//添加若干列
            {
                // Absolute widths are fixed pixel sizes.
                _tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, aColumnsWidth[i]));
            }
            for (int i = 0; i < rowsCount; i++)//添加若干行
            {
                _tablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
            }
        }

        public void TableInsertControlByList(List<Control> listControl, bool lastColumnIsEmpty)
        {
            // A null entry still takes its cell, leaving that cell empty.
            int row = 0;
            int col = 0;
            foreach (Control ct in listControl)
            {
                if (ct != null)
                {
                    TableInsertControl(ct, row, col);
                }
                col++;
                // With lastColumnIsEmpty the last column is skipped. With 4 columns, items go to
                // columns 0–2 and the fourth item wraps to row 1.
                if ((lastColumnIsEmpty && col >= _tablePanel.ColumnCount - 1) || (!lastColumnIsEmpty && col >= _tablePanel.ColumnCount))
                {
                    row++;
                    col = 0;
                }
            }
        }


        public void TableInsertLabel(string Text, int row, int col)
        {
            
            Label ct = new Label();
            // The label fills its cell, with text aligned right and centred vertically.
            ct.TextAlign = ContentAlignment.MiddleRight;
            ct.Dock = DockStyle.Fill;
           
            ct.Text = Text;
             _tablePanel.Controls.Add(ct);
            _tablePanel.SetRow(ct, row);
            _tablePanel.SetColumn(ct, col);
        }
        /// <summary>
        /// 插入控件
        /// </summary>
        /// <param name="ct">控件</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        public void TableInsertControl(Control ct, int row, int col)
        {
            if (ct == null) return;
            ct.Dock = DockStyle.Fill;
            // Setting Anchor clears the Dock just set. The control ends up stretched across the
            // cell's width, vertically centred, and keeps its own height.
            ct.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _tablePanel.Controls.Add(ct);
            _tablePanel.SetRow(ct, row);
            _tablePanel.SetColumn(ct, col);
            // Tag is compared by its ToString() text, so an int 2 and a string "2" both span. Any
            // other value keeps a single column.
            if (ColumnSpan && ct.Tag != null)
            {
                if (ct.Tag.ToString() == "2")
                {
                    _tablePanel.SetColumnSpan(ct, 2);
                }
                else if (ct.Tag.ToString() == "3")
                {
                    _tablePanel.SetColumnSpan(ct, 3);
                }
                else if (ct.Tag.ToString() == "4")
                {
                    _tablePanel.SetColumnSpan(ct, 4);
                }
            }
        }
    }
}
