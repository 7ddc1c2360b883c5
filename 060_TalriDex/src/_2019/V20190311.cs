/*
 * Adds project and check columns and rebuilds two tables, returning the statements tagged
 * Classify.Code. Columns go on through getSql_AddColumn. T_Sys_Sequence and T_ProjectSet are each
 * dropped when they exist as user tables and are then created empty. Each drop must therefore stay
 * before its create, and any rows in those tables are lost every time the list runs.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    class V20190311 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> upList = new List<string>();
            upList.Add(getSql_AddColumn("t_sys_project", "DeptCode", "varchar(255)", true, ""));
            upList.Add(getSql_AddColumn("t_sys_project", "DeptName", "varchar(255)", true, ""));
            upList.Add(getSql_AddColumn("t_sys_project", "Overview", "varchar(500)", true, ""));
            upList.Add(getSql_AddColumn("t_sys_project", "SettleMethod", "varchar(128)", true, ""));
            upList.Add(getSql_AddColumn("t_sys_project", "ProjectStauts", "varchar(128)", true, ""));
            // PriceReviewStatus passes false and "0" like other bit columns in these scripts,
            // while PriceReviewDateTime uses the three-argument form.
            upList.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "PriceReviewStatus", "bit", false, "0"));
            upList.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "PriceReviewDateTime", "datetime"));
            // sysobjects type 'U' matches only user tables, so a view or other object of this name
            // is not dropped, and the create that follows would then fail on the name clash.
            upList.Add(@"
                    if exists (select 1
                                from  sysobjects
                               where  id = object_id('T_Sys_Sequence')
                                and   type = 'U')
                       drop table T_Sys_Sequence");

            // The key is (sname, fc), so one sname may appear once per fc; e.g. rows ('A','x') and
            // ('A','y') can coexist, but a second ('A','x') is rejected. sequence may be NULL.
            upList.Add(@"create table T_Sys_Sequence (
                               fc                   varchar(128)         not null,
                               sname                varchar(128)         not null,
                               sequence             int                  null,
                               constraint PK_T_SYS_SEQUENCE primary key (sname, fc))");

            upList.Add(@"if exists (select 1
                                from  sysobjects
                               where  id = object_id('T_ProjectSet')
                                and   type = 'U')
                       drop table T_ProjectSet");
            // StartDateTime and the last-modify and delete columns accept NULL. Inserts must
            // supply RowID, ProjectName, ProjectGuid, Cycle, Unit, CreateDateTime, CreateUser,
            // IsDel and FC, since none of them has a default.
            upList.Add(@"create table T_ProjectSet (
                       RowID                Varchar(20)          not null,
                       ProjectName          Nvarchar(200)        not null,
                       ProjectGuid          varchar(36)          not null,
                       Cycle                int                  not null,
                       Unit                 int                  not null,
                       StartDateTime        datetime             null,
                       CreateDateTime       datetime             not null,
                       CreateUser           Varchar(20)          not null,
                       LastModifyDateTime   datetime             null,
                       LastModifyUser       Varchar(20)          null,
                       DeleteDateTime       datetime             null,
                       DeleteUser           Varchar(20)          null,
                       IsDel                bit                  not null,
                       FC                   Varchar(100)         not null
                    )");
            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}
