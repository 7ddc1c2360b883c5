/*
 * Checks the drag-layout editor. A sample form is laid out with simulated mouse drags and property
 * changes, Controller saves the layout as a string, and the layout is loaded into a new copy of
 * the form in both normal and setting modes. The hidden-controls window is built from the same
 * saved layout, and its context menu is opened with a raw window message. Controls are matched by
 * Name throughout, so the sample form must rebuild the same names each time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DragControl;
using Xunit;
using ZrControl;

namespace Enterprise.Tests
{
    /// <summary>
    /// 014_DragControl: a form's layout edited by dragging, saved as JSON and loaded again, and the
    /// window of hidden controls.
    /// </summary>
    public class DragControlTests
    {
        public DragControlTests()
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
        }

        /// <summary>
        /// Builds the same three named controls in a docked panel and shows the form. Messages are
        /// pumped once so that handles and layout exist before any screen point is taken.
        /// </summary>
        private static Form sampleForm(out Panel panel)
        {
            var form = new Form { Size = new Size(420, 300), StartPosition = FormStartPosition.Manual, Location = new Point(20, 20) };
            panel = new Panel { Name = "pnlMain", Dock = DockStyle.Fill };
            panel.Controls.Add(new TextBox { Name = "txtName", Location = new Point(80, 10), Size = new Size(150, 21) });
            panel.Controls.Add(new Label { Name = "lblCode", Text = "样品编号", Location = new Point(10, 54), AutoSize = true });
            panel.Controls.Add(new TextBox { Name = "txtCode", Location = new Point(80, 50), Size = new Size(150, 21) });
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Calls the protected mouse handler that takes MouseEventArgs. The event's own point is
        /// always (5, 5), so any drag distance has to come from Cursor.Position.
        /// </summary>
        private static void mouse(Control c, string on, MouseButtons button)
        {
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Lays out the sample form as the setting screen does: txtName dragged by (60, 90), lblCode
        /// and txtCode set invisible in the property grid. Returns the saved layout.
        /// </summary>
        private static string editAndSave()
        {
            Panel panel;
            using (sampleForm(out panel))
            {
                var controller = new Controller();
                // The final true is the setting mode, which the restore test below also uses to
                // keep hidden controls visible.
                controller.LoadDragSet(panel, null, null, true);
                var selected = new List<string>();
                // Only the selection callback is observed; the other callbacks do nothing.
                controller.OpenDragSet(p => null, c => true, new Dictionary<string, string>(), c => selected.Add(c.Name), c => { }, c => { });

                Control name = panel.Controls["txtName"];
                Point start = name.PointToScreen(new Point(5, 5));
                Cursor.Position = start;
                mouse(name, "OnMouseDown", MouseButtons.Left);
                // The cursor moves by (60, 90) between down and move, so txtName goes from (80,
                // 10) to (140, 100).
                Cursor.Position = new Point(start.X + 60, start.Y + 90);
                mouse(name, "OnMouseMove", MouseButtons.Left);
                mouse(name, "OnMouseUp", MouseButtons.Left);
                mouse(name, "OnMouseClick", MouseButtons.Left);
                Assert.Equal(new Point(140, 100), name.Location);
                // Only the click selects, and only txtName was clicked.
                Assert.Equal(new[] { "txtName" }, selected);

                foreach (string hidden in new[] { "lblCode", "txtCode" })
                {
                    // Each control to hide has its tag refreshed and is then set invisible through
                    // ZrPropertyBase, the same way the property grid does it.
                    controller.UpdateControlTag(panel.Controls[hidden]);
                    new ZrPropertyBase(panel.Controls[hidden]).ZrVisible = false;
                }
                return controller.SaveDragSet();
            }
        }

        [Fact]
        public void DraggedLayoutIsSavedAndRestored()
        {
            string layout = editAndSave();

            Panel panel;
            using (sampleForm(out panel))
            {
                // false is normal mode, where the saved positions and the hidden state both apply.
                new Controller().LoadDragSet(panel, layout, null, false);
                Assert.Equal(new Point(140, 100), panel.Controls["txtName"].Location);
                Assert.False(panel.Controls["txtCode"].Visible);
            }
            // While the layout is being set, hidden controls stay visible so they can be arranged.
            using (sampleForm(out panel))
            {
                new Controller().LoadDragSet(panel, layout, null, true);
                Assert.Equal(new Point(140, 100), panel.Controls["txtName"].Location);
                Assert.True(panel.Controls["txtCode"].Visible);
            }
        }

        [Fact]
        public void HiddenControlsAreListedAndShownAgain()
        {
            // GetDragInfo parses the saved string into one entry per control, which the hidden
            // window reads.
            List<DragControlSaveInfo> layout = new LoadControlsSettingInfo().GetDragInfo(editAndSave());
            Panel panel;
            using (sampleForm(out panel))
            using (var hidden = new HideControlsForm(layout, panel))
            {
                Control shown = null;
                hidden.MenuClickShowEvent += c => shown = c;
                hidden.Show();
                Application.DoEvents();

                Control label = hidden.Controls["tlpControls"].Controls["lblCode"];
                Assert.NotNull(hidden.Controls["tlpControls"].Controls["txtCode"]);
                // The window moves the hidden label out of the panel into its own table layout, so
                // the panel no longer finds it by name.
                Assert.Null(panel.Controls["lblCode"]);
                Assert.True(label.Visible);

                // Right-click on the label, then its menu item 恢复显示.
                Point at = label.PointToScreen(new Point(3, 3));
                // 0x007B is WM_CONTEXTMENU. Its lParam packs screen Y into the high word and X
                // into the low word, and it opens the label's menu at that point.
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(label, new object[] { Message.Create(label.Handle, 0x007B, label.Handle, (IntPtr)((at.Y << 16) | at.X)) });
                Assert.Equal("恢复显示", label.ContextMenuStrip.Items[0].Text);
                label.ContextMenuStrip.Items[0].PerformClick();
                // Clicking the item hands the same label back through MenuClickShowEvent.
                Assert.Same(label, shown);
            }
        }
    }
}
