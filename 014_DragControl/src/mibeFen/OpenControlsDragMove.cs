/*
 * Turns a tree of WinForms controls into a design surface: controls can be dragged with the left
 * mouse button, selected with a frame, and edited through a shared right-click menu.
 * OpenDragAndSetDesc walks the tree recursively and calls set on each control. set makes buttons
 * and dynamic text fields inert, fills in their captions, and picks per type whether to bind drag
 * handlers, double-click handlers or both. Drag handlers are attached only if SetCanOpenDrag(true)
 * was called before the walk, and every mouse handler rechecks that flag. On mouse-up the
 * control's location and size are stored in a DragControlSaveInfo kept in its Tag, while
 * selection, editing, deletion and property display are left to event subscribers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using BRARITOR.Base.CommonFunctions;
using DragControl;
using ZrControl;

namespace mibeFen
{
    public class OpenControlsDragMove
    {
        //声明一个委托
        public delegate void HideControlHandler(Control c);        //被代理隐藏控件的

        public delegate void BindingControlAddHandler(Control c);   //被代理隐藏生成事件

        public delegate void EditFieldControlHandler(Control c);    //被代理编辑控件的

        public delegate void ShowControlPropertyHandler(Control c);//被代理显示控件属性的

        public delegate void DeleteFieldControlHandler(Control c);   //被代理删除控件的

        public delegate void SelectedControlHandler(Control c);

        public delegate void CancelSelectedControlHandler(Control c);    //被代理的，首选是选中其他控件则取消已经选中的控件


        //声明一个事件，对应隐藏控件的
        public event HideControlHandler MenuClickHideEvent;

        public event BindingControlAddHandler BindingControlAddEvent;//事件

        public event EditFieldControlHandler EditFieldClickEvent;

        public event ShowControlPropertyHandler ShowControlPropertyEvent;   //显示控件属性事件

        public event DeleteFieldControlHandler DeleteFieldClickEvent;

        public event SelectedControlHandler SelectedControlEvent;

        public event CancelSelectedControlHandler  CancelSelectedControlEvent;


        /// <summary>
        /// Last cursor position in screen coordinates, set on mouse-down and after each move step;
        /// one pair is shared by all bound controls.
        /// </summary>
        private Point _pPoint;
        private Point _cPoint;
        /// <summary>
        /// A single menu is assigned to every draggable control, so each item handler reads
        /// SourceControl to learn which control was right-clicked.
        /// </summary>
        private ContextMenuStrip _cmsHide = null;

        /// <summary>
        /// Starts false, so binding before SetCanOpenDrag(true) attaches no drag handlers or menu.
        /// </summary>
        private bool _isOpenDrag = false;

        //不被拖动到的列表
        public List<Control> ListNotDrag = new List<Control>();

        /// <summary>
        /// Maps a control's Name to the text it should show; OpenDragAndSetDesc replaces the whole
        /// dictionary.
        /// </summary>
        private Dictionary<string, string> dicAllControlFieldText
            = new Dictionary<string, string>();


        /// <summary>
        /// The two arguments are used only by the double-click hooks in set; if either is null, no
        /// double-click handler is attached.
        /// </summary>
        public OpenControlsDragMove(CreateControl createControl, Controller.AddControlHander addControlMethod)
        {
            this.createControl = createControl;
            this.addControlMethod = addControlMethod;


            //右键菜单
            _cmsHide = new ContextMenuStrip();
            //修改
            ToolStripMenuItem itemEdit = new ToolStripMenuItem("修改");
            _cmsHide.Items.Add(itemEdit);

            itemEdit.Click += (s, e) =>
            {
                if (EditFieldClickEvent != null)
                {
                    this.EditFieldClickEvent(_cmsHide.SourceControl);
                }
            };

            _cmsHide.Items.Add(new ToolStripSeparator());

            //删除
            ToolStripMenuItem itemDelete = new ToolStripMenuItem("删除");
            _cmsHide.Items.Add(itemDelete);

            itemDelete.Click += (s, e) =>
            {
                if (DeleteFieldClickEvent != null)
                {
                    this.DeleteFieldClickEvent(_cmsHide.SourceControl);
                }
            };
            _cmsHide.Items.Add(new ToolStripSeparator());

            //调试信息
            ToolStripMenuItem itemDebugInfo = new ToolStripMenuItem("输出信息");
            _cmsHide.Items.Add(itemDebugInfo);

            itemDebugInfo.Click += (s, e) =>
            {
                debugControlInfo(_cmsHide.SourceControl);
            };

            _cmsHide.Items.Add(new ToolStripSeparator());

            //属性
            ToolStripMenuItem itemShowProperty = new ToolStripMenuItem("属性");
            _cmsHide.Items.Add(itemShowProperty);

            itemShowProperty.Click += (s, e) =>
            {
                if (ShowControlPropertyEvent != null)
                {
                    this.ShowControlPropertyEvent(_cmsHide.SourceControl);
                }
            };

        }

        /// <summary>
        /// Writes the control's name, full type name, location, size, parent name and TabIndex to
        /// the debug output.
        /// </summary>
        private void debugControlInfo(Control c)
        {


            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("名称:{0}", c.Name)
                .AppendFormat("{0}类型:{1}", Environment.NewLine, c.GetType().FullName)
                .AppendFormat("{0}位置:{1}", Environment.NewLine, c.Location)
                .AppendFormat("{0}大小:{1}", Environment.NewLine, c.Size)
                .AppendFormat("{0}容器:{1}", Environment.NewLine, c.Parent.Name)
                .AppendFormat("{0}TabIndex:{1}", Environment.NewLine, c.TabIndex)
                .Append("");

            Debug.WriteLine(sb.ToString());
        }

        public void OpenDragAndSetDesc(Control ct, Dictionary<string, string> DicAllControlFieldText)
        {
            // The dictionary is stored before walking because set looks up each control's Name in
            // it.
            dicAllControlFieldText = DicAllControlFieldText;

            set(ct);
            foreachControls(ct);
        }

        //未配置修改事件
        private void openDragAndSetDesc(Control ct)
        {
            set(ct);
            foreachControls(ct);
        }

        /// <summary>
        /// Depth-first walk below ct; a control found in ListNotDrag is skipped together with its
        /// whole subtree, because the recursive call comes after the continue.
        /// </summary>
        private void foreachControls(Control ct)
        {

            if (ct == null) return;
            foreach (Control c in ct.Controls)
            {
                //不拖动的控件
                if (ListNotDrag != null && ListNotDrag.Count > 0)
                {
                    if (ListNotDrag.Contains(c))
                    {
                        continue;
                    }
                }

                set(c);
                foreachControls(c);
            }
        }

        private void set(Control c)
        {
            if (c == null) return;

            if (c is Button)
            {
                (c as Button).RemoveEvents("EventClick");
            }
            else if ((c is ZrDynamicTextBox) || (c is ZrDynamicComboBox) || c is ZrDynamicRichTextBox)
            {
                // Only types deriving from TextBoxBase are made read-only; the combo box branch
                // just gets its text.
                if (c is TextBoxBase) (c as TextBoxBase).ReadOnly = true;
                
                // Text is replaced only when the control's Name is a key; otherwise the current
                // text stays.
                if (dicAllControlFieldText.ContainsKey(c.Name))
                {
                    c.Text = dicAllControlFieldText[c.Name];               
                }

            }

            // Disabled controls would not get mouse events, so they are re-enabled and grayed to
            // keep their look distinct.
            if(c.Enabled == false)
            {
                
                c.BackColor = Color.LightGray;
                c.Enabled = true;
            }

            // Matching is by suffix of the full type name, so TableLayoutPanel also takes the
            // Panel branch, but isCanMove then refuses it drag handlers.
            string cClass = c.GetType().FullName;
            if (cClass.EndsWith("Panel")
                || cClass.EndsWith("GroupBox")            
                || cClass.EndsWith("UcSampleInfo")
                || cClass.EndsWith("UcProcessInfo")
                )
            {
                // UcSampleInfo and UcProcessInfo reach this call but get no drag handlers from it;
                // they still get the add event and the double-click hook.
                BindingControlModifyEvents(c);
                
                //加入到容器
                if (BindingControlAddEvent != null)
                {
                    this.BindingControlAddEvent(c);
                }

                if (addControlMethod != null
               && createControl != null)
                {
                    //事件示例
                    c.DoubleClick += delegate (object s, EventArgs e)
                    {
                        createControl.CreateControlShow(this.addControlMethod, c, e);
                    };
                }             
            }
            else if (cClass.EndsWith("TabPage") || cClass.EndsWith("Form") || cClass.EndsWith("UserControl"))
            {
                //此处不做拖动设置

                if (addControlMethod != null
                   && createControl != null)
                {
                    //事件示例
                    c.DoubleClick += delegate (object s, EventArgs e)
                    {
                        createControl.CreateControlShow(this.addControlMethod, c, e);
                    };
                }
            }
            else
            {
                BindingControlModifyEvents(c);
            }
        }

        /// <summary>
        /// Stores the flag only: turning it on does not bind controls already walked, while turning
        /// it off makes all bound handlers return at once.
        /// </summary>
        public void SetCanOpenDrag(bool isOpen)
        {
            _isOpenDrag = isOpen;

            
        }

 

        /// <summary>
        /// 绑定控件拖放事件
        /// </summary>
        public void BindingControlModifyEvents(Control c)
        {
            string cClass = c.GetType().FullName;
            // These two user-control types never get drag handlers or the shared menu.
            if (cClass.EndsWith("UcSampleInfo") || cClass.EndsWith("UcProcessInfo")
                )
            {
                return;
            }

            if (!_isOpenDrag) return;
            if (c == null) return;
            // Handlers are added with +=, so binding the same control twice makes each handler run
            // twice per event.
            if (!isCanMove(c)) return;


            c.ContextMenuStrip = _cmsHide;


            // A DateTimePicker is selected on MouseCaptureChanged instead of MouseClick.
            if (c is DateTimePicker)
                c.MouseCaptureChanged += MouseCaptureChanged;
            else
                c.MouseClick += MouseClick;

            c.MouseDown += MouseDown;
            c.MouseMove += MouseMove;
            c.MouseUp += MouseUp;
            c.MouseLeave += MouseLeave;
           
        }

        private void deleteDragEvents(Control c)
        {
            // While the flag is false nothing is removed, and the shared context menu stays
            // assigned in any case.
            if (!_isOpenDrag) return;
            if (c == null) return;

            if (c is DateTimePicker)
                c.MouseCaptureChanged -= MouseCaptureChanged;
            else
                c.MouseClick -= MouseClick;

            c.MouseDown -= MouseDown;
            c.MouseMove -= MouseMove;
            c.MouseUp -= MouseUp;
            c.MouseLeave -= MouseLeave;

        }


        /// <summary>
        /// 绘制拖放边框
        /// </summary>
        /// <param name="ctrl">待绘制控件</param>
        public static void DrawDragBound(Control ctrl)
        {

            // Refresh erases the previous outline before the new one is drawn on the control's own
            // surface.
            ctrl.Refresh();

            Graphics g = ctrl.CreateGraphics();

            int width = ctrl.Width, height = ctrl.Height;

            // Corners use width-1 and height-1 because pixel coordinates start at zero: a 100x30
            // control gives (0,0),(99,0),(99,29),(0,29), closing at (0,0).
            Point[] points ={new Point(0,0),new Point(width-1,0),
                             new Point(width-1,height-1),new Point(0,height-1),new Point(0,0)};
            g.DrawLines(new Pen(Color.Black), points);


        }


        /// <summary>
        /// Tab pages, table layouts, children of a table layout, and docked controls keep positions
        /// set by their layout, so they are not moved.
        /// </summary>
        private bool isCanMove(Control ct)
        {
            if ( (ct is TabPage) || (ct is TableLayoutPanel) )
                return false;

            if (ct.Parent is TableLayoutPanel)
                return false;


            if (ct.Dock != DockStyle.None)
                return false;

            return true;
        }

        private void MouseCaptureChanged(object sender, EventArgs e)
        {
            // MouseClick does not read its event arguments, so passing null is enough here.
            MouseClick(sender, null);
        }

        /// <summary>
        /// 鼠标单击选中控件
        /// </summary>
        private void MouseClick(object sender, MouseEventArgs e)
        {
            if (!_isOpenDrag) return;

            Control c = sender as Control;

            if (!isCanMove(c)) return;

            //若按下Ctrl键，则不取消其他选中控件
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                Debug.WriteLine("Press Ctrl");
            }
            else
            {//取消其他控件的选中状态
                // Both selection events are invoked without a null check, so they need subscribers
                // before any click reaches this handler.
                CancelSelectedControlEvent.Invoke(c);
                c.Parent.Refresh();   //因为画布是在设置界面中创建的，所以 需要在外部刷新
            }

            SelectedControlEvent.Invoke(c);

            c.BringToFront();

            //加入边框
            FrameControl frame = new FrameControl(c);
            // Each click adds a new FrameControl to the clicked control's parent.
            c.Parent.Controls.Add(frame);
            frame.Visible = true;
            frame.Draw();//绘制控件

        }

        /// <summary>
        /// 拖动开始
        /// </summary>
        private void MouseDown(object sender, MouseEventArgs e)
        {
            if (!_isOpenDrag) return;

            // Cursor.Position is in screen coordinates, so the deltas in MouseMove do not depend
            // on which control raised the event.
            _pPoint = Cursor.Position;
        }


        /// <summary>
        /// 拖动控件
        /// </summary>
        private void MouseMove(object sender, MouseEventArgs e)
        {
            if (!_isOpenDrag) return;

            Cursor.Current = Cursors.SizeAll;
            if (e.Button == MouseButtons.Left)
            {
                Control c = (Control)sender;

                DrawDragBound(c);//绘制边框

                _cPoint = Cursor.Position;

                // Example: previous cursor (500,300), current (507,296) gives x=7, y=-4, so a
                // control at (20,40) moves to (27,36).
                int x = _cPoint.X - _pPoint.X;
                int y = _cPoint.Y - _pPoint.Y;

                c.Location = new Point(c.Location.X + x, c.Location.Y + y);

                //保存最新的位置
                _pPoint = _cPoint;

            }
        }

        /// <summary>
        /// 拖动结束
        /// </summary>
        private void MouseUp(object sender, MouseEventArgs e)
        {
            if (!_isOpenDrag) return;


            if (e.Button == MouseButtons.Left)
            {
                Control c = (Control)sender;

                c.Refresh();

                // Passing -1 leaves IsUserCreate unchanged, and true keeps the drag handlers
                // attached.
                updateControlTag(c, true, -1);

            }

        }

        private void MouseLeave(object sender, EventArgs e)
        {
            if (!_isOpenDrag) return;
        }

        /// <summary>
        /// Same Tag update as updateControlTag without the IsUserCreate flag or handler removal;
        /// Tag must be null or a DragControlSaveInfo.
        /// </summary>
        public void UpdateControlTag(Control c)
        {
            DragControlSaveInfo obj = null;
            if (c.Tag == null)
            {
                obj = new DragControlSaveInfo();
                obj.Name = c.Name;
                obj.Parent = c.Parent;
                // A control without a parent gets an empty ParentName.
                obj.ParentName = c.Parent == null ? "" : c.Parent.Name;

            }
            else
            {
                obj = c.Tag as DragControlSaveInfo;
            }
            obj.Location = c.Location;
            obj.Size = c.Size;

            c.Tag = obj;

        }

        /// <summary>
        /// 更新控件的tag对象信息
        /// </summary>
        /// <param name="c"></param>
        /// <param name="visable"></param>
        public void updateControlTag(Control c,bool visable,int isUserCreate)
        {
            DragControlSaveInfo obj = null;
            if (c.Tag == null)
            {
                obj = new DragControlSaveInfo();
                obj.Name = c.Name;
                obj.Parent = c.Parent;
                obj.ParentName = c.Parent == null ? "" : c.Parent.Name;

             
            }
            else
            {
                obj = c.Tag as DragControlSaveInfo;
            }
            obj.Location = c.Location;
            obj.Size = c.Size;

            if(isUserCreate!= -1) obj.IsUserCreate = (isUserCreate == 1 ? true : false);
            
            c.Tag = obj;


            //删除
            if (!visable)
            {
                //删除对应的右键菜单事件处理
                deleteDragEvents(c);
            }


            

        }

        /// <summary>
        /// Only detaches the control from its parent; its handlers and Tag are left as they are.
        /// </summary>
        public void removeControl(Control c)
        {
            if (c != null)
            {
                c.Parent.Controls.Remove(c);
            }
        }

        /// <summary>
        /// Both fields are set only by the constructor and checked for null before the double-click
        /// hooks are added.
        /// </summary>
        private Controller.AddControlHander addControlMethod;

        private CreateControl createControl;
    }
}
