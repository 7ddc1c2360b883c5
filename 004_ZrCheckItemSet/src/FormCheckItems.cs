/*
 * Edits the check items of one category, picked in the tree on the left and listed in the grid on
 * the right. A tree click stores the category's code and name in two fields, then reloads the grid
 * from the business layer. Add, edit, delete and reordering all use that stored category. Boolean
 * columns are shown as text labels by dataGridFormat and turned back into booleans by
 * dataGridViewToModelConvert whenever a grid row is mapped to a model. Excel import and export
 * move whole categories at once, and the exported file name carries the category code that import
 * later reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorvoVel;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCheckItemSet.BLL;
using ZrUserFormBase;

namespace ZrCheckItemSet
{
    public partial class FormCheckItems : FormListBase
    {
        /// <summary>
        /// Business-layer object used for every load, save, delete and import call on this form.
        /// </summary>
        private bllCheckItem bllCheckItem = new bllCheckItem();
        /// <summary>
        /// Code of the category last clicked in the tree. It stays empty until a category node is
        /// clicked, and btnAdd_Click does nothing while it is empty.
        /// </summary>
        private string currentZrCode = "";
        /// <summary>
        /// Display name of the current category, passed to the edit dialog together with
        /// currentZrCode.
        /// </summary>
        private string currentName = "";
        private ExcelImportExport excel = new ExcelImportExport();

        /// <summary>
        /// Registers dataGridFormat with the grid binding helper here, before any data is bound, so
        /// that every later bindingData call shows labels instead of raw booleans.
        /// </summary>
        public FormCheckItems()
        {
            InitializeComponent();
            lorvoVel1.Init();
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
            SetDataGridViewBinding(dgvCheckItem, dataGridFormat);
        }
        /// <summary>
        /// Hands the name and code to the tree's Locate, so callers can select a category in the
        /// tree from outside the form.
        /// </summary>
        public void SetLocation(string name, string zrcode) {
            lorvoVel1.Locate(name,zrcode);
        } 

        /// <summary>
        /// Tree clicks on nodes that are not categories are ignored, so the grid and the current
        /// code stay as they were.
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                currentName = checkClassOut.Name;
                bindingData();
            }
        }

        //绑定数据
        private void bindingData()
        {
            // Reloads all items of currentZrCode for ApplicationData.FC1 and rebinds them, which
            // drops any unsaved row reordering.
            DataTable dt = bllCheckItem.GetCheckItemByZrCode(currentZrCode, ApplicationData.FC1);
            DataGridViewBinding(dgvCheckItem, dt, true); 
        }

        /// <summary>
        /// Moves the selected row one place up only inside the grid. Nothing is stored until
        /// btnSaveOrder_Click runs.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgvCheckItem.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else if (dgvCheckItem.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvCheckItem.SelectedRows[0];
                // The first row (index 0) has no row above it, so it is left where it is.
                if (row.Index > 0)
                {
                    int selectIndex = row.Index;//记录当前行的索引
                    dgvCheckItem.Rows.Remove(row);//移除选择行
                    // For example, a row at index 3 is removed and then inserted at index 2; the
                    // row that was at index 2 moves down to index 3.
                    dgvCheckItem.Rows.Insert(selectIndex - 1, row);//将选择行插入到移动后的位置

                    // Selects the moved row again so that repeated clicks keep moving the same
                    // row.
                    row.Selected = true;
                }
            }

        }


        /// <summary>
        /// Mirror of btnUp_Click: swaps the selected row with the one below it, only inside the
        /// grid.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgvCheckItem.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else if (dgvCheckItem.SelectedRows.Count > 0)
            {
                //关键方法
                DataGridViewRow row = dgvCheckItem.SelectedRows[0];
                // The last row has no row below it, so it is left where it is.
                if (row.Index < dgvCheckItem.Rows.Count - 1)
                {
                    int selectIndex = row.Index;//记录当前行的索引
                    dgvCheckItem.Rows.Remove(row);//移除选择行
                    dgvCheckItem.Rows.Insert(selectIndex + 1, row);//将选择行插入到移动后的位置

                    row.Selected = true;
                }

            }
        }

        /// <summary>
        /// Stores the grid's current order by sending the hidden RowID of every row, from top to
        /// bottom; the list position of each ID is its new place.
        /// </summary>
        private void btnSaveOrder_Click(object sender, EventArgs e)
        {
            if (dgvCheckItem.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有数据可操作。", "系统消息");

            }
            else
            {
                //行ID集合
                List<int> rowIDS = new List<int>();
                for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
                {
                    rowIDS.Add(Convert.ToInt32(dgvCheckItem.Rows[i].Cells["RowID"].Value));
                }
                //保存
                if (bllCheckItem.SaveCheckItemOrder(rowIDS, ApplicationData.FC1))
                {
                    MsgTips.Show("操作成功.", 2,ContentAlignment.MiddleCenter, 300);
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }

        }

        //编辑
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (dgvCheckItem.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else
            {
                DTOAutoMapper<T_CK_CheckItem> dTOAutoMapper = new DTOAutoMapper<T_CK_CheckItem>();
                // dataGridViewToModelConvert turns the label texts in Status, IsDefault and IsAuto
                // back into booleans while the row is mapped to the model.
                T_CK_CheckItem checkItem = dTOAutoMapper.DataGridViewRow2Model(dgvCheckItem.SelectedRows[0], new DTOAutoMapper<T_CK_CheckItem>.DataGridFormatHander(dataGridViewToModelConvert));
                // Editing requires the hidden CheckItemGuid, so a row without one stops here with
                // an error message.
                if (checkItem.CheckItemGuid.IsBlank())
                {
                    MsgShow.MsgError("数据异常 CheckItemGuid 为空，请联系管理员。", "系统消息");
                    return;
                }
                FormCheckItemModify formCheckItemModify = new FormCheckItemModify();
                var retResult = formCheckItemModify.MyShowDialog(false, currentZrCode, checkItem, currentName);
                if (retResult.Item1)
                {
                    //更新最新值
                    dgvCheckItem.SelectedRows[0].Cells["CheckItemAlias"].Value = retResult.Item2.CheckItemAlias;
                    dgvCheckItem.SelectedRows[0].Cells["CheckItemName"].Value = retResult.Item2.CheckItemName;
                    // Uses the same labels as dataGridFormat, so a written-back row looks the same
                    // as one loaded from the database.
                    dgvCheckItem.SelectedRows[0].Cells["Status"].Value = retResult.Item2.Status ? "可用" : "禁用";
                    dgvCheckItem.SelectedRows[0].Cells["CheckItemFlow"].Value = retResult.Item2.CheckItemFlow;
                    dgvCheckItem.SelectedRows[0].Cells["CheckItemCode"].Value = retResult.Item2.CheckItemCode;
                    dgvCheckItem.SelectedRows[0].Cells["IsAuto"].Value = retResult.Item2.IsAuto ? "软件判定" : "人工判定";
                    dgvCheckItem.SelectedRows[0].Cells["MachineIDs"].Value = retResult.Item2.MachineIDs;
                    dgvCheckItem.SelectedRows[0].Cells["MachineIdsAlways"].Value = retResult.Item2.MachineIdsAlways;
                    dgvCheckItem.SelectedRows[0].Cells["IsSend"].Value = retResult.Item2.IsSend;
                }
            }


        }
        /// <summary>
        /// 新增
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currentZrCode)) return;
            FormCheckItemModify formCheckItemModify = new FormCheckItemModify();
            
            var retResult = formCheckItemModify.MyShowDialog(true, currentZrCode, new T_CK_CheckItem() { OrderNumber=this.dgvCheckItem.RowCount+1}, currentName);
            // Reloads the grid whatever the dialog returned.
            bindingData();
        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvCheckItem.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
            }
            else
            {
                DTOAutoMapper<T_CK_CheckItem> dTOAutoMapper = new DTOAutoMapper<T_CK_CheckItem>();
                T_CK_CheckItem checkItem = dTOAutoMapper.DataGridViewRow2Model(dgvCheckItem.SelectedRows[0], new DTOAutoMapper<T_CK_CheckItem>.DataGridFormatHander(dataGridViewToModelConvert));

                // Items marked as system default are refused with a message that points the user
                // to disabling them instead.
                if (checkItem.IsDefault)
                {
                    MsgShow.MsgInfo("系统默认检测参数不能删除，如果不需要请点击禁用！", "系统消息");
                }
                else if (MsgShow.ShowComfirmToDelete())
                {
                    checkItem.IsDel = true;
                    checkItem.ZrCode = currentZrCode;
                    if (bllCheckItem.DeleteCheckItem(checkItem))
                    {
                        bindingData();
                    }
                    else
                    {
                        MsgShow.ShowOperationFail();
                    }
                }

            }
        }
        /// <summary>
        /// Display formatter for the grid: Status, IsDefault and IsAuto become label text, DBNull
        /// becomes an empty string, and every other column passes through unchanged.
        /// </summary>
        private object dataGridFormat(string ColumnName, object Value)
        {
            if (ColumnName == "Status")
            {
                if (Value == DBNull.Value)
                {
                    return "";
                }
                else if (Convert.ToBoolean(Value))
                {
                    return "可用";
                }
                else
                {
                    return "禁用";
                }
            }
            else if (ColumnName == "IsDefault")
            {
                if (Value == DBNull.Value)
                {
                    return "";
                }
                else if (Convert.ToBoolean(Value))
                {
                    return "系统默认";
                }
                else
                {
                    return "用户自定义";
                }

            }
            else if (ColumnName == "IsAuto")
            {
                if (Value == DBNull.Value)
                {
                    return "";
                }
                else if (Convert.ToBoolean(Value))
                {
                    return "软件判定";
                }
                else
                {
                    return "人工判定";
                }
            }
            return Value;
        }


        /// <summary>
        /// Reverse of dataGridFormat. Any text other than the "true" label, including the empty
        /// string shown for DBNull, maps to false.
        /// </summary>
        private object dataGridViewToModelConvert(string ColumnName, object Value)
        {
            if (ColumnName == "Status")
            {
                return Value.ToString() == "可用" ? true : false;
            }
            else if (ColumnName == "IsDefault")
            {
                return Value.ToString() == "系统默认" ? true : false;
            }
            else if (ColumnName == "IsAuto")
            {
                return Value.ToString() == "软件判定" ? true : false;
            }
            return Value;
        }

        /// <summary>
        /// 批量导入配置文件
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        { 
            //选择文件
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "请选择配置文件，文件名需符合规范，包含 ZRCode";
            openFileDialog.Filter = "配置文件(*.xls)|*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Loading loading = new Loading(this.Handle);
                string[] file = openFileDialog.FileNames;

                //记录未成功部分
                string unsuccessful = "";

                //成功导入次数
                int successCount = 0;
                // 获取更新时间
                DateTime serDT = SQLObbeVik.GetServerDateTime();
                //循环指定文件
                foreach (string s in file)
                {
                    // The file name without extension must be non-blank text, '@', non-blank text,
                    // then the literal suffix. Because the first part is greedy, the capture is
                    // the text after the last '@'; for example, "Steel@ABC" followed by the suffix
                    // gives zrCode "ABC". This is the pattern that btnExport_Click writes.
                    string patternZRCode = @"^\S+@(\S+)检测参数$";//匹配zrCode
                    string name = Path.GetFileName(s);
                    if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(s), patternZRCode))
                    {
                        // Each failed file name is appended with "、" as separator and reported in
                        // the summary message.
                        unsuccessful += name + "、";
                        continue;
                    }
                    string zrCode = Regex.Match(Path.GetFileNameWithoutExtension(s), patternZRCode).Groups[1].Value;
                    List<T_CK_CheckItem> listCheckItem = new List<T_CK_CheckItem>();
                    try
                    {
                    // The sheet must have the same column headers as the grid, plus a "序号" order
                    // column and CheckItemGuid; a missing column throws and the file counts as
                    // failed.
                    DataTable dt = excel.ImportExcel(s);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        unsuccessful += name + "、";
                        continue;
                    }

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        T_CK_CheckItem checkItem = new T_CK_CheckItem();
                        checkItem.ZrCode = zrCode;
                        checkItem.CheckItemName = dt.Rows[i]["检测参数名称"].ObjectToString();
                        checkItem.CheckItemAlias = dt.Rows[i]["自定义名称"].ObjectToString();
                        checkItem.CheckItemCode = dt.Rows[i]["检测参数代码"].ObjectToString();
                        checkItem.CheckItemFlow = dt.Rows[i]["涉及的流程"].ObjectToString();
                        checkItem.OrderNumber = dt.Rows[i]["序号"].ObjectToInt();
                        checkItem.Status = dt.Rows[i]["状态"].ObjectToBool();
                        checkItem.IsAuto = dt.Rows[i]["判定方式"].ObjectToBool();
                        checkItem.IsSend = dt.Rows[i]["试验机下发参数"].ObjectToBool();
                        checkItem.IsDefault = dt.Rows[i]["是否默认"].ObjectToBool();
                        checkItem.CheckItemGuid= dt.Rows[i]["CheckItemGuid"].ObjectToString();
                        checkItem.FC = ApplicationData.FC1;
                        checkItem.IsDel = false;
                        checkItem.UpdateTime = serDT;
                        checkItem.FC = ApplicationData.FC1;
                        listCheckItem.Add(checkItem);
                    }
                    }
                    catch (Exception)
                    {
                        unsuccessful += name + "、";
                        continue;
                    }
                    // The business layer receives all items of the category in one call; only when
                    // it returns true does the file count as imported.
                    if (bllCheckItem.UpdateCheckItem(zrCode, listCheckItem))
                    {
                        successCount++;
                    }
                    else
                    {
                        unsuccessful += name + "、";
                        continue;
                    }
                }
                loading.HideLoading();
                // Every file either raises successCount or is added to unsuccessful. So the last
                // branch means no file was imported.
                if (successCount > 0 && string.IsNullOrEmpty(unsuccessful))
                {
                    MsgShow.MsgInfo($"成功导入{successCount}份配置信息","系统消息");
                }
                else if (successCount > 0 && !string.IsNullOrEmpty(unsuccessful))
                {
                    MsgShow.MsgInfo($"成功导入{successCount}条配置信息,其中文件{unsuccessful}未导入成功", "系统消息");
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }

        /// <summary>
        /// 批量导出配置文件
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            //选择配置项目
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();
            FormTreeForUser formTreeForUser = new LorvoVel.FormTreeForUser(true);
            // The tree dialog reports its selection through this event, a dictionary keyed by
            // category code whose values are category names.
            formTreeForUser.GetSelectEvent += (result =>
            {
                dicSelect = result;
            });
            if (formTreeForUser.ShowDialog() == DialogResult.OK)
            {
                if (dicSelect == null || dicSelect.Count == 0)
                {
                    return;
                }
                //保存路径
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Loading loading = new Loading(this.Handle);
                foreach (string key in dicSelect.Keys)
                {
                    // Categories that return no rows are skipped, so no file is written for them.
                    DataTable dt = bllCheckItem.GetCheckItemByZrCodeForName(key, ApplicationData.FC1);
                    //文件路径
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        //导出excel
                        excel.ExportDataTable(dt, Path.Combine(folderBrowserDialog.SelectedPath, dicSelect[key] + "@"+ key+ "检测参数.xls"));

                    }
                }
                loading.HideLoading();

                // Opens the chosen folder in Windows Explorer once all files are written.
                System.Diagnostics.Process.Start("explorer.exe", folderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Opens the third-party name settings as a non-modal MDI child of the main form, so this
        /// form stays usable while it is open.
        /// </summary>
        private void btnThirdPartyName_Click(object sender, EventArgs e)
        {

            //检测类型三方名称设置
            FormCheckItemsThirdPartyName formCheckItemsThirdPartyName = new FormCheckItemsThirdPartyName();
            formCheckItemsThirdPartyName.MdiParent = ApplicationData.FormMain;
            formCheckItemsThirdPartyName.Show();

        }
    }
}
