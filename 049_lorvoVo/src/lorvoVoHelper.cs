using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// 辅助类  将业务实体model转换为对应UI层的控件
/// </summary>
/// <typeparam name="T"></typeparam>
namespace lorvoVo
{
    /// <summary>
    /// Copies values between a record of type T and form controls matched by name suffix. Both
    /// directions skip RowID, IsDel and CreateDateTime, plus any name in listExcept.
    /// </summary>
    public class lorvoVoHelper<T> where T : class, new()
    {
        /// <summary>
        ///  binding model form Win controls
        /// </summary>
        /// <param name="model"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public List<string> GetModel(T model, List<Control> parent, List<string> listExcept = null)
        {
            // One message per property that got no value; an empty list means every property was
            // filled.
            var listError = new List<string>();
            PropertyInfo[] props = typeof(T).GetProperties();
            foreach (var propertyInfo in props)
            {
                if (propertyInfo.Name == "RowID" || propertyInfo.Name == "IsDel" || propertyInfo.Name == "CreateDateTime")
                    continue;
                if (listExcept != null && listExcept.Contains(propertyInfo.Name))
                    continue;

                // model is a class, so the ref here does not change which object is filled; the
                // setters act on the caller's instance.
                getControls(propertyInfo, parent, ref listError, ref model);
            }
            return listError;
        }
        /// <summary>
        /// 绑定2014.7.11 反射类 获取到 每个属性  将model属性与Win窗体控件 进行绑定
        /// </summary>
        /// <param name="propertyInfo">  属性</param>
        /// <param name="parent"></param>
        /// <param name="listError">返回具体的错误信息</param>
        private void getControls(PropertyInfo propertyInfo, List<Control> parent, ref List<string> listError, ref T model)
        {
            object ctrlValue = null;

            foreach (Control item in parent)
            {
                // A control matches when its name ends with the property name, so a prefix such as
                // txtName fits Name. Where two controls in one container share that suffix, as
                // txtName and txtProjectName do for Name, the shortest name is taken.
                var control = item.Controls.OfType<TextBox>().Where(i => i.Name.EndsWith(propertyInfo.Name)).OrderBy(i => i.Name.Length).FirstOrDefault();
                #region 绑定到   TextBox
                // Only direct children of each container are searched; nested panels are not
                // descended into. The first container holding a match wins.
                if (control != null)
                {
                    ctrlValue = (control as TextBox).Text;
                    break;
                }
                #endregion

                #region 绑定到 ComboBox
                var comboBox = item.Controls.OfType<ComboBox>().Where(i => i.Name.EndsWith(propertyInfo.Name)).OrderBy(i => i.Name.Length).FirstOrDefault();
                if (comboBox != null)
                {
                    ctrlValue = (comboBox as ComboBox).Text;
                    break;
                }
                #endregion

                #region 绑定DateTimePicker
                var dateTimePicker = item.Controls.OfType<DateTimePicker>().Where(i => i.Name.EndsWith(propertyInfo.Name)).OrderBy(i => i.Name.Length).FirstOrDefault();
                if (dateTimePicker != null)
                {
                    ctrlValue = (dateTimePicker as DateTimePicker).Value;
                    break;
                }
                #endregion

                #region 绑定CheckBox
                var checkBox = item.Controls.OfType<CheckBox>().Where(i => i.Name.EndsWith(propertyInfo.Name)).OrderBy(i => i.Name.Length).FirstOrDefault();
                if (checkBox != null)
                {
                    ctrlValue = (checkBox as CheckBox).Checked;
                    break;
                }
                #endregion
            }

            // Null means no matching control; an empty TextBox still gives "" and is not reported
            // here.
            if (ctrlValue == null)
                listError.Add(string.Format("{0} 没有找到值", propertyInfo.Name));
            else
            {
                // Nullable int, decimal or double are converted from the control text; another
                // nullable type, such as a picker's date or a CheckBox's flag, is converted to its
                // underlying type. Empty text stores null; non-numeric text makes Convert throw.
                if (propertyInfo.PropertyType.Name.Contains("Nullable"))
                {
                    if (string.IsNullOrWhiteSpace(ctrlValue.ToString()))
                        propertyInfo.SetValue(model, null, null);
                    // The match is on the type's full name text, so "Int" also matches Int64 and
                    // Int16, which are converted to their own underlying type.
                    else if (propertyInfo.PropertyType.FullName.Contains("Int"))
                        propertyInfo.SetValue(model, Convert.ChangeType(ctrlValue, Nullable.GetUnderlyingType(propertyInfo.PropertyType)), null);
                    else if (propertyInfo.PropertyType.FullName.Contains("Decimal"))
                        propertyInfo.SetValue(model, Convert.ToDecimal(ctrlValue), null);
                    else if (propertyInfo.PropertyType.FullName.Contains("Double"))
                        propertyInfo.SetValue(model, Convert.ToDouble(ctrlValue), null);
                    else
                        propertyInfo.SetValue(model, Convert.ChangeType(ctrlValue, Nullable.GetUnderlyingType(propertyInfo.PropertyType)), null);
                }
                else
                {
                    if (propertyInfo.PropertyType.IsEnum)
                    {
                        // Enum.ToObject needs an integral value, so the text of a TextBox or
                        // ComboBox, a member's name or number, goes through Enum.Parse.
                        object _enum = ctrlValue is string ? Enum.Parse(propertyInfo.PropertyType, (string)ctrlValue) : Enum.ToObject(propertyInfo.PropertyType, ctrlValue);
                        propertyInfo.SetValue(model, _enum, null);
                    }
                    else
                        propertyInfo.SetValue(model, Convert.ChangeType(ctrlValue, propertyInfo.PropertyType), null);
                }

            }
        }


