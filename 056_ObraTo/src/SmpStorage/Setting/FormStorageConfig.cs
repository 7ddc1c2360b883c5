/*
 * Lets a user pick a sample class in the tree, lists the columns of that class's first table in
 * the grid, and assigns columns to one of five storage domains with a display order. Selecting a
 * class binds the column list and then overlays saved settings. Saving turns the assigned rows
 * into entities, soft-deletes the old set and inserts the new one with a generated select-list
 * fragment. currentZrCode, dt and T_CK_StorageConfigList are shared between these steps, so the
 * refresh must run after binding, and clearing relies on the last load.
 */
using BRARITOR.Base.CommonFunctions;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using ZrUserFormBase;
using ObraTo.SmpStorage.Setting.Entity;
using ObraTo.SmpStorage.Setting.BLL;
using BRARITOR.Sample.Extend;
using ZrDbHelper;
using DataBaseRemark;
using ZrApplicationMap;

namespace ObraTo.SmpStorage.Setting
{
    public partial class FormStorageConfig : FormListBase
    {
        /// <summary>
        /// Set on each class click and read by refresh and clear. While it is empty, the clear
        /// button does nothing.
        /// </summary>
        private string currentZrCode="";//当前分类号
        private string currentName="";//当前分类名称
        /// <summary>
        /// First table name returned for the class; it is used only to read its columns.
        /// </summary>
        private string currentTable="";//当前表名称

        /// <summary>
        /// Filled by save() from the grid and replaced by DataGridRefresh with the stored rows.
        /// </summary>
        List<T_CK_StorageConfig> T_CK_StorageConfigList=null;//配置列表
        /// <summary>
        /// Scratch entity, reassigned for every assigned grid row in save().
        /// </summary>
        T_CK_StorageConfig T_CK_StorageConfig=null;//配置
        /// <summary>
        /// Rows last loaded for the current class. btnClear_Click refuses to clear when this is
        /// null or empty.
        /// </summary>
        DataTable dt = null;

        DataBaseRemark.BllDataBaseRemark DataBaseRemarkhelper = new DataBaseRemark.BllDataBaseRemark();
        Helper helper = new Helper();
        BLLStorageConfig bllStorageConfig = new BLLStorageConfig();

        /// <summary>
        /// Result of the last delete or insert. save() returns it and btnClear_Click reports it.
        /// </summary>
        bool isSave = false;

        public FormStorageConfig()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>重载初始化函数</summary>
        public override void Init()
        {
            base.Init();

            this.lorvoVel1.Init();
            // Class clicks drive every grid load; the handler is attached after the tree's own
            // Init.
            this.lorvoVel1.CKTreeClickEvent += new LorvoVel.CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);

            // Combo items are filled before any rows are bound, so that loaded 归属域 values match an
            // item.
            CtrlInitial();
        }

        /// <summary>
        /// 选择分类事件
        /// </summary>
        /// <param name="checkClassOut"></param>
        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            // Clicks that do not select a class are ignored, and the grid stays as it is.
            if (checkClassOut.IsCheckClass == false)
                return;

            currentZrCode = checkClassOut.ZrCode;
            currentName = checkClassOut.Name;

