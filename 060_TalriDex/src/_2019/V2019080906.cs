using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V2019080906 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, four varchar add-column statements and one raw
            // statement. The raw statement adds an identity RowID to T_SampleProperty only when
            // that table exists and syscolumns shows no RowID yet. SQL Server numbers existing
            // rows from 1 when it adds the identity column.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_Log_CheckLog","MachineInfo","varchar(50)"),
                getSql_AddColumn("T_RP_TrustReportData","MachineInfo","varchar(50)"),
                getSql_AddColumn("T_RP_SampleReportData","MachineInfo","varchar(50)"),
                getSql_AddColumn("T_CK_CheckItem","MachineIdsAlways","varchar(100)"),
                "IF(object_id('T_SampleProperty','U') IS NOT NULL) IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_SampleProperty') AND name='RowID') alter table T_SampleProperty add "+
                "RowID int IDENTITY(1,1) NOT NULL"
            });
        }
    }
}
