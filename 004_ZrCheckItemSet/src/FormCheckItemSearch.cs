/*
 * Builds a modal picker for check parameters and their test flows. MyShowDialog loads one checkbox
 * per check item for the given code, pre-checking those whose names appear in the passed list,
 * then blocks. Ticking items rebuilds the flow checkboxes from the union of their comma-separated
 * flow strings, split into "h" and "d" groups and each sorted numerically. Select gathers names,
 * aliases and ticked flows into "、"-joined strings that MyShowDialog hands back on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrCheckItemSet
{
    public partial class FormCheckItemSearch : ZrUserFormBase.FormEditBase
    {
        string zrCode;//档次的zr_code
        string currentFlows;//选择的检测流程
        /// <summary>
        /// Holds the "、"-joined names used both to pre-check items on load and, after Select, as
        /// the returned result.
        /// </summary>
        string selectCheckItemReal;//选择检测参数的真实名称
        string selectCheckItem;//选择检测参数的名称
        bllFormula bllFormula = new bllFormula();
        BLL.bllCheckItem bllCheckItem = new BLL.bllCheckItem();
        /// <summary>
        /// Set true only by a successful Select; MyShowDialog returns it on OK.
        /// </summary>
        bool isSuccess = false;//鉴别是否可以关闭窗口

        public FormCheckItemSearch()
        {
            //初始化
            InitializeComponent();
            //不显示控制框
            this.ControlBox = false;

        }

        #region 界面显示选择
        /// <summary>
        /// 界面显示选择
        /// </summary>
        public bool MyShowDialog(string ZrCode, string oldCheckItemRowIDs, out string CheckItemReal, out string CheckItem, out string SelectDays)
        {
            // Fields must be set before getCheckItems, which reads both; currentFlows is still
            // unset on the first call, so every flow starts checked.
            zrCode = ZrCode;
            selectCheckItemReal = oldCheckItemRowIDs;
            getCheckItems();

            // ShowDialog blocks until a handler sets DialogResult, which closes the modal form.
            this.ShowDialog();
            if (this.DialogResult == DialogResult.OK)
            {
                // Strips the trailing separator that btnSelect_Click appends after each name.
                CheckItemReal = selectCheckItemReal.TrimEnd('、');
                SelectDays = currentFlows;
                CheckItem = selectCheckItem.TrimEnd('、');
                return isSuccess;
            }
            else
            {
                // Cancel or any non-OK close yields null outputs and false.
                CheckItemReal = null;
                CheckItem = null;
                SelectDays = null;
                return false;
            }
        }
        #endregion

        #region 选择部分
        /// <summary>
        /// 选择部分
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Both name lists are reset here, so pressing Select again starts a fresh selection.
            selectCheckItemReal = "";//置为空
            selectCheckItem = "";
            foreach (var control in flplCheckItems.Controls)
            {
                CheckBox box = control as CheckBox;
                // Names and aliases are appended in the same order, so the two lists stay
                // position-aligned.
                if (box.Checked)
                {
                    T_CK_CheckItem model = box.Tag as T_CK_CheckItem;
                    selectCheckItemReal += model.CheckItemName + "、";
                    selectCheckItem += model.CheckItemAlias + "、";
                }
            }
            // With nothing ticked the form stays open and DialogResult is left unchanged.
            if (string.IsNullOrEmpty(selectCheckItemReal))
            {
                MsgShow.MsgInfo("请选择检测参数", "系统消息");
                return;
            }
            currentFlows = getSelectFlows();
            isSuccess = true;
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region 获取已经选择的检测流程
        /// <summary>
        /// 获取已经选择的检测流程
        /// </summary>
        private string getSelectFlows()
        {
            // For ticked "2h" and "8h" this yields "2h、8h".
            string selectFlow = "";
            foreach (var con in flplFlows.Controls)
            {
                CheckBox box = con as CheckBox;
                if (box.Checked)
                {
                    selectFlow = selectFlow + box.Text + "、";
                }
            }
            return selectFlow.TrimEnd('、');
        }
        #endregion


        #region 关闭界面
        /// <summary>
        /// 关闭界面
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 获取档次对应的检测参数以及检测流程
        /// <summary>
        /// 获取档次对应的检测参数
        /// </summary>
        private void getCheckItems()
        {
            flplCheckItems.Controls.Clear();
            List<T_CK_CheckItem> models = bllFormula.GetCheckItemByZrCode(zrCode, ApplicationData.FC1);
            if (models!=null)
            {
                for (int i = 0; i<models.Count; i++)
                {
                    CheckBox box = new CheckBox();
                    box.Text = models[i].CheckItemAlias.ToString();
                    box.Tag = models[i];
                    box.AutoSize = true;
                    // Wrapping both sides in "、" matches whole names: with "A、B" the test string
                    // is "、A、B、", so item "A" matches but "AB" does not.
                    if (("、" + selectCheckItemReal + "、").Contains("、" + models[i].CheckItemName + "、"))
                    {
                        box.Checked = true;
                    }
                    // Click, not CheckedChanged, is hooked, so only user clicks rebuild the flows;
                    // setting Checked in code does not raise Click.
                    box.Click += new System.EventHandler(chk_Click);
                    flplCheckItems.Controls.Add(box);
                }
            }
            //获取检测流程
            getFlows(currentFlows);
        }
        /// <summary>
        /// 点击检测参数，触发重算检测流程
        /// </summary>
        private void chk_Click(object sender,EventArgs e)
        {
            // Passing "" rechecks every recomputed flow, discarding the user's earlier flow
            // choices.
            getFlows("");
        }
        /// <summary>
        /// 获取检测流程
        /// </summary>
        private void getFlows(string CurrentFlows)
        {
            flplFlows.Controls.Clear();
            List<string> ListHFlow = new List<string>();
            List<string> ListDFlow = new List<string>();
            foreach (var c in flplCheckItems.Controls)
            {
                CheckBox c1 = c as CheckBox;
                if (c1.Checked)
                {
                    T_CK_CheckItem tag = c1.Tag as T_CK_CheckItem;
                    if (c1.Tag != null && !string.IsNullOrEmpty(tag.CheckItemFlow))
                    {
                        string[] arrFlow = tag.CheckItemFlow.ToString().Split(new char[] { ',' });
                        foreach (string flow in arrFlow)
                        {
                            // An entry containing "d" is filed as a day flow; otherwise one
                            // containing "h" goes to the hour list, and entries with neither are
                            // dropped. Repeats across items are skipped.
                            if (flow.Contains("d") && !ListDFlow.Contains(flow))
                            {
                                ListDFlow.Add(flow);
                            }
                            else if (flow.Contains("h") && !ListHFlow.Contains(flow))
                            {
                                ListHFlow.Add(flow);
                            }
                        }
                    }
                }
            }
            // Sorting happens before the boxes are built, so hour flows appear first in ascending
            // order, then day flows.
            reOrderFlows(ref ListHFlow);
            reOrderFlows(ref ListDFlow);
            for (int i = 0; i < ListHFlow.Count; i++)
            {
                CheckBox c2 = new CheckBox();
                c2.AutoSize = true;
                // A null or empty CurrentFlows checks every box; otherwise a flow is checked when
                // its text occurs in the comma-wrapped string.
                if (string.IsNullOrEmpty(CurrentFlows) || ("," + CurrentFlows + ",").Contains(ListHFlow[i]))
                {
                    c2.Checked = true;
                }
                else
                {
                    c2.Checked = false;
                }
                c2.Text = ListHFlow[i];
                flplFlows.Controls.Add(c2);
            }
            for (int i = 0; i < ListDFlow.Count; i++)
            {
                CheckBox c3 = new CheckBox();
                c3.AutoSize = true;
                if (string.IsNullOrEmpty(CurrentFlows) || ("," + CurrentFlows + ",").Contains(ListDFlow[i]))
                {
                    c3.Checked = true;
                }
                else
                {
                    c3.Checked = false;
                }
                c3.Text = ListDFlow[i];
                flplFlows.Controls.Add(c3);
            }            

        }
        /// <summary>
        /// 重新排序检测流程
        /// </summary>
        private void reOrderFlows(ref List<string> ListFlow)
        {
            if (ListFlow.Count > 0)
            {
                // The last character of the first entry is taken as the unit suffix shared by the
                // whole list.
                var space = ListFlow[0].Substring(ListFlow[0].Length - 1, 1);
                List<int> ListFlow2 = new List<int>();
                for (int i = 0; i < ListFlow.Count; i++)
                {
                    // Strips the suffix and parses the rest; a leftover that is not an integer
                    // makes Convert.ToInt32 throw FormatException.
                    ListFlow2.Add(Convert.ToInt32(ListFlow[i].Replace(space, "")));
                }
                // Sorting integers gives numeric order: "24h","2h","8h" become 2, 8, 24 and are
                // rebuilt as "2h","8h","24h".
                ListFlow2.Sort();
                ListFlow.Clear();
                for (int i = 0; i < ListFlow2.Count; i++)
                {
                    ListFlow.Add(ListFlow2[i] + space);
                }
            }
        }
        #endregion

        private void chkSelect_Click(object sender, EventArgs e)
        {

        }

        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked here raises no Click on the item boxes, so chk_Click does not run
            // and the flows are rebuilt once below.
            foreach (var control in flplCheckItems.Controls)
            {
                CheckBox box = control as CheckBox;
                box.Checked = chkSelect.Checked;
            }
            getFlows("");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This closes the dialog, and MyShowDialog then takes its non-OK branch.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
