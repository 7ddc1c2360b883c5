/*
 * Lists the recorded curves of one sample, opens a chart of the chosen one and, behind a
 * configured password, deletes curves. InitialList and InitialOneCurve load rows through
 * BllLineData. Viewing reads the selected grid row into the shared modelT_LineData field, turns
 * its three space-separated data strings into points 0.1 s apart, and hands a CurveInfo to
 * FormCurve. Deleting asks for the password once per form instance, then uses DelSerialNo and
 * T_TempData to pick which DeleteLineData overload runs, and reloads the list when the delete
 * succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrSystemSet;
using System.Linq;
using System.Collections.Generic;

namespace ZrCurve
{
    public partial class FormCurveList : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// Read once from configuration; when it is blank the grid gets no context menu and delete
        /// returns at once, so the delete items cannot be reached.
        /// </summary>
        private readonly string specialPassword;
        /// <summary>
        /// Set after the first correct password and never reset, so later deletes in the same form
        /// skip the prompt.
        /// </summary>
        private bool isAuth = false;
        private string _sampleID, _zrCode;
        private CurveTypeEnum _curveType;
        /// <summary>
        /// Shared with getCurveInfo, which reads its SampleID for the line title, so callers assign
        /// this field before calling showCurveForm.
        /// </summary>
        private T_LineData modelT_LineData = new T_LineData();
        private BllLineData bllLineData = new BllLineData();
        private BllTempData bllTempData = new BllTempData();
        public FormCurveList(string sampleID, CurveTypeEnum curveType, string zrCode)
        {
            InitializeComponent();
            _sampleID = sampleID;
            _curveType = curveType;
            _zrCode = zrCode;
            SetDataGridViewBinding(dgvData, null);
            specialPassword = GetValue.Get(ConfigKey.试验采集数据特殊操作密码, null, null, ApplicationData.FC1);
            if(specialPassword.IsBlank())
                dgvData.ContextMenuStrip = null;
            else
                dgvData.ContextMenuStrip = contextMenuStrip1;
        }

        private void btnView_Click(object sender, EventArgs e)
        {

            #region 查看

            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgInfo("没有可查看的数据。", "系统消息");
                return;
            }
            // Stops when nothing is selected or when more than one real row is selected; the grid
            // is set to single selection.
            if (dgvData.SelectedRows.Count == 0 || (dgvData.SelectedRows.Count > 1 && dgvData.SelectedRows[0].Index != -1))
            {
                MsgShow.MsgInfo("请选择要查看的数据。", "系统消息");
                return;
            }

            else 
            {
                modelT_LineData = new T_LineData();
                modelT_LineData.SampleID = dgvData.SelectedRows[0].Cells["SampleID"].Value.ObjectToString();
                modelT_LineData.SerialNo = dgvData.SelectedRows[0].Cells["SerialNo"].Value.ObjectToInt();
                modelT_LineData.Data1 = dgvData.SelectedRows[0].Cells["Data1"].Value.ObjectToString();
                modelT_LineData.Data2 = dgvData.SelectedRows[0].Cells["Data2"].Value.ObjectToString();
                modelT_LineData.Data3 = dgvData.SelectedRows[0].Cells["Data3"].Value.ObjectToString();
                // 曲线单位为N holds comma separated SampleID patterns where '%' matches anything; a
                // match shows the curve in N instead of the set type.
                List<string> jbsxVal = GetValue.Get( ConfigKey.曲线单位为N, null, null, ApplicationData.FC1).Split(',').ToList<string>();
                foreach (var item in jbsxVal)
                {
                    if (item=="")continue;
                    // Each pattern is anchored and its % becomes [\s\S]*, so "GJ%" matches "GJ-01"
                    // but not "XGJ"; every other character keeps its regex meaning.
                    if (System.Text.RegularExpressions.Regex.IsMatch(modelT_LineData.SampleID, "^" + item.Replace("%", "[\\s\\S]*") + "$"))
                    {
                        // The new type is stored in the field and not reset, so every later curve
                        // opened from this form also shows in N.
                        _curveType = CurveTypeEnum.荷载与时间N;//如果是N曲线则转换为N的
                        break;
                    }
                }
                showCurveForm(modelT_LineData, false, _zrCode);
            }

            #endregion

        }

        private string showCurveForm(T_LineData modelT_LineData, bool isSetBend, string ZrCode)
        {
            FormCurve formCurve = new FormCurve();
            //数据加载

            string strA = (modelT_LineData.Data1 + " " + modelT_LineData.Data2 + " " + modelT_LineData.Data3).TrimEnd();

            double maxValue = 0; //最大值
            double x = 0;//X轴初值
            double y = 0;//Y轴初值
            // Readings are taken as 0.1 s apart, so "1.5 3.2" and "2.0" become the points (0,1.5),
            // (0.1,3.2) and (0.2,2.0), with a maximum of 3.2.
            double xStep = 0.1;//间隔，这里是采集时间间隔（0.1s）

            PointPairList pointDatas = new PointPairList();

            var strArrValue = strA.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);//获取各个数值
            foreach (var p in strArrValue)
            {
                y = p.Trim().ToDouble();
                if (maxValue < y)
                    maxValue = y;
                pointDatas.Add(x, y);
                x += xStep;

            }
            // The caption is built from the current _curveType. For the ZE02001 code only, it is
            // then extended with bend and Rp0.2 values read through BllTempData.
            var curveInfo = getCurveInfo(modelT_LineData.SampleID, maxValue.ToString());
            //滞拉时增加弯曲和Rp02数据
            curveInfo.MaxValueString = addBendDestoryValueAndRp02Str(_zrCode, curveInfo.MaxValueString, modelT_LineData.SampleID, ApplicationData.FC1,modelT_LineData.SerialNo.ToString());
            curveInfo.PointDatas = pointDatas;
            formCurve.ShowFormCurve(curveInfo,isSetBend);
            // Already top level; setting it again shows the form under Mono before ShowDialog.
            if (!formCurve.TopLevel) formCurve.TopLevel = true;
            // Returns whatever MyShowDialog returns; InitialOneCurve passes that value back to its
            // caller, and btnView_Click discards it.
            var r = formCurve.MyShowDialog();
            return r;
        }

        /// <summary>
        /// 获取曲线信息
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        private CurveInfo getCurveInfo(string sampleID, string maxSize)
        {
            // The title comes from the field modelT_LineData rather than the sampleID argument. A
            // curve type not named in the switch keeps the constructor defaults of time and kN and
            // leaves MaxValueString null.
            CurveInfo model = new CurveInfo();
            model.LineColor = Color.DarkGreen;
            model.LineTitle = "检验编号为：" + modelT_LineData.SampleID;
            switch (_curveType)
            {
                case CurveTypeEnum.变形与时间:
                    model.XTitle = "时间(s)";
                    model.YTitle = "变形(mm)";
                    model.MaxValueString = "变形与时间     最大值:" + maxSize + "mm";
                    break;
                case CurveTypeEnum.荷载与时间KN:
                case CurveTypeEnum.荷载与时间KN可设屈服:
                    model.XTitle = "时间(s)";
                    model.YTitle = "负荷(kN)";
                    model.MaxValueString = "负荷与时间     最大值:" + maxSize + "kN";
                    break;
                case CurveTypeEnum.荷载与时间N:
                    model.XTitle = "时间(s)";
                    model.YTitle = "负荷(N)";
                    model.MaxValueString = "负荷与时间     最大值:" + maxSize + "N";
                    break;
                case CurveTypeEnum.位移与时间:
                    model.XTitle = "时间(s)";
                    model.YTitle = "位移(mm)";
                    model.MaxValueString = "位移与时间     最大值:" + maxSize + "mm";
                    break;
                case CurveTypeEnum.扭矩与时间Nm:
                    model.XTitle = "时间(s)";
                    model.YTitle = "扭矩(Nm)";
                    model.MaxValueString = "转速与扭矩     最大值:" + maxSize + "Nm";
                    break;
            }
            return model;
        }

        /// <summary>
        /// 增加弯曲和屈服信息，根据报表滞拉项目的临时数据表后面的选项判断
        /// </summary>
        /// <param name="zrCode"></param>
        /// <returns></returns>
        private string addBendDestoryValueAndRp02Str(string zrCode,string str,string sampleid,string fc,string serialNo)
        {
            // Only zrCode ZE02001 gets the extra values; when neither table has a row, the text
            // reads "屈服:kN    Rp0.2:kN".
            if (zrCode == "ZE02001")
            {
                Tuple<string, string> tuple = bllTempData.GetTempData_BendDestoryValueAndRp02(sampleid,fc,serialNo);
                return str + "    屈服:" + tuple.Item1 + "kN    Rp0.2:" + tuple.Item2 + "kN";
            }
            return str;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public bool InitialList()
        {
            // An empty serial filter loads every serial for the sample; with no rows the grid is
            // cleared and false is returned, so the caller can tell nothing was found.
            DataTable dt = bllLineData.GetLineData(_sampleID, ApplicationData.FC1, "");
            if (dt != null && dt.Rows.Count > 0)
            {
                DataGridViewBinding(dgvData, dt, true);
                return true;
            }
            else
            {
                if (dgvData.Rows.Count > 0) dgvData.Rows.Clear();
            }
            return false;
        }

        /// <summary>
        /// 初始化一个曲线信息
        /// </summary>
        /// <param name="serialNo"></param>
        public string InitialOneCurve(string serialNo)
        {
            // Only the first matching row is charted; isSetBend is true only for 荷载与时间KN可设屈服, and
            // an empty string comes back when no row matches.
            DataTable dt = bllLineData.GetLineData(_sampleID, ApplicationData.FC1, serialNo);
            if (dt != null && dt.Rows.Count > 0)
            {
                modelT_LineData = new DTOAutoMapper<T_LineData>().FillModel(dt.Rows[0]);
                return showCurveForm(modelT_LineData, _curveType==CurveTypeEnum.荷载与时间KN可设屈服, _zrCode);
            }
            else
            {
                return "";
            }
        }

        #region 删除

        /// <summary>
        /// 删除该试验采集数据
        /// </summary>
        private void 删除该试验采集数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }
            delete(true);
        }


        /// <summary>
        /// 删除全部数据
        /// </summary>

        private void 删除全部试验采集数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }
            // delete reads SelectedRows[0] for the sample ID, so with no selection the first row
            // is selected to supply it.
            if (dgvData.SelectedRows.Count == 0) dgvData.Rows[0].Selected = true;
            delete(false);
        }

        /// <summary>
        /// 判断曲线是否被扒皮过或者模量过
        ///  </summary>
        ///<param name="SampleID">试验编号</param>
        ///<param name="SerialNo">编号</param>
        /// <param name="Data1">数据1</param>
        /// <param name="Data2">数据2</param>
        /// <param name="Data3">数据3</param>
        /// <returns>返回值</returns>
        public bool DelSerialNo(string SampleID, int SerialNo, string Data1, string Data2, string Data3)
        {
            // Returns false only when T_LineData holds more than one row for this exact sample and
            // serial and this curve's peak equals the DestoryValue in T_TempData. For example, two
            // rows with a peak of 35.6 and a DestoryValue of 35.6 give false; every other case
            // returns true.
            int totalNo = 0;
            double destoryValue = bllLineData.TD_DestoryValue(SampleID, SerialNo);
            double maxvalue = MaxValue(Data1, Data2, Data3);
            totalNo = bllLineData.SelectSerialNo(SampleID, SerialNo);
            if (totalNo > 1)
            {
                // The doubles are compared exactly, so values that differ only by rounding count
                // as different.
                if (maxvalue == destoryValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        private double MaxValue(string Data1, string Data2, string Data3)
        {
            // Parses the three strings the same way as showCurveForm; the running maximum starts
            // at 0, so empty input returns 0.
            double maxValue = 0; //最大值
            double num = 0;//数值

            string strA = (Data1 + " " + Data2 + " " + Data3).TrimEnd();

            var strArrValue = strA.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);//获取各个数值
            foreach (var p in strArrValue)
            {
                num = p.Trim().ToDouble();
                if (maxValue < num)
                    maxValue = num;
            }
            return maxValue;
        }

        private void delete(bool isOne)
        {
            // The prompt appears until one correct entry is made; a cancelled or wrong entry
            // leaves isAuth false, and the method returns without deleting.
            if (!isAuth)
            {
                //判断是否需要需要验证密码
                if (specialPassword.IsBlank())
                    return;
                FormPassword formPassword = new FormPassword(specialPassword);
                if (formPassword.ShowDialog() == DialogResult.OK)
                {
                    isAuth = true;
                }
            }
            if (!isAuth)
                return;
            //删除单条
            string sampleId = dgvData.SelectedRows[0].Cells["SampleID"].Value.ObjectToString();
            int serialNo = dgvData.SelectedRows[0].Cells["SerialNo"].Value.ObjectToInt();
            int AutoID = dgvData.SelectedRows[0].Cells["AutoID"].Value.ObjectToInt();
            string Data1 = dgvData.SelectedRows[0].Cells["Data1"].Value.ObjectToString();
            string Data2 = dgvData.SelectedRows[0].Cells["Data2"].Value.ObjectToString();
            string Data3 = dgvData.SelectedRows[0].Cells["Data3"].Value.ObjectToString();
            bool blean = false;//是否删除采集数据
            // DelSerialNo runs on both paths, but its answer is used only when deleting one curve.
            bool delSerialNo = DelSerialNo(sampleId, serialNo, Data1, Data2, Data3);
            // When deleting all curves isOne is false, so -1 is passed and the three-argument
            // overload clears T_LineData and T_TempData for every SampleID starting with the
            // selected one.
            if (!isOne)
            {
                //删除全部曲线就不做判断
                blean = bllLineData.DeleteLineData(sampleId, ApplicationData.FC1, isOne ? serialNo : -1);
            }
            else
            {
                if (delSerialNo)
                {
                    double destoryValue = bllLineData.TD_DestoryValue(sampleId, serialNo);
                    double maxvalue = MaxValue(Data1, Data2, Data3);
                    // When the peak equals DestoryValue, the matching T_TempData rows are removed
                    // as well; otherwise only the selected T_LineData row, picked by AutoID, goes.
                    if (destoryValue == maxvalue)
                    {
                        blean = bllLineData.DeleteLineData(sampleId, ApplicationData.FC1, isOne ? serialNo : -1, AutoID, destoryValue);
                    }
                    else
                    {
                        blean = bllLineData.DeleteLineData(sampleId, ApplicationData.FC1, isOne ? serialNo : -1, AutoID);
                    }
                }
                else
                {
                    // A blocked curve still reaches ShowOperateResult with false after this
                    // warning.
                    MsgShow.MsgWarm("当前选中的曲线不允许删除，请尝试删除其他项。", "系统消息");
                }
            }
            ZrUserFormBase.Helper.ShowOperateResult(blean);
            // Reloading on success refreshes the grid, which is cleared if no curves remain.
            if (blean)
                InitialList();

        }
        #endregion
    }
}