        /// <summary>
        /// Win窗体控件 绑定model model
        /// </summary>
        /// <param name="model"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public List<string> SetModel(T model, List<Control> parent, List<string> listExcept = null)
        {
            var listError = new List<string>();
            PropertyInfo[] props = typeof(T).GetProperties();
            foreach (var propertyInfo in props)
            {
                if (propertyInfo.Name == "RowID" || propertyInfo.Name == "IsDel" || propertyInfo.Name == "CreateDateTime")
                    continue;

                // A null property value is passed as DBNull.Value, so text controls show its
                // ToString form, an empty string.
                if (listExcept == null || !listExcept.Contains(propertyInfo.Name))
                    findControls(propertyInfo.Name, parent, propertyInfo.GetValue(model, null) == null ? DBNull.Value : propertyInfo.GetValue(model, null), ref listError);
            }
            return listError;
        }

        /// <summary>
        ///  2014.7.11 反射类 获取到 model 的每个属性  在form窗体中找到对应 名称的控件 并且给控件赋值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parent"></param>
        /// <param name="value"></param>
        private void findControls(string name, List<Control> parent, object value, ref List<string> listError)
        {
            foreach (Control item in parent)
            {
                // Matching uses the same suffix rule, shortest name first, as the read direction.
                var control = item.Controls.OfType<TextBox>().Where(i => i.Name.EndsWith(name)).OrderBy(i => i.Name.Length).FirstOrDefault();
                if (control != null)
                {
                    (control as TextBox).Text = value.ToString();
                    return;
                }
                var comboBox = item.Controls.OfType<ComboBox>().Where(i => i.Name.EndsWith(name)).OrderBy(i => i.Name.Length).FirstOrDefault();
                if (comboBox != null)
                {
                    // For a drop-down list, an int value is taken as the selected index; any other
                    // value falls back to the index of an equal item, which is -1 when absent and
                    // clears the selection.
                    if ((comboBox as ComboBox).DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        try
                        {
                            (comboBox as ComboBox).SelectedIndex = (int)value;
                        }
                        catch
                        {
                            (comboBox as ComboBox).SelectedIndex = (comboBox as ComboBox).Items.IndexOf(value);
                        }
                    }
                    else
                        (comboBox as ComboBox).Text = value.ToString();
                    return;
                }
                var dateTimePicker = item.Controls.OfType<DateTimePicker>().Where(i => i.Name.EndsWith(name)).OrderBy(i => i.Name.Length).FirstOrDefault();
                if (dateTimePicker != null)
                {
                    // A non-DateTime value, DBNull included, makes the cast throw, so the picker
                    // falls back to the current time.
                    try
                    {
                        (dateTimePicker as DateTimePicker).Value = (DateTime)value;
                    }
                    catch
                    {
                        (dateTimePicker as DateTimePicker).Value = DateTime.Now;
                    }
                    return;
                }
                var checkBox = item.Controls.OfType<CheckBox>().Where(i => i.Name.EndsWith(name)).OrderBy(i => i.Name.Length).FirstOrDefault();
                if (checkBox != null)
                {
                    // A null flag comes as DBNull.Value and leaves the box unchecked.
                    (checkBox as CheckBox).Checked = value is bool && (bool)value;
                    return;
                }
            }
            // Reached only when no container holds a matching control of any of the four types.
            listError.Add(string.Format("{0} 没有找到对应的控件", name));
        }
    }
}
