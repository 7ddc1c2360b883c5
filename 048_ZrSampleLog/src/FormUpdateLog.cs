/*
 * Shows the change history of one field of one sample in a read-only grid. The data is loaded
 * once, in the constructor, from BllSampleLog filtered by ApplicationData.FC1, and the toolbar's
 * single button closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZrUserFormBase;
using ZrApplicationMap;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
namespace ZrSampleLog
{
    public partial class FormUpdateLog : ZrUserFormBase.FormListBase
    {
        BllSampleLog BllSampleLog = new BllSampleLog();
        public FormUpdateLog(string SampleID, string UpdateField)
            : base()
        {
            InitializeComponent();
            base.SetDataGridViewBinding(dgvData, null);
            // The grid is set up by the base class first, and only then is the data bound into it.
            DataBinding(SampleID, UpdateField);
        }

        private void DataBinding(string SampleID, string UpdateField)
        {
            DataTable dt = BllSampleLog.GetFieldUpdateLog(SampleID, UpdateField, ApplicationData.FC1);
            base.DataGridViewBinding(dgvData, dt, true);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
