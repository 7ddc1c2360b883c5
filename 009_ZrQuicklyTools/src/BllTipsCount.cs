/*
 * Loads ZrTipsCount.dll from the startup folder, creates every type in it that implements
 * ITipsCount and collects each one's GetTipsName result. The returned pair holds either the names
 * with a null message, or a null list with a message if the file is missing. An assembly with no
 * implementer throws instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ZrApplicationMap;
using ZrTipsCount;


namespace ZrQuicklyTools
{
    public class BllTipsCount
    {

        /// <summary>
        /// 获取所有的讯息
        /// </summary>
        /// <returns></returns>
        public Tuple<List<string>, string> GetItems()
        {
            var listAll = new List<string>();
            var FilePath = $"{ApplicationData.StartupPath}\\ZrTipsCount.dll";
            if (!File.Exists(FilePath))
            {
                return new Tuple<List<string>, string>(null, "文件不存在.");
            }
            #region 反射来找到类,且检查抛异常
            Assembly targetAssembly = Assembly.LoadFrom(FilePath);
            Type[] types = targetAssembly.GetTypes();
            foreach (Type getType in types)
            {
                if (getType.GetInterfaces().Contains(typeof(ITipsCount)))
                {
                    // Each implementing type needs a public parameterless constructor; an abstract
                    // type or one without such a constructor makes CreateInstance throw.
                    object o = Activator.CreateInstance(getType);
                    ITipsCount ITipInstance = o as ITipsCount;
                    if (ITipInstance == null)
                    {
                        continue;
                    }
                    listAll.Add(ITipInstance.GetTipsName());
                }
            }

            if (listAll.Count == 0)
            {
                throw new Exception("没有实现接口");
            }
            #endregion
            return new Tuple<List<string>, string>(listAll, null);
        }
    }
}
