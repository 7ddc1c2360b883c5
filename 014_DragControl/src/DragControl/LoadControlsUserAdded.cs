/*
 * Rebuilds user-added controls and attaches each one to its named parent. The constructor logs the
 * container type and the serialized list, then does all the work at once. Entries are handled in
 * list order, so a parent created by an earlier entry can be found by a later one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DragControl
{
    /// <summary>
    /// 加载用户创建的控件
    /// </summary>
    public class LoadControlsUserAdded
    {
        public LoadControlsUserAdded(List<UserAddedControlInfo> listUserAddedControl, Control userForm,bool isUISetting)
        {
            ZrLog4Net.File.WriteLine("加载用户创建的控件,"+userForm.GetType().FullName);
            ZrLog4Net.File.WriteLine(Newtonsoft.Json.JsonConvert.SerializeObject(listUserAddedControl));
            create(listUserAddedControl, userForm, isUISetting);
        }
        /// <summary>
        /// 加载用户创建的控件
        /// </summary>
        private void create(List<UserAddedControlInfo> list, Control ct,bool isUISetting)
        {
            if (list == null || list.Count() == 0)
                return;
            // One creator instance, built with a null argument, makes the controls for every
            // entry.
            CreateControl cc = new CreateControl(null);
            foreach (UserAddedControlInfo c in list)
            {
                if (string.IsNullOrEmpty(c.ParentName))
                {
                    ct.Controls.Add(cc.Create(c));
                }
                else
                {
                    // A parent name equal to the container's own name is treated the same as no
                    // parent name.
                    if(c.ParentName == ct.Name)
                    {
                        ct.Controls.Add(cc.Create(c));
                    }
                    else
                    {
                        // Other parents are searched through all descendants and the first match
                        // is used. If nothing matches, no control is created for that entry.
                        Control[] cs = ct.Controls.Find(c.ParentName, true);
                        if (cs != null && cs.Length > 0)
                        {
                            Control pc = cs.ToArray()[0];
                            if (pc != null)
                            {
                                Control cst = cc.Create(c);
                                pc.Controls.Add(cst);
                            }
                        }
                    }

                }
            }

        }

    }
}
