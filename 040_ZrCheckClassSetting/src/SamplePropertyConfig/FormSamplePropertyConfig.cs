/*
 * Two bound grids edit a configuration that maps the local check items of one selected
 * comprehensive item onto platform samples and parameters. btnShowTree_Click picks the
 * comprehensive item into currentZrCodes. btnShowTreeUser_Click picks platform items into
 * currentUserCodes, and both derive secondCode and secondName, which then key every bll query and
 * the save. dtSample and dtCheckItem are the tables behind dgvSampleInfo and dgvCheckItem. The
 * add, copy and delete buttons first copy the grid values back into those tables by row index,
 * then insert or remove a row and rebind. btnSave_Click reads only the ticked rows, checks them,
 * saves, and then reloads both grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Linq;

using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using LorvoVel;
using ZrCommon.FJJGOperate;
using ZrLog4Net;
using ZrUserFormBase;
using Helper = LorvoVel.Helper;
using static BRARITOR.SystemExtendFunction.Extend;

namespace SamplePropertyConfig
{
    public partial class FormSamplePropertyConfig : FormListBase
    {
        private List<string> treeZrCodes;
        /// <summary>
        /// Holds the selected comprehensive item codes. Only element [0] is used, as the key passed
        /// to bll. It is filled by Helper.SelectedZRCodesShowSomeText and emptied by
        /// btnReset_Click.
        /// </summary>
        private List<string> currentZrCodes = new List<string>();
        /// <summary>
        /// The common parent code of the chosen platform items, with secondName as its display
        /// text. It is set by btnShowTreeUser_Click, QuerySecondCode or QueryCheckItemInfo, and is
        /// passed to every load, clear and save call.
        /// </summary>
        private string secondCode = "";
        private string secondName = "";
        /// <summary>
        /// Holds the platform item codes in use. It comes from the picker, from a stored
        /// comma-separated SelectCode, or from trimmed ThirdCode values. btnSave_Click joins it
        /// back with commas, and FormUploadTree limits its choices to it.
        /// </summary>
        private List<string> currentUserCodes = new List<string>();
        private BllSamplePropertyConfig bll = new BllSamplePropertyConfig();
        /// <summary>
        /// These tables are the DataSource of the two grids. The button handlers change them by
        /// grid row index and rebind, so row i of a grid must be row i of its table.
        /// </summary>
        private DataTable dtCheckItem = null;
        private DataTable dtSample = null;

        public FormSamplePropertyConfig()
        {
            // AutoGenerateColumns is off, so only the designer columns appear, each bound through
            // its DataPropertyName. The column indices the handlers test (3, 5, 6, 11–13) depend
            // on this fixed order.
            InitializeComponent();
            dgvSampleInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSampleInfo.AutoGenerateColumns = false;
            dgvCheckItem.AutoGenerateColumns = false;
            dgvCheckItem.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controltype.Items.Clear();
            Controltype.Items.Add("报告模板");
            Controltype.Items.Add("手工填写");
            // This makes the add-row button column visible and so overrides the designer setting.
            // btnShowTree_Click later shows or hides it again along with the other editing
            // columns.
            ColAdd.Visible = true;
            ColAdd.Width = 40;
            ColCopy.Width = 40;
            ColDel.Width = 40;
            SampleAdd.Width = 40;
            SampleDel.Width = 40;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnShowTreeUser_Click(object sender, EventArgs e)
        {
            // Platform items can only be chosen after a comprehensive item exists, because
            // currentZrCodes[0] is read below and by both query methods.
            if (string.IsNullOrEmpty(txbCheckClass.Text.Trim()))
            {
                MsgShow.MsgError("请先选择综合检测项目！", "系统消息");
                return;
            }
            var lstSelected = FJJGHelper
                    .GetInstance(ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName)
                    .GetSelectedItems(true);
            // An empty picker result leaves all state unchanged.
            if (lstSelected.NotHasItem())
            {
                return;
            }
            // The clear prompt appears only when the check item grid already shows rows.
            // bll.isCheck then tells whether secondCode already has a stored configuration for
            // this comprehensive item and FC1.
            if (dgvCheckItem != null && dgvCheckItem.Rows.Count > 0)
            {
                //判断当前平台检测项目是否已经存在配置信息，如果存在提示是否重选
                bool isCheck = bll.isCheck(secondCode, currentZrCodes[0], ApplicationData.FC1);
                if (isCheck)
                {
                    if (MsgShow.ShowComfirm(secondName + "已存在配置，继续操作将清空" + secondName + "配置"))
                    {
                        // Confirming deletes the stored configuration and resets the platform
                        // selection and both grids before the new picks are applied. Declining
                        // aborts the whole pick.
                        bll.ClearConfig(secondCode, currentZrCodes[0], ApplicationData.FC1);
                        currentUserCodes.Clear();
                        secondCode = "";
                        secondName = "";
                        dgvCheckItem.DataSource = null;
                        dgvSampleInfo.DataSource = null;

                    }
                    else
                    {
                        return;
                    }


                }
            }
            //选不跨类，先选根据当前选择判断，如果已存在一种配置，清空当前配置，重新选择
            Helper.SelectedZRCodesShowSomeText(lstSelected, currentUserCodes, txbCheckClass2);
            // A single picked code serves directly as the parent code, with the text box text as
            // its name. Several codes need QuerySecondCode to find one shared parent, which
            // rejects picks that span two categories.
            if (currentUserCodes.Count == 1)
            {
                secondCode = currentUserCodes[0];
                secondName = txbCheckClass2.Text;
            }
            else
            {
                if (!QuerySecondCode()) return;
            }
            // Samples are loaded before check items. QueryCheckItemInfo then rebuilds
            // currentUserCodes from the loaded rows, and that can replace the codes just picked.
            QuerySampleInfo();
            QueryCheckItemInfo();
        }

        private bool QuerySecondCode()
        {
            // bll.GetParentCode returns one row per parent for the given codes. One row means
            // every code shares parent bCode. With more rows, only the cCode of the first two rows
            // is compared: rows with cCode X and X give secondCode X, while X and Y are refused.
            DataTable dt = bll.GetParentCode(currentUserCodes);
            if (dt.Rows.Count == 1)
            {
                secondCode = dt.Rows[0]["bCode"].ToString();
                secondName = dt.Rows[0]["bName"].ToString();
                return true;
            }
            else
            {
                if (dt.Rows[0]["cCode"].ToString() == dt.Rows[1]["cCode"].ToString())
                {
                    secondCode = dt.Rows[0]["cCode"].ToString();
                    secondName = dt.Rows[0]["cName"].ToString();
                    return true;
                }
                else
                {
                    MsgShow.MsgError("不允许跨大类配置！", "系统消息");
                    // On refusal the platform text is cleared and false stops the caller before
                    // any grid reload. currentUserCodes keeps the refused codes until the next
                    // pick or reset.
                    txbCheckClass2.Text = "";
                    return false;
                }
            }


        }

        private void btnShowTree_Click(object sender, EventArgs e)
        {
            #region 弹出平台树选择

            // The dialog reports its choice through GetSelectEvent, and the lambda captures it
            // into d. d stays null if the event never fires.
            Dictionary<string, string> d = null;
            // The previous comprehensive code is remembered so that the reload below runs only
            // when the selection really changed.
            string currentZrCode = "";
            if(currentZrCodes.Count > 0)
            {
                currentZrCode = currentZrCodes[0];
            }
            // treeZrCodes and null are passed through as FormTreeForUser arguments.
            FormTreeForUser currentCheckClassSelect = new FormTreeForUser(false, treeZrCodes, null);
            currentCheckClassSelect.GetSelectEvent += (result) =>
            {
                d = result;
            };
            if (currentCheckClassSelect.ShowDialog() == DialogResult.OK)
            {
                if(d != null)
                {
                    // An empty choice leaves currentZrCodes and the text box as they were.
                    if(d.Count == 0)
                    {
                        return;
                    }
                    Helper.SelectedZRCodesShowSomeText(d, currentZrCodes, txbCheckClass);
                }
                
            }
            #endregion
            // A cancelled dialog, or choosing the same item again, leaves the grids and edits
            // untouched. This is the only guard against discarding unsaved rows here.
            if(currentZrCodes.Count == 0 || currentZrCodes[0] == currentZrCode)
            {
                return;
            }
            // bll.isUploadFile decides the editing mode. When true, the combo offers only "手工填写"
            // and the save, copy, add and delete controls are shown. When false, the combo also
            // offers "控件获取" and all editing controls are hidden, so nothing can be saved.
            if(bll.isUploadFile(ApplicationData.FC1, currentZrCodes[0]))
            {
                Controltype.Items.Clear();
                Controltype.Items.Add("手工填写");
                btnSave.Visible = true;
                ColAdd.Visible = true;
                ColDel.Visible = true;
                ColCopy.Visible = true;
                SampleAdd.Visible = true;
                SampleDel.Visible = true;
            }
            else
            {
                Controltype.Items.Clear();
                Controltype.Items.Add("控件获取");
                Controltype.Items.Add("手工填写");
                btnSave.Visible = false;
                ColAdd.Visible = false;
                ColDel.Visible = false;
                ColCopy.Visible = false;
                SampleAdd.Visible = false;
                SampleDel.Visible = false;
            }
            // The platform selection is reset so that QueryCheckItemInfo can take secondCode from
            // rows already stored for this comprehensive item.
            secondCode = "";
            txbCheckClass2.Text = secondName = "";
            currentUserCodes.Clear();
            QueryCheckItemInfo();
            // A non-empty secondCode means stored rows exist. QuerySecondCode then recomputes
            // secondCode and secondName from the currentUserCodes that QueryCheckItemInfo just
            // rebuilt, and the samples for that parent are loaded.
            if (!string.IsNullOrEmpty(secondCode))
            {
                QuerySecondCode();
                txbCheckClass2.Text = secondName;
                QuerySampleInfo();
            }
            else
            {
                // Without stored rows nothing is configured yet, so both grids are cleared,
                // including the check item rows just loaded.
                txbCheckClass2.Text = secondName = "";
                dgvSampleInfo.DataSource = null;
                dgvCheckItem.DataSource = null;
            }
        }

        private void QuerySampleInfo()
        {
            // Reads rows keyed by FC1, secondCode and the comprehensive code, and binds them. The
            // table is kept so the add and delete buttons can edit it directly.
            dtSample = bll.GetSampleInfo(ApplicationData.FC1, secondCode, currentZrCodes[0]);
            dgvSampleInfo.DataSource = dtSample;
        }

        private void QueryCheckItemInfo()
        {
            // The query returns rows for this comprehensive item and parent code. An empty
            // secondCode is passed through as is.
            dtCheckItem = bll.GetCheckItemInfo(ApplicationData.FC1, currentZrCodes[0], secondCode);
            // DataMember is set to the table name only while the grid is unbound. Binding follows
            // at the end, after secondCode and currentUserCodes have been derived from the table.
            if(dgvCheckItem.DataSource == null)
            {
                dgvCheckItem.DataMember = dtCheckItem.TableName;
            }
            if (string.IsNullOrEmpty(secondCode))
            {
                // When no parent code is known yet, the first row with a non-empty SecondCode
                // supplies it.
                DataRow[] drs = dtCheckItem.Select("SecondCode <>'' and SecondCode is not null");
                if(drs != null && drs.Length > 0)
                {
                    secondCode = drs[0]["SecondCode"].ToString();
                }
            }
            // A stored SelectCode holds the platform codes joined with commas, as btnSave_Click
            // writes them. For example, "A01,A02" becomes the list [A01, A02] and replaces
            // currentUserCodes.
            DataRow[] dr = dtCheckItem.Select("SelectCode <>'' and SelectCode is not null");
            if(dr != null && dr.Length > 0)
            {
                currentUserCodes.Clear();
                string[] zrCodes = dr[0]["SelectCode"].ToString().Split(',');
                foreach(string zrCode in zrCodes)
                {
                    currentUserCodes.Add(zrCode);
                }
            }
            else
            {
                // Without a SelectCode, platform codes are derived from each distinct ThirdCode by
                // dropping its last two characters. For example, ThirdCode values A0101 and A0102
                // both yield A01, which is added once. Codes of two characters or fewer are
                // skipped. Field<string> needs ThirdCode to be a string column.
                var lstDataRow = dtCheckItem.Select("ThirdCode <>'' and ThirdCode is not null").AsEnumerable();
                List<string> lst = lstDataRow.Select(d => d.Field<string>("ThirdCode")).Distinct().ToList();
                if(lst != null && lst.Count > 0)
                {
                    currentUserCodes.Clear();
                    foreach(string zrCode in lst)
                    {
                        if(zrCode.Length > 2)
                        {
                            string strZR = zrCode.Substring(0, zrCode.Length - 2);
                            if (!currentUserCodes.Contains(strZR)) currentUserCodes.Add(strZR);
                        }
                        
                    }
                }
            }
            dgvCheckItem.DataSource = dtCheckItem;
        }

        private void dgvCheckItem_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        private void dgvCheckItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1 and is ignored.
            if (e.RowIndex == -1)
                return;

            // Column 3 is SetSelect. The chosen platform parameter writes strCode two columns to
            // the right (ThirdCode, index 5) and strName one to the right (CheckName, index 4), so
            // these offsets depend on the designer order.
            if (e.ColumnIndex == 3)
            {
                if (string.IsNullOrEmpty(txbCheckClass2.Text.Trim()))
                {
                    MsgShow.MsgError("请先选择平台检测项目！", "系统消息");
                }
                else
                {
                    // The parameter picker is limited to currentUserCodes, which is why a platform
                    // item must be chosen first.
                    FormUploadTree formUpload = new FormUploadTree(currentUserCodes);
                    if (formUpload.ShowDialog() == DialogResult.OK)
                    {
                        dgvCheckItem.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = formUpload.strCode;

                        dgvCheckItem.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = formUpload.strName;
                    }
                }
            }
            else if (e.ColumnIndex == 11)
            {
                for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
                {
                    dtCheckItem.Rows[i]["chkItem"] = dgvCheckItem.Rows[i].Cells["chkCheckItem"].Value;
                    dtCheckItem.Rows[i]["CheckName"] = dgvCheckItem.Rows[i].Cells["CheckName"].Value;
                    dtCheckItem.Rows[i]["ThirdCode"] = dgvCheckItem.Rows[i].Cells["ThirdCode"].Value;
                    dtCheckItem.Rows[i]["UseFieldName"] = dgvCheckItem.Rows[i].Cells["UseFieldName"].Value;
                    dtCheckItem.Rows[i]["UseFieldResultName"] = dgvCheckItem.Rows[i].Cells["UseFieldResultName"].Value;
                    dtCheckItem.Rows[i]["Controltype"] = dgvCheckItem.Rows[i].Cells["Controltype"].Value;
                    dtCheckItem.Rows[i]["CheckItemFlow"] = dgvCheckItem.Rows[i].Cells["CheckItemFlow"].Value;
                    dtCheckItem.Rows[i]["UseDays"] = dgvCheckItem.Rows[i].Cells["UseDays"].Value;
                }

                // The copy repeats the clicked row's alias, parameter, type, flow and days, but
                // leaves UseFieldName and UseFieldResultName blank. This avoids a duplicate result
                // value, which the CellLeave check rejects.
                DataRow dataRow = dtCheckItem.NewRow();

                dataRow["chkItem"] = true;
                // This default is overwritten three lines below by the clicked row's Controltype,
                // so the copy keeps the source's type.
                dataRow["Controltype"] = "手工填写";
                dataRow["CheckItemAlias"] = dgvCheckItem.Rows[e.RowIndex].Cells["CheckItemAlias"].Value;
                dataRow["CheckName"] = dgvCheckItem.Rows[e.RowIndex].Cells["CheckName"].Value;
                dataRow["ThirdCode"] = dgvCheckItem.Rows[e.RowIndex].Cells["ThirdCode"].Value;
                dataRow["Controltype"] = dgvCheckItem.Rows[e.RowIndex].Cells["Controltype"].Value;
                dataRow["CheckItemFlow"] = dgvCheckItem.Rows[e.RowIndex].Cells["CheckItemFlow"].Value;
                dataRow["UseDays"] = dgvCheckItem.Rows[e.RowIndex].Cells["UseDays"].Value;
                dataRow["ColAdd"] = "新增";
                dataRow["ColCopy"] = "复制";
                dataRow["ColDel"] = "删除";
                dataRow["SetSelect"] = "选择";
                // The copy goes directly below its source. For example, clicking copy on row 2
                // places the new row at index 3. Rebinding the same table refreshes the grid.
                dtCheckItem.Rows.InsertAt(dataRow, e.RowIndex + 1);
                dgvCheckItem.DataSource = dtCheckItem;
            }
            else if (e.ColumnIndex == 12)
            {
                for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
                {
                    dtCheckItem.Rows[i]["chkItem"] = dgvCheckItem.Rows[i].Cells["chkCheckItem"].Value;
                    dtCheckItem.Rows[i]["CheckName"] = dgvCheckItem.Rows[i].Cells["CheckName"].Value;
                    dtCheckItem.Rows[i]["ThirdCode"] = dgvCheckItem.Rows[i].Cells["ThirdCode"].Value;
                    dtCheckItem.Rows[i]["UseFieldName"] = dgvCheckItem.Rows[i].Cells["UseFieldName"].Value;
                    dtCheckItem.Rows[i]["UseFieldResultName"] = dgvCheckItem.Rows[i].Cells["UseFieldResultName"].Value;
                    dtCheckItem.Rows[i]["Controltype"] = dgvCheckItem.Rows[i].Cells["Controltype"].Value;
                    dtCheckItem.Rows[i]["CheckItemFlow"] = dgvCheckItem.Rows[i].Cells["CheckItemFlow"].Value;
                    dtCheckItem.Rows[i]["UseDays"] = dgvCheckItem.Rows[i].Cells["UseDays"].Value;
                }

                DataRow dataRow = dtCheckItem.NewRow();
                dataRow["Controltype"] = "手工填写";
                dataRow["chkItem"] = true;
                dataRow["ColAdd"] = "新增";
                dataRow["ColCopy"] = "复制";
                dataRow["ColDel"] = "删除";
                dataRow["SetSelect"] = "选择";
                dtCheckItem.Rows.InsertAt(dataRow, e.RowIndex + 1);
                dgvCheckItem.DataSource = dtCheckItem;
            }
            else if (e.ColumnIndex == 13)
            {
                for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
                {
                    dtCheckItem.Rows[i]["chkItem"] = dgvCheckItem.Rows[i].Cells["chkCheckItem"].Value;
                    dtCheckItem.Rows[i]["CheckName"] = dgvCheckItem.Rows[i].Cells["CheckName"].Value;
                    dtCheckItem.Rows[i]["ThirdCode"] = dgvCheckItem.Rows[i].Cells["ThirdCode"].Value;
                    dtCheckItem.Rows[i]["UseFieldName"] = dgvCheckItem.Rows[i].Cells["UseFieldName"].Value;
                    dtCheckItem.Rows[i]["UseFieldResultName"] = dgvCheckItem.Rows[i].Cells["UseFieldResultName"].Value;
                    dtCheckItem.Rows[i]["Controltype"] = dgvCheckItem.Rows[i].Cells["Controltype"].Value;
                    dtCheckItem.Rows[i]["CheckItemFlow"] = dgvCheckItem.Rows[i].Cells["CheckItemFlow"].Value;
                    dtCheckItem.Rows[i]["UseDays"] = dgvCheckItem.Rows[i].Cells["UseDays"].Value;
                }
                dtCheckItem.Rows.RemoveAt(e.RowIndex);
                dgvCheckItem.DataSource = dtCheckItem;
            }
        }

        /// <summary>
        /// Attaching a handler, even an empty one, stops DataGridView from showing its default
        /// error dialog. A cell value the grid rejects, such as a Controltype text missing from the
        /// combo items, is then passed over without a prompt.
        /// </summary>
        private void dgvCheckItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears both selections, their text boxes and both grids. secondCode and secondName
            // are kept until the next pick replaces them.
            currentUserCodes.Clear();
            currentZrCodes.Clear();
            txbCheckClass.Text = "";
            txbCheckClass2.Text = "";
            dgvCheckItem.DataSource = null;
            dgvSampleInfo.DataSource = null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited, so a value typed but not yet left is included
            // in the save.
            dgvCheckItem.EndEdit();
            dgvSampleInfo.EndEdit();
            List<SampleInfo> listSampleInfo = new List<SampleInfo>();
            List<CheckItemInfo> listCheckItemInfo = new List<CheckItemInfo>();
            for (int i = 0; i < dgvSampleInfo.Rows.Count; i++)
            {
                // A sample row counts only when its chkSample value prints as "TRUE" in any letter
                // case, which a bool true ("True") does. One ticked row with an empty platform
                // sample name aborts the whole save.
                if (dgvSampleInfo.Rows[i].Cells[1] != null && dgvSampleInfo.Rows[i].Cells[1].ToString() != "" &&
                    dgvSampleInfo.Rows[i].Cells[1].Value.ToString().ToUpper() == "TRUE")
                {
                    SampleInfo sampleInfo = new SampleInfo();
                    string strSampleName = dgvSampleInfo.Rows[i].Cells[3].Value == null ? "" : dgvSampleInfo.Rows[i].Cells[3].Value.ToString();
                    string strDescription = dgvSampleInfo.Rows[i].Cells[2].Value == null ? "" : dgvSampleInfo.Rows[i].Cells[2].Value.ToString();
                    if (string.IsNullOrEmpty(strSampleName))
                    {
                        MsgShow.MsgError("平台样品名称不能为空！", "系统消息");
                        return;
                    }
                    sampleInfo.UseFieldText = strSampleName;
                    sampleInfo.Description = strDescription;
                    listSampleInfo.Add(sampleInfo);
                }
            }

            for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
            {
                // Check rows use the same tick test on chkCheckItem. Each ticked row needs a
                // result value and a platform parameter code. RowID2 carries the stored row id,
                // which is empty for rows added in the grid.
                if (dgvCheckItem.Rows[i].Cells[1] != null && dgvCheckItem.Rows[i].Cells[1].ToString() != "" && dgvCheckItem.Rows[i].Cells[1].Value.ToString().ToUpper() == "TRUE")
                {
                    CheckItemInfo checkItemInfo = new CheckItemInfo();
                    string strUseFieldName = dgvCheckItem.Rows[i].Cells["UseFieldName"].Value == null ? "" : dgvCheckItem.Rows[i].Cells["UseFieldName"].Value.ToString();
                    string strUseFieldResultName = dgvCheckItem.Rows[i].Cells["UseFieldResultName"].Value == null ? "" : dgvCheckItem.Rows[i].Cells["UseFieldResultName"].Value.ToString();
                    string strThirdCode = dgvCheckItem.Rows[i].Cells["ThirdCode"].Value == null ? "" : dgvCheckItem.Rows[i].Cells["ThirdCode"].Value.ToString();
                    string strRowID = dgvCheckItem.Rows[i].Cells["RowID2"].Value == null ? "" : dgvCheckItem.Rows[i].Cells["RowID2"].Value.ToString();
                    if (string.IsNullOrEmpty(strUseFieldName))
                    {
                        MsgShow.MsgError("结果值不能为空！", "系统消息");
                        return;
                    }
                    if (string.IsNullOrEmpty(strThirdCode))
                    {
                        MsgShow.MsgError("平台参数不能为空，请选择！", "系统消息");
                        return;
                    }
                    checkItemInfo.RowID = strRowID;
                    checkItemInfo.UseFieldName = strUseFieldName;
                    checkItemInfo.UseFieldResultName = strUseFieldResultName;
                    checkItemInfo.ThirdCode = strThirdCode;
                    checkItemInfo.UseDays = dgvCheckItem.Rows[i].Cells["UseDays"].Value == null ? "" : dgvCheckItem.Rows[i].Cells["UseDays"].Value.ToString();
                    checkItemInfo.Controltype = dgvCheckItem.Rows[i].Cells["Controltype"].Value == null ? "" : dgvCheckItem.Rows[i].Cells["Controltype"].Value.ToString();
                    checkItemInfo.CheckItemAlias = dgvCheckItem.Rows[i].Cells["CheckItemAlias"].Value.ToString();
                    listCheckItemInfo.Add(checkItemInfo);
                }
            }

            // The save runs only with at least one ticked sample and one ticked check item, and
            // each case has its own message.
            if (listSampleInfo.Count == 0)
            {
                MsgShow.MsgError("请选择待保存样品信息！", "系统消息");
            }
            else if (listCheckItemInfo.Count == 0)
            {
                MsgShow.MsgError("请选择待保存试验信息！", "系统消息");
            }
            else
            {
                // The platform codes are stored comma-joined, the same format QueryCheckItemInfo
                // splits from SelectCode. For example, [A01, A02] gives "A01,A02".
                string strjcxms = String.Join(",", currentUserCodes);
                // Writes trace lines with the inputs of the save call.
                File.WriteLine("SaveSamplePropertyConfig:调用保存方法");
                File.WriteLine("SaveSamplePropertyConfig:currentZrCodes[0]" + currentZrCodes[0]);
                File.WriteLine("SaveSamplePropertyConfig:listSampleInfo数量" + listSampleInfo.Count);
                File.WriteLine("SaveSamplePropertyConfig:listCheckItemInfo数量" + listCheckItemInfo.Count);
                string fc = ApplicationData.FC1;
                File.WriteLine("SaveSamplePropertyConfig:fc" + fc);
                string zrCode = currentZrCodes[0];
                bll.SaveSamplePropertyConfig(listSampleInfo, listCheckItemInfo, zrCode, secondCode, fc, secondName, strjcxms);
                // Both grids are reloaded from the stored data after saving, so unticked rows and
                // derived codes show their persisted state.
                QuerySampleInfo();
                QueryCheckItemInfo();
                MsgShow.MsgInfo("保存成功！", "系统消息");
            }

        }

        private void dgvCheckItem_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // This handler is attached to CellLeave. EndEdit commits the cell first, so the value
            // checked below is the one just typed.
            dgvCheckItem.EndEdit();
            // Column 6 is UseFieldName. Result values must be unique after trimming. For example,
            // leaving " 28d" on row 4 while row 2 holds "28d" clears row 4's cell and shows an
            // error. Blank values are never treated as duplicates.
            if(e.ColumnIndex == 6)
            {
               string useFiledName = dgvCheckItem.Rows[e.RowIndex].Cells["UseFieldName"].Value == null ? "" : dgvCheckItem.Rows[e.RowIndex].Cells["UseFieldName"].Value.ToString();
                for(int i = 0; i < dgvCheckItem.Rows.Count; i++)
                {
                    string useField = dgvCheckItem.Rows[i].Cells["UseFieldName"].Value == null ? "" : dgvCheckItem.Rows[i].Cells["UseFieldName"].Value.ToString();
                    if(i != e.RowIndex && useFiledName.Trim() == useField.Trim() && useFiledName.Trim() != "")
                    {
                        dgvCheckItem.Rows[e.RowIndex].Cells["UseFieldName"].Value = "";
                        MsgShow.MsgError("结果值不允许重复！", "系统消息");
                        break;
                    }
                }

            }
        }

        private void dgvCheckItem_Click(object sender, EventArgs e)
        {

        }

        private void dgvCheckItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //双击修改状态
            if (e.RowIndex < 0)
                return;
            // A double-click on any cell of a data row ticks its chkCheckItem cell, so the row is
            // included in the next save.
            dgvCheckItem.Rows[e.RowIndex].Cells[1].Value = true;
        }

        private void dgvSampleInfo_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // This commits the edit before checking. Column 2 (Description) and column 3
            // (SampleName) must each be unique after trimming. A duplicate clears the cell being
            // left and shows an error, and blanks are allowed.
            dgvSampleInfo.EndEdit();
            if (e.ColumnIndex == 2)
            {
                string description = dgvSampleInfo.Rows[e.RowIndex].Cells["Description"].Value == null ? "" : dgvSampleInfo.Rows[e.RowIndex].Cells["Description"].Value.ToString();
                for (int i = 0; i < dgvSampleInfo.Rows.Count; i++)
                {
                    string strDescription = dgvSampleInfo.Rows[i].Cells["Description"].Value == null ? "" : dgvSampleInfo.Rows[i].Cells["Description"].Value.ToString();
                    if (i != e.RowIndex && description.Trim() == strDescription.Trim() && description.Trim() != "")
                    {
                        dgvSampleInfo.Rows[e.RowIndex].Cells["Description"].Value = "";
                        MsgShow.MsgError("样品信息不允许重复！", "系统消息");
                        break;
                    }
                }

            }
            else if(e.ColumnIndex == 3)
            {
                string sampleName = dgvSampleInfo.Rows[e.RowIndex].Cells["SampleName"].Value == null ? "" : dgvSampleInfo.Rows[e.RowIndex].Cells["SampleName"].Value.ToString();
                for (int i = 0; i < dgvSampleInfo.Rows.Count; i++)
                {
                    string strSampleName = dgvSampleInfo.Rows[i].Cells["SampleName"].Value == null ? "" : dgvSampleInfo.Rows[i].Cells["SampleName"].Value.ToString();
                    if (i != e.RowIndex && sampleName.Trim() == strSampleName.Trim() && sampleName.Trim() != "")
                    {
                        dgvSampleInfo.Rows[e.RowIndex].Cells["SampleName"].Value = "";
                        MsgShow.MsgError("平台样品名称不允许重复！", "系统消息");
                        break;
                    }
                }
            }
        }

        private void dgvSampleInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 is SampleAdd and column 6 is SampleDel. Both first write the grid values
            // back into dtSample by row index, then insert a ticked blank row below the clicked
            // one or remove the clicked row, and rebind.
            if (e.RowIndex == -1)
                return;


            if (e.ColumnIndex == 5)
            {
                for (int i = 0; i < dgvSampleInfo.Rows.Count; i++)
                {
                    dtSample.Rows[i]["chkSample"] = dgvSampleInfo.Rows[i].Cells["chkSample"].Value;
                    dtSample.Rows[i]["Description"] = dgvSampleInfo.Rows[i].Cells["Description"].Value;
                    dtSample.Rows[i]["UseFieldName"] = dgvSampleInfo.Rows[i].Cells["SampleName"].Value;
                }

                DataRow dataRow = dtSample.NewRow();

                dataRow["chkSample"] = true;
                dataRow["SampleAdd"] = "新增";
                dataRow["SampleDel"] = "删除";
                dtSample.Rows.InsertAt(dataRow, e.RowIndex + 1);
                dgvSampleInfo.DataSource = dtSample;

            }
            else if (e.ColumnIndex == 6)
            {
                for (int i = 0; i < dgvSampleInfo.Rows.Count; i++)
                {
                    dtSample.Rows[i]["chkSample"] = dgvSampleInfo.Rows[i].Cells["chkSample"].Value;
                    dtSample.Rows[i]["Description"] = dgvSampleInfo.Rows[i].Cells["Description"].Value;
                    dtSample.Rows[i]["UseFieldName"] = dgvSampleInfo.Rows[i].Cells["SampleName"].Value;
                }

                dtSample.Rows.RemoveAt(e.RowIndex);
                dgvSampleInfo.DataSource = dtSample;
            }
            else if (dgvSampleInfo.Rows[e.RowIndex].Cells[1] != null && dgvSampleInfo.Rows[e.RowIndex].Cells[1].ToString() != "" &&
                    dgvSampleInfo.Rows[e.RowIndex].Cells[1].Value.ToString().ToUpper() == "TRUE")
            {
                // Clicking another cell of a ticked row with no platform sample name fills that
                // name from its Description. If another row already uses that name, the cell is
                // emptied again, so names stay unique.
                string strDescription = dgvSampleInfo.Rows[e.RowIndex].Cells["Description"].Value == null ?
                                       "" : dgvSampleInfo.Rows[e.RowIndex].Cells["Description"].Value.ToString();
                string strSampleName = dgvSampleInfo.Rows[e.RowIndex].Cells["SampleName"].Value == null ?
                                     "" : dgvSampleInfo.Rows[e.RowIndex].Cells["SampleName"].Value.ToString();
                if (string.IsNullOrEmpty(strSampleName)) 
                {
                    dgvSampleInfo.Rows[e.RowIndex].Cells["SampleName"].Value = strDescription;
                    for (int i = 0; i < dgvSampleInfo.Rows.Count; i++)
                    {
                        string strDes = dgvSampleInfo.Rows[i].Cells["SampleName"].Value == null ? "" :
                                            dgvSampleInfo.Rows[i].Cells["SampleName"].Value.ToString();
                        if (i != e.RowIndex && strDescription.Trim() == strDes.Trim() && strDescription.Trim() != "")
                        {
                            dgvSampleInfo.Rows[e.RowIndex].Cells["SampleName"].Value = "";
                            break;
                        }
                    }
                }
            }
        }

        private void dgvCheckItem_KeyUp(object sender, KeyEventArgs e)
        {
            // CompareTo equal to 0 means Control is the only modifier held. The current cell's
            // value is copied to the clipboard as text.
            if (e.Modifiers.CompareTo(Keys.Control) == 0 && e.KeyCode == Keys.C)
            {
                Clipboard.SetDataObject(dgvCheckItem.CurrentCell.Value.ToString());
            }

        }

        private void dgvSampleInfo_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+C handling mirrors the check item grid, copying the current sample cell's value
            // as text.
            if (e.Modifiers.CompareTo(Keys.Control) == 0 && e.KeyCode == Keys.C)
            {
                Clipboard.SetDataObject(dgvSampleInfo.CurrentCell.Value.ToString());
            }
        }

        private void dgvSampleInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
