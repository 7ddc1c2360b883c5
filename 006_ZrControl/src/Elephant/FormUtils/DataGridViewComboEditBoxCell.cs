using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elephant.FormUtils
{
    /// <summary>
    /// Combo box cell whose editor also takes typed text. A value the list lacks, typed in or
    /// already in the cell, is added to this cell's items so it can be shown and kept.
    /// </summary>
    public class DataGridViewComboEditBoxCell : DataGridViewComboBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox comboBox = this.DataGridView.EditingControl as ComboBox;
            if (comboBox != null)
            {
                // DropDown (not DropDownList) lets the user type a value of his own.
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.Text = Convert.ToString(initialFormattedValue);
            }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            AddItem(value);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            AddItem(formattedValue);
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        /// <summary>
        /// Blank values are not added: the empty entry, when wanted, is one of the column's items.
        /// </summary>
        private void AddItem(object value)
        {
            if (value != null && value != DBNull.Value && value.ToString().Trim() != string.Empty && !this.Items.Contains(value))
            {
                this.Items.Add(value);
            }
        }
    }
}
