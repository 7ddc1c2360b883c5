/*
 * Connects text boxes on a caller's form to T_SYS_Witness records, so typing a number or a name
 * fills in the rest. SetWitnessLink wires the number, name and unit controls: Enter in either box
 * runs setWitnessManageInfo, and losing focus offers to add a record that is not found. inputModal
 * is read once from ApplicationData.DicWitnessSet and decides whether the number or the name is
 * the search key. SetMailInfoLink wires a name box to telephone, postcode and address boxes and
 * fills them as the name changes. Every lookup matches IsDel=0, FC equal to ApplicationData.FC1
 * and the stored userType. The handlers read the fields set by whichever Set method was called, so
 * one of them must be called first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrWitnessManage
{
    /// <summary>
    /// 辅助人员表
    /// </summary>
    public class Helper
    {
        TextBox txbJZNo;
        TextBox txbJZName;
        ComboBox cmbJZDep;

        TextBox txbTel; // 邮寄联系电话
        TextBox txbZipCode;// 邮政编码
        TextBox txbAddr;// 邮寄地址
        /// <summary>
        /// Set by each Set method; it filters every query and also appears in the prompts and in
        /// the FormWitnessEdit call.
        /// </summary>
        string userType = "";

        /// <summary>
        /// This is derived from ApplicationData.DicWitnessSet for the user type. LoadByNO maps to
        /// 0, which looks up by number. LoadByName maps to 1, which looks up by name. A missing key
        /// gives -1, and lookups are then off.
        /// </summary>
        int inputModal;//-1禁止输入；0按编号输入；1按姓名输入

        /// <summary>
        /// 设置见证人事件
        /// </summary>
        /// <param name="UserType"></param>
        /// <param name="TxbJZNo"></param>
        /// <param name="TxbJZName"></param>
        /// <param name="CmbJZDep"></param>
        public void SetWitnessLink(string UserType, TextBox TxbJZNo, TextBox TxbJZName, ComboBox CmbJZDep)
        {
            this.userType = UserType;
            this.txbJZNo = TxbJZNo;
            this.txbJZName = TxbJZName;
            this.cmbJZDep = CmbJZDep;

            // Enter in either box runs the same lookup; inputModal, not the box that got Enter,
            // decides which text is searched.
            txbJZNo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    setWitnessManageInfo();
            };
            txbJZName.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    setWitnessManageInfo();
            };
            // Each handler returns at once unless inputModal selects its box, so at most one of
            // them acts.
            txbJZNo.LostFocus += txbJZNo_LostFocus;
            txbJZName.LostFocus += txbJZName_LostFocus;

            // 获取设置状态
            inputModal = -1;
            // Any WitnessSettingState other than LoadByNO or LoadByName also leaves -1.
            if (ApplicationData.DicWitnessSet.ContainsKey(this.userType))
            {
                if (ApplicationData.DicWitnessSet[this.userType] == WitnessSettingState.LoadByNO)
                {
                    inputModal = 0;
                }
                else if (ApplicationData.DicWitnessSet[this.userType] == WitnessSettingState.LoadByName)
                {
                    inputModal = 1;
                }
            }
        }

        /// <summary>
        /// 邮寄见证人
        /// </summary>
        /// <param name="UserType"></param>
        /// <param name="TxbJZName"></param>
        /// <param name="TxbTel"></param>
        /// <param name="TxbZipCode"></param>
        /// <param name="TxbAddr"></param>
        public void SetMailInfoLink(string UserType, TextBox TxbJZName, TextBox TxbTel, TextBox TxbZipCode, TextBox TxbAddr)
        {
            this.userType = UserType;
            this.txbJZName = TxbJZName;
            this.txbAddr = TxbAddr;
            this.txbTel = TxbTel;
            this.txbZipCode = TxbZipCode;

            // Every text change queries by exact name, so the other boxes fill as soon as the text
            // matches a record; the lost-focus handler deals with the no-match case.
            txbJZName.TextChanged += MailInfo_TextChanged;
            txbJZName.LostFocus += MailInfo_LostFocus;
        }
        void MailInfo_TextChanged(object sender, EventArgs e)
        {
            setMailInfo();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is
        /// formatted into; for example a'b becomes a''b. Null passes through, and string.Format
        /// writes a null argument as empty text.
        /// </summary>
        static string sqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 编号输入
        /// </summary>
        void txbJZNo_LostFocus(object sender, EventArgs e)
        {
            if (inputModal == 1 || inputModal == -1)
                return;
            // An empty number is not looked up. A match also does nothing here; the name and unit
            // are filled by setWitnessManageInfo on Enter.
            if (string.IsNullOrEmpty(txbJZNo.Text))
                return;
            var strSql = string.Format(@"select WitnessNO,WitnessName,WitnessUnit from T_SYS_Witness 
            where IsDel=0 and WitnessNO='{0}' and FC='{1}' and UserType='{2}'  ", sqlEscape(txbJZNo.Text), sqlEscape(ApplicationData.FC1), sqlEscape(this.userType));
            var dt = SQLObbeVik.QueryTable(strSql);
            if (dt == null || dt.Rows.Count == 0)
            {
                // The name is cleared before the prompt, so the add dialog below receives the
                // typed number and an empty name.
                txbJZName.Text = "";
                if (cmbJZDep != null)
                {
                    cmbJZDep.Text = "";
                }
                // Answering no leaves the typed number in place with the name and unit empty.
                if (MsgShow.MsgOK("不存在该" + this.userType + "编号,是否增加?", "系统消息"))
                {
                    var f = new FormWitnessEdit(this.userType);
                    var model = f.MyShowDialog(txbJZNo.Text.Trim(), txbJZName.Text.Trim());
                    if (model != null)
                    {
                        // 重刷文本框
                        txbJZNo.Text = model.WitnessNO;
                        // Copies the saved record back so all boxes agree with what was stored.
                        txbJZName.Text = model.WitnessName;
                        if (cmbJZDep != null)
                        {
                            cmbJZDep.Text = model.WitnessUnit;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 姓名输入
        /// </summary>
        void txbJZName_LostFocus(object sender, EventArgs e)
        {
            // Works like the number handler: it acts only in name mode and only on non-empty text.
            if (inputModal == 0 || inputModal == -1)
                return;
            if (string.IsNullOrEmpty(txbJZName.Text))
                return;
            var strSql = string.Format(@"select WitnessNO,WitnessName,WitnessUnit from T_SYS_Witness 
            where IsDel=0 and WitnessName='{0}' and FC='{1}' and UserType='{2}'  ", sqlEscape(txbJZName.Text), sqlEscape(ApplicationData.FC1), sqlEscape(this.userType));
            var dt = SQLObbeVik.QueryTable(strSql);
            if (dt == null || dt.Rows.Count == 0)
            {
                // Clearing the number first means the add dialog gets an empty number and the
                // typed name.
                txbJZNo.Text = "";
                if (cmbJZDep != null)
                {
                    cmbJZDep.Text = "";
                }
                if (MsgShow.MsgOK("不存在该" + this.userType + "信息,是否增加?", "系统消息"))
                {
                    var f = new FormWitnessEdit(this.userType);
                    var model = f.MyShowDialog(txbJZNo.Text.Trim(), txbJZName.Text.Trim());
                    if (model != null)
                    {
                        // 重刷文本框
                        txbJZNo.Text = model.WitnessNO;
                        txbJZName.Text = model.WitnessName;
                        if (cmbJZDep != null)
                        {
                            cmbJZDep.Text = model.WitnessUnit;
                        }
                    }
                }

            }
        }
		void MailInfo_LostFocus(object sender, EventArgs e)
		{
			// The mail link has no inputModal check, so any non-empty name is looked up when the
			// box loses focus.
			if (string.IsNullOrEmpty(txbJZName.Text))
				return;
			var strSql = string.Format(@"select WitnessNO,WitnessName,WitnessUnit,WitnessTel,ZipCode from T_SYS_Witness 
            where IsDel=0 and WitnessName='{0}' and FC='{1}' and UserType='{2}'  ", sqlEscape(txbJZName.Text), sqlEscape(ApplicationData.FC1), sqlEscape(this.userType));
			var dt = SQLObbeVik.QueryTable(strSql);
			if (dt == null || dt.Rows.Count == 0)
			{
				// Telephone, postcode and address are cleared on no match even if the user
				// declines to add a record.
				txbTel.Text = "";
				txbZipCode.Text = "";
				txbAddr.Text = "";
				if (MsgShow.MsgOK("不存在该" + this.userType + "信息,是否增加?", "系统消息"))
				{
					var f = new FormWitnessEdit(this.userType);
					// Here the record can be saved without a number, unlike in the dialogs opened
					// by the number and name handlers.
					f.txbWitnessNO.ZrIsNotNull = false;    // 编号不是必填项
					var model = f.MyShowDialog(string.Empty, txbJZName.Text.Trim());
					if (model != null)
					{
						// 重刷文本框
						txbJZName.Text = model.WitnessName;
						txbTel.Text = model.WitnessTel;
						txbZipCode.Text = model.ZipCode;
						// The address box is filled from WitnessUnit, as it is in setMailInfo.
						txbAddr.Text = model.WitnessUnit;
					}
				}
			}
		}


		/// <summary>
		/// 开庭见证人，设置辅助人员信息
		/// </summary>
		void setWitnessManageInfo()
		{
            // When lookups are disabled, Enter does nothing.
            if (inputModal == -1)
                return;

            string strSql = null;
            if (inputModal == 0)
            {
                if (txbJZNo.Text.Trim().IsBlank())
                    return;
                // The trimmed text is written back to the box and is the value the query searches
                // for.
                txbJZNo.Text = txbJZNo.Text.Trim();
                strSql = string.Format(@"select WitnessNO,WitnessName,WitnessUnit from T_SYS_Witness where IsDel=0 and WitnessNO='{0}' and FC='{1}' and UserType='{2}' ", sqlEscape(txbJZNo.Text), sqlEscape(ApplicationData.FC1), sqlEscape(this.userType));
            }
            else
            {
                if (txbJZName.Text.Trim().IsBlank())
                    return;
                txbJZName.Text = txbJZName.Text.Trim();
                 strSql = string.Format(@"select WitnessNO,WitnessName,WitnessUnit from T_SYS_Witness where IsDel=0 and WitnessName='{0}' AND FC='{1}' and UserType='{2}' ", sqlEscape(txbJZName.Text), sqlEscape(ApplicationData.FC1), sqlEscape(this.userType));
            }

			var dt = SQLObbeVik.QueryTable(strSql);
            // No match is ignored without a message, and the boxes keep what was typed.
            if (dt.NotHasRows())
			{
				//查询不到数据，也不进行提示
            }
            else if (dt.Rows.Count > 1)
            {
                //存在多条记录
                dt.Columns["WitnessNO"].ColumnName = "编号";
                dt.Columns["WitnessName"].ColumnName = "姓名";
                dt.Columns["WitnessUnit"].ColumnName = "单位";
                //选择相同匹配条件的记录
                var f = new FormWitnessRepeatList(dt);
                // The chosen row's cells are read by the renamed column names, so the renaming
                // above and these lookups must change together. A null row changes nothing.
                f.SelectedEvent += (row) =>
                {
                    if (row == null)
                        return;
                    txbJZNo.Text = row.Cells["编号"].Value.ToString().Trim();
                    txbJZName.Text = row.Cells["姓名"].Value.ToString().Trim();
                    if (cmbJZDep != null)
                    {
                        cmbJZDep.Text = row.Cells["单位"].Value.ToString().Trim();
                    }
                };
                f.ShowDialog();
            }
            else
            {
                // A single match is applied directly, trimmed, with no prompt.
                txbJZNo.Text = dt.Rows[0]["WitnessNO"].ToString().Trim();
                txbJZName.Text = dt.Rows[0]["WitnessName"].ToString().Trim();
                if (cmbJZDep != null)
                {
                    cmbJZDep.Text = dt.Rows[0]["WitnessUnit"].ToString().Trim();
                }
            }
        }

        /// <summary>
        /// 设置邮寄信息
        /// </summary>
        void setMailInfo()
        {
            // Runs on every text change, including empty text, and looks for an exact name match.
            var strSql = string.Empty;
            strSql = string.Format(@"select WitnessNO,WitnessName,WitnessUnit,WitnessTel,ZipCode from T_SYS_Witness
            where IsDel=0 and WitnessName='{0}' AND FC='{1}' and UserType='{2}' ", sqlEscape(txbJZName.Text), sqlEscape(ApplicationData.FC1), sqlEscape(this.userType));
            var dt = SQLObbeVik.QueryTable(strSql);
            if (dt == null || dt.Rows.Count == 0)
            {
                //查询不到数据，也不进行提示
            }
            else
            {
                // When several rows share the name, the first row returned is used. The name is
                // written back from the record without trimming.
                txbJZName.Text = dt.Rows[0]["WitnessName"].ToString();
                txbAddr.Text = dt.Rows[0]["WitnessUnit"].ToString();
                txbTel.Text = dt.Rows[0]["WitnessTel"].ToString();
                txbZipCode.Text = dt.Rows[0]["ZipCode"].ToString();
            }
        }
    }
}
