/*
 * Records a control's name, parent name, size, location and visibility for saving, and counts two
 * records as equal when their Name and ParentName match.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace DragControl
{
    //  内置变量，可用于保存
    public class DragControlSaveInfo : IEquatable<DragControlSaveInfo>
    {
        public string Name { get; set; }
        public string ParentName { get; set; }
        /// <summary>
        /// A plain field, unlike the other members, and neither Equals nor GetHashCode looks at it.
        /// </summary>
        public Control Parent;
        public Size Size { get; set; }
        public Point Location { get; set; }
        public bool Visable { get; set; }

        public bool IsUserCreate { get; set; }//是否客户创建的

        /// <summary>
        /// A new record has zero size and location and is visible until told otherwise.
        /// </summary>
        public DragControlSaveInfo()
        {
            Size = new Size(0, 0);
            Location = new Point(0, 0);
            Visable = true;
        }

        public bool Equals(DragControlSaveInfo item)
        {
            if (item == null) return false;
            else if (ReferenceEquals(this, item)) return true;
            else return  this.Name.Equals(item.Name) && this.ParentName.Equals(item.ParentName);
        }

        public override int GetHashCode()
        {
            int hashName = this.Name.GetHashCode();
            int hashParentName = this.ParentName.GetHashCode();

            // XOR of the two hashes, so records that are equal under Equals always hash alike.
            return hashName ^ hashParentName;

        }
    }
}
