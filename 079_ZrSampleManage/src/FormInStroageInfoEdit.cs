/*
 * Edit dialog for one sample's storage record, opened with a record and a mode. The constructor
 * fills the controls from the record, loading only the sample ID when RowID is 0. It then shows or
 * hides the out-of-storage panel by mode and status, and the time pickers by
 * ApplicationData.SampleManageShowTime. Saving copies the controls back into the same record and
 * stores it through SaveAddInData for In or SaveUpdateInData for UpdateIn. On success it logs the
 * action, sets Tag to true for the caller and closes.
 */
using System;
using System.Windows.Forms;

using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrDbComponent;
using ZrDbHelper;
using ZrLog;
using ZrApplicationMap;
using ZrControl;
using ZrUserFormBase;

namespace ZrSampleManage
{
    public partial class FormInStroageInfoEdit : FormEditBase
    {
        /// <summary>
        /// ShowIn cannot be saved, because btnSave reports an unknown operation for it.
        /// </summary>
        public enum FormOperateType
        {
            In,//入库
            ShowIn,//仅仅显示入库信息
            UpdateIn //修改入库信息
        }


        T_CK_SampleStorage modelSampleStroage;

        bool isAdd;

        BllStroage bllStroage;

        FormOperateType formOperateType;
        public FormInStroageInfoEdit(T_CK_SampleStorage model, FormOperateType op)
        {
            InitializeComponent();

            formOperateType = op;

            this.InitFormStyle();

            // Must be set before init, because initData stops after the sample ID for a new
            // record.
            isAdd = (model.RowID == 0);

            bllStroage = new BllStroage();

            modelSampleStroage = model;

            init();

            initShowControl();

            txbQuantity.SetPlaceholder("请输入送样数量，可添加单位");

            dtpInDateTime.Visible = ApplicationData.SampleManageShowTime;
            dtpOutDateTime.Visible = ApplicationData.SampleManageShowTime;

            label6.Visible = ApplicationData.SampleManageShowTime;
            label7.Visible = ApplicationData.SampleManageShowTime;
        }

        /// <summary>
        /// Keeps the dialog in its normal window state by turning off the maximize and minimize
        /// boxes.
        /// </summary>
        public override void InitFormStyle(bool sizeBySystem = false)
        {
            this.MaximizeBox = false;

            base.MinimizeBox = false; 
        }

        private void init()
        {
            initData();

            initEvent();
        }

        private void initShowControl()
        {
            // The out panel stays hidden when storing, when editing storage data, or when the
            // record is already stored, so it shows only for ShowIn on a record with another
            // status.
            if (formOperateType == FormOperateType.In || formOperateType == FormOperateType.UpdateIn || (modelSampleStroage!=null && modelSampleStroage.Status == (int)Enum_SampleStroageStatus.已入库))
            {
                panOut.Visible = false;
            }
            else
            {
                panOut.Visible = true;

                switch (formOperateType)
                {
                    case FormOperateType.In:
                        this.Text = "样品入库";
                        break;
                    case FormOperateType.ShowIn:
                    case FormOperateType.UpdateIn:
                        this.Text = "入库信息";
                        break;
                }
            }

        }
        private void initData()
        {
            txbSampleID.Text = modelSampleStroage.SampleID;

            if (isAdd)
                return;

            txbSendPerson.Text = modelSampleStroage.SendPerson;
            txbBarcode.Text = modelSampleStroage.Barcode;
            txbQuantity.Text = modelSampleStroage.Quantity;

            txbOutPerson.Text = modelSampleStroage.OutPerson;

            dtpInDateTime.Value = modelSampleStroage.InDateTime;

            txbReceivePerson.Text = modelSampleStroage.ReceivePerson;

            // The out picker keeps its own default unless the record has an out time.
            if (modelSampleStroage.OutDateTime != null)
            {
                dtpOutDateTime.Value = modelSampleStroage.OutDateTime.ObjectToDate();
            }
        }
        private void initEvent()
        {
            btnClose.Click += (s, e) => { Close(); };
        }

        private bool getModel()
        {

            if (modelSampleStroage == null)
                modelSampleStroage = new T_CK_SampleStorage();

            modelSampleStroage.SampleID = txbSampleID.Text;
            modelSampleStroage.SendPerson = txbSendPerson.Text;
            modelSampleStroage.Barcode = txbBarcode.Text;
            modelSampleStroage.ReceivePerson = txbReceivePerson.Text;

            modelSampleStroage.OutPerson = txbOutPerson.Text;

            modelSampleStroage.InDateTime = dtpInDateTime.Value;
            // Cleared first and set again only when the out picker is visible; WinForms reports
            // Visible as false when the picker's hidden panel is hidden, so records saved in In or
            // UpdateIn mode get no out time.
            modelSampleStroage.OutDateTime = null;

            // Every save marks the record as stored under the current FC1.
            modelSampleStroage.Status = (int)Enum_SampleStroageStatus.已入库;
            modelSampleStroage.FC = ApplicationData.FC1;

            if (dtpOutDateTime.Visible)
            {
                modelSampleStroage.OutDateTime = dtpOutDateTime.Value;
            }
            else
            {
                modelSampleStroage.OutDateTime = null;
            }

            // An empty box, or text equal to the box's Tag, becomes an empty quantity.
            if (string.IsNullOrEmpty(txbQuantity.Text) || txbQuantity.Text == txbQuantity.Tag.ToString())
            {
                modelSampleStroage.Quantity = "";
            }
            else
            {
                modelSampleStroage.Quantity = txbQuantity.Text;
            }
           

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!getModel())
                return;


            Tuple<bool, string> b = null;

            if (formOperateType == FormOperateType.In)
            {
                b = bllStroage.SaveAddInData(modelSampleStroage);
            }
            else if(formOperateType == FormOperateType.UpdateIn)
            {
                b = bllStroage.SaveUpdateInData(modelSampleStroage);
            }
            else
            {
                MsgShow.MsgError("未知操作方式。");

                return;
            }


            // Item1 tells whether the save succeeded; on failure Item2 carries the message shown
            // to the user.
            if (b.Item1)
            {
                ZrLogFactory.SaveOperationLog(LogTypeEnum.其他, "样品入库：" + modelSampleStroage.SampleID,ApplicationData.FC1);

                MsgTips.Show("操作成功.");
                // FormInStroage reloads its grid only when this Tag is set.
                Tag = true;
                Close();
            }
            else
            {
                MsgShow.MsgError(b.Item2);
            }
        }
    }
}
