/*
 * Serves the sample-disposal screens. The two save overloads pass their arguments to a new
 * BLLSampleDisposal. ShowFormSmpDisposalRemind opens the reminder MDI child, or brings it forward
 * if it is already open. The F11 methods fill combo boxes from HelperF11, DataGridViewBinding
 * copies table values into grid columns by name, and SetCtrlReadOnly locks a panel's inputs.
 * GetSampleDisposalCount builds a SQL count of pending disposal records for an FC that are due by
 * a days-ahead date, limited to the current user's records unless they may view all, and SqlText
 * doubles the quotes in each quoted value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrCommon.F11;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ObraTo.BLL;
using ObraTo.SmpDisposal.Remind;

namespace ObraTo
{
    /// <summary>
    /// 辅助类
    /// </summary>
    public class Helper
    {

        #region Methods

        /// <summary>
        /// 保存数据到MODEL_T_SAMPLEDISPOSAL
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleId"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public int SaveToSampleDisposal(string zrCode, string sampleId, string fc)
        {
            var bll = new BLLSampleDisposal();
            // A new BLL instance is created on every call and Helper keeps no reference to it; the
            // result is whatever the BLL's three-argument SaveSampleDisposal returns.
            return bll.SaveSampleDisposal(zrCode, sampleId, fc);
        }

        /// <summary>
        /// 保存数据到MODEL_T_SAMPLEDISPOSAL
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleId"></param>
        /// <param name="checkResultValue"></param>
        /// <param name="checkDateEnd"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<string> SaveToSampleDisposal(string zrCode, string sampleId, string checkResultValue, DateTime checkDateEnd, string fc)
        {
            var bll = new BLLSampleDisposal();
            // This overload also passes the check result and end date, and returns the BLL's list
            // of strings instead of an int.
            return bll.SaveSampleDisposal(zrCode, sampleId, checkResultValue, checkDateEnd, fc);
        }

        /// <summary>
        /// 打开样品处置提醒界面
        /// </summary>
        public void ShowFormSmpDisposalRemind(Form formMain)
        {
            var bll = new BLLSampleDisposal();
            // Returns before any form is built unless both the BLL flag for ApplicationData.FC1
            // and ApplicationData.IsShowObraToRemind are true; the fc of other methods plays no
            // part here.
            if (!bll.GetIsShowSmpDisposalRemindFrom(ApplicationData.FC1)
                || !ApplicationData.IsShowObraToRemind) return;
            // This instance is created first so its Name can be compared with the open MDI
            // children.
            FormSmpDisposalRemind form = new FormSmpDisposalRemind();
            foreach (Form childForm in formMain.MdiChildren)
            {
                // If a child with the same Name is already open, the new instance is disposed and
                // the existing one is activated, so this method never opens a second reminder.
                if (childForm.Name == form.Name)
                {
                    form.Dispose();
                    childForm.Activate();
                    return;
                }
            }

            form.MdiParent = formMain;
            form.ShowInTaskbar = false;
            form.Show();
        }

        /// <summary>
        /// 获取F11字段
        /// </summary>
        public void getF11DataSource(ComboBox cmb, string FieldName, bool IsPublic, string fc)
        {
            // When IsPublic is false nothing is reloaded, but the first-item selection below still
            // applies to whatever the combo box already holds.
            if (IsPublic)
            {
                getF11PublicSource(cmb, FieldName, fc);
            }
            // Picks index 0 only when the list has items, cmbSelectedFirstItem is true and the
            // text is empty, so a value that is already shown is kept.
            if (cmb.Items.Count > 0 && cmbSelectedFirstItem && string.IsNullOrEmpty(cmb.Text))
                cmb.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取F11公共字段
        /// </summary>
        public void getF11PublicSource(ComboBox cmb, string FieldName, string fc)
        {
            // Clearing happens first, so when HelperF11 returns no items the combo box ends up
            // empty.
            cmb.Items.Clear();

            string[] Items = HelperF11.GetItems("ALL", FieldName, fc);
            if (Items.HasItem())
            {
                cmb.Items.AddRange(Items);
            }
        }
        /// <summary>
        /// 绑定数据到DataGridView
        /// </summary>
        public void DataGridViewBinding(DataGridView dgv, DataTable Data)
        {
            // Rows are cleared even when Data is null, which leaves an empty grid.
            dgv.Rows.Clear();
            if (Data != null)
            {
                // Values are matched by grid column Name, so a grid with no columns gets no rows
                // at all.
                if (dgv.Columns.Count > 0)
                {
                    for (int i = 0; i < Data.Rows.Count; i++)
                    {
                        // One grid row is added for each table row, so grid row i is filled from
                        // Data.Rows[i].
                        dgv.Rows.Add();
                        for (int j = 0; j < dgv.Columns.Count; j++)
                        {
                            if (!Data.Columns.Contains(dgv.Columns[j].Name)) continue;//没有查询到相应的字段，则跳出、
                            // Grid columns with no table column of the same name keep their
                            // default cell value.
                            dgv.Rows[i].Cells[dgv.Columns[j].Name].Value = Data.Rows[i][dgv.Columns[j].Name];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the panel's direct children are visited, so controls inside nested containers keep
        /// their state; TextBoxes become ReadOnly, while CheckBox, ComboBox, DateTimePicker and
        /// Button controls are disabled.
        /// </summary>
        public void SetCtrlReadOnly(Panel p)
        {
            foreach (Control ctrl in p.Controls)
            {
                if (ctrl is TextBox)
                {
                    TextBox txt = (TextBox)ctrl;
                    if (!txt.ReadOnly) txt.ReadOnly = true;
                }
                else if (ctrl is CheckBox)
                {
                    CheckBox chk = (CheckBox)ctrl;
                    if (chk.Enabled) chk.Enabled = false;
                }
                else if (ctrl is ComboBox)
                {
                    ComboBox cmb = (ComboBox)ctrl;
                    if (cmb.Enabled) cmb.Enabled = false;
                }
                else if (ctrl is DateTimePicker)
                {
                    DateTimePicker dtp = (DateTimePicker)ctrl;
                    if (dtp.Enabled) dtp.Enabled = false;
                }
                else if (ctrl is Button)
                {
                    Button btn = (Button)ctrl;
                    if (btn.Enabled) btn.Enabled = false;
                }
            }
        }

        public int GetSampleDisposalCount(string fc)
        {
            bool isCanView = false;//是否能查看权限
            // When the current user's IsFilterZrCode is non-null and anything other than "False",
            // the per-user filter below is skipped.
            object isFilterZrCode = SQLObbeVik.GetSingle($@"SELECT IsFilterZrCode FROM T_SYS_UserInfo WHERE UserCode='{SqlText(ApplicationData.CurrentUserCode)}' AND IsDel=0 AND FC='{SqlText(fc)}'");
            int daysInAdvance;
            // The due date is today plus ObraToRemindDaysInAdvance days, or plus 1 when the
            // setting is not an int. For example, 3 gives DATEADD(DAY,3,GETDATE()), and style 121
            // cut to 10 characters yields yyyy-mm-dd.
            string filterDate = !int.TryParse(ApplicationData.ObraToRemindDaysInAdvance, out daysInAdvance)
                    ? "CONVERT(nvarchar(10), DATEADD(DAY,1,GETDATE()), 121)"
                    : "CONVERT(nvarchar(10),DATEADD(DAY," + daysInAdvance + ",GETDATE()), 121)";
            if (ApplicationData.IsSuperAdmin)
                isCanView = true;
            else
            {
                if (isFilterZrCode != null && isFilterZrCode.ToString() != "False")
                    isCanView = true;
            }

            StringBuilder stbsql = new StringBuilder();
            stbsql.Append(" select count(t1.RowID) ");
            stbsql.Append(" from T_CK_SampleDisposal t1, T_CK_CheckCommonInfo t2,T_CK_CheckFlowInfo t3,T_BASE_JCTreeForUser t4");
            // All four tables must share ZRCODE and IsDel 0, and later also FC, but t4 is not
            // joined on Sampleid; only rows with OperateStatus 0 are counted.
            stbsql.Append(" where  t1.ZRCODE=t2.ZRCODE and t1.ZRCODE=t3.ZRCODE and t1.ZRCODE=t4.ZRCODE  and t1.Sampleid=t2.Sampleid and  t1.Sampleid=t3.Sampleid and   t1.IsDel=0 and t1.IsDel=t2.Isdel and T1.IsDel=t3.IsDel and T1.IsDel=t4.IsDel  and t1.OperateStatus=0 ");
            stbsql.Append($" AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC=t4.FC AND t1.FC='{SqlText(fc)}' ");
            if (!string.IsNullOrEmpty(filterDate))
                stbsql.Append("and CONVERT(nvarchar(10), t1.DisposalTime, 121)<=" + filterDate);
            // For restricted users, a CASE expression picks the checker column for the record's
            // current flow, or the first non-empty checker column when no flow is set. It then
            // compares that code with the current user's code.
            if (!isCanView)
            {
                stbsql.Append(" and Case ");
                // Each SystemUsingAgeDay entry is used as a suffix on t3.CheckPersonID; for
                // example, the entry "2" adds when CurrentFlow='2' then t3.CheckPersonID2.
                foreach (string systemAge in ApplicationData.SystemUsingAgeDay)
                {
                    stbsql.Append($@" when isnull(t1.CurrentFlow,'')='{systemAge}' then t3.CheckPersonID{systemAge}");
                }
                foreach (string systemAge in ApplicationData.SystemUsingAgeDay)
                {
                    // When no flow is set, the first entry in list order whose checker column is
                    // non-empty supplies the code.
                    stbsql.Append($@" when isnull(t1.CurrentFlow,'')='' and len(isnull(t3.CheckPersonID{systemAge},''))>0  then t3.CheckPersonID{systemAge}");
                }
                // If no branch matches, the unsuffixed t3.CheckPersonID is compared with the
                // quote-escaped user code.
                stbsql.Append(" else  t3.CheckPersonID end = '" + SqlText(ApplicationData.CurrentUserCode) + "'");
            }

            object count = SQLObbeVik.GetSingle(stbsql.ToString());
            int sampleCount = 0;
            // Returns 0 for a null or empty result, and TryParse also leaves 0 for text that does
            // not parse.
            if (count != null && count.ToString() != "")
            {
                int.TryParse(count.ToString(), out sampleCount);
            }
            return sampleCount;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value fits inside a '...' SQL literal; null comes
            // back as null.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion Methods


        #region Fields
        /// <summary>
        /// Starts as true and no shown code changes it, so getF11DataSource selects the first item
        /// whenever its other conditions hold.
        /// </summary>
        private bool cmbSelectedFirstItem = true;

        #endregion Fields
    }
}
