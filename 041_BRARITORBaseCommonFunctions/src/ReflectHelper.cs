/*
 * Lists the public property and field names of a wrapped object, or maps those names to the values
 * the object holds, using reflection on its runtime type. The constructor stores the model once,
 * and every method reads it again, so the values are those at the moment of the call, not at
 * construction.
 */
using System.Collections.Generic;
using System.Reflection;

namespace BRARITOR.Base.CommonFunctions
{
    public class ReflectHelper<T> where T : new()
    {
        /// <summary>
        /// The instance every method inspects. It is set only in the constructor.
        /// </summary>
        private readonly T _mdeol;

        public ReflectHelper(T model)
        {
            _mdeol = model;
        }

        #region 获取属性和字段集合
        /// <summary>
        /// 属性字段list
        /// </summary>
        /// <returns></returns>
        public List<string> GetPropertyList()
        {
            // GetType gives the runtime type, so a subclass instance passed as T also yields the
            // subclass's properties. A null model throws NullReferenceException at GetType.
            List<string> proplist = new List<string>();
            //通过反射，获取对象信息
            System.Type t = _mdeol.GetType();
            //返回当前实例的所有公共属性集合
            PropertyInfo[] ps = t.GetProperties();
            //遍历对象属性
            foreach (PropertyInfo p in ps)
            {
                proplist.Add(p.Name);
            }
            return proplist;
        }

        public List<string> GetFieldList()
        {
            List<string> proplist = new List<string>();
            //通过反射，获取对象信息
            System.Type t = _mdeol.GetType();
            //返回当前所有字段集合
            FieldInfo[] fs = t.GetFields();
            //遍历对象字段
            foreach (FieldInfo f in fs)
            {
                proplist.Add(f.Name);
            }
            return proplist;
        }

        /// <summary>
        /// 属性列表加上属性值
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> GetPropertyListWithValue()
        {
            var dic = new Dictionary<string, object>();
            // Values are read on each call, so the dictionary is a snapshot of the model at that
            // moment.
            System.Type t = _mdeol.GetType();
            //返回当前实例的所有公共属性集合
            PropertyInfo[] ps = t.GetProperties();
            foreach (var p in ps)
            {
                dic.Add(p.Name, p.GetValue(_mdeol, null));
            }
            return dic;
        }

        public Dictionary<string, object> GetFieldListWithValue()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // Type.GetFields without binding flags returns only public fields, so the private
            // backing fields of auto-properties are not listed here.
            System.Type t = _mdeol.GetType();
            //返回当前实例的所有公共字段集合
            FieldInfo[] ps = t.GetFields();
            foreach (var p in ps)
            {
                dic.Add(p.Name, p.GetValue(_mdeol));
            }
            return dic;
        }
        #endregion
    }
}
