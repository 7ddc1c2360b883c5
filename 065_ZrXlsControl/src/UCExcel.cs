/*
 * Puts a spreadsheet grid under a small formatting toolbar and wires each toolbar label or combo
 * box to edit the grid's active sheet. The constructor builds the controls first and then attaches
 * every handler in one pass. Most commands act on each cell of each range returned by
 * GetSelections, and several fall back to the active cell when there is no selection. The font
 * controls share one handler and the isSettingFont flag, because that handler and the selection
 * handler both write to the same combo boxes whose change events call it again. The bold label's
 * Tag holds the current bold state, which the hover handlers read.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
namespace ZrXlsControl
{
    public partial class UCExcel : UserControl
    {
        public UCExcel()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it subscribes to controls that call
            // creates.
            bingEvent();
        }

        /// <summary>
        /// Shared hover-out handler for every toolbar label and the collapse label.
        /// </summary>
        private void LblFontBold_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl == null)
            {
                return;
            }
            // The bold label keeps its gray highlight while its Tag converts to true, so after
            // hovering it still shows that bold is on.
            if (lbl.Name == "lblFontBold" && Ext.ObjectToBool(lbl.Tag))
            {
                return;
            }
            lbl.BackColor = Color.Transparent;

        }

        private void LblFontBold_MouseMove(object sender, MouseEventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl == null)
            {
                return;
            }
            lbl.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Only the container's visibility changes here; the collapse label's text is left as it
        /// was.
        /// </summary>
        public bool ToolBarVisible
        {
            get { return this.splitContainer1.Visible; }
            set { this.splitContainer1.Visible = value; }
        }

        public FpSpread FpSpread1 { get { return this.fpSpread1; } }
        /// <summary>
        /// Fills the font list and attaches every handler; controls must already exist.
        /// </summary>
        private void bingEvent()
        {
            InstalledFontCollection installedFontCollection = new InstalledFontCollection();
            foreach (FontFamily fontFamily in installedFontCollection.Families)
            {
                // Holds installed family names, so IndexOf on a cell font name finds an entry only
                // if that family is installed; otherwise it returns -1 and clears the selection.
                cmbFont.Items.Add(fontFamily.Name);
            }

            foreach (Control item in splitContainer1.Panel1.Controls)
            {
                // Separator labels are named label1 to label3, and "label" does not start with
                // "lbl", so they get no hover effect.
                if (item.Name.StartsWith("lbl") && item is Label)
                {
                    (item as Label).MouseMove += LblFontBold_MouseMove;
                    (item as Label).MouseLeave += LblFontBold_MouseLeave;
                }
            }
            // This label sits in the title panel, not in Panel1, so the loop above misses it.
            lblToolBarStatus.MouseMove += LblFontBold_MouseMove;
            lblToolBarStatus.MouseLeave += LblFontBold_MouseLeave;
            lblToolBarStatus.Click += lblToolBarStatus_Click;
            // The font list, the size list, the size text and the bold label all share one
            // handler, which tells them apart by the sender's Name.
            this.cmbFont.SelectedIndexChanged += cmbFont_SelectedIndexChanged;
            this.cmbFontSize.SelectedIndexChanged += cmbFont_SelectedIndexChanged;
            this.cmbFontSize.TextChanged += cmbFont_SelectedIndexChanged;
            this.lblFontBold.Click += cmbFont_SelectedIndexChanged;
            this.lblBorder.Click += lblBorder_Click;
            this.lblAutoWarp.Click += lblAutoWarp_Click;
            this.lblMerge.Click += lblMerge_Click;
            this.lblAlignTop.Click += lblAlignTop_Click;
            this.lblAlignVCenter.Click += lblAlignVCenter_Click;
            this.lblAlignBottom.Click += lblAlignBottom_Click;
            this.lblAlignLeft.Click += lblAlignLeft_Click;
            this.lblAlignHCenter.Click += lblAlignHCenter_Click;
            this.lblAlignRight.Click += lblAlignRight_Click;
            this.lblCancelMerge.Click += lblCancelMerge_Click;
            lblSetColumnWidth.Click += lblSetColumnWidth_Click;
            lblSetRowHeight.Click += lblSetRowHeight_Click;
            this.fpSpread1.SelectionChanged += fpSpread1_SelectionChanged;

        }

        private void fpSpread1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reflects the active cell's font whenever the selection moves. Setting SelectedIndex
            // and Text here raises the font handlers, so isSettingFont keeps them from restyling
            // the selected cells with the font just read back.
            isSettingFont = true;
            // Tag records the cell's bold state for the hover-out handler and for the next bold
            // click.
            this.lblFontBold.Tag = fpSpread1.ActiveSheet.ActiveCell.Font.Bold;
            this.lblFontBold.BackColor = fpSpread1.ActiveSheet.ActiveCell.Font.Bold ? Color.LightGray : Color.Transparent;
            this.cmbFontSize.Text = this.fpSpread1.ActiveSheet.ActiveCell.Font.Size + "";
            this.cmbFont.SelectedIndex = this.cmbFont.Items.IndexOf(this.fpSpread1.ActiveSheet.ActiveCell.Font.Name);
            isSettingFont = false;
        }

        /// <summary>
        /// Applies one height from the dialog to every row of every selected range.
        /// </summary>
        private void lblSetRowHeight_Click(object sender, EventArgs e)
        {
            CellRange[] cellRange = fpSpread1.ActiveSheet.GetSelections();
            // Goes on only when the first range's Column is 0 or less; a first range starting at
            // column 3 returns without opening the dialog.
            if (cellRange.Length == 0
                || cellRange[0].Column > 0)
            {
                return;
            }
            // The dialog starts with the height of the first range's top row.
            FormRowColumnSize rowColumnSize = new FormRowColumnSize("行高", fpSpread1.ActiveSheet.Rows[cellRange[0].Row].Height);
            if (rowColumnSize.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (var item in cellRange)
                {
                    // Example: Row 2 and RowCount 3 set rows 2, 3 and 4.
                    for (int i = item.Row; i < item.Row + item.RowCount; i++)
                    {
                        fpSpread1.ActiveSheet.Rows[i].Height = rowColumnSize.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Column counterpart of the row-height command: the first range's Row must be 0 or less,
        /// and every column of every range gets the dialog value.
        /// </summary>
        private void lblSetColumnWidth_Click(object sender, EventArgs e)
        {
            CellRange[] cellRange = fpSpread1.ActiveSheet.GetSelections();
            if (cellRange.Length == 0
                || cellRange[0].Row > 0)
            {
                return;
            }
            FormRowColumnSize rowColumnSize = new FormRowColumnSize("列宽", fpSpread1.ActiveSheet.Columns[cellRange[0].Column].Width);
            if (rowColumnSize.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (var item in cellRange)
                {
                    for (int i = item.Column; i < item.Column + item.ColumnCount; i++)
                    {
                        fpSpread1.ActiveSheet.Columns[i].Width = rowColumnSize.Value;
                    }
                }
            }
        }

        private void lblCancelMerge_Click(object sender, EventArgs e)
        {
            // Uses the active cell's row and column as the span coordinates to remove.
            this.fpSpread1.ActiveSheet.RemoveSpanCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index, fpSpread1.ActiveSheet.ActiveCell.Column.Index);
        }

        private void lblAlignRight_Click(object sender, EventArgs e)
        {
            setTextAlign(CellHorizontalAlignment.Right);
        }

        private void lblAlignHCenter_Click(object sender, EventArgs e)
        {
            setTextAlign(CellHorizontalAlignment.Center);
        }

        private void lblAlignLeft_Click(object sender, EventArgs e)
        {
            setTextAlign(CellHorizontalAlignment.Left);
        }

        private void lblAlignBottom_Click(object sender, EventArgs e)
        {
            setTextAlign(CellVerticalAlignment.Bottom);
        }

        private void lblAlignVCenter_Click(object sender, EventArgs e)
        {
            setTextAlign(CellVerticalAlignment.Center);
        }

        private void lblAlignTop_Click(object sender, EventArgs e)
        {
            setTextAlign(CellVerticalAlignment.Top);
        }
        /// <summary>
        /// Vertical overload; the enum type of the argument picks it over the horizontal one.
        /// </summary>
        private void setTextAlign(CellVerticalAlignment cellVerticalAlignment)
        {
            CellRange[] cellRange = fpSpread1.ActiveSheet.GetSelections();
            // With no selection, only the active cell changes.
            if (cellRange.Length == 0)
            {
                this.fpSpread1.ActiveSheet.ActiveCell.VerticalAlignment = cellVerticalAlignment;
                return;
            }
            foreach (var item in cellRange)
            {
                // Visits every cell of each range, columns outer and rows inner; Row 1, Column 2,
                // RowCount 2 and ColumnCount 1 touch cells [1,2] and [2,2].
                for (int i = item.Column; i < item.Column + item.ColumnCount; i++)
                {
                    for (int j = item.Row; j < item.Row + item.RowCount; j++)
                    {
                        fpSpread1.ActiveSheet.Cells[j, i].VerticalAlignment = cellVerticalAlignment;
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as the vertical overload, writing HorizontalAlignment instead.
        /// </summary>
        private void setTextAlign(CellHorizontalAlignment cellHorizontalAlignment)
        {
            CellRange[] cellRange = fpSpread1.ActiveSheet.GetSelections();
            if (cellRange.Length == 0)
            {
                this.fpSpread1.ActiveSheet.ActiveCell.HorizontalAlignment = cellHorizontalAlignment;
                return;
            }
            foreach (var item in cellRange)
            {
                for (int i = item.Column; i < item.Column + item.ColumnCount; i++)
                {
                    for (int j = item.Row; j < item.Row + item.RowCount; j++)
                    {
                        fpSpread1.ActiveSheet.Cells[j, i].HorizontalAlignment = cellHorizontalAlignment;
                    }
                }
            }
        }
        /// <summary>
        /// Toggles borders one cell at a time: a cell with no border gets a 1-pixel black line on
        /// all four sides, and a cell with any border loses it.
        /// </summary>
        private void lblBorder_Click(object sender, EventArgs e)
        {
            CellRange[] cellRange = fpSpread1.ActiveSheet.GetSelections();
            if (cellRange.Length == 0)
            {
                this.fpSpread1.ActiveSheet.ActiveCell.Border = this.fpSpread1.ActiveSheet.ActiveCell.Border == null ? new FarPoint.Win.LineBorder(System.Drawing.Color.Black, 1, true, true, true, true) : null;
                return;
            }
            // Each cell flips on its own, so a mixed selection stays mixed with the states
            // swapped.
            foreach (var item in cellRange)
            {
                for (int i = item.Column; i < item.Column + item.ColumnCount; i++)
                {
                    for (int j = item.Row; j < item.Row + item.RowCount; j++)
                    {
                        fpSpread1.ActiveSheet.Cells[j, i].Border = fpSpread1.ActiveSheet.Cells[j, i].Border == null ? new FarPoint.Win.LineBorder(System.Drawing.Color.Black, 1, true, true, true, true) : null;
                    }
                }
            }
        }
        /// <summary>
        /// 是否正在设置字体
        /// </summary>
        private bool isSettingFont = false;
        /// <summary>
        /// Rebuilds the font of every selected cell from the combo boxes and the bold state; with
        /// no selection the loop does nothing, and there is no active-cell fallback.
        /// </summary>
        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isSettingFont stops the re-entry caused by the combo writes below and in the
            // selection handler.
            if (fpSpread1.ActiveSheet.ActiveCell == null
                || this.isSettingFont)
            {
                return;
            }
            Control ctr = sender as Control;
            if (ctr == null)
            {
                return;
            }
            // Bold is kept unless the bold label was clicked, where it flips from the active
            // cell's value.
            bool bold = fpSpread1.ActiveSheet.ActiveCell.Font.Bold;
            // The writes below raise this handler again; the flag makes those calls return at
            // once.
            isSettingFont = true;
            if (ctr.Name == lblFontBold.Name)
            {
                // A bold click reloads both combos from the active cell, so only the bold state
                // changes.
                this.cmbFontSize.Text = this.fpSpread1.ActiveSheet.ActiveCell.Font.Size + "";
                this.cmbFont.SelectedIndex = this.cmbFont.Items.IndexOf(this.fpSpread1.ActiveSheet.ActiveCell.Font.Name);
                bold = !this.fpSpread1.ActiveSheet.ActiveCell.Font.Bold;
            }
            else if (ctr.Name == cmbFont.Name)
            {
                // A new font family keeps the active cell's size.
                this.cmbFontSize.Text = this.fpSpread1.ActiveSheet.ActiveCell.Font.Size + "";
            }
            else if (ctr.Name == cmbFontSize.Name)
            {
                // A new size keeps the active cell's family.
                this.cmbFont.SelectedIndex = this.cmbFont.Items.IndexOf(this.fpSpread1.ActiveSheet.ActiveCell.Font.Name);
            }
            isSettingFont = false;
            float fontSize = Ext.ToFloat(this.cmbFontSize.Text);
            // A size of 0 from the text falls back to the active cell's size.
            if (fontSize == 0)
            {
                fontSize = fpSpread1.ActiveSheet.ActiveCell.Font.Size;
            }
            // Stored so the bold label's hover-out keeps or drops the highlight to match.
            lblFontBold.Tag = bold;
            CellRange[] cellRange = fpSpread1.ActiveSheet.GetSelections();
            foreach (var item in cellRange)
            {
                for (int i = item.Column; i < item.Column + item.ColumnCount; i++)
                {
                    for (int j = item.Row; j < item.Row + item.RowCount; j++)
                    {
                        // Each cell gets a fresh Font with only Bold or Regular, so any other
                        // style it had is dropped.
                        fpSpread1.ActiveSheet.Cells[j, i].Font = new System.Drawing.Font(cmbFont.Text, fontSize, bold ? FontStyle.Bold : FontStyle.Regular);
                    }
                }
            }
        }

        /// <summary>
        /// Merges only the first selected range.
        /// </summary>
        private void lblMerge_Click(object sender, EventArgs e)
        {
            CellRange[] cellRange = fpSpread1.ActiveSheet.GetSelections();
            if (cellRange.Length == 0)
            {
                return;
            }
            // Example: Row 1, Column 0, RowCount 1 and ColumnCount 3 become one 1x3 span, which is
            // then centered only horizontally.
            fpSpread1.ActiveSheet.AddSpanCell(cellRange[0].Row, cellRange[0].Column, cellRange[0].RowCount, cellRange[0].ColumnCount);
            // Alignment is set on the span's anchor cell, and only along the axes the span covers.
            if (cellRange[0].RowCount > 1)
            {
                fpSpread1.ActiveSheet.Cells[cellRange[0].Row, cellRange[0].Column].VerticalAlignment = CellVerticalAlignment.Center;
            }
            if (cellRange[0].ColumnCount > 1)
            {
                fpSpread1.ActiveSheet.Cells[cellRange[0].Row, cellRange[0].Column].HorizontalAlignment = CellHorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// Sets word wrap by giving each cell a new TextCellType, replacing whatever cell type it
        /// had; clicking again keeps wrap on.
        /// </summary>
        private void lblAutoWarp_Click(object sender, EventArgs e)
        {
            CellRange[] cellRange = fpSpread1.ActiveSheet.GetSelections();
            if (cellRange.Length == 0)
            {
                TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
                textCellType.WordWrap = true;
                this.fpSpread1.ActiveSheet.ActiveCell.CellType = textCellType;
                return;
            }
            foreach (var item in cellRange)
            {
                for (int i = item.Column; i < item.Column + item.ColumnCount; i++)
                {
                    for (int j = item.Row; j < item.Row + item.RowCount; j++)
                    {
                        // Each cell gets its own instance rather than sharing one.
                        TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
                        textCellType.WordWrap = true;
                        fpSpread1.ActiveSheet.Cells[j, i].CellType = textCellType;
                    }
                }
            }
        }

        /// <summary>
        /// The label's own text holds the toolbar state, so the literal compared here must match
        /// the designer text and the one set below.
        /// </summary>
        private void lblToolBarStatus_Click(object sender, EventArgs e)
        {
            if (this.lblToolBarStatus.Text == "收起工具栏")
            {
                this.splitContainer1.Visible = false;
                this.lblToolBarStatus.Text = "展开工具栏";
            }
            else
            {
                this.splitContainer1.Visible = true;
                this.lblToolBarStatus.Text = "收起工具栏";
            }
        }
    }
}
