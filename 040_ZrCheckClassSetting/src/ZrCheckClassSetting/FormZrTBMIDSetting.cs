/*
 * Edits the ordered key/value items that make up one ID category's format, either per project code
 * picked from the tree or once for the shared "All" scope. Rows from bllInspect.GetConfigs become
 * UCItemEdit controls in panel1, also tracked in ucItemEdits, whose order sets each item's
 * vertical position and sort number. Add, insert and delete change both collections and then call
 * resetTop. Save collects the items, validates them, orders them by Sort, writes them through
 * bllInspect.Save and reloads on success. Every toolbar action needs currentZRCode to be set
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrUserFormBase;
using Newtonsoft.Json;
using Extend = BRARITOR.SystemExtendFunction.Extend;
using System.IO;
using System.Linq;

namespace ZrCheckClassSetting
{
    public partial class FormZrTBMIDSetting : FormEditBase
    {
        readonly BllInspect bllInspect = new BllInspect();

        private readonly bool _isByZRCode;
        private readonly IDClassifyEnum _idClassify;

        public FormZrTBMIDSetting(string idClassify, string isByZRCode)
        {
            InitializeComponent();

            // Only this exact text turns on per-project mode; any other value edits the single
            // shared configuration.
            _isByZRCode = isByZRCode == "按项目流水";

            string[] clsfys = Enum.GetNames(typeof(IDClassifyEnum));
            // Array.IndexOf is case-sensitive, so the argument must match an enum name exactly.
            if (Array.IndexOf(clsfys, idClassify) == -1) throw new Exception($"未知的编号类别：{idClassify}");
            _idClassify = (IDClassifyEnum)Enum.Parse(typeof(IDClassifyEnum), idClassify);

            string[] clsfyCns = Enum.GetNames(typeof(IDClassifyCNEnum));
            // The caption uses the IDClassifyCNEnum name whose position equals the numeric value
            // of _idClassify, so both enums must declare their names in matching order.
            Text = clsfyCns[(int)_idClassify] + "格式设置";

            // Init runs after both readonly fields are assigned because it branches on
            // _isByZRCode.
            Init();
        }
        public override void Init()
        {
            base.Init();
            if (_isByZRCode)
            {
                // In project mode currentZRCode stays null until a check-class node is clicked, so
                // every toolbar button only warns until then.
                lorvoVel1.Init(null, 0, null);
                lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
            }
            else
            {
                // Without projects the tree is hidden and the "All" configuration loads at once.
                splitContainer1.Panel1Collapsed = true;
                currentZRCode = "All";
                showConfig();
            }

            panel1.ControlRemoved += panel1_ControlRemoved;
        }

        private void panel1_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Renumbers the remaining items 1..n in panel1.Controls order whenever an item is
            // removed.
            int n = 1;
            foreach (var con in panel1.Controls)
            {
                if (con is UCItemEdit)
                {
                    (con as UCItemEdit).ResetSort(n);
                    n++;
                }
            }
        }

        string currentZRCode;
        UCItemEdit currentUCItemEdit
        {
            get
            {
                // Returns the first checked item. The selection handler in add unchecks the
                // others, so normally at most one is checked.
                if (panel1.Controls.Count == 0) return null;

                foreach (var con in panel1.Controls)
                {
                    if (con is UCItemEdit)
                    {
                        if ((con as UCItemEdit).Checked) return con as UCItemEdit;
                    }
                }
                return null;
            }
        }
        private void lorvoVel1_CKTreeClickEvent(ClassTreeOut classTreeOut)
        {
            // Other nodes are ignored, so the current project and its items stay loaded.
            if (classTreeOut.IsCheckClass)
            {
                currentZRCode = classTreeOut.ZrCode;
                showConfig();
            }
        }

        List<UCItemEdit> ucItemEdits;
        private void showConfig()
        {
            // The panel and the list are cleared together so they stay in step; a null table
            // leaves both empty.
            panel1.Controls.Clear();
            ucItemEdits = new List<UCItemEdit>();
            var dt = bllInspect.GetConfigs(currentZRCode, ApplicationData.FC1, _idClassify.ToString());
            if (dt == null) return;
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                ZrTBMIDItemConfigModel model = new ZrTBMIDItemConfigModel();
                model.Sort = dt.Rows[n]["Sort"].ObjectToInt();
                model.Key = dt.Rows[n]["K"].ObjectToString();
                model.Value = dt.Rows[n]["V"].ObjectToString();
                // resetTop renumbers by position, so rows load as 1..count in table order whatever
                // their stored Sort values.
                add(n + 1, model);
            }

        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (Extend.IsBlank(currentZRCode))
            {
                MsgShow.MsgWarm("请先选择项目。", "系统消息");
            }
            else if (panel1.Controls.Count >= 10)
            {
                // The limit of 10 counts every control in panel1.
                MsgShow.MsgWarm("操作受限，目前只能增加10个。", "系统消息");
            }
            else
                add(panel1.Controls.Count + 1, null);
        }
        private void add(int index, ZrTBMIDItemConfigModel model)
        {
            UCItemEdit uc = null;
            if (model == null)
            {
                uc = new UCItemEdit(_idClassify, index);
            }
            else
            {
                uc = new UCItemEdit(_idClassify, model);
            }
            // An index past the end appends. Otherwise the item goes in at index-1: with 3 items
            // and index 2, it takes slot 1 and the old items 2 and 3 become 3 and 4.
            if (ucItemEdits.Count < index)
            {
                ucItemEdits.Add(uc);
            }
            else
            {
                ucItemEdits.Insert(index - 1, uc);
            }
            // The unique name lets the selection handler tell the clicked item from the rest.
            uc.Name = $"uc{Guid.NewGuid():N}";
            // Setting Parent appends the control to panel1.Controls, so after an insert the panel
            // order can differ from ucItemEdits.
            uc.Parent = panel1;
            uc.Dock = DockStyle.None;
            uc.Width = panel1.Width;
            uc.Left = 0;
            uc.SelectedClickEvent += (status, name) =>
            {
                foreach (Control con in panel1.Controls)
                {
                    if (con.Name != name && con is UCItemEdit) (con as UCItemEdit).Checked = false;
                }
            };
            resetTop();
        }

        private void resetTop()
        {
            if (ucItemEdits.Count == 0) return;
            for (int n = 0; n < ucItemEdits.Count; n++)
            {
                // Every item is placed using the first item's height.
                ucItemEdits[n].Top = ucItemEdits[0].Height * n;
                ucItemEdits[n].ResetSort(n + 1);
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Extend.IsBlank(currentZRCode))
            {
                MsgShow.MsgWarm("请先选择项目。", "系统消息");
            }
            else if (currentUCItemEdit == null)
            {
                MsgShow.MsgWarm("请选择需要删除的配置项。", "系统消息");
            }
            else
            {
                string tip = $"确认删除配置项：{currentUCItemEdit.Key} 吗？";
                if (!MsgShow.MsgOK(tip, "系统消息")) return;
                // The property searches panel1, not the list, so the same control is still found
                // for removal.
                var result = ucItemEdits.Remove(currentUCItemEdit);
                if (result)
                {
                    panel1.Controls.Remove(currentUCItemEdit);
                    resetTop();
                }
                else
                {
                    MsgShow.MsgWarm("删除失败。", "系统消息");
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Extend.IsBlank(currentZRCode))
            {
                MsgShow.MsgWarm("请先选择项目。", "系统消息");
                return;
            }
            if (panel1.Controls.Count == 0)
            {
                MsgShow.MsgWarm("没有可保存的数据。", "系统消息");
                return;
            }
            List<ZrTBMIDItemConfigModel> models = new List<ZrTBMIDItemConfigModel>();

            // The confirmation is asked at most once. Items with blank keys are never saved, and
            // cancelling aborts the whole save.
            bool hasBlank = false;

            foreach (var con in panel1.Controls)
            {
                if (con is UCItemEdit)
                {
                    var model = (con as UCItemEdit).ToModel();
                    if (Extend.IsBlank(model.Key))
                    {
                        if (hasBlank)
                        {
                            continue;
                        } 
                        else if (!MsgShow.MsgOK("确认保存吗，配置项为空的将会被剔除？", "系统消息")) 
                            return;
                        else
                            hasBlank = true;
                    }
                    else
                    {
                        if (Extend.IsNotBlank(model.Value))
                        {
                            // Any character that is invalid in a file name rejects the value and
                            // stops the save.
                            if (model.Value.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                            {
                                MsgShow.MsgWarm($"配置项：{model.Key} 输入的配置：{model.Value} 不合法，请重新输入。", "系统消息");
                                return;
                            }
                        }
                        models.Add(model);
                    }
                }
            }

            // Sorting restores the on-screen order, because the panel's order can differ after
            // inserts.
            var models2 = models.OrderBy(i => i.Sort).ToList();
            
            Console.WriteLine(JsonConvert.SerializeObject(models2));

            var r = bllInspect.Save(models2, currentZRCode, ApplicationData.FC1, _idClassify);

            ZrUserFormBase.Helper.ShowOperateResult(r);

            // Reloading rebuilds the controls from the stored rows and drops the items' selection.
            if (r) showConfig();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (Extend.IsBlank(currentZRCode))
            {
                MsgShow.MsgWarm("请先选择项目。", "系统消息");
            }
            else if (panel1.Controls.Count >= 10)
            {
                MsgShow.MsgWarm("操作受限，目前只能增加10个。", "系统消息");
            }
            else if (ucItemEdits.NotHasItem())
            {
                add(1, null);
            }
            else
            {
                if (currentUCItemEdit == null)
                {
                    // With nothing selected, Insert behaves like Add.
                    add(ucItemEdits.Count + 1, null);
                }
                else
                {
                    // The new item takes the selected item's place: if the second item (IndexOf 1)
                    // is selected, n is 2, and the selected item moves to third.
                    int n = ucItemEdits.IndexOf(currentUCItemEdit) + 1;
                    add(n, null);
                }
            }
        }
    }
}
