/*
 * Holds one row of T_SYS_SystemConfig as a plain serializable object; GetValue.GetSystemConfig
 * fills it from the database, and FormSystemSet builds it from a grid row.
 */
using System;
namespace ZrSystemSet
{
    /// <summary>
    /// T_SYS_SystemConfig
    /// </summary>
    [Serializable]
    public class T_SYS_SystemConfig
    {
        private string _configkey;
        private string _configvalue;
        private bool _isdel=false;
        /// <summary>
        /// Set once, from local time, when the object is created.
        /// </summary>
        private DateTime _createdatetime= DateTime.Now;
        public T_SYS_SystemConfig()
        { }
        public int RowID
        {
            get;
            set;
        }
        public bool IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }
        public DateTime CreateDateTime
        {
            get { return _createdatetime; }
            set { _createdatetime = value; }
        }
        /// <summary>
        /// 配置键
        /// </summary>
        public string ConfigKey
        {
            get { return _configkey; }
            set { _configkey = value; }
        }
        /// <summary>
        /// 配置值
        /// </summary>
        public string ConfigValue
        {
            get { return _configvalue; }
            set { _configvalue = value; }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string Tag
        {
            get;
            set;
        }
        /// <summary>
        /// 分类 8位
        /// </summary>
        public byte Classify
        {
            // FormSystemSet lets users who are not super admin edit a row unless this is 0, and
            // delete it only when this is 2; the grid shows it as a ConfigClassify name.
            get;
            set;
        }
        public byte[] mImgbyte
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get;
            set;
        }
        /// <summary>
        /// 分厂简称，企业代码
        /// </summary>
        public string FC
        {
            // Queries in GetValue and SetValue match on this together with ConfigKey, except
            // GetNoFC, which ignores it.
            get;
            set;
        }

        public bool Hide
        {
            get;set;
        }

    }
}
