using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;

namespace ZrCheckParameterTable
{
    /// <summary>
    /// 批量修改参数数据：把所选参数的值写入当前显示的所有数据行；保存后 Tag 为修改的行数，未保存时为 null。
    /// </summary>
    public class FormParamsBatch : FormEditBase
    {
        private readonly DataTable _dt;
        private readonly List<CheckParameterDTO> _listModel;
        private readonly string _zrCode;
        private readonly ComboBox cmbParameter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 20, Top = 20, Width = 160 };
        private readonly TextBox txtValue = new TextBox { Left = 190, Top = 20, Width = 200 };
        private readonly Button btnSave = new Button { Text = "保存", Left = 400, Top = 18, Width = 80 };

        public FormParamsBatch(DataTable dt, List<CheckParameterDTO> listModel, string ZrCode)
        {
            _dt = dt;
            _listModel = listModel ?? new List<CheckParameterDTO>();
            _zrCode = ZrCode;
            Text = "检测项目参数管理[批量修改]";
            ClientSize = new System.Drawing.Size(500, 70);
            cmbParameter.Items.AddRange(_listModel.Select(p => (object)p.ParameterKey).ToArray());
            Controls.AddRange(new Control[] { cmbParameter, txtValue, btnSave });
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CheckParameterDTO param = _listModel.FirstOrDefault(p => p.ParameterKey == cmbParameter.Text);
            if (param == null)
            {
                MsgShow.MsgWarm("请选择参数。", "系统消息");
                return;
            }
            var bll = new BllCheckParameter();
            int num = 0;
            foreach (DataRow row in _dt.Rows)
                num += bll.UpdateCheckParameterData(_zrCode, row["SampleCode"].ObjectToString(),
                    new List<CheckParameterDTO> { new CheckParameterDTO { ParameterValueColumn = param.ParameterValueColumn, InputValue = txtValue.Text } });
            Tag = num;
            Close();
        }
    }
}
