/*
 * Edits one department record in a form that either creates a new row (no model given) or updates
 * an existing one. The constructor fills the controls from the model and looks up the parent
 * department's name. The save button validates the input, copies the control values back into the
 * model, stamps it with ApplicationData.FC1 and hands it to ModelSave; the outcome is reported
 * through SetSaveResultEvent and a message. Parent and leader are filled in through picker dialogs
 * rather than typed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZrDbComponent;
using lorvoVo;
using ZrUserFormBase;
using ZrApplicationMap;
using ZrSystemManage.Helpers;
using BRARITOR.Base.CommonFunctions;
using ZrResources.Properties;
namespace ZrSystemManage
{
    /// <summary>
    /// 部门编辑窗体
    /// </summary>
    public partial class FormDeptmentEdit : FormEditBase
    {
        #region 私有变量

        /// <summary>
        /// 打开方式：新增、编辑
        /// </summary>
        FormEditBase.OperateType operateType;

        /// <summary>
        /// 部门管理对象
        /// </summary>
        BllDepartmentManage bllDepartmentManage;

        /// <summary>
        /// 数据对象
        /// </summary>
        T_SYS_Department model;
        /// <summary>
        /// Form控件绑定labl实体类
        /// </summary>
        lorvoVoHelper<T_SYS_Department> lorvoVoHelper;
        /// <summary>
        /// Provides the user picker used to fill the leader field.
        /// </summary>
        readonly User helper = new User();
        #endregion

        #region 公开事件成员

        /// <summary>
        /// 数据保存结果事件数据参数
        /// </summary>
        /// <param name="result">保存结果</param>
        public delegate void SetSaveResultHandler(bool result);

        /// <summary>
        /// 数据保存结果事件
        /// </summary>
        public event SetSaveResultHandler SetSaveResultEvent;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数：部门编辑
        /// </summary>
        /// <param name="model">实体数据：为null表示新增</param>
        public FormDeptmentEdit(T_SYS_Department model)
        {
            // Init must run before initParentInfo, because it creates bllDepartmentManage, which
            // getDeptName uses for the name lookup.
            InitializeComponent();
            lorvoVoHelper = new lorvoVoHelper<T_SYS_Department>();
            this.model = model;
            operateType = model == null ? OperateType.Add : OperateType.Edit;
            Init();
            initParentInfo();
            // A new department gets a fresh GUID in the hidden, read-only txbDeptCode; the
            // user-visible code is txbDisplayCode.
            if (operateType == OperateType.Add)
            {
                //更新最新编码
                this.txbDeptCode.Text = Guid.NewGuid().ToString();
            }
        }

        #endregion

        #region 接口成员
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            bllDepartmentManage = new BllDepartmentManage();
            // initModel calls getDeptName, so bllDepartmentManage has to be assigned before it.
            initModel();

            btnSelectParent.Image = ZrResources.Properties.Button.Search24;
            btnSelectLeader.Image = ZrResources.Properties.Button.Search24;
        }

        #endregion

        #region 私有成员
        /// <summary>
        /// 初始化界面数据
        /// </summary>
        private void initModel()
        {
            if (model == null) return;

            // groupBox1 is passed as well as the form because the four department-type check boxes
            // are its children, not the form's.
            var list = lorvoVoHelper.SetModel(model, new List<Control> { this,this.groupBox1 });
            //部门名称单独处理
            getDeptName();
        }
        /// <summary>
        /// 加载上级机构信息
        /// </summary>
        private void initParentInfo()
        {
            // In edit mode the parent code comes straight from the model, and the name is looked
            // up again from that code.
            if (operateType == OperateType.Add) return;

            this.txbParentCode.Text = model.ParentCode;
            getDeptName();
        }
        /// <summary>
        /// 获取父级部门名称
        /// </summary>
        private void getDeptName()
        {
            // An empty parent code means there is no parent, so the name box is cleared without a
            // lookup.
            if (string.IsNullOrEmpty(this.txbParentCode.Text))
            {
                this.txbParentName.Text = "";
                return;
            }
            // The lookup is scoped by ApplicationData.FC1, the same value written to model.FC on
            // save; a null result shows as an empty name.
            var name = bllDepartmentManage.GetNameByCode(this.txbParentCode.Text,ApplicationData.FC1);
            this.txbParentName.Text = name == null ? "" : name.ToString();
        }
        /// <summary>
        /// 保存数据之前检查
        /// </summary>
        /// <returns>检查结果</returns>
        private bool beforeSave()
        {
            if (string.IsNullOrEmpty(this.txbDisplayCode.Text))
            {
                MsgShow.MsgError("编码不能为空。");
                return false;
            }
            if (string.IsNullOrEmpty(this.txbDeptName.Text))
            {
                MsgShow.MsgError("部门名称不能为空。");
                return false;
            }
            // The existing RowID is passed so a record is not counted as a duplicate of itself; a
            // new record passes 0. Only this check trims the code, so a code of spaces passes the
            // empty check above.
            if (bllDepartmentManage.ExistsCode(this.txbDisplayCode.Text.Trim(), model == null ? 0 : model.RowID,ApplicationData.FC1))
            {
                MsgShow.MsgError("部门编码已存在，请重新输入。");
                return false;
            }
            if (string.IsNullOrEmpty(this.txbParentCode.Text))
            {
                // A missing parent is stored as "0"; it is written into the text box before
                // btnSave_Click reads the controls back into the model.
                this.txbParentCode.Text = "0";
            }
            return true;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void saveData()
        {
            // The model must already be non-null here because KeyValue reads model.RowID;
            // btnSave_Click guarantees this. For a new record the key is 0.
            ModelSaveInfo<T_SYS_Department> info = new ModelSaveInfo<T_SYS_Department>()
            {
                Table = "T_SYS_Department",
                NoReturnIDForAddOneRow = true,
                IsAdd = operateType == OperateType.Add,
                Model = model,
                KeyField = "RowID",
                KeyValue = model.RowID.ToString(),
                listField = new List<string>() { "RowID", "IsDel", "CreateDateTime" },
                listFieldNoContain = true
            };
            ModelSave<T_SYS_Department> zjq = new ModelSave<T_SYS_Department>();
            zjq.modelSaveInfo = info;
            // Item1 is the success flag and Item2 the message shown on failure.
            Tuple<bool, string> result = zjq.Save();

            //是否设置了保存
            if (SetSaveResultEvent != null)
            {
                // Subscribers get the result for failures as well as successes, before any message
                // is shown.
                SetSaveResultEvent(result.Item1);
            }

            //提示是否保存成功
            if (!result.Item1)
            {
                MsgShow.MsgError(result.Item2);
                return;
            }
            else
            {
                Helper.ShowOperateResult(true);
                this.Close();
            }
        }

        #endregion

        #region 界面事件

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!beforeSave())
                return;
            // Validation runs first, so a new model object is created only once the input has
            // passed every check.
            if (model == null) model = new T_SYS_Department();
            var list = lorvoVoHelper.GetModel(model, new List<Control>() { this, this.groupBox1 });
            // FC is set after the controls are read, so any value taken from them is replaced by
            // ApplicationData.FC1.
            model.FC = ApplicationData.FC1;
            saveData();
        }

        private void btnSelectParent_Click(object sender, EventArgs e)
        {
            //选择上级机构
            var dept = new Department().SelectDepartmentModel();
            // If the picked department has no code, the current parent is left as it is.
            if (string.IsNullOrEmpty (dept.DeptCode)) return;
            this.txbParentCode.Text = dept.DeptCode;
            this.txbParentName.Text = dept.DeptName;
        }
        #endregion

        private void ckbIsProduction_Click(object sender, EventArgs e)
        {

        }

        private void btnSelectLeader_Click(object sender, EventArgs e)
        {
            KeyValuePair<string, string>? selected_item = helper.GetUser();
            if (!selected_item.HasValue) return;
            KeyValuePair<string, string> selected_user = selected_item.Value;
            // The leader is stored as "key:value", e.g. key "001" and value "Name" give
            // "001:Name".
            this.txbLeader.Text = string.Format("{0}:{1}", selected_user.Key, selected_user.Value);
        }
    }
}
