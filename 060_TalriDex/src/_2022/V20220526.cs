/*
 * Adds ZhiWo columns to three tables: a field-text column on T_IFC_SamplePropertyConfig, four
 * status columns on T_IFC_ReportDataStatus and a project id on T_SYS_Project.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2022
{
    class V20220526 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // The ZhiWo group follows the Gzy and TalmeTor pattern from V2022051104. Status and
            // ProcessCount are passed false with "0", and the date and message columns are passed
            // true with no default. T_IFC_ReportDataStatus must already exist.
            List<String> list = new List<String>()
            {

               this.getSql_AddColumn("T_IFC_SamplePropertyConfig", "ZhiWoUseFieldText", "varchar(50)",true,null),
               this.getSql_AddColumn("T_IFC_ReportDataStatus", "ZhiWoUploadDateTime", "datetime",true,null),
               this.getSql_AddColumn("T_IFC_ReportDataStatus", "ZhiWoStatus", "int",false,"0"),
               this.getSql_AddColumn("T_IFC_ReportDataStatus", "ZhiWoProcessCount", "int",false,"0"),
               this.getSql_AddColumn("T_IFC_ReportDataStatus", "ZhiWoLastMessage", "nvarchar(500)",true,null),
               this.getSql_AddColumn("T_SYS_Project", "ZhiWo_ProjectId", "varchar(50)",true,null)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
