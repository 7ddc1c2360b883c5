/*
 * Base of the property-grid adapters. GetProperty keeps the target control, and GetControlProperty
 * adds an ID plus events through which subclass setters hand a change out by name instead of
 * writing the control. Subclasses override SetProperty to apply a named change, passing names they
 * don't know on to base.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing.Design;

namespace ZrControl
{
    public class GetControlProperty : GetProperty 
    {
        public GetControlProperty(Control control)
            : base(control)
        {
        }

        [CategoryAttribute("设计"),
        ShowChinese("ID"),
        Description("唯一标识该对象的名称")]
        public string ID
        {
            get;
            set;
        }

        public delegate void PropertyHandler(object sender, string propertyName, object value);

        public event PropertyHandler SetPropertyBatchEvent;
        /// <summary>
        /// Does nothing when no handler is attached, so a setter that relies on it then changes
        /// nothing.
        /// </summary>
        protected void OnSetPropertyBatch(object sender, string propertyName, object value)
        {
            if (SetPropertyBatchEvent != null)
            {
                SetPropertyBatchEvent(sender, propertyName, value);
            }
        }
        public event PropertyHandler PropertyChangeEvent;
        /// <summary>
        /// Hidden from the grid; true once any PropertyChangeEvent handler is attached.
        /// </summary>
        [Browsable(false)]
        public bool PropertyChangeEventBind
        {
            get
            {
                return PropertyChangeEvent != null;
            }
        }
        /// <summary>
        /// End of the SetProperty chain: names that no subclass matched are ignored here.
        /// </summary>
        public virtual void SetProperty(string propertyName, object value)
        {
        }
    }

    public abstract class GetProperty  : PropertyBase
    {
        protected Control _control;

        public GetProperty(Control control)
        {
            _control = control;
        }

        /// <summary>
        /// The default returns the value unchanged, and DescriptorContext below returns an empty
        /// string.
        /// </summary>
        public virtual object ShowEditor(Type properyType, string propertyName, object value)
        {
            return value;
        }

        public virtual string DescriptorContext(Type properyType, string propertyName, object value)
        {
            return "";
        }
    }
}
