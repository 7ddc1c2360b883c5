/*
 * Builds a table of expected trial dates, one per age entry in the parameters, each computed as
 * the trust date plus that entry's days, and turns the chosen dates into SQL through
 * BllAfterTrust. IsOpen stores the parameters, and GetShowInfo reads them, so IsOpen must run
 * first. GetShowInfo builds the table and sizes the form. For an existing record, saved dates are
 * loaded once the form is shown. Changing the trust-date picker shifts every other picker by the
 * day count kept in its Tag, and GetSaveSQL sends those dates as yyyy-MM-dd strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrAfterTrust;

namespace ZrAfterTrust.TrialAlert
{
    public partial class FormTrialAlert : ZrUserFormBase.FormEditBase,IAfterTrust
    {
        BllAfterTrust bllAfterTrust;
        AfterTrustParameters parameters;
        /// <summary>
        /// Built on each initDays call to place the generated controls into tlpDays.
        /// </summary>
        TableLayoutPanelHelper _tlpHelper;

        /// <summary>
        /// Number of age entries plus 2, which accounts for the title row and one more; SetSize
        /// reads it.
        /// </summary>
        int rows;

        public FormTrialAlert()
        {
            InitializeComponent();
            ZrLog4Net.File.WriteLine("ctor:" + this.GetType().FullName);

            this.Init();
        }

        public override void Init()
        {
            bllAfterTrust = new BllAfterTrust();
        }

        /// <summary>
        /// Each age entry adds three controls in the same order as the three titles: the trust-date
        /// picker for the first entry or a blank label for later ones, then the age label, then the
        /// computed-date picker.
        /// </summary>
        private void initDays()
        {
            List<Control> controls = new List<Control>();

            // A missing list becomes one empty entry, so the table still shows one row with age
            // "0" and a date equal to the trust date.
            if (parameters.AllAgeDay == null)
                parameters.AllAgeDay = new string[] { "" };

            rows = parameters.AllAgeDay.Length + 2;

            Label labTitle = new Label();
            labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labTitle.Text = "委托/成型日期";
            controls.Add(labTitle);

            Label labTitle1 = new Label();
            labTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labTitle1.Text = "+ 龄期";
            controls.Add(labTitle1);

            Label labTitle2 = new Label();
            labTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labTitle2.Text = "= 预计试验日期";
            controls.Add(labTitle2);

            // Ensures only one trust-date picker is created, placed in the first entry's row.
            bool isAdd = false;
            foreach(var item in parameters.AllAgeDay )
            {
                Label lblDayAge;
                DateTimePicker dtpTime;

                if (!isAdd)
                {
                    DateTimePicker dtpTrustDate = new DateTimePicker();
                    dtpTrustDate.CustomFormat = "yyyy-MM-dd";
                    dtpTrustDate.Name = "dtpTrustDate";
                    dtpTrustDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    dtpTrustDate.Value = parameters.TrustDate;
                    controls.Add(dtpTrustDate);

                    isAdd = true;

                    // Recomputes each computed-date picker as the new trust date plus its Tag
                    // days; a Tag of 7 moves that picker to seven days after the chosen date.
                    dtpTrustDate.ValueChanged += delegate (object s, EventArgs e)
                     {
                         foreach(Control ctr in tlpDays.Controls)
                         {
                             if(ctr is DateTimePicker && ctr.Name !="dtpTrustDate" && ctr.Tag!=null)
                             {
                                 int intVal = 0;
                                 int.TryParse(ctr.Tag.ToString(), out intVal);
                               (ctr as DateTimePicker).Value = dtpTrustDate.Value.AddDays(intVal);
                             }
                         }
                     };
                }
                else
                {
                    Label lblEmpty = new Label();
                    lblEmpty.Text ="";
                    controls.Add(lblEmpty);
                }

                
                lblDayAge = new Label();
                lblDayAge.Text = string.Format("{0}", string.IsNullOrEmpty(item) ? "0" : item);
                lblDayAge.Name = "lbl" + item;
                lblDayAge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                controls.Add(lblDayAge);

                dtpTime = new DateTimePicker();
                dtpTime.CustomFormat = "yyyy-MM-dd";
                dtpTime.Name = "dtp" + item;
                dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                // Any hour-based entry such as "72h", and "1d", are both set to one day after the
                // trust date with Tag 1.
                if (item.Contains("h") || item == "1d")
                {
                    dtpTime.Value = parameters.TrustDate.AddDays(1);
                    dtpTime.Tag = 1;
                }
                else
                {
                    int intVal = 0;
                    // "28d" trims to 28, giving TrustDate + 28 and Tag 28; a non-numeric entry
                    // gives 0, so its date equals the trust date.
                    int.TryParse(item.Trim(new char[] { 'd' }), out intVal);
                    dtpTime.Value = parameters.TrustDate.AddDays(intVal);
                    dtpTime.Tag = intVal;
                }

               
                controls.Add(dtpTime);
                
            }


            _tlpHelper = new TableLayoutPanelHelper(tlpDays);
            _tlpHelper.TableInsertControlByList(controls, true);

            // Only an existing record loads saved dates; a new one keeps the computed defaults.
            if(!parameters.IsAdd)
            {
                loadingAlreadySetData();
            }
        }

        private void loadingAlreadySetData()
        {
            // Runs after display, so the computed defaults are replaced by any saved dates; an
            // empty or null result leaves them unchanged.
            this.Shown += delegate(object s, EventArgs e)
            {
                Dictionary<string, DateTime> dict = bllAfterTrust.GetAlreadySetTrialAlert(parameters.ZrCode, parameters.SampleID[0], ZrApplicationMap.ApplicationData.FC1);
                if (dict == null || dict.Count == 0)
                    return;

                foreach(Control ctr in tlpDays.Controls)
                {
                    if(ctr is DateTimePicker && ctr.Name !="dtpTrustDate" && ctr.Tag!=null)
                    {
                        // Saved dates are keyed as day count plus "d", so Tag 28 looks up "28d",
                        // and an hour-based entry, having Tag 1, looks up "1d".
                        string str = ctr.Tag.ToString()+"d";
                        if(dict.ContainsKey(str))
                        {
                            (ctr as DateTimePicker).Value =dict[str];
                        }

                    }
                }
            };
        }

        /// <summary>获取添加的时间</summary>
        private List<string> getDaysInfo()
        {
            // Collects every picker except the trust-date one, in tlpDays.Controls order, as
            // yyyy-MM-dd strings.
            List<string> list = new List<string>();
            foreach (Control ctr in tlpDays.Controls)
            {
                if (ctr is DateTimePicker && ctr.Name != "dtpTrustDate")
                {
                    list.Add((ctr as DateTimePicker).Value.ToString("yyyy-MM-dd"));
                  
                }
            }
            return list;
        }

        #region IAfterTrust 成员

        bool IAfterTrust.IsOpen(AfterTrustParameters parameters)
        {
            // Stores the parameters that initDays and GetSaveSQL read later.
            this.parameters = parameters;
           
            return false;
        }

        Form IAfterTrust.GetShowInfo()
        {
            initDays();
            this.SetSize();
           return this;
        }

        /// <summary>
        /// Always null, so this form never blocks saving.
        /// </summary>
        string IAfterTrust.BeforeSaveVerify()
        {
            return null;
        }

        List<string> IAfterTrust.GetSaveSQL()
        {
            List<string> list = getDaysInfo();
            return bllAfterTrust.GetAddTrialAlterSQL(parameters, list, ZrApplicationMap.ApplicationData.FC1);
        }

        /// <summary>
        /// Two age entries give rows = 4, so the height is 4*50+30 = 230 plus the tool strip's
        /// height.
        /// </summary>
        public void SetSize()
        {
            this.Height =rows* 50 + 30+ toolStripOperate.Height;
        }

        #endregion

        int IAfterTrust.Index()
        {
            return 1;//试验提醒
        }
    }
}
