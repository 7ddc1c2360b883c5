/*
 * Coordinates runtime layout editing of a container. LoadDragSet records the container, loads the
 * user-added controls and applies a saved layout string. OpenDragSet switches dragging on and
 * wires the add menu, selection, deletion and property callbacks. SaveDragSet switches dragging
 * off and returns the current layout as JSON. _doDragForm is shared by all three, so LoadDragSet
 * has to run first, and _openControlsDragMove exists only after OpenDragSet, which
 * UpdateControlTag, CloseDragSet and SaveDragSet rely on. Controls created from the add menu come
 * back through CreateControl's OpenDragEvent and get the same drag binding as loaded ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using mibeFen;

namespace DragControl
{
    /// <summary>
    /// 控件拖拽control
    /// 1、定义控件施放区域区（一般使用的panel控件）
    /// 2、使用list的拖拽控件list来控制控件施放--使用json配置生成。
    /// 3、右键菜单：增加控件，删除控件
    /// </summary>
    public class Controller : IDisposable
    {
        // 用于检查是否已调用 Dispose 方法。
        private bool _isDisposed = false;
        private OpenControlsDragMove _openControlsDragMove;

        private CreateControl _createControl;
        /// <summary>
        /// Set only by LoadDragSet; SaveDragSet reads the layout from it and resetShowControl
        /// searches it for parent controls.
        /// </summary>
        private Control _doDragForm;    //当前使用拖拽的控件容器
        private List<DragControlSaveInfo> allDragControlSaveInfo;//所有拖拽控件的保存信息

        #region 自定义委托

        public delegate void ShowControlPropertyMenuHandler(Control c);

        public delegate UserAddedControlInfo AddControlHander(Control ParentControl);

        public delegate void CancelSelectControlHander(Control control);

        public delegate void ClickFieldSettingMenuHander(Control sender);

        /// <summary>
        /// Returning true lets the drag helper remove the control; false keeps it.
        /// </summary>
        public delegate bool DeleteControlHander(Control Sender);

        public delegate void SelectControlHander(Control control);

        public delegate void SetControFieldHander(Control Sender);

        #endregion

        #region 自定义事件

        public event ClickFieldSettingMenuHander ClickFieldSettingMenuEvent;

        public event ShowControlPropertyMenuHandler ShowControlPropertyMenuEvent;

        public event DeleteControlHander DeleteControlMenuEvent;

        public event SelectControlHander SelectControlMenuEvent;
        public event CancelSelectControlHander CancelSelectControlMenuEvent;

        #endregion

        #region 加载已有控件

        /// <summary>
        /// 加载控件的拖拽设置信息
        /// </summary>
        /// <param name="userForm">要施放动态添加控件的控件容器;displayControl做为展示动态控件的容器</param>
        /// <param name="dragControlInfo">动态控件的中坐标位置及大小信息</param>
        /// <param name="listUserAddedControl"></param>
        /// <param name="isUISetting">是否是设置（设置时不对字段赋值）</param>
        public void LoadDragSet(Control userForm, string dragControlInfo,
            List<UserAddedControlInfo> listUserAddedControl, bool isUISetting)
        {
            _doDragForm = userForm;
            // User-added controls are loaded into the container before the layout string is parsed
            // and applied; the LoadControlsUserAdded instance itself is not kept.
            new LoadControlsUserAdded(listUserAddedControl, _doDragForm, isUISetting);
            LoadControlsSettingInfo load = new LoadControlsSettingInfo();
            allDragControlSaveInfo = load.GetDragInfo(dragControlInfo);

            load.LoadData(allDragControlSaveInfo, _doDragForm, isUISetting);
        }
        #endregion

        #region 自定义控件拖动

        public void OpenDragSet(AddControlHander addControlMethod, DeleteControlHander deleteControlMethod,
            Dictionary<string, string> dictAllControlFieldText, SelectControlHander selectControlHander,
            CancelSelectControlHander cancelSelectControlHander, ShowControlPropertyMenuHandler ShowControlPropertyMenuEvent)
        {
            // A second call while the helper already exists returns here, so the handlers from the
            // first call stay in effect.
            if (_openControlsDragMove != null) return;
            _createControl = new CreateControl(addControlMethod);

            _openControlsDragMove = new OpenControlsDragMove(_createControl, addControlMethod);

            //显示容器显示右键菜单（增加控件）
            _openControlsDragMove.BindingControlAddEvent += control =>
            {
                // Each control the helper reports gets a right-click handler that attaches the
                // shared add menu and stores the click point, which the menu item later uses as
                // the new control's location.
                control.MouseClick += (s, e) =>
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        _createControl.ShowMenu(s as Control, new Point(e.X, e.Y));
                    }
                };
            };

            _openControlsDragMove.SetCanOpenDrag(true);
            // _doDragForm is set only by LoadDragSet, so without that call null is handed to the
            // helper here; the add-menu handler above is attached first.
            _openControlsDragMove.OpenDragAndSetDesc(_doDragForm, dictAllControlFieldText);

            _openControlsDragMove.MenuClickHideEvent += c =>
            {
            };

            //编辑字段
            _openControlsDragMove.EditFieldClickEvent += c =>
            {
                if (ClickFieldSettingMenuEvent != null)
                {
                    ClickFieldSettingMenuEvent(c);
                }
            };

            _openControlsDragMove.DeleteFieldClickEvent += c =>
            {
                if (deleteControlMethod != null)
                {
                    // The control is removed from the drag helper only when the caller's delete
                    // callback returns true; with no callback nothing is removed.
                    if (deleteControlMethod(c))
                    {
                        _openControlsDragMove.removeControl(c);
                    }
                }
            };

            _openControlsDragMove.SelectedControlEvent += c =>
            {
                selectControlHander(c);
            };

            _openControlsDragMove.CancelSelectedControlEvent += c =>
            {
                cancelSelectControlHander(c);
            };

            _createControl.OpenDragEvent += addedControl =>
            {
                _openControlsDragMove.BindingControlModifyEvents(addedControl);
                _openControlsDragMove.updateControlTag(addedControl, true, 1);
            };

            //控件被右键了
            _openControlsDragMove.ShowControlPropertyEvent += c =>
            {
                // Here the name resolves to the OpenDragSet parameter, not the class event, so the
                // handler passed in is the one called.
                if (ShowControlPropertyMenuEvent != null)
                {
                    ShowControlPropertyMenuEvent(c);
                }
            };

        }

        public void UpdateControlTag(Control c)
        {
            _openControlsDragMove.UpdateControlTag(c);
        }

        public string SaveDragSet()
        {
            _openControlsDragMove.SetCanOpenDrag(false);
            List<DragControlSaveInfo> list = new SaveControlsDragMove().GetList(this._doDragForm);
            // Clearing Parent on every entry keeps the parent control out of the serialized JSON.
            list.ForEach(x => x.Parent = null);

            CloseDragSet();
            JsonSerializer serializer = new JsonSerializer();
            System.IO.StringWriter sw = new System.IO.StringWriter();
            serializer.Serialize(new JsonTextWriter(sw), list);
            return sw.GetStringBuilder().ToString();
        }

        public void CloseDragSet()
        {
            _openControlsDragMove.SetCanOpenDrag(false);
        }

        private void resetShowControl(Control ct)
        {
            if (ct == null) return;

            DragControlSaveInfo info = ct.Tag as DragControlSaveInfo;

            _doDragForm.Controls.Add(ct);

            ct.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            ct.ContextMenuStrip = null;
            ct.Size = info.Size;
            // A zero width or height from the saved info falls back to 100 or 26 pixels; e.g. a
            // saved size of 0x40 becomes 100x40.
            if (info.Size.Width == 0)
                ct.Width = 100;
            if (info.Size.Height == 0)
                ct.Height = 26;
            // The parent is the container when its name equals ParentName, otherwise the first
            // control of that name found at any depth below it; with no match parent stays null
            // and the control is detached again.
            var parent = _doDragForm.Name == info.ParentName ? _doDragForm : null;
            if (parent == null)
            {
                var controlArr = _doDragForm.Controls.Find(info.ParentName, true);
                if (controlArr != null && controlArr.Count() > 0)
                {
                    parent = controlArr.ToArray()[0];
                }
            }
            ct.Parent = parent;
            ct.Location = new Point(0, 0);
            ct.Visible = true;

            _openControlsDragMove.BindingControlModifyEvents(ct);
            _openControlsDragMove.updateControlTag(ct, true, -1);
        }

        #endregion

        #region destroy

        public void Dispose()
        {
            // 必须为 true
            Dispose(true);

            // 通知垃圾回收机制不再调用终结器（Finalize方法）
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // 如果并未被释放过
            if (!_isDisposed)
            {
                // Managed cleanup only drops the references and disposes nothing; the finalizer
                // path (disposing false) just sets the flag.
                if (disposing)
                {
                    if (_openControlsDragMove != null) _openControlsDragMove = null;
                    if (_createControl != null) _createControl = null;
                    if (_doDragForm != null) _doDragForm = null;
                }

                // 告诉自己自己已经被释放过
                _isDisposed = true;
            }
        }

        ~Controller()
        {
            // 必须为false
            this.Dispose(false);
        }

        #endregion
    }
}
