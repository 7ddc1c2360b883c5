/*
 * Supplies one upgrade step's scripts. GetScript pairs Classify.Code with a list of 21 strings:
 * one from getSql_AlterColumn for T_CK_CheckFlowInfo, then twenty from getSql_AddColumn for
 * T_CK_CheckMachineInfo. Both helpers come from UpBase, and the list keeps the order written here.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V20181017 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The first entry passes EquipmentInfo with nvarchar(1000) to getSql_AlterColumn. The
            // twenty add-column calls form four sets, numbered 7 through 10, and each set has the
            // same five columns: MachineID as int, MachineName, MachineType and MachineManageNo as
            // nvarchar(50), and MachineDueDate as datetime. That gives 4 × 5 = 20, so another set
            // would need five more calls in this shape.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 getSql_AlterColumn("T_CK_CheckFlowInfo", "EquipmentInfo", "nvarchar(1000)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineID7","int"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineName7","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineType7","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineManageNo7","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineDueDate7","datetime"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineID8","int"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineName8","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineType8","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineManageNo8","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineDueDate8","datetime"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineID9","int"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineName9","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineType9","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineManageNo9","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineDueDate9","datetime"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineID10","int"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineName10","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineType10","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineManageNo10","nvarchar(50)"),
                 getSql_AddColumn("T_CK_CheckMachineInfo","MachineDueDate10","datetime")
                
            });
        }
    }
}
