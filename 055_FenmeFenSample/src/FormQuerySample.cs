/*
 * Drives a sample lookup dialog from stored query settings: Initial loads the query record and its
 * column settings, turns them into per-code select lists and filter controls, then fetches and
 * pages the matching samples. Initial must succeed before the form is shown, because every later
 * step reads modelQuerySample, listZrCode and the settings loaded there. Filter choices come from
 * up to three column/value combo pairs plus an optional commission-date range, and they are
 * rebuilt into one where string per code on every search. MyShowDialog blocks until the user picks
 * a row, whose values come back keyed by each setting's ControlName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZrControl;
using ZrDbComponent;
using ZrUserFormBase;
using ZrApplicationMap;

namespace FenmeFenSample
{
    public partial class FormQuerySample : FormListBase
    {
        /// <summary>
        /// Every setting row of the loaded query; it supplies select expressions, filterable
        /// columns, hidden columns and the output keys used by btnSelect_Click.
        /// </summary>
        List<T_CM_QuerySampleSet> listQuerySampleSet = new List<T_CM_QuerySampleSet>();

        T_CM_QuerySampleList modelQuerySample;
        BllQuerySample bllQuerySample = new BllQuerySample();
        /// <summary>
        /// Settings with SetType 0, keyed by ColumnName, so a where combo's text leads straight to
        /// the field expression to filter on.
        /// </summary>
        Dictionary<string, T_CM_QuerySampleSet> dicWhereQuerySampleSet = new Dictionary<string, T_CM_QuerySampleSet>();
        List<string> listZrCode;
        List<string> listSelectColumn;
        /// <summary>
        /// Table captured once by initSelectItem; the value combos take their candidate values from
        /// it.
        /// </summary>
        DataTable dtParameters;
        Tuple<bool, bool, Dictionary<string, string>> selectSample;
        /// <summary>
        /// Ends up as the number of codes and sets how many where strings getWheres builds.
        /// </summary>
        int fieldCount = 1;

        public FormQuerySample()
        {
            InitializeComponent();
            // The pager raises this when the user changes page, and the grid is then rebound with
            // that page's rows.
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            // Index 0 is the "全部" item added in the designer, so the first search covers all
            // codes.
            cmbCheckClass.SelectedIndex = 0;
        }

        void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = winFormPager1.GetPageData();
            DataGridViewBinding(dgvData, dt, true);
        }

        /// <summary>
        /// Returns false, with nothing bound, when either the query record or its settings are
        /// missing. The later calls run in this order because bindingData needs the where controls
        /// that setWhereControl fills, and initSelectItem reads the table that bindingData bound.
        /// </summary>
        public bool Initial(string ZrCode,int QueryNO)
        {
            T_CM_QuerySampleList model = bllQuerySample.GetQuerySampleByZrCode(ZrCode, QueryNO, ApplicationData.FC1);
            if (model == null)
                return false;
            modelQuerySample = model;
            listQuerySampleSet = bllQuerySample.GetQuerySampleSet(modelQuerySample.QueryGuid, ApplicationData.FC1);
            if (listQuerySampleSet == null || listQuerySampleSet.Count == 0)
                return false;
            listZrCode = getZrCodes(ZrCode, QueryNO);
            string firstField = listQuerySampleSet.Where(n => n.GetField.Contains(',')).Select(n => n.GetField).FirstOrDefault();
            if (!string.IsNullOrEmpty(firstField))
            {
                fieldCount = firstField.Split(',').Count();
            }
            // One where string and, when there are several codes, one select string is built per
            // code, so later lists are indexed the same way as listZrCode.
            fieldCount = listZrCode.Count;
            listSelectColumn = getSelectColumn();
            setWhereControl();
            bindingData();
            initSelectItem();
            return true;
        }

        void setWhereControl()
        {
            foreach(string zrCode in listZrCode)
            {
                // Codes are added after "全部", so combo index i stands for listZrCode[i - 1].
                cmbCheckClass.Items.Add(LorvoVel.Helper.GetCKName(zrCode, ApplicationData.FC1));
            }

            for(int i=0;i< listQuerySampleSet.Count;i++)
            {
                if (listQuerySampleSet[i].SetType==0)
                {
                    // Dictionary.Add throws if two SetType 0 settings share a ColumnName.
                    dicWhereQuerySampleSet.Add(listQuerySampleSet[i].ColumnName, listQuerySampleSet[i]);
                }
            }
            // One filter column shows only pair 1, two show pairs 1 and 2, and three or more show
            // all three pairs.
            cmbWhere1.Visible = dicWhereQuerySampleSet.Count > 0;
            cmbValue1.Visible= dicWhereQuerySampleSet.Count > 0;

            cmbWhere2.Visible=dicWhereQuerySampleSet.Count > 1;
            cmbValue2.Visible = dicWhereQuerySampleSet.Count > 1;

            cmbWhere3.Visible = dicWhereQuerySampleSet.Count > 2;
            cmbValue3.Visible = dicWhereQuerySampleSet.Count > 2;

            foreach (string key in dicWhereQuerySampleSet.Keys)
            {
                // Every pair offers the same column list; initSelectItem then gives each pair a
                // different default.
                cmbWhere1.Items.Add(dicWhereQuerySampleSet[key].ColumnName);
                cmbWhere2.Items.Add(dicWhereQuerySampleSet[key].ColumnName);
                cmbWhere3.Items.Add(dicWhereQuerySampleSet[key].ColumnName);
            }
        }

        void bindingData()
        {
            // Where strings are built before the code subset is chosen, so when one code is
            // selected only its own where string and select list are sent.
            List<string> wheres = getWheres();
            List<string> listZrCodeTemp = new List<string>();
            List<string> listWheres = new List<string>();
            List<string> listSelectColumns = new List<string>();
            if (cmbCheckClass.SelectedIndex>0)
            {
                listZrCodeTemp.Add(listZrCode[cmbCheckClass.SelectedIndex-1]);
                listWheres.Add(wheres[cmbCheckClass.SelectedIndex-1]);
                listSelectColumns.Add(listSelectColumn[cmbCheckClass.SelectedIndex - 1]);
            }
            else
            {
                listZrCodeTemp = listZrCode;
                listWheres = wheres;
                listSelectColumns = listSelectColumn;
            }
            // The query's fixed condition goes along with the per-code lists, and the returned
            // page info drives the pager from the first page.
            PageInfo pageInfo = bllQuerySample.GetSamples(modelQuerySample.QueryWhere, listZrCodeTemp, listWheres, listSelectColumns, ApplicationData.FC1);
            winFormPager1.Initial(pageInfo);
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
            // Hiding is applied here after a new search; the page-change handler does not call it.
            setColumnVisible();
        }

        void initSelectItem()
        {
            dtParameters = dgvData.DataSource as DataTable;
            // A pair is wired only when its where combo has more than index items. The handler is
            // attached before SelectedIndex is set, so the default selection at once fills the
            // value list with the distinct non-empty values of that column.
            Action<ComboBox, ComboBox, int> action = new Action<ComboBox, ComboBox, int>((cmbWhere, cmbValue, index) => {
                if (cmbWhere.Items.Count > index)
                {
                    cmbWhere.SelectedIndexChanged += (s, e) =>
                    {
                        // Field<string> reads the column as string, so filterable columns are
                        // expected to hold text.
                        var strs = dtParameters.AsEnumerable().Select(d => d.Field<string>(cmbWhere.Text)).Distinct().ToArray();
                        var items = strs.Where(i => !string.IsNullOrEmpty(i)).ToArray();
                        cmbValue.Text = "";
                        cmbValue.Items.Clear();
                        cmbValue.Items.AddRange(items);
                    };
                    cmbWhere.SelectedIndex = index;
                    // Picking a value from the list runs a search at once.
                    cmbValue.SelectedIndexChanged += (s, e) => btnSearch_Click(s, e);
                }
            });
            action(cmbWhere1, cmbValue1, 0);
            action(cmbWhere2, cmbValue2, 1);
            action(cmbWhere3, cmbValue3, 2);

            //(cmbWhere1,cmbValue1) (cmbWhere2,cmbValue2) 做联动 
            if (cmbWhere2.Items.Count > 0)
            {
                // With only one filter column, cmbWhere2 has items but no selection, so its Text
                // is empty and the guard below returns early.
                cmbValue1.SelectedIndexChanged += (s, e) =>
                {
                    if (string.IsNullOrEmpty(cmbWhere1.Text) || string.IsNullOrEmpty(cmbWhere2.Text)) return;
                    // Narrows pair 2's candidates to rows whose pair-1 column exactly equals the
                    // chosen value; this handler runs after the search handler attached earlier.
                    var strs = dtParameters.AsEnumerable().Where(d => d.Field<string>(cmbWhere1.Text) == cmbValue1.Text)
                    .Select(d => d.Field<string>(cmbWhere2.Text)).Distinct().ToArray();
                    var items = strs.Where(i => !string.IsNullOrEmpty(i)).ToArray();
                    cmbValue2.Items.Clear();
                    cmbValue2.Items.AddRange(items);
                };
            }
            //(cmbWhere1,cmbValue1) (cmbWhere2,cmbValue2)(cmbWhere3,cmbValue3) 做联动 
            if (cmbWhere3.Items.Count > 0)
            {
                // Same cascade one level down: pair 3's candidates must match both chosen values.
                cmbValue2.SelectedIndexChanged += (s, e) =>
                {
                    if (string.IsNullOrEmpty(cmbWhere1.Text) || string.IsNullOrEmpty(cmbWhere2.Text) || string.IsNullOrEmpty(cmbWhere3.Text)) return;
                    var strs = dtParameters.AsEnumerable()
                    .Where(d => d.Field<string>(cmbWhere1.Text) == cmbValue1.Text)
                    .Where(d => d.Field<string>(cmbWhere2.Text) == cmbValue2.Text)
                    .Select(d => d.Field<string>(cmbWhere3.Text)).Distinct().ToArray();
                    var items = strs.Where(i => !string.IsNullOrEmpty(i)).ToArray();
                    cmbValue3.Items.Clear();
                    cmbValue3.Items.AddRange(items);
                };
            }
        }

        List<string> getZrCodes(string ZrCode, int QueryNO)
        {
          // Reads only the loaded query record, so modelQuerySample must already be set.
          return  modelQuerySample.SelectZrCodes.Split(',').ToList();
        }

        List<string> getWheres()
        {
            List<string> listWheres = new List<string>();
            // Each pass builds the where string for code i, taking that code's field from a
            // comma-separated GetField.
            for (int i = 0; i < fieldCount; i++)
            {
                string queryWheres = " and ";
                if (cmbWhere1.Visible && !string.IsNullOrEmpty(cmbValue1.Text))
                {
                    // Single quotes are doubled so the typed value stays inside the SQL literal;
                    // the match is a substring LIKE.
                    queryWheres += string.Format(splitField(dicWhereQuerySampleSet[cmbWhere1.Text].GetField, i) + " like '%{0}%' and ", cmbValue1.Text.Replace("'", "''"));
                }
                if (cmbWhere2.Visible && !string.IsNullOrEmpty(cmbValue2.Text))
                {
                    queryWheres += string.Format(splitField(dicWhereQuerySampleSet[cmbWhere2.Text].GetField,i) + " like '%{0}%' and ", cmbValue2.Text.Replace("'", "''"));
                }
                if (cmbWhere3.Visible && !string.IsNullOrEmpty(cmbValue3.Text))
                {
                    queryWheres += string.Format(splitField(dicWhereQuerySampleSet[cmbWhere3.Text].GetField,i) + " like '%{0}%' and ", cmbValue3.Text.Replace("'", "''"));
                }
                if (chb委托.Checked)
                {
                    // Dates are written with ToShortDateString, so their text follows the current
                    // culture's short date format.
                    queryWheres += string.Format(" TrustDate >='{0}' and", dtp委托From.Value.ToShortDateString());
                    // One day is added so that samples commissioned on the end day still match.
                    // For example, a To date of 2020-03-05 gives TrustDate < '2020-03-06'.
                    queryWheres += string.Format(" TrustDate <'{0}' and", dtp委托Tooo.Value.AddDays(1).ToShortDateString());
                }
                // TrimEnd removes any trailing run of 'a', 'n', 'd' and spaces. For example " and
                // f like '%x%' and " becomes " and f like '%x%'", and with no conditions " and "
                // trims to an empty string.
                listWheres.Add(queryWheres.TrimEnd("and ".ToCharArray()));
            }
            return listWheres;
        }

        /// <summary>
        /// For example, GetField "t1.Name,t2.Name" gives "t2.Name" for index 1 and falls back to
        /// "t1.Name" for index 3. A field without commas is shared by all codes.
        /// </summary>
        string splitField(string GetField,int Index)
        {
            if(!GetField.Contains(","))
            {
                return GetField;
            }
            else
            {
                string[] splits = GetField.Split(',');
                if (Index < splits.Count())
                    return splits[Index];
                else
                    return splits[0];
            }
        }

        /// <summary>
        /// Builds "GetField as ColumnName" lists. With a single code there is one list, using each
        /// GetField unchanged.
        /// </summary>
        List<string> getSelectColumn()//增加查询项使用
        {
            List<string> list = new List<string>();
            if (!modelQuerySample.SelectZrCodes.Contains(","))
            {
                string selectField = "";
                foreach (T_CM_QuerySampleSet model in listQuerySampleSet)
                {
                    selectField += model.GetField + " as " + model.ColumnName + ",";
                }
                selectField = selectField.TrimEnd(',');
                list.Add(selectField);
            }
            else
            {
                //全字段
                if (fieldCount > 1)
                {
                    // Each code gets its own list. For example, with two codes GetField "a.x,b.x"
                    // aliased 名称 gives "a.x as 名称" for code 0 and "b.x as 名称" for code 1.
                    for (int i = 0; i < fieldCount; i++)
                    {
                        string selectField = "";
                        foreach (T_CM_QuerySampleSet model in listQuerySampleSet)
                        {
                            selectField += splitField(model.GetField,i) + " as " + model.ColumnName + ",";
                        }
                        selectField = selectField.TrimEnd(',');
                        list.Add(selectField);
                    }
                }
                else
                {
                    string selectField = "";
                    foreach (T_CM_QuerySampleSet model in listQuerySampleSet)
                    {
                        selectField += model.GetField + " as " + model.ColumnName + ",";
                    }
                    selectField = selectField.TrimEnd(',');
                    list.Add(selectField);
                }
            }
            return list;
        }

        private void setColumnVisible()
        {
            // Settings marked IsVisible false stay in the data but are hidden in the grid; their
            // column names must exist in the result.
            var vs = listQuerySampleSet.Where(n=>n.IsVisible==false).Select(n => n.ColumnName);
            if(vs!=null&&vs.Count()>0)
            {
                List<string> listVisible = vs.ToList();
                for (int i = 0; i < listVisible.Count; i++)
                {
                    dgvData.Columns[listVisible[i]].Visible = false;
                }
            }
            // The result must contain RowID and RowNumber columns; the name indexer returns null
            // for a missing column, and this line would then throw.
            dgvData.Columns["RowID"].Visible = false;
            dgvData.Columns["RowNumber"].Visible = false;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            dtp委托From.Enabled = chb委托.Checked;
            dtp委托Tooo.Enabled = chb委托.Checked;
        }

        public Tuple<bool, bool, Dictionary<string, string>> MyShowDialog()
        {
            // Default result when the dialog closes without a selection: the first item stays true
            // and there is no dictionary.
            selectSample = new Tuple<bool, bool, Dictionary<string, string>>(true, true, null);
            base.ShowDialog();
            return selectSample;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The grid allows single full-row selection, so at most one row is read.
            if (dgvData.SelectedRows.Count == 0)
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgInfo("请选择一行数据", "系统消息");
                return;
            }
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (T_CM_QuerySampleSet model in listQuerySampleSet)
            {
                // Settings without a ControlName are skipped, and for a repeated ControlName the
                // first setting wins.
                if (!string.IsNullOrEmpty(model.ControlName) && !dic.ContainsKey(model.ControlName))
                {
                    if (dgvData.Columns[model.ColumnName].ValueType == typeof(DateTime))
                    {
                        var value = BRARITOR.Base.CommonFunctions.StringTool.GetNullValueForEmpty(dgvData.SelectedRows[0].Cells[model.ColumnName].Value);
                        // Date columns are returned as yyyy-MM-dd, and empty dates stay empty.
                        dic.Add(model.ControlName, string.IsNullOrEmpty(value) ? "" : (Convert.ToDateTime(value).ToString("yyyy-MM-dd")));
                    }
                    else
                    {
                        dic.Add(model.ControlName, BRARITOR.Base.CommonFunctions.StringTool.GetNullValueForEmpty(dgvData.SelectedRows[0].Cells[model.ColumnName].Value));
                    }
                }
            }
            // The first item turns false only here, which tells the caller a row was chosen.
            selectSample = new Tuple<bool, bool, Dictionary<string, string>>(false, true, dic);
            Close();
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header; double-clicking it does not select anything.
            if (e.RowIndex == -1) return;
            btnSelect_Click(null, null);
        }
    }
}
