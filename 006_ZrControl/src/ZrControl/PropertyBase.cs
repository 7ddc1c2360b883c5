/*
 * Describes a wrapper to the property grid. Every lookup except the property list goes straight to
 * TypeDescriptor's reflected metadata. The property list wraps each reflected descriptor in
 * ShowChinesePropertyDescriptor, which changes only the caption and hands reads, writes and resets
 * to the inner descriptor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZrControl
{
    /// <summary>
    /// Base of the property-grid wrappers. It describes itself to the grid through
    /// ICustomTypeDescriptor so that a property marked with ShowChinese is listed under that
    /// caption instead of its code name; everything else is the wrapper's own reflected metadata.
    /// </summary>
    public abstract class PropertyBase : ICustomTypeDescriptor
    {
        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            // Passing true tells TypeDescriptor to ignore this class's ICustomTypeDescriptor and
            // use plain reflection; without it the call would come back into these methods and
            // never end.
            return TypeDescriptor.GetAttributes(this, true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            // Both overloads share one helper; a null attribute array means no filtering.
            return GetShowChineseProperties(null);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            return GetShowChineseProperties(attributes);
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            // The wrapper itself owns every property, so each descriptor's GetValue and SetValue
            // receive this object as the component.
            return this;
        }

        /// <summary>
        /// The wrapper's own properties (filtered by the grid's attributes, so Browsable(false)
        /// ones stay hidden), each re-described with its ShowChinese caption.
        /// </summary>
        private PropertyDescriptorCollection GetShowChineseProperties(Attribute[] attributes)
        {
            // true again bypasses this descriptor, so the helper reads the reflected list rather
            // than calling itself.
            PropertyDescriptorCollection source = TypeDescriptor.GetProperties(this, attributes, true);
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor pd in source)
            {
                list.Add(new ShowChinesePropertyDescriptor(pd));
            }
            // The collection is built read-only, so the grid cannot add or remove entries from it.
            return new PropertyDescriptorCollection(list.ToArray(), true);
        }

        /// <summary>
        /// Hands every call on to the reflected descriptor; only DisplayName differs.
        /// </summary>
        private class ShowChinesePropertyDescriptor : PropertyDescriptor
        {
            private PropertyDescriptor _inner;

            public ShowChinesePropertyDescriptor(PropertyDescriptor inner)
                : base(inner)
            {
                _inner = inner;
            }

            public override string DisplayName
            {
                get
                {
                    ShowChineseAttribute showChinese = _inner.Attributes[typeof(ShowChineseAttribute)] as ShowChineseAttribute;
                    // A missing attribute or an empty caption falls back to the reflected name, so
                    // a property is never listed under a blank label.
                    if (showChinese != null && !string.IsNullOrEmpty(showChinese.ChineseChar))
                    {
                        return showChinese.ChineseChar;
                    }
                    return _inner.DisplayName;
                }
            }

            public override Type ComponentType
            {
                get { return _inner.ComponentType; }
            }

            public override bool IsReadOnly
            {
                get { return _inner.IsReadOnly; }
            }

            public override Type PropertyType
            {
                get { return _inner.PropertyType; }
            }

            public override bool CanResetValue(object component)
            {
                return _inner.CanResetValue(component);
            }

            /// <summary>
            /// Reading and writing go to the inner descriptor, so the grid edits the real property
            /// of the component it is given.
            /// </summary>
            public override object GetValue(object component)
            {
                return _inner.GetValue(component);
            }

            public override void ResetValue(object component)
            {
                _inner.ResetValue(component);
            }

            public override void SetValue(object component, object value)
            {
                _inner.SetValue(component, value);
            }

            public override bool ShouldSerializeValue(object component)
            {
                return _inner.ShouldSerializeValue(component);
            }
        }
    }
}
