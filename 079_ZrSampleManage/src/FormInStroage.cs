/*
 * Lists samples that can be put into storage and starts the storage step for them. On Load the
 * form creates a BllStroage and fills the tree with the codes that can be stored. Clicking a tree
 * node, the search button or Enter in the sample ID box reloads the grid. Storing a row opens
 * FormInStroageInfoEdit and reloads the grid when that dialog sets its Tag, and batch scanning
 * reloads when its dialog returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorvoVel;
using ZrUserFormBase;
using ZrApplicationMap;
using ZrLog;
using BRARITOR.Base.CommonFunctions;
using Helper = ZrUserFormBase.Helper;

namespace ZrSampleManage
{
    public partial class FormInStroage : FormListBase
    {
        BllStroage bllStroage;

        Dictionary<string, string> _dictZrCode;
        List<string> _listZrCode;

        /// <summary>
        /// Code of the last clicked tree node; showData queries by it whenever _listZrCode is null
        /// or empty.
        /// </summary>
        string _currentZrCode;

        public FormInStroage()
        {
            InitializeComponent();

            this.Load += (s, e) =>
            {
                init();

            };
        }

        private void init()
        {
            bllStroage = new BllStroage();

            initTree();

            initEvent();            
        }

        private void initTree()
        {
            lorvoVel1.Init(bllStroage.GetCanInZrCode(ApplicationData.FC1), 0);
            lorvoVel1.Font = this.Font;
            lorvoVel1.CKTreeClickEvent += (checkClassOut) =>
            {
                _currentZrCode = checkClassOut.ZrCode;

                // Clears any code list so showData filters by this single code.
                _listZrCode = null;      

                showData();
            };
        }

        private void showData()
        {
            // A non-empty code list takes priority over the single current code, and both queries
            // also filter by the trimmed sample ID text and FC1.
            if (_listZrCode != null &&_listZrCode.Count >0)
            {
                dgvData.DataSource = bllStroage.GetCanInData(_listZrCode, txbSampleID.Text.Trim(), ApplicationData.FC1);
            }
            else
            {
                dgvData.DataSource = bllStroage.GetCanInData(_currentZrCode, txbSampleID.Text.Trim(), ApplicationData.FC1);
            }

            
            Helper.HideDataGridViewColumns(dgvData, "zrcode");
        }
        private void initEvent()
        {
            btnSerach.Click += (s, e) => { showData(); };
            
            txbSampleID.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    showData();
                }

            };
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            Helper.HideShowCKTree(sender, splitContainer1);
        }

        private void btnInStroage_Click(object sender, EventArgs e)
        {
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgError("没有可操作的数据。", "系统消息");

                return;
            }


            // Falls back to the first row when no row is current; the row count check above
            // guarantees row 0 exists.
            DataGridViewRow dr = this.dgvData.CurrentRow == null ? dgvData.Rows[0] : this.dgvData.CurrentRow;

            if (dr == null)
            {
                MsgShow.MsgError("请选择行。", "系统消息");
                return;
            }

            // The edit form gets only the sample ID, the current user as receiver and the ZrCode
            // read from the row cells.
            T_CK_SampleStorage modelSampleStroage = new T_CK_SampleStorage() { SampleID =  dr.Cells["样品编号"].Value.ToString(), ReceivePerson = ApplicationData.CurrentUserName}; 

            modelSampleStroage.ZrCode = dr.Cells["ZrCode"].Value.ToString();

            var f = new  FormInStroageInfoEdit(modelSampleStroage, FormInStroageInfoEdit.FormOperateType.In);

            f.ShowDialog();

            // FormInStroageInfoEdit sets Tag to true only after a successful save, so a cancelled
            // dialog skips the reload.
            if (f.Tag != null)
                showData();
            
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            var formBatchScan = new FormBatchScan("入库");

            if (formBatchScan.MyShowDialog())
            {
                showData();
            }
        }
    }
}
