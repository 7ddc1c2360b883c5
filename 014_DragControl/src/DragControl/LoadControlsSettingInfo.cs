/*
 * Applies a saved layout to existing controls and parses that layout from JSON text with
 * Newtonsoft.Json. GetDragInfo turns a JSON array into entries. LoadData looks up each entry by
 * name under the container and copies its position and size, and its visibility outside setting
 * mode. The entry is then stored in the control's Tag, where the save pass later reads it back.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Newtonsoft.Json;

namespace DragControl
{
    /// <summary>
    /// 加载用户定义的控件位置校即、大小
    /// </summary>
    public class LoadControlsSettingInfo
    {
        /// <summary>
        /// 加载用户定义的控件位置、校即、大小
        /// </summary>
        public void LoadData(List<DragControlSaveInfo> list, Control ct, bool isUISetting)
        {
            if (list == null || ct == null)
                return;
            set(list, ct, isUISetting);
        }
        /// <summary>
        /// 设置参数
        /// </summary>
        private void set(List<DragControlSaveInfo> list, Control ct,bool isUISetting)
        {
            foreach (DragControlSaveInfo dto in list)
            {
                // Searching recursively means every control with that name gets the same entry,
                // and a name with no match is skipped silently.
                Control[] cs = ct.Controls.Find(dto.Name, true);
                if (cs != null && cs.Length > 0)
                {
                    foreach (Control c in cs)
                    {
                        if (c == null)
                        {
                            continue;
                        }
                        c.Location = dto.Location;
                        c.Size = dto.Size;
                        // When isUISetting is true, each control keeps its current Visible value.
                        if (!isUISetting)
                            c.Visible = dto.Visable;
                        c.Tag = dto;
                    }
                }
            }
        }
        public List<DragControlSaveInfo> GetDragInfo(string dragControlInfoJson)
        {
            List <DragControlSaveInfo> list;
            // Null or empty text yields null, not an empty list, and LoadData then does nothing.
            if (string.IsNullOrEmpty(dragControlInfoJson))
                return null;
            list = JsonConvert.DeserializeObject<List<DragControlSaveInfo>>(dragControlInfoJson);
            return list;
        }

    }
}
