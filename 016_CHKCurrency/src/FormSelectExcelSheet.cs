/*
 * Lets the user pick sheets from an Excel workbook and returns the file to use through Tag
 * together with DialogResult. Once the form is shown, a timer callback loads the workbook off the
 * UI thread, lists its sheet names and sends UI updates back through Invoke. A one-sheet workbook
 * ends the dialog with OK and the original path. On OK, checking all sheets returns the original
 * path; a partial choice deletes the unchecked sheets from the loaded workbook and saves it to a
 * new path. Cancel or a load failure leaves Tag null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Aspose.Cells;
using BRARITOR.Base.CommonFunctions;
using ZrLog4Net;
using ZrReportCommon;

namespace CHK_Currency
{
    public partial class FormSelectExcelSheet : Form
    {
        /// <summary>
        /// Loaded in the timer callback and reused by btnOk_Click, so list indices must match the
        /// workbook's worksheet order.
        /// </summary>
        private Workbook book;
        private string file;
        private List<string> listSheet;

        public FormSelectExcelSheet(string file)
        {
            InitializeComponent();

            this.file = file;

            this.Shown += new EventHandler(this.formSelectExcelSheet_Shown);
        }


        private void formSelectExcelSheet_Shown(object sender, EventArgs e)
        {
            // The 200 ms delay lets the form show its wait label first. The callback disables the
            // timer at once so the load runs a single time.
            System.Timers.Timer timer = new System.Timers.Timer(200);
            timer.Enabled = true;
            timer.Elapsed += (ss, ee) =>
           {
               timer.Enabled = false;

               listSheet = new List<string>();
               try
               {
                   book = new Workbook(this.file);

                   for (int i = 0; i < book.Worksheets.Count; i++)
                   {
                       listSheet.Add(book.Worksheets[i].Name);
                   }
               }
               catch (Exception ex)
               {
                   ZrLog4Net.File.WriteLine(ex.ToString());
                   // The callback runs on a timer thread, so all UI changes go through Invoke.
                   this.Invoke(new Action(() =>
                   {
                       MsgShow.MsgWarm(ex.Message, "系统消息");
                       this.Tag = null;
                       this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                   }));
                   return;
               }
               this.Invoke(new Action(() =>
               {
                   Console.WriteLine("123");
                   // With exactly one sheet there is nothing to choose, so OK is set with the
                   // original file; the list is still filled afterwards.
                   if (listSheet.Count == 1) { this.Tag = this.file; this.DialogResult = System.Windows.Forms.DialogResult.OK; }

                   checkedListBox1.Items.Clear();
                   this.lbl_wait.Visible = false;
                   foreach (string sheet in listSheet)
                   {
                       checkedListBox1.Items.Add(sheet);
                   }
               }));
           };
        }

        private void ckb_select_all_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, ckb_select_all.Checked);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A null result means nothing was checked and a warning was already shown, so the
            // dialog stays open.
            Tuple<bool, bool> returnValue = get_select_list();
            if (returnValue == null) return;

            if (!returnValue.Item1)
            {
                MsgShow.MsgWarm("未知错误", "系统消息");
            }
            else
            {
                if (returnValue.Item2)
                {
                    //不拆分
                    this.Tag = this.file;
                }
                else
                {
                    //拆分
                    string saveFilePath = ReportTool.GetNewExcelFilePath(null);
                  
       
                    // Sheets are removed from the last index down so earlier indices stay valid
                    // after each RemoveAt. E.g. with sheets 0, 1, 2 and only 1 checked, sheet 2
                    // and then sheet 0 are removed.
                    for (int i = checkedListBox1.Items.Count-1; i >=0; i--)
                    {
                        if (!checkedListBox1.GetItemChecked(i))
                            book.Worksheets.RemoveAt(i);
                    }

                    // The source extension picks the save format: .xlsx is saved explicitly as
                    // Xlsx, and any other file uses the single-argument Save on the new path.
                    string kzm = Path.GetExtension(this.file).ToLower();
                    if (kzm.EndsWith(".xlsx"))
                        book.Save(saveFilePath, SaveFormat.Xlsx);
                    else
                        book.Save(saveFilePath);

                    this.Tag = saveFilePath;
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Tag = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// 获取选择项
        /// item1是否需要拆分，item2是否需要提示
        /// </summary>
        /// <returns></returns>
        private Tuple<bool ,bool> get_select_list()
        {
            // Returns null when no sheet is checked. Otherwise Item1 is true, and Item2 is true
            // only when every sheet is checked, which btnOk_Click treats as keeping the original
            // file.
            List<int> lstSelect = new List<int>();

            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i)) lstSelect.Add(i);
            }

            if (lstSelect.Count == 0)
            {
                MsgShow.MsgWarm("请选择 Sheet 页。", "系统消息");
                return null;
            } 
            else if (lstSelect.Count == checkedListBox1.Items.Count)
            {
                return new Tuple<bool ,bool>(true,true);
            }
            else
                return new Tuple<bool ,bool>(true,false);
        }
    }
}
