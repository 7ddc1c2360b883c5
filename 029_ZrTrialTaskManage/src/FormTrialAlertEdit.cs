/*
 * Dialog that adds a trial alert or changes the due date of an existing one. The caller sets
 * ZrCode, SampleID, NowDay, IsAdd and NewAlterDate, then Init copies them into the controls. Save
 * validates, writes through BllTrialAlert.AddAlterDate or UpdateAlterDate, then raises
 * AddNewAlterDateEvent or UpdateNewAlterDateEvent and closes.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrTrialTaskManage
{
    internal partial class FormTrialAlertEdit : FormEditBase
    {
        #region 接口定义

        public string ZrCode { get; set; }

        public string SampleID { get; set; }

        public string NowDay { get; set; }

        public bool IsAdd { get; set; }

        public DateTime NewAlterDate { get; set; }

        #endregion

        private BllTrialAlert _bll;
        public FormTrialAlertEdit()
        {
            InitializeComponent();
            _bll = new BllTrialAlert();
        }

        /// <summary>
        /// The picker allows only dates from now to 100 days ahead. When editing, the day box shows
        /// NowDay and is locked, so only the date can change.
        /// </summary>
        public override void Init()
        {
            txbSampleID.Text = SampleID;
            dateTimePicker1.Value = NewAlterDate;

            dateTimePicker1.MinDate = DateTime.Now;
            dateTimePicker1.MaxDate = DateTime.Now.AddDays(100);

            if (!IsAdd) {
                txbDay.Text = NowDay;
                txbDay.SetReadOnlyTrue();
            }
        }
        #region 业务逻辑
        /// <summary>
        /// Editing requires a date different from NewAlterDate; adding requires a day number. Each
        /// failure shows a message and stops the save.
        /// </summary>
        private bool boforeSave()
        {
            if(!IsAdd&&(NewAlterDate==dateTimePicker1.Value))
            {
                MsgShow.MsgError("日期没有修改", "系统消息");
                return false;
            }
            else if(IsAdd && string.IsNullOrEmpty(txbDay.Text))
            {
                MsgShow.MsgError("请输入天数", "系统消息");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!boforeSave()) return;
            if (IsAdd)
            {
                var isok = _bll.AddAlterDate(ZrCode, SampleID, txbDay.Text, dateTimePicker1.Value.ToZrDate(), ApplicationData.FC1);
                // The dialog closes only when the row was written and a handler is attached;
                // otherwise the failure result is shown and it stays open.
                if (isok && AddNewAlterDateEvent != null)
                {
                    AddNewAlterDateEvent(true);
                    Close();
                }
                else
                {
                    ZrUserFormBase.Helper.ShowOperateResult(false);
                }
            }
            else
            {
                // Update looks up the row by the original NowDay, not the text box, and writes the
                // date in ToZrDate form.
                var isok = _bll.UpdateAlterDate(ZrCode, SampleID, NowDay, dateTimePicker1.Value.ToZrDate(), ApplicationData.FC1);
                if (isok && UpdateNewAlterDateEvent != null)
                {
                    UpdateNewAlterDateEvent(dateTimePicker1.Value);
                    Close();
                }
                else
                {
                    ZrUserFormBase.Helper.ShowOperateResult(false);
                }
            }
        }
        #endregion
        #region 委托事件定义
        /// <summary>
        /// Update subscribers receive the new date; add subscribers receive the success flag,
        /// always true when raised here.
        /// </summary>
        public delegate void UpdateNewAlterDateHandler(DateTime newAlterDate);

        public event UpdateNewAlterDateHandler UpdateNewAlterDateEvent;
        public delegate void AddNewAlterDateHandler(bool result);

        public event AddNewAlterDateHandler AddNewAlterDateEvent;
        #endregion
    }
}