            // The "all" node, in any letter case, loads nothing.
            if (currentZrCode.ToLower() != "all")
            {
                List<string> list = Extend.TableNames(currentZrCode, ApplicationData.FC1);
                // When no table is found for the class, the previous grid stays in place.
                if (list == null || list.Count == 0)
                    return;
                currentTable = list[0];
                DataTable dtAllColumnname = DataBaseRemarkhelper.GetAllColumnsInfoPart(currentTable);
                //添加分类号列和分场列
                dtAllColumnname.Columns.Add("ZrCode", System.Type.GetType("System.String"));
                // The hidden ZrCode and FC grid columns take these values, which save() copies
                // into each entity.
                dtAllColumnname.Columns.Add("FC", System.Type.GetType("System.String"));

                for (int i = 0; i < dtAllColumnname.Rows.Count; i++)
                {
                    dtAllColumnname.Rows[i]["ZrCode"] = currentZrCode;
                    dtAllColumnname.Rows[i]["FC"] = ApplicationData.FC1;
                }

                // Binding comes first because DataGridRefresh writes saved values into the cells
                // of the rows just bound.
                helper.DataGridViewBinding(dgv, dtAllColumnname);
                DataGridRefresh();
            }
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void CtrlInitial()
        {
            //枚举加载
            (this.dgv.Columns["归属域"] as System.Windows.Forms.DataGridViewComboBoxColumn).Items.Clear();
            (this.dgv.Columns["归属域"] as System.Windows.Forms.DataGridViewComboBoxColumn).Items.Add("");

            // The list starts with an empty entry so a row can be left unassigned, and save()
            // skips such rows. Each enum member is added by name, so cells hold names such as
            // 规格型号, which save() compares against.
            foreach (StorageConfig.StorageConfigEnumItems item in Enum.GetValues(typeof(StorageConfig.StorageConfigEnumItems)))
            {
                (this.dgv.Columns["归属域"] as System.Windows.Forms.DataGridViewComboBoxColumn).Items.Add(item.ToString());
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // save() returns false when no row has a domain, so an empty assignment reports
            // failure.
            if (save() == true)
            {
                MsgShow.ShowOperationSuccess();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        /// <summary>
        /// 保存入库配置
        /// </summary>
        /// <returns></returns>
        private bool save()
        {
            // Reset here so that a run with no assigned rows returns false.
            isSave = false;
            T_CK_StorageConfigList = new List<T_CK_StorageConfig>();

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // serialNo is the TryParse target for both 字段序号 and 顺序. A property is set only
                // when parsing succeeds; otherwise it stays 0.
                int serialNo = 0;
                // Only rows with a chosen domain become entities.
                if (dgv.Rows[i].Cells["归属域"].Value != null && dgv.Rows[i].Cells["归属域"].Value.ToString() != "")
                {
                    T_CK_StorageConfig = new T_CK_StorageConfig();
                    // ZrCode and FC come from the hidden columns filled when the class was
                    // selected.
                    T_CK_StorageConfig.ZrCode = dgv.Rows[i].Cells["ZrCode"].Value.ToString();
                    //序号
                    if (dgv.Rows[i].Cells["字段序号"].Value != null && Int32.TryParse(dgv.Rows[i].Cells["字段序号"].Value.ToString(), out serialNo))
                        T_CK_StorageConfig.SerialNo = serialNo;

                    T_CK_StorageConfig.FieldName = dgv.Rows[i].Cells["字段名"].Value.ToString();

                    //名称
                    if (dgv.Rows[i].Cells["顺序"].Value != null && Int32.TryParse(dgv.Rows[i].Cells["顺序"].Value.ToString(), out serialNo))
                        T_CK_StorageConfig.DisplayOrderNo = serialNo;

                    T_CK_StorageConfig.AscriptionValue = dgv.Rows[i].Cells["归属域"].Value.ToString();
                    T_CK_StorageConfig.FC = dgv.Rows[i].Cells["FC"].Value.ToString();

                    T_CK_StorageConfigList.Add(T_CK_StorageConfig);
                }
            }

            if (T_CK_StorageConfigList.Count > 0)
            {
                T_CK_StorageConfigList.Sort(SortBy);        //配置可能会无序，所以在生成格式化sql语解之前需要先按分类、顺序和字段序号排序

                StringBuilder sb = new StringBuilder();     //格式化SQL
                string formatSampleSpecies = "";            //样品种类
                string formatSpecificationModel = ""; //规格型号
                string formatStrengthGrade = "";//强度等级
                string formatSum = "";//数量
                string formatOrderCompany="";//单位
                // The old set is soft-deleted before inserting, keyed by the first entry's ZrCode;
                // every row carries the same code because the class click filled the whole column.
                // This result is overwritten by the inserts below.
                isSave = bllStorageConfig.DelStorageConfig(T_CK_StorageConfigList[0].ZrCode,ApplicationData.FC1);
                foreach (T_CK_StorageConfig model in T_CK_StorageConfigList)
                {
                    // Each field name is appended with a trailing '+' in sorted order. For
                    // example, fields A (顺序 1) and B (顺序 2) both in 样品种类 give "A+B+". Values
                    // matching no member are skipped.
                    if (model.AscriptionValue == StorageConfig.StorageConfigEnumItems.样品种类.ToString())
                    {
                        formatSampleSpecies += string.Format("{0}+", model.FieldName);
                    }
                    else if (model.AscriptionValue == StorageConfig.StorageConfigEnumItems.规格型号.ToString())
                    {
                        formatSpecificationModel += string.Format("{0}+", model.FieldName);
                    }


                    else if (model.AscriptionValue == StorageConfig.StorageConfigEnumItems.强度等级.ToString())
                    {
                        formatStrengthGrade += string.Format("{0}+", model.FieldName);
                    }
                    else if (model.AscriptionValue == StorageConfig.StorageConfigEnumItems.数量.ToString())
                    {
                        formatSum += string.Format("{0}+", model.FieldName);
                    }
                    else if (model.AscriptionValue == StorageConfig.StorageConfigEnumItems.单位.ToString())
                    {
                        formatOrderCompany += string.Format("{0}+", model.FieldName);
                    }
                }
                // The trailing '+' is dropped and an alias added, so "A+B+" becomes "A+B as
                // SampleSpecies,". Domains are appended in this fixed order and the result keeps a
                // trailing comma, as in "A+B as SampleSpecies,C as OrderSum,".
                if (formatSampleSpecies.Length > 0)
                {
                    formatSampleSpecies = formatSampleSpecies.Remove(formatSampleSpecies.Length - 1, 1) + " as SampleSpecies,";
                    sb.Append(formatSampleSpecies);
                }
                if (formatSpecificationModel.Length > 0)
                {
                    formatSpecificationModel = formatSpecificationModel.Remove(formatSpecificationModel.Length - 1, 1) + " as SpecificationModel,";
                    sb.Append(formatSpecificationModel);
                }
                if (formatStrengthGrade.Length > 0)
                {
                    formatStrengthGrade = formatStrengthGrade.Remove(formatStrengthGrade.Length - 1, 1) + " as StrengthGrade,";
                    sb.Append(formatStrengthGrade);
                }
                if (formatSum.Length > 0)
                {
                    formatSum = formatSum.Remove(formatSum.Length - 1, 1) + " as OrderSum,";
                    sb.Append(formatSum);
                }
                if (formatOrderCompany.Length > 0)
                {
                    formatOrderCompany = formatOrderCompany.Remove(formatOrderCompany.Length - 1, 1) + " as OrderCompany,";
                    sb.Append(formatOrderCompany);
                }
                //入库记录格式化SQL
                foreach (T_CK_StorageConfig model in T_CK_StorageConfigList)
                {
                    // Every entity gets the same full fragment.
                    model.FormatStr = sb.ToString();

                    // isSave is overwritten on each insert, so the returned value reflects only
                    // the last AddStorageConfig call.
                    isSave = bllStorageConfig.AddStorageConfig(model);
                }

            }

            return isSave;
        }

        /// <summary>
        /// 排序
        /// </summary>
        private int SortBy(T_CK_StorageConfig s1,T_CK_StorageConfig s2)
        {
            // Orders by domain name, then DisplayOrderNo, then SerialNo. AscriptionValue is
            // non-empty here because save() keeps only rows with a domain. Ties on all three keys
            // return 1.
            if (s1.AscriptionValue.CompareTo(s2.AscriptionValue) != 0) return s1.AscriptionValue.CompareTo(s2.AscriptionValue);
            else if (s1.DisplayOrderNo.CompareTo(s2.DisplayOrderNo) != 0) return s1.DisplayOrderNo.CompareTo(s2.DisplayOrderNo);
            else if (s1.SerialNo.CompareTo(s2.SerialNo) != 0) return s1.SerialNo.CompareTo(s2.SerialNo);
            else return 1;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void DataGridRefresh()
        {
            // dt is replaced even when the result is empty, and btnClear_Click checks this value.
            this.dt = bllStorageConfig.GetStorageConfigInfo(currentZrCode, ApplicationData.FC1);
            // With no stored rows, the grid keeps its freshly bound, unassigned state.
            if (dt == null || dt.Rows.Count == 0)
                return;
            DTOAutoMapper<T_CK_StorageConfig> autoMapper = new DTOAutoMapper<T_CK_StorageConfig>();
            // Only FieldName, DisplayOrderNo and AscriptionValue of the mapped entities are used
            // below.
            T_CK_StorageConfigList = autoMapper.FillModel(dt);

            if (T_CK_StorageConfigList != null && T_CK_StorageConfigList.Count > 0)
            {
                //此处的实现，当一个字段配置了不同归属域时（虽然界面控制不让这么做），后面加载的归属域会将前面的归属域覆盖
                //遍历DataGridView中的每行，如果该行的字段名在列表中，则填充之。
                //不遍历列表，因为列表排了序的
                for (int j = 0; j < dgv.Rows.Count; j++)
                {
                    // Rows without a field name cannot match and are skipped.
                    if (dgv.Rows[j].Cells["字段名"].Value != null && dgv.Rows[j].Cells["字段名"].Value.ToString() != "")
                    {
                        for (int i = 0; i < T_CK_StorageConfigList.Count; i++)
                        {
                            if (dgv.Rows[j].Cells["字段名"].Value.ToString().Equals(T_CK_StorageConfigList[i].FieldName))
                            {
                                // Only 顺序 and 归属域 are restored, and 字段序号 keeps its bound value.
                                dgv.Rows[j].Cells["顺序"].Value = T_CK_StorageConfigList[i].DisplayOrderNo;
                                dgv.Rows[j].Cells["归属域"].Value = T_CK_StorageConfigList[i].AscriptionValue;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Nothing happens until a class is chosen and that class has stored settings.
            if (string.IsNullOrEmpty(currentZrCode))
                return;
            if (this.dt == null || this.dt.Rows.Count == 0)
                return;
            if (!MsgShow.MsgOK("确认清空设置吗？", "系统消息"))
                return;
            // Soft-deletes the stored set. The grid cells are then blanked whatever the result,
            // and the result is shown.
            isSave = bllStorageConfig.DelStorageConfig(currentZrCode, ApplicationData.FC1);
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Cells["顺序"].Value = "";
                dgv.Rows[i].Cells["归属域"].Value = "";
            }

            ZrUserFormBase.Helper.ShowOperateResult(isSave);
        }

        /// <summary>
        /// Opens the dictionary editor for the "样品管理入库单位" entry under code "ALL"; the grid is not
        /// reloaded afterwards.
        /// </summary>
        private void setCompany_Click(object sender, EventArgs e)
        {
            string zrCode = "ALL";
            Tuple<bool, string> tup = ZrCommon.ZrDictionaryFactory.CreateInstace().ShowFormToEidt(zrCode, "样品管理入库单位");
        }

    }
}
