/*
 * Supplies one schema step: a Classify.Code tuple holding twenty getSql_AddColumn statements, all
 * against T_SYS_Project. The statements are only built here; running them is up to whatever
 * consumes IUp.GetScript.
 */
using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2022
{
    /// <summary>
    /// Adds project columns for the regulator platform: project, region, status and credit codes,
    /// plus TalmeTor unit and section ids.
    /// </summary>
    class V20220511 : UpBase, IUp
    {
        /// <summary>
        /// A new list is built on every call, so a caller can change the returned list without
        /// affecting later calls.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The region columns come in pairs, a varchar(30) code and a varchar(50) name, for
            // project locality, province, city and county. HM_isZxEntrust is the only int column;
            // the other nineteen are varchar.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            base.getSql_AddColumn("T_SYS_Project","prjNum","varchar(60)"),
            base.getSql_AddColumn("T_SYS_Project","prjTypeNum","varchar(60)"),
            base.getSql_AddColumn("T_SYS_Project","prjLocalNum","varchar(30)"),
            base.getSql_AddColumn("T_SYS_Project","prjLocalName","varchar(50)"),
            base.getSql_AddColumn("T_SYS_Project","provinceNum","varchar(30)"),
            base.getSql_AddColumn("T_SYS_Project","provinceName","varchar(50)"),
            base.getSql_AddColumn("T_SYS_Project","cityNum","varchar(30)"),
            base.getSql_AddColumn("T_SYS_Project","cityName","varchar(50)"),
            base.getSql_AddColumn("T_SYS_Project","countyNum","varchar(30)"),
            base.getSql_AddColumn("T_SYS_Project","countyName","varchar(50)"),
            base.getSql_AddColumn("T_SYS_Project","prjStatus","varchar(30)"),
            base.getSql_AddColumn("T_SYS_Project","unitcreditcode","varchar(30)"),
            base.getSql_AddColumn("T_SYS_Project","ppkid","varchar(60)"),
            base.getSql_AddColumn("T_SYS_Project","DistrictName","varchar(200)"),
            base.getSql_AddColumn("T_SYS_Project","SafetyName","varchar(200)"),
            base.getSql_AddColumn("T_SYS_Project","HM_testUnitId","varchar(40)"),
            base.getSql_AddColumn("T_SYS_Project","HM_sectionId","varchar(40)"),
            base.getSql_AddColumn("T_SYS_Project","HM_entrustUnitId","varchar(40)"),
            base.getSql_AddColumn("T_SYS_Project","HM_sectionName","varchar(300)"),
            base.getSql_AddColumn("T_SYS_Project","HM_isZxEntrust","int"),
            });
        }
    }
}
