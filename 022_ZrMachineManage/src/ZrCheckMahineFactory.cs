/*
 * Handles instruments for a sample's trial. GetCurrentSelect reads the instrument IDs already
 * recorded for a sample and process. SelectCheckMachines opens a multi-select dialog and loads the
 * chosen instruments. Both go through the one shared BllMachine instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrApplicationMap;

namespace ZrMachineManage
{
    /// <summary>
    /// 样品试验仪器：读取某工序已选的仪器，选择试验仪器
    /// </summary>
    public class ZrCheckMahineFactory
    {
        BllMachine bllMachine = new BllMachine();

        public static ZrCheckMahineFactory CreateInstace()
        {
            return new ZrCheckMahineFactory();
        }

        /// <summary>
        /// 样品该工序已选仪器号，没有时返回 null
        /// </summary>
        public List<int> GetCurrentSelect(string sampleID, string currentFlow, string fc)
        {
            return bllMachine.GetMachineBySampleID(sampleID, currentFlow, fc);
        }

        /// <summary>
        /// 选择试验仪器（多选），未选择时 Item1 为 false
        /// </summary>
        public Tuple<bool, List<T_MachineParamsSelected>> SelectCheckMachines(string zrCode, string sampleID, string nowAgeDay, List<int> currentMachineIDs)
        {
            // A null or empty result from the dialog means nothing was chosen, so the tuple is
            // returned with Item1 false and a null list.
            string[] ids = new FormMachineSelect(false, null, true).MyShowDialogCheckBox();
            if (ids == null || ids.Length == 0) return new Tuple<bool, List<T_MachineParamsSelected>>(false, null);
            // Each selected ID string is converted with int.Parse, which throws FormatException on
            // a non-numeric string.
            var models = bllMachine.GetModels(ids.Select(int.Parse).ToList(), ApplicationData.FC1);
            if (models == null) return new Tuple<bool, List<T_MachineParamsSelected>>(false, null);
            return new Tuple<bool, List<T_MachineParamsSelected>>(true, models.ToList());
        }
    }
}
