/*
 * Lets a user set the main and participating working hours of the check parameters in one check
 * class. Init, called from the constructor, restricts the lorvoVel1 class tree to the current
 * user's codes for FC1, hooks its click event and makes the grid editable. Clicking a check class
 * stores its ZrCode and loads that class's parameter settings into dgvData. The save button reads
 * each row's RowID and hour values back and passes them to SaveCheckItemCharge.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Model;
using ZrDbComponent;
using ZrUserFormBase;
using Helper = ZrUserFormBase.Helper;
using LorvoVel;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;

namespace NorleVia
{
    public partial class FormWorkingHoursSet : FormListBase
    {
        public FormWorkingHoursSet()
        {
            InitializeComponent();
            this.Init();
        }
        public override void Init()
        {
            base.Init();

            //指定所拥有的检测类别

            LorvoVel.Extend.FilterZrCode(this.lorvoVel1, ApplicationData.CurrentUserCode, "台帐", ApplicationData.FC1);
            // The code filter is applied before the tree is initialised, and then the click
            // handler is attached.
            this.lorvoVel1.Init(null, 0, null);
            this.lorvoVel1.CKTreeClickEvent += new CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);
            //表格控件绑定事件
            dgvData.ReadOnly = false;
            // The grid is made editable so the hour columns can be typed in, while the designer
            // keeps the name, alias and status columns read-only.
            SetDataGridViewBinding(this.dgvData, null);
           dgvData.CellFormatting += (s, e) =>
            {
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
        }

        string currentZrCode = "";
        List<string> listZrCode = new List<string>();
        BllQueryWorkingHours BllQuery = new BllQueryWorkingHours();
        BllCheckHours bllCheckHours = new BllCheckHours();
        /// <summary>
        /// Only a check-class node sets currentZrCode and reloads the grid. Any other node clears
        /// it, so a later bindingData call returns without changing the grid.
        /// </summary>
        void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                //点击的是检测类别
                currentZrCode = checkClassOut.ZrCode;
                bindingData();
            }
            else
            {
                //用户自定义节点，但检测类别只能操作到检测类别的下一层
                currentZrCode = "";
            }
        }

        #region --事件--
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            DataTable dtSource = this.winFormPager1.GetPageData();
            this.dgvData.DataSource = dtSource;
        }

        private void bindingData()
        {
            if (string.IsNullOrEmpty(currentZrCode))
                return;

            var queryData = bllCheckHours.GetCheckItemSet(currentZrCode, ApplicationData.FC1);
            DataGridViewBinding(this.dgvData, queryData, true);
        }
        #endregion


        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dgvData.Rows.Count == 0) return;
            // EndEdit commits a cell that is still being edited, so its typed value is read below.
            dgvData.EndEdit();

            List<ItemHours> list = new List<ItemHours>();

            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // Every row is sent whether it was edited or not, and the hour cells are converted
                // with ObjectToDecimal.
                list.Add(new ItemHours
                {
                    RowID = Convert.ToInt32(dgvData.Rows[i].Cells["RowID"].Value),
                    CheckItemHours = dgvData.Rows[i].Cells["CheckItemHours"].Value.ObjectToDecimal(),
                    CheckItemHoursSub = dgvData.Rows[i].Cells["CheckItemHoursSub"].Value.ObjectToDecimal()
                });
            }

            var result = bllCheckHours.SaveCheckItemCharge(list, ApplicationData.FC1);
            Helper.ShowOperateResult(result);
        }
    }


}
