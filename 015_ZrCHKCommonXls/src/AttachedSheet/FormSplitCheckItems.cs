/*
 * Dialog that lets the user split a list of check items into pages by placing blank rows between
 * them in a two-column grid of page number and item. A row whose item cell is null acts as a page
 * break; refreshPageIndex renumbers item rows after every change, and the context-menu handlers
 * move items or add and remove breaks. Saving turns the grid into the caller's splitResult list,
 * stores it under an MD5 of the joined item list, and closes with OK. The same key lets the 按上次
 * button reload the last saved split for this item list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;

namespace ZrCHKCommonXls.AttachedSheet
{
    public partial class FormSplitCheckItems : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// Key for saved splits: MD5 of the items joined by commas, so the same items in another
        /// order give a different key.
        /// </summary>
        private readonly string md5;
        private string[] _checkItems;
        private List<List<string>> _splitResult;
        private BllAttachedSheet bllAttachedSheet;
        public FormSplitCheckItems(string[] checkItems, List<List<string>> splitResult)
        {
            InitializeComponent();
            md5 = Hash.GetMD5FromString(string.Join(",", checkItems));
            _checkItems = checkItems;
            // Kept by reference; btnSave_Click clears and refills this same list, which is how the
            // caller receives the result.
            _splitResult = splitResult;
            // Fills the grid once the form is on screen by running the initialise handler.
            this.Shown += (s, e) =>
            {
                btnInit.PerformClick();
            };
        }

        private void btnInit_Click(object sender, EventArgs e)
        {
            // Rebuilds the grid in the original item order with no page breaks, discarding any
            // edits, so every item starts on page 1.
            dgv.Columns.Clear();
            dgv.Columns.Add("pageIndex", "页码");
            dgv.Columns.Add("checkItem", "检测参数");
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.Columns[0].FillWeight = 30;
            for (int i = 0; i < _checkItems.Length; i++)
            {
                int n = dgv.Rows.Add();
                dgv.Rows[n].Cells[1].Value = _checkItems[i];
            }
            refreshPageIndex();
        }

        /// <summary>
        /// Moves the selected row by removing and reinserting the same row object; b stays true
        /// only when the row actually moved, so page numbers are recomputed only then. Moving an
        /// item across a break row changes its page.
        /// </summary>
        private void sort(int model)//0-置顶,1-上移,2-下移,3-置底
        {
            if (dgv.SelectedRows.Count == 0 || dgv.SelectedRows[0].Index == -1) return;
            var row = dgv.SelectedRows[0];
            var i = row.Index;
            bool b = true;
            if (model == 0)
            {
                if (i > 0)
                {
                    dgv.Rows.Remove(row);
                    dgv.Rows.Insert(0, row);
                }
                else
                {
                    b = false;
                }
            }
            else if (model == 1)
            {
                if (i > 0)
                {
                    dgv.Rows.Remove(row);
                    dgv.Rows.Insert(i - 1, row);
                }
                else
                {
                    b = false;
                }
            }
            else if (model == 2)
            {
                if (i < dgv.Rows.Count - 1)
                {
                    dgv.Rows.Remove(row);
                    dgv.Rows.Insert(i + 1, row);
                }
                else
                {
                    b = false;
                }
            }
            else
            {
                if (i < dgv.Rows.Count - 1)
                {
                    dgv.Rows.Remove(row);
                    dgv.Rows.Add(row);
                }
                else
                {
                    b = false;
                }
            }
            row.Selected = true;
            if (b) refreshPageIndex();
        }

        private void 置顶ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sort(0);
        }

        private void 上移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sort(1);
        }

        private void 下移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sort(2);
        }

        private void 置底ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sort(3);
        }

        private void 插入分页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CurrentRow is the right-clicked row, set in dgv_CellMouseDown; the new row has both
            // cells empty, so it becomes a page break above that item.
            var i = dgv.CurrentRow.Index;
            DataGridViewRow row = new DataGridViewRow();
            var tc0 = new DataGridViewTextBoxCell();
            row.Cells.Add(tc0);
            var tc1 = new DataGridViewTextBoxCell();
            row.Cells.Add(tc1);
            dgv.Rows.Insert(i,row);
            refreshPageIndex();
        }

        private void 删除分页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var i = dgv.CurrentRow.Index;
            // Only enabled on break rows, so this removes a break and joins the pages on either
            // side of it.
            dgv.Rows.RemoveAt(i);
            refreshPageIndex();
        }

        /// <summary>
        /// The page number rises only at a break that directly follows an item, so a leading break
        /// or a run of breaks counts once: rows A, B, break, break, C give A and B page 1 and C
        /// page 2. Break rows get no number, leaving their first cell null.
        /// </summary>
        private void refreshPageIndex()
        {
            int pageIndex = 1;
            for (var i = 0; i < dgv.Rows.Count; i++)
            {
                var row = dgv.Rows[i];
                if (row.Cells[1].Value == null)
                {
                    if (i > 0 && dgv.Rows[i - 1].Cells[1].Value != null)
                        pageIndex++;
                }
                else
                {
                    row.Cells[0].Value = pageIndex;
                }
            }
        }

        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right &&
                e.RowIndex != -1 &&
                e.ColumnIndex != -1)
            {
                //处理选中效果
                if (!dgv.Rows[e.RowIndex].Selected)
                {
                    dgv.ClearSelection();
                    dgv.Rows[e.RowIndex].Selected = true;
                }
                if (dgv.SelectedRows.Count == 1)
                {
                    // Setting CurrentCell makes CurrentRow the clicked row, which the insert and
                    // delete handlers read.
                    dgv.CurrentCell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                //右键菜单
                bool b = dgv.Rows[e.RowIndex].Cells[1].Value == null;
                // Move items are offered only on item rows; inserting a break only on item rows
                // below the first, and deleting only on break rows.
                置顶ToolStripMenuItem.Enabled = !b;
                上移ToolStripMenuItem.Enabled = !b;
                下移ToolStripMenuItem.Enabled = !b;
                置底ToolStripMenuItem.Enabled = !b;
                插入分页ToolStripMenuItem.Enabled = !b && e.RowIndex > 0;
                删除分页ToolStripMenuItem.Enabled = b;
                contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Break rows have a null page cell, so these two loops strip breaks from both ends
            // before pages are built.
            while (dgv.Rows.Count>0 && dgv.Rows[0].Cells[0].Value == null)
            {
                dgv.Rows.RemoveAt(0);
            }            
            while (dgv.Rows.Count > 0 && dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value == null)
            {
                dgv.Rows.RemoveAt(dgv.Rows.Count - 1);
            }
            _splitResult.Clear();
            int pageIndex = 1;
            for (var i = 0; i < dgv.Rows.Count; i++)
            {
                var row = dgv.Rows[i];
                // A break starts a new page only once the current page already has a list, so
                // consecutive breaks make no empty page: A, break, break, B gives [[A], [B]].
                if (row.Cells[0].Value == null)
                {
                    if(_splitResult.Count >= pageIndex)
                        pageIndex++;
                }
                else
                {
                    if (_splitResult.Count < pageIndex)
                    {
                        var list = new List<string>();
                        _splitResult.Add(list);
                    }
                    _splitResult[pageIndex - 1].Add(dgv.Rows[i].Cells[1].Value.ToString());
                }
            }
            if (bllAttachedSheet == null)
                bllAttachedSheet = new BllAttachedSheet();
            // Saves under the item-list key together with FC1 and the current user name from the
            // application data.
            bllAttachedSheet.SaveSplitResult(md5, _splitResult, ZrApplicationMap.ApplicationData.FC1, ZrApplicationMap.ApplicationData.CurrentUserName);
            DialogResult = DialogResult.OK;
        }

        private void btnGetLast_Click(object sender, EventArgs e)
        {
            if (bllAttachedSheet == null)
                bllAttachedSheet = new BllAttachedSheet();
            var table= bllAttachedSheet.GetLastSplitResult(md5, ZrApplicationMap.ApplicationData.FC1);
            if (table.NotHasItem())
            {
                MsgShow.MsgWarm("没有记录。","系统消息"); return;
            }
            dgv.Rows.Clear();
            for (var i = 0; i < table.Count; i++)
            {
                var splitResultLine = table[i];
                foreach(var s in splitResultLine)
                {
                    // Saved items that are not in the current item list are skipped.
                    if(Array.IndexOf(_checkItems, s) == -1)
                        continue;
                    int n = dgv.Rows.Add();
                    dgv.Rows[n].Cells[1].Value = s;
                }
                // A blank row goes between saved pages but not after the last one, so
                // refreshPageIndex rebuilds the saved page numbering.
                if (i != table.Count-1)
                    dgv.Rows.Add();
            }
            refreshPageIndex();
        }
    }
}
