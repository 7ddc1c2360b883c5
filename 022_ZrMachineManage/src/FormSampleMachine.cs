/*
 * Links measuring machines to a check class and lets the user add, remove and reorder those links.
 * Clicking a check-class node in the tree stores its ZrCode in currentZrCode and reloads the grid,
 * and the add, delete and reload paths all depend on that stored code. Up and down moves change
 * only the grid's row order. The new order reaches the database only when save-order sends the
 * SamleRowID values in their current grid order. Each add or delete that succeeds reloads the grid
 * from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrUserFormBase;

namespace ZrMachineManage
{
    public partial class FormSampleMachine : FormListBase
    {
        public FormSampleMachine() 
        {
            InitializeComponent();
            lorvoVel1.Init(null, 0, null);
            // The handler subscribed here is the only place currentZrCode is set, so the grid
            // stays unloaded until a check class is clicked.
            lorvoVel1.CKTreeClickEvent += new CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);
            
            // Registers dataGridFormat as the value formatter for dgvData with the base form's
            // binding helper.
            SetDataGridViewBinding(this.dgvData, new DataGridFormatHander(dataGridFormat));
        }
        void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            // Only nodes flagged as check classes change the current code and label, and clicks on
            // other nodes leave the grid as it is.
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                lblCheckClass.Text = checkClassOut.Name;
                bindingData();
            }
        }
        void bindingData()
        { 
            // The query is filtered by both the current class code and the company code FC1, so
            // each company sees only its own links.
            DataTable dt=BllMachine.GetMachineByZrCode(currentZrCode, ApplicationData.FC1);
            DataGridViewBinding(this.dgvData, dt,true);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormMachineSelect f=new FormMachineSelect (false,null, false);
            int MachineID = f.MyShowDialog();
            // Only positive ids count as a selection, and zero or less ends the click without
            // doing anything.
            if (MachineID > 0)
            {
                // The duplicate check scans only the rows loaded in the grid, not the database.
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (MachineID == Convert.ToInt32(dgvData.Rows[i].Cells["MachineID"].Value))
                    {
                        MsgShow.MsgInfo("已经存在的仪器", "系统消息");
                        return;
                    }
                }
                // The sequence value is the row count plus one, so a new link goes last: with 3
                // rows shown, it gets 4.
                if (BllMachine.AddSampleMachine(MachineID, currentZrCode, dgvData.Rows.Count+1,ApplicationData.FC1))
                {
                    bindingData();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }

            }
        }

        private object dataGridFormat(string ColumnName, object Value)
        {
            // Null dates show as empty text, and other values are shown as short dates in the
            // current culture.
            if(ColumnName=="AvailabilityDate")
                return Value==DBNull.Value?"" : Convert.ToDateTime(Value).ToShortDateString();

            if (ColumnName == "VerificationDate")
                return Value == DBNull.Value ? "" : Convert.ToDateTime(Value).ToShortDateString();

            return Value;
        }

        //上移按钮
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else if (dgvData.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = dgvData.SelectedRows[0];
                // A row at index 0 stays where it is. A row at index 2 is removed and reinserted
                // at 1, then reselected so the next click moves the same row again.
                if (dr.Index > 0)
                {
                    int i = dr.Index;
                    dgvData.Rows.Remove(dr);
                    dgvData.Rows.Insert(i - 1, dr); //插入到i-1的位置
                    dr.Selected = true;
                }
            }
        }
        //下移
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = dgvData.SelectedRows[0];
                // The last row cannot move down, and any other row is reinserted one place lower.
                if (dr.Index < dgvData.Rows.Count - 1)
                {
                    int i = dr.Index;
                    dgvData.Rows.Remove(dr);
                    dgvData.Rows.Insert(i + 1, dr); //插入到i+1的位置
                    dr.Selected = true;
                }
            }
        }
        //保存顺序
        private void btnSaveOrder_Click(object sender, EventArgs e)
        {
            // Each row's hidden SamleRowID is collected in grid order, so its position in the list
            // carries the new order.
            List<int> vRowIDList = new List<int>();
            for (int i = 0; i < dgvData .Rows.Count; i++)
            {
                vRowIDList.Add(Convert.ToInt32(dgvData.Rows[i].Cells["SamleRowID"].Value));
            }
            // With zero or one row there is no order to change, so nothing is saved and no message
            // is shown.
            if (vRowIDList.Count > 1)
            {
                if (BllMachine.SaveSampleMachineOrder(vRowIDList))
                {
                    MsgShow.ShowOperationSuccess();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }

        }
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            // Keeps the caption in step with the tree panel by swapping between its two texts.
            btnChangeShow.Text = btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
            }
            else
            {
                int RowID = Convert.ToInt32(dgvData.SelectedRows[0].Cells["SamleRowID"].Value);
                // On success the grid is reloaded, and on failure no message is shown.
                if (BllMachine.DeleteSampleMachine(RowID))
                {
                    bindingData();
                }
            }
        }
    }
}
