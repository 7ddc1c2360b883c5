/*
 * Stores and reads a hidden system setting that maps report-document cell annotations to control
 * descriptions. Setting opens the settings editor on the existing entry for the current FC, or on
 * a new hidden entry that carries a format description. GetConfigs parses the stored text into a
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARITOR.SystemExtendFunction;
using ZrDbHelper;

namespace CHK_Currency
{
    /// <summary>
    /// 批注数据，从报告文档取批注值-批注匹配关系配置
    /// </summary>
    class BllValueFromReportFile
    {
        /// <summary>
        /// 配置
        /// </summary>
        const string CONFIG_KEY = "从报告文件取数据的批注对照";

        /// <summary>
        /// 配置
        /// </summary>
        public void Setting()
        {
            // The lookup is scoped to FC1; a missing entry is only built in memory here before the
            // edit form is shown.
            ZrSystemSet.T_SYS_SystemConfig mdl = ZrSystemSet.GetValue.GetSystemConfig(CONFIG_KEY,ZrApplicationMap.ApplicationData.FC1);
            if (mdl == null)
            {
                mdl = new ZrSystemSet.T_SYS_SystemConfig
                {
                     ConfigKey = CONFIG_KEY,
                     Tag = "其他",
                     Classify =(byte)ZrSystemSet.ConfigClassify.NormalText,
                     Remark = "多个采用逗号分隔，例如（结构部位>结构部位,工程名称>工程名称），尖括号前面代表文档单元格的批注，尖括号后面代表控件的描述",
                     Hide = true
                };
            }
            ZrSystemSet.FormSystemSetEdit f = new ZrSystemSet.FormSystemSetEdit(mdl);
            f.SetHide();
            f.SetIsAdd();
            f.ShowDialog();     
        }

        /// <summary>
        /// 批注数据，从报告文档取批注值-批注匹配关系配置
        /// </summary>
        public Dictionary<string, string> GetConfigs()
        {
           // Parses text like A>B,C>D into {A:B, C:D}. Items without '>' or without exactly two
           // non-empty parts are skipped, e.g. >B, while A>>B is accepted as {A:B}. For a repeated
           // annotation the first mapping wins, and null is returned when the setting is blank or
           // yields no items.
           string configStr = ZrSystemSet.GetValue.Get(CONFIG_KEY);
           if (configStr.IsBlank()) return null;
           string[] strConfigs = configStr.SplitComma();
           if (strConfigs.NotHasItem()) return null;
           char[] separator = { '>' };
           Dictionary<string, string> dic = new Dictionary<string, string>();
           foreach (string item in strConfigs)
           {
               if (!item.Contains(">"))
               {
                   continue;
               }
               string[] strOne = item.Split(separator, StringSplitOptions.RemoveEmptyEntries);
               if (strOne.NotHasItem() || strOne.Length != 2 || dic.ContainsKey(strOne[0]))
               {
                   continue;
               }
               dic.Add(strOne[0] , strOne[1]);                                  
           }
           return dic;
        }
    }
}
