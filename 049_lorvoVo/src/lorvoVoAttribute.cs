using System;

namespace lorvoVo
{
    /// <summary>
    /// One attribute class serves both the type (TableName) and its properties (IsSelect,
    /// HeaderText and the control fields).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property, Inherited = true)]
    public class lorvoVoAttribute : System.Attribute
    {
        /// <summary>
        ///  this model  have TableName mapping with the database  (for replace or insert)
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// whether this field is included in the select field list
        /// </summary>
        public bool IsSelect { get; set; }

        /// <summary>
        /// HeaderText for combox
        /// </summary>
        public string HeaderText { get; set; }

        /// <summary>
        /// ControlType    1   DataGridViewTextBoxColumn   2. ComboBox  number=>TagTypeComboBox  or TagTypeComBox    3.DataGridViewCheckBoxColumn
        /// </summary>
        public int ControlType { get; set; }

        /// <summary>
        /// this model filed have a binding controls(winforms)
        /// </summary>
        public string ControlName { get; set; }
    }
}
