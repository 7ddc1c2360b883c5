/*
 * Two serializable data-holder classes: one stores a row ID, ZrCode, FC and three task-code
 * settings (field, format, where); the other stores a row ID, ZrCode, FC and per-field settings
 * (show name, value source, value condition, a send-to-task flag and a task field name). Neither
 * class has logic: each property reads or writes its own private field unchanged, with no
 * validation, so any value, including null or an empty string, is kept as given.
 */
using System;

namespace ZrCheckClassAutoMachineSet.Model
{
    /// <summary>
    /// Serializable marks the type for the runtime's serialization formatters, which copy the
    /// private fields, so renaming or retyping a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class T_CM_AutoCheckClassSet
    {
        private int _rowid;
        private string _zrcode;
        private string _taskcodefield;
        private string _taskcodeformat;
        private string _TaskCodeWhere;


        /// <summary>
        /// The empty constructor leaves every field at its default, RowID 0 and every string null,
        /// until a caller sets the properties.
        /// </summary>
        public T_CM_AutoCheckClassSet()
        {
        }

        public int RowID
        {
            get
            {
                return this._rowid;
            }
            set
            {
                this._rowid = value;
            }
        }

        public string ZrCode
        {
            get
            {
                return this._zrcode;
            }
            set
            {
                this._zrcode = value;
            }
        }

        public string TaskCodeField
        {
            get
            {
                return this._taskcodefield;
            }
            set
            {
                this._taskcodefield = value;
            }
        }

        public string TaskCodeFormat
        {
            get
            {
                return this._taskcodeformat;
            }
            set
            {
                this._taskcodeformat = value;
            }
        }

        public string TaskCodeWhere
        {
            get
            {
                return this._TaskCodeWhere;
            }
            set
            {
                this._TaskCodeWhere = value;
            }
        }

        /// <summary>
        /// Unlike the other properties, FC has no named backing field and stays null unless a
        /// caller assigns it.
        /// </summary>
        public string FC { get; set; }
    }

    /// <summary>
    /// Follows the same pattern as the class above: private fields behind plain get/set properties,
    /// plus an automatic FC property.
    /// </summary>
    [Serializable]
    public class T_CM_AutoCheckClassTaskFieldSet
    {
        private int _rowid;
        private string _zrcode;
        private string _showname;
        private string _valuefrom;
        private string _valuewhere;
        private bool _issendtotask;
        private string _taskfieldname;

        /// <summary>
        /// A new instance starts with RowID 0, IsSendToTask false and all strings null.
        /// </summary>
        public T_CM_AutoCheckClassTaskFieldSet()
        {
        }

        public int RowID
        {
            get
            {
                return this._rowid;
            }
            set
            {
                this._rowid = value;
            }
        }

        public string ZrCode
        {
            get
            {
                return this._zrcode;
            }
            set
            {
                this._zrcode = value;
            }
        }

        public string ShowName
        {
            get
            {
                return this._showname;
            }
            set
            {
                this._showname = value;
            }
        }

        public string ValueFrom
        {
            get
            {
                return this._valuefrom;
            }
            set
            {
                this._valuefrom = value;
            }
        }

        public string ValueWhere
        {
            get
            {
                return this._valuewhere;
            }
            set
            {
                this._valuewhere = value;
            }
        }

        /// <summary>
        /// Being a bool, this flag reads false whenever it was never set, so unset rows behave as
        /// not sent.
        /// </summary>
        public bool IsSendToTask
        {
            get
            {
                return this._issendtotask;
            }
            set
            {
                this._issendtotask = value;
            }
        }

        public string TaskFieldName
        {
            get
            {
                return this._taskfieldname;
            }
            set
            {
                this._taskfieldname = value;
            }
        }

        public string FC { get; set; }
    }
}
