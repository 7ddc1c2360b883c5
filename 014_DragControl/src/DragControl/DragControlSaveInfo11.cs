/*
 * Holds the saved layout of one control (name, parent name, size, location, visibility, whether
 * the user created it) and compares entries by Name and ParentName only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DragControl
{
    /// <summary>
    /// Control控件存储格式
    /// </summary>
    public class DragControlSaveInfo11:IEquatable<DragControlSaveInfo>
    {
        public string Name { get; set; }

        public string ParentName { get; set; }

        public Size Size { get; set; }

        public Point Location { get; set; }

        /// <summary>
        /// 是否可显示
        /// </summary>
        public bool Visable { get; set; }

        public bool IsUserCreate { get; set; }

        public Control Parent;

        public DragControlSaveInfo11()
        {
            Size = new Size(0, 0);
            Location = new Point(0, 0);
            Visable = true;
        }

        public bool Equals(DragControlSaveInfo item)
        {
            if (item == null) return false;
            if (ReferenceEquals(this,item))return true;

            // Name and ParentName must be non-null here and in GetHashCode, since methods are
            // called on them.
            return this.Name.Equals(item.Name) && this.ParentName.Equals(item.ParentName);
        }

        public override int GetHashCode()
        {
            int hashControlName = Name.GetHashCode();      
            int hashControlParentName = ParentName.GetHashCode();          
            // XOR of the two hashes, so swapping Name and ParentName gives the same hash while
            // Equals still tells them apart.
            return hashControlName ^ hashControlParentName;
        }
    }
}
