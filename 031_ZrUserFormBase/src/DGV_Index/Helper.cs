using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using Newtonsoft.Json;
using ZrApplicationMap;

namespace ZrUserFormBase.DGV_Index
{
    /// <summary>
    /// 保存，加载 DataGridView 列的显示顺序 (Display Index)
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// One file per form type and grid name, beside the column-width file of the same grid:
        /// the column names in the order they are shown.
        /// </summary>
        internal static string GetConfigFile(DataGridView dgv)
        {
            var form = dgv.GetOwnerForm();
            return Path.Combine(ApplicationData.PathConfigUser, $"{form.GetType().FullName}.{dgv.Name}.DisplayIndex.Json");
        }

        /// <summary>
        /// 读取保存的列顺序并应用到 DataGridView；columns saved since removed or renamed are skipped,
        /// and columns not in the file keep their place after the saved ones.
        /// </summary>
        public static void GetDisplayIndex(DataGridView dgv)
        {
            var file = GetConfigFile(dgv);
            if (!File.Exists(file)) return;
            var content = File.ReadAllText(file, Encoding.UTF8);
            if (content.IsBlank()) return;
            List<string> names;
            try
            {
                names = JsonConvert.DeserializeObject<List<string>>(content);
            }
            catch (System.Exception e)
            {
                ZrLog4Net.File.WriteException(e);
                return;
            }
            int index = 0;
            foreach (var name in names)
            {
                if (!dgv.Columns.Contains(name)) continue;
                dgv.Columns[name].DisplayIndex = index++;
            }
        }

        /// <summary>
        /// 保存列顺序：the names are applied to the grid as display indexes 0, 1, 2 ... and written
        /// to the grid's file.
        /// </summary>
        public static void SaveDisplayIndex(DataGridView dgv, List<string> names)
        {
            for (int i = 0; i < names.Count; i++)
            {
                dgv.Columns[names[i]].DisplayIndex = i;
            }
            File.WriteAllText(GetConfigFile(dgv), JsonConvert.SerializeObject(names), Encoding.UTF8);
        }
    }
}
