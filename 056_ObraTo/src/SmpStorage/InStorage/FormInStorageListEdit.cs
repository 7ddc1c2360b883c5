/*
 * A modal editor for one sample in-storage order: a header plus a grid of detail rows.
 * MyShowDialog sets the operation type and loads the header into the controls and the stored
 * details into t_ck_SampleInOrderDetailList_add. It then prepares the combo boxes and the grid and
 * blocks on ShowDialog. While the dialog is open, the add and delete buttons move detail entries
 * between two lists, and DataGridRefresh rebuilds the grid from the add list after each change.
 * save() writes the detail rows and the in-storage flags, builds comma-joined summaries on the
 * header, and writes the main record last; isSave carries the combined result back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrCommon;
using ZrCommon.F11;
using ZrControl;

namespace ObraTo.SmpStorage.InStorage
{
    public partial class FormInStorageListEdit : Form
    {
        /// <summary>
        /// Set only by save(). MyShowDialog reads it after ShowDialog returns to choose between the
        /// success tuple and (false, null).
        /// </summary>
        private bool isSave = false;
        private string createUserCode = string.Empty;
        private string createUserName = string.Empty;
        /// <summary>
        /// In non-新增 modes this comes from the loaded model. In 新增 mode save() fills it from
        /// Get_New_InOrderID before any detail is written, because new details take it as their
        /// InOrdeFKID.
        /// </summary>
        private string inOrderID = string.Empty;    //主表唯一编号
        private Entity.T_CK_SampleInOrder t_ck_SampleInOrder = new Entity.T_CK_SampleInOrder();
        /// <summary>
        /// 明细数据源
        /// </summary>
        private System.Data.DataTable dt;
        /// <summary>
        /// 明细数据源（新增）
        /// </summary>
        private List<Entity.T_CK_SampleInOrderDetail> t_ck_SampleInOrderDetailList_add = new List<Entity.T_CK_SampleInOrderDetail>();
        /// <summary>
        /// Holds details removed by deldetail_Click. adddetail_Click drops any entry whose SampleID
        /// is shown in the grid again. In 修改 mode save() clears the in-storage flag of whatever
        /// remains here.
        /// </summary>
        private List<Entity.T_CK_SampleInOrderDetail> t_ck_SampleInOrderDetailList_delete = new List<Entity.T_CK_SampleInOrderDetail>();
        #region 类注册
        Helper help = new Helper();
        BLL.BLLInStorage bllInStorage = new BLL.BLLInStorage();
        #endregion
        /// <summary>
        /// Stays 查看 (read-only) until MyShowDialog assigns the caller's type.
        /// </summary>
        StorageOperationType OperationType = StorageOperationType.查看;

        public FormInStorageListEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 重载窗体Show方法，外部调用
        /// </summary>
        /// <param name="operationType">enum操作类型</param>
        /// <param name="model">入库单对象</param>
        /// <returns></returns>
        public Tuple<bool, Entity.T_CK_SampleInOrder> MyShowDialog(StorageOperationType operationType, Entity.T_CK_SampleInOrder model)
        {
            // The type must be set before CtrlInitial runs, since CtrlInitial reads it to decide
            // whether to lock the form.
            OperationType = operationType;
            if (OperationType == StorageOperationType.新增)
            {
                // Only a new order takes its creator from the current user. Edited orders keep the
                // creator loaded through ModelToCtrl, and CtrlToModel leaves those fields
                // untouched.
                createUserCode = ApplicationData.CurrentUserCode;
                this.txbCreateUserName.Text = createUserName = ApplicationData.CurrentUserName;
            }
            else
            {
                // The caller's object itself becomes the working record, so CtrlToModel and save()
                // write into it. In these modes the success tuple therefore returns that same
                // updated object.
                t_ck_SampleInOrder = model;   // 取得当前记录
                ModelToCtrl();
                if (model != null && !string.IsNullOrEmpty(model.InOrderID))
                {
                    inOrderID = model.InOrderID;
                    // Details are reloaded from the store by order ID and FC1. If no rows come
                    // back, the add list stays empty and the grid starts blank.
                    dt = bllInStorage.GetSampleInOrderDetail(inOrderID, ApplicationData.FC1);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        t_ck_SampleInOrderDetailList_add = new DTOAutoMapper<Entity.T_CK_SampleInOrderDetail>().FillModel(dt);
                    }
                }
            }
            // F11Initial fills the header combos, CtrlInitial loads the unit list into the grid
            // column, and DataGridRefresh binds the rows. ShowDialog then blocks until Save or
            // Cancel closes the form.
            F11Initial();
            CtrlInitial();
            DataGridRefresh();
            this.ShowDialog();
            if (isSave)
            {
                // Reached only when the last save() combined every store call as true; the model
                // argument is returned as passed.
                return new Tuple<bool, Entity.T_CK_SampleInOrder>(true, model);
            }
            else
            {
                return new Tuple<bool, Entity.T_CK_SampleInOrder>(false, null);
            }
        }
        /// <summary>
        /// 将控件上的属性值赋到对象属性
        /// </summary>
        private void CtrlToModel()
        {
            // Creator fields and the creation date are written only for a new order. FC and the
            // editable header fields are copied in every mode.
            if (OperationType == StorageOperationType.新增)
            {
                t_ck_SampleInOrder.CreateOrderTime = this.dtp制单日期.Value;
                t_ck_SampleInOrder.CreateUserCode = createUserCode;
                t_ck_SampleInOrder.CreateUserName = createUserName;
            }
            t_ck_SampleInOrder.FC = ApplicationData.FC1;
            t_ck_SampleInOrder.InStorageName = this.txbInStorageName.Text;
            t_ck_SampleInOrder.InType = this.txbInType.Text;
            t_ck_SampleInOrder.InOrderTime = this.dtp入库日期.Value;
            t_ck_SampleInOrder.StorageUserName = this.txbStorageUserName.Text;
            t_ck_SampleInOrder.Remark = this.txbRemark.Text;
        }
        /// <summary>
        /// 将对象属性值复制到控件上
        /// </summary>
        /// 
        private void ModelToCtrl()
        {
            // Runs before the combos receive their dictionary items, so the texts are assigned
            // first.
            this.textInOrderID.Text = t_ck_SampleInOrder.InOrderID;
            this.txbInStorageName.Text = t_ck_SampleInOrder.InStorageName;
            this.txbInType.Text = t_ck_SampleInOrder.InType;
            // Both dates must fall inside the DateTimePicker MinDate..MaxDate range, otherwise the
            // Value setter throws ArgumentOutOfRangeException.
            this.dtp入库日期.Value = t_ck_SampleInOrder.InOrderTime;
            this.txbCreateUserName.Text = t_ck_SampleInOrder.CreateUserName;
            this.txbStorageUserName.Text = t_ck_SampleInOrder.StorageUserName;
            this.dtp制单日期.Value = t_ck_SampleInOrder.CreateOrderTime;
            this.txbRemark.Text = t_ck_SampleInOrder.Remark;
        }
        private void CtrlInitial()
        {
            // A right click anywhere on the grid builds a one-item context menu at the pointer.
            // That item opens the dictionary editor for the unit list through setCompany_Click.
            this.dgv.MouseDown += (sender, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                List<MenuItem> items = new List<MenuItem>();
                {   
                    items.Add(new MenuItem("添加单位", new EventHandler(setCompany_Click)));
                }
                if (items.Count > 0)
                {
                    ContextMenu contextMenu = new ContextMenu();
                    foreach (MenuItem item in items) {
                        contextMenu.MenuItems.Add(item);
                    }
                    contextMenu.Show(this.dgv, new Point(e.X, e.Y));
                }

            };
            // View mode hides Save and makes both the header panel and the grid read-only. The
            // detail rows stay visible.
            if (OperationType == StorageOperationType.查看)
            {
                this.btnSave.Visible = false;
                new Helper().SetCtrlReadOnly(this.splitContainer1.Panel1);
                dgv.ReadOnly = true;
            }
            (dgv.Columns["OrderCompany"] as DataGridViewComboBoxColumn).Items.Clear();
            (dgv.Columns["OrderCompany"] as DataGridViewComboBoxColumn).Items.Add("");
            // The column was just reset to a single empty entry so blank unit cells remain valid
            // values; a combo cell whose value is missing from Items raises the grid's DataError.
            // The dictionary units for FC1 follow.
            string[] unit = HelperF11.GetItems("ALL", "样品管理入库单位", ApplicationData.FC1);
            foreach (string item in unit)
            {
                (dgv.Columns["OrderCompany"] as DataGridViewComboBoxColumn).Items.Add(item);
            }
           
        }
        /// <summary>
        /// Adds each row's current OrderCompany to the unit column's items so stored values outside
        /// the dictionary can still be shown. Only values longer than one character are added: "kg"
        /// is added, "m" is not.
        /// </summary>
        private void DataGridViewComboBoxColumnAdd(System.Data.DataTable dt) {
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Columns.Contains("OrderCompany") && dt.Rows[i]["OrderCompany"].ToString().Length > 1)
                    {  
                        (dgv.Columns["OrderCompany"] as DataGridViewComboBoxColumn).Items.Add(dt.Rows[i]["OrderCompany"]);
                    }
                }
            }
        }
        /// <summary>
        /// 初始化所有F11控件并绑定事件
        /// </summary>
        private void F11Initial()
        {
            // The third argument is true for all three combos. The F11 handlers below reload with
            // ZrEnumType == 2, which these controls are set to in the designer.
            help.getF11DataSource(txbInStorageName, "样品管理仓库名称", true, ApplicationData.FC1);
            help.getF11DataSource(txbInType, "样品管理入库类别", true, ApplicationData.FC1);
            help.getF11DataSource(txbStorageUserName, "样品管理仓管员", true, ApplicationData.FC1);

            // F11 on an editable combo opens the dictionary editor for its ZrField. A true Item1
            // reloads the combo's items, and a non-empty Item2 becomes the combo's text. Both can
            // apply in one press.
            txbInStorageName.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F11)
                {
                    ZrDynamicComboBox ctrl = s as ZrDynamicComboBox;
                    if (!ctrl.ZrIsReadOnly)
                    {
                        string typename = "ALL";
                        Tuple<bool, string> flag_result = ZrDictionaryFactory.CreateInstace().ShowFormToEidt(typename, ctrl.ZrField);
                        if (flag_result.Item1)
                        {
                            help.getF11DataSource(ctrl, ctrl.ZrField, ctrl.ZrEnumType == 2, ApplicationData.FC1);
                        }
                        if (!string.IsNullOrEmpty(flag_result.Item2))
                        {
                            ctrl.Text = flag_result.Item2;
                        }
                    }
                }
            };
            // Same F11 behaviour as the store-name combo, for the in-type field.
            txbInType.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F11)
                {
                    ZrDynamicComboBox ctrl = s as ZrDynamicComboBox;
                    if (!ctrl.ZrIsReadOnly)
                    {
                        string typename = "ALL";
                        Tuple<bool, string> flag_result = ZrDictionaryFactory.CreateInstace().ShowFormToEidt(typename, ctrl.ZrField);
                        if (flag_result.Item1)
                        {
                            help.getF11DataSource(ctrl, ctrl.ZrField, ctrl.ZrEnumType == 2, ApplicationData.FC1);
                        }
                        if (!string.IsNullOrEmpty(flag_result.Item2))
                        {
                            ctrl.Text = flag_result.Item2;
                        }
                    }
                }
            };
            // Same F11 behaviour again, for the storekeeper field.
            txbStorageUserName.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F11)
                {
                    ZrDynamicComboBox ctrl = s as ZrDynamicComboBox;
                    if (!ctrl.ZrIsReadOnly)
                    {
                        string typename = "ALL";
                        Tuple<bool, string> flag_result = ZrDictionaryFactory.CreateInstace().ShowFormToEidt(typename, ctrl.ZrField);
                        if (flag_result.Item1)
                        {
                            help.getF11DataSource(ctrl, ctrl.ZrField, ctrl.ZrEnumType == 2, ApplicationData.FC1);
                        }
                        if (!string.IsNullOrEmpty(flag_result.Item2))
                        {
                            ctrl.Text = flag_result.Item2;
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Opens the sample query with the current order ID and merges the picked details into the
        /// add list by SampleID. An entry that already exists has its fields overwritten, and a new
        /// one is appended. For example, with S1 listed and results S1,S2, S1 is updated and S2 is
        /// added.
        /// </summary>
        private void adddetail_Click(object sender, EventArgs e)
        {
            List<Entity.T_CK_SampleInOrderDetail> results = new Query.FormInStorageSmpQuery().MyShowDialog(this.textInOrderID.Text);
            if (results == null || results.Count < 1) return;
            for (int k = 0; k < results.Count; k++)
            {
                if (t_ck_SampleInOrderDetailList_add != null && t_ck_SampleInOrderDetailList_add.Count > 0)
                {
                    bool has = false;
                    for (int i = 0; i < t_ck_SampleInOrderDetailList_add.Count; i++)
                    {
                        if (t_ck_SampleInOrderDetailList_add[i].SampleID.ToString().Equals(results[k].SampleID.ToString()))
                        {
                            t_ck_SampleInOrderDetailList_add[i].InOrdeFKID = results[k].InOrdeFKID;
                            t_ck_SampleInOrderDetailList_add[i].ZrCodeName = results[k].ZrCodeName;
                            t_ck_SampleInOrderDetailList_add[i].SampleSpecies = results[k].SampleSpecies;
                            t_ck_SampleInOrderDetailList_add[i].SpecificationModel = results[k].SpecificationModel;
                            t_ck_SampleInOrderDetailList_add[i].StrengthGrade = results[k].StrengthGrade;
                            t_ck_SampleInOrderDetailList_add[i].OrderSum = results[k].OrderSum;
                            t_ck_SampleInOrderDetailList_add[i].OrderCompany = results[k].OrderCompany;
                            t_ck_SampleInOrderDetailList_add[i].Remark = results[k].Remark;
                            has = true;
                            break;
                        }
                    }
                    if (!has) {
                        t_ck_SampleInOrderDetailList_add.Add(results[k]);
                    }

                }
                else {
                    // An empty list simply adopts the whole result list, so the loop ends here.
                    t_ck_SampleInOrderDetailList_add = results; break;
                }
            }
            DataGridRefresh();
            // A sample shown in the grid again no longer counts as deleted. Removing it from the
            // delete list stops save() from clearing its flag afterwards.
            for (int i = 0; i < dgv.Rows.Count; i++) {
                if (t_ck_SampleInOrderDetailList_delete != null && t_ck_SampleInOrderDetailList_delete.Count > 0) {
                    for (int j = 0; j < t_ck_SampleInOrderDetailList_delete.Count; j++) {
                        if (t_ck_SampleInOrderDetailList_delete[j].SampleID.ToString().Equals(dgv.Rows[i].Cells["SampleID"].Value.ToString())) {
                            t_ck_SampleInOrderDetailList_delete.Remove(t_ck_SampleInOrderDetailList_delete[j]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Deletes only the current row. Every pass of the outer loop reads the current row's
        /// SampleID, so only the first pass can find a match.
        /// </summary>
        private void deldetail_Click(object sender, EventArgs e)
        {
            if (dgv == null || dgv.Rows.Count < 1) return;
            if (!MsgShow.ShowComfirmToDelete()) return;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                    string id = dgv.Rows[dgv.CurrentRow.Index].Cells["SampleID"].Value.ToString();
                    if (t_ck_SampleInOrderDetailList_add != null && t_ck_SampleInOrderDetailList_add.Count > 0)
                    {
                        for (int k = 0; k < t_ck_SampleInOrderDetailList_add.Count; k++)
                        {
                            if (t_ck_SampleInOrderDetailList_add[k].SampleID.ToString().Equals(id))
                            {
                              // The entry moves to the delete list before leaving the add list, so
                              // save() can still clear its in-storage flag.
                              t_ck_SampleInOrderDetailList_delete.Add(t_ck_SampleInOrderDetailList_add[k]);
                              t_ck_SampleInOrderDetailList_add.Remove(t_ck_SampleInOrderDetailList_add[k]);
                            }
                        }
                    }
               
            }
            this.DataGridRefresh();
        }
        /// <summary>
        /// The add list is the single source of grid rows: edits in cells reach it only through
        /// save(). Unit items are extended before binding so bound unit values are already among
        /// the column's items.
        /// </summary>
        private void DataGridRefresh() {
            dt = new DTOAutoMapper<Entity.T_CK_SampleInOrderDetail>().FillDataTable(t_ck_SampleInOrderDetailList_add);
            DataGridViewComboBoxColumnAdd(dt);
            help.DataGridViewBinding(dgv, dt);
           
        }
        /// <summary>
        /// The year comes from the server clock. The sequence is the highest numeric value of the
        /// last five characters among non-deleted IDs shaped as that year plus exactly five
        /// characters, each '_' in LIKE matching one character. A maximum of 41 gives the year
        /// followed by 00042; no match gives the year followed by 00001.
        /// </summary>
        private string Get_New_InOrderID()
        {
            string year = BRARITOR.Runtime.SQLObbeVik.GetServerDateTime().ToString(@"yyyy");
            string sql = "select max(cast(right(InOrderID,5) as int)) from T_CK_SampleInOrder where IsDel=0 and  InOrderID like '" + year + "_____'";
            object obj = BRARITOR.Runtime.SQLObbeVik.GetSingle(sql);
            if (obj == null || obj == System.DBNull.Value)
                return year + "00001";
            else
                return year + (1 + Convert.ToInt32(obj)).ToString().PadLeft(5, '0');
        }
        /// <summary>
        /// Opens the dictionary editor for 样品管理入库单位, the same list CtrlInitial loads into the unit
        /// column.
        /// </summary>
        private void setCompany_Click(object sender, EventArgs e) {
            string typename = "ALL";
            Tuple<bool, string> flag_result = ZrDictionaryFactory.CreateInstace().ShowFormToEidt(typename, "样品管理入库单位");
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                // Moving the current cell ends any cell edit in progress. The typed value then
                // reaches the bound row before save() reads the cells.
                this.dgv.CurrentCell = dgv.Rows[0].Cells["SampleID"];
            }
            save();
            // isSave is true only if every store call in save() succeeded, including the
            // main-table write.
            if (isSave)
            {
                MsgShow.ShowOperationSuccess();
                this.Close();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        /// <summary>
        /// Order matters here: the header is copied from the controls, and a new ID is assigned
        /// before detail rows need it. Old details and flags are cleared for an edit, then details
        /// are written and flagged, and the main record is written last.
        /// </summary>
        private void save() {
            CtrlToModel();
            // isSave starts true and each store result is ANDed in. A bool &= always evaluates its
            // right side, so later calls still run after a failure.
            isSave = true;
            if (OperationType == StorageOperationType.新增)
                inOrderID = t_ck_SampleInOrder.InOrderID = Get_New_InOrderID();
            else if (OperationType == StorageOperationType.修改) {
                //删除明细
                isSave &= bllInStorage.DelSampleInOrderDetail(inOrderID, ApplicationData.FC1) || string.IsNullOrEmpty(t_ck_SampleInOrder.SampleidItems);
                //清除明细Falg
                isSave &= bllInStorage.UpdateIsInStorageFlag(false, t_ck_SampleInOrderDetailList_add);
                // In 修改 mode the stored details are deleted first; a false result counts as
                // success when the saved SampleidItems was empty. Flags are then cleared for the
                // current rows and for any deleted rows.
                if (t_ck_SampleInOrderDetailList_delete != null && t_ck_SampleInOrderDetailList_delete.Count > 0)
                    isSave &= bllInStorage.UpdateIsInStorageFlag(false, t_ck_SampleInOrderDetailList_delete);
                // The summaries are emptied so they can be rebuilt from the current details below.
                t_ck_SampleInOrder.ZrCodeItems = "";
                t_ck_SampleInOrder.CheckItems = "";
                t_ck_SampleInOrder.SampleidItems = "";
            }
            //保存明细
            if (dgv.Rows.Count > 0 && t_ck_SampleInOrderDetailList_add.Count > 0)
            {
                // Copies each grid row's editable cells back into the add-list entry with the same
                // SampleID. After this the list carries the user's quantity, unit and remark.
                foreach (DataGridViewRow dr in dgv.Rows)
                {
                    foreach (Entity.T_CK_SampleInOrderDetail model in t_ck_SampleInOrderDetailList_add) {
                        if (model.SampleID ==dr.Cells["SampleID"].Value.ToString()) {
                            // Only new orders set the foreign key, and only when it is empty.
                            // Details of an edited order keep the ID they were loaded with.
                            if (string.IsNullOrEmpty(model.InOrdeFKID) && OperationType == StorageOperationType.新增)
                                model.InOrdeFKID = inOrderID;
                            model.OrderSum = dr.Cells["OrderSum"].Value.ToString(); model.OrderCompany = dr.Cells["OrderCompany"].Value.ToString(); model.Remark = dr.Cells["Remark"].Value.ToString();
                            model.SampleSpecies = dr.Cells["SampleSpecies"].Value.ToString();
                            model.SpecificationModel = dr.Cells["SpecificationModel"].Value.ToString();
                            model.StrengthGrade = dr.Cells["StrengthGrade"].Value.ToString();
                        }
                    }
                    
                }
                // For each detail the row is inserted and the whole add list is flagged as in
                // storage. Its code, item name and sample ID are then appended to the header
                // summaries, each followed by a comma.
                foreach (Entity.T_CK_SampleInOrderDetail fr in t_ck_SampleInOrderDetailList_add) {
                    if (t_ck_SampleInOrderDetailList_delete != null && t_ck_SampleInOrderDetailList_delete.Count > 0 && OperationType == StorageOperationType.修改)
                    isSave &= bllInStorage.UpdateIsInStorageFlag(false, t_ck_SampleInOrderDetailList_delete);
                    //增加明细
                    isSave &= bllInStorage.AddSampleInOrderDetail(fr);
                    //标记明细FLAG
                    isSave &= bllInStorage.UpdateIsInStorageFlag(true, t_ck_SampleInOrderDetailList_add);
                    t_ck_SampleInOrder.ZrCodeItems += fr.ZrCode + ",";
                    t_ck_SampleInOrder.CheckItems += fr.ZrCodeName + ",";
                    t_ck_SampleInOrder.SampleidItems += fr.SampleID + ",";
                }
            }
            // The trailing comma is trimmed, the text is split, duplicates are removed and the
            // parts are rejoined. For example, "A,A,B," becomes "A,B", and an empty string stays
            // empty.
            t_ck_SampleInOrder.ZrCodeItems = String.Join(",",t_ck_SampleInOrder.ZrCodeItems.TrimEnd(new char[] { ',' }).Split(new char[] { ',' }).Distinct());
            t_ck_SampleInOrder.CheckItems = String.Join(",",t_ck_SampleInOrder.CheckItems.TrimEnd(new char[] { ',' }).Split(new char[] { ',' }).Distinct());
            t_ck_SampleInOrder.SampleidItems = String.Join(",", t_ck_SampleInOrder.SampleidItems.TrimEnd(new char[] { ',' }).Split(new char[] { ',' }).Distinct());
            //保存主表
            if (OperationType == StorageOperationType.新增)
                isSave &= bllInStorage.AddSampleInOrder(t_ck_SampleInOrder);
            else if (OperationType == StorageOperationType.修改)
                isSave &= bllInStorage.UpdateSampleInOrder(t_ck_SampleInOrder);
           
        }

        /// <summary>
        /// Closes without saving. isSave keeps the value the last save() left, which is false
        /// unless a save succeeded, and a successful save closes the form itself.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
