/*
 * Adds the same six package and discount columns to both T_SYS_Contract and t_sys_project, each in
 * its own statement guarded by a syscolumns check so an existing column is skipped. IsPackage and
 * IsDiscount are non-null bits defaulting to 0. PackageAmount, PaidAmount and UnPaidAmount are
 * nullable floats defaulting to 0, and Discount is varchar(20) with no default.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V2018052405 : UpBase, IUp
    {
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            #region 添加合同打包字段               
            // Because IsPackage and IsDiscount are NOT NULL with a default, SQL Server fills
            // existing rows with 0 when those columns are added. The three float columns are
            // nullable, so existing rows get NULL rather than 0; V20180525 later sets those NULLs
            // to 0. Float is binary floating point, so an amount such as 0.1 is stored only
            // approximately.
            List<string> script = new List<string>()
            { 
                #region 添加合同打包字段              
"if not exists (select * from syscolumns where id=object_id('T_SYS_Contract') and name='IsPackage')\r\n                    ALTER TABLE T_SYS_Contract ADD IsPackage bit not null default(0);",
"if not exists (select * from syscolumns where id=object_id('T_SYS_Contract') and name='PackageAmount')\r\n                    ALTER TABLE T_SYS_Contract ADD PackageAmount float default(0);",
"if not exists (select * from syscolumns where id=object_id('T_SYS_Contract') and name='PaidAmount')\r\n                    ALTER TABLE T_SYS_Contract ADD PaidAmount float default(0);",
"if not exists (select * from syscolumns where id=object_id('T_SYS_Contract') and name='UnPaidAmount')\r\n                    ALTER TABLE T_SYS_Contract ADD UnPaidAmount float default(0);",
"if not exists (select * from syscolumns where id=object_id('T_SYS_Contract') and name='IsDiscount')\r\n                    ALTER TABLE T_SYS_Contract ADD IsDiscount bit not null default(0);",
"if not exists (select * from syscolumns where id=object_id('T_SYS_Contract') and name='Discount')\r\n                    ALTER TABLE T_SYS_Contract ADD Discount varchar(20);",
                #endregion

                #region 添加项目打包字段
"if not exists (select * from syscolumns where id=object_id('t_sys_project') and name='IsPackage')\r\n                    ALTER TABLE t_sys_project ADD IsPackage bit not null default(0);",
"if not exists (select * from syscolumns where id=object_id('t_sys_project') and name='PackageAmount')\r\n                    ALTER TABLE t_sys_project ADD PackageAmount float default(0);",
"if not exists (select * from syscolumns where id=object_id('t_sys_project') and name='PaidAmount')\r\n                    ALTER TABLE t_sys_project ADD PaidAmount float default(0);",
"if not exists (select * from syscolumns where id=object_id('t_sys_project') and name='UnPaidAmount')\r\n                    ALTER TABLE t_sys_project ADD UnPaidAmount float default(0);",
"if not exists (select * from syscolumns where id=object_id('t_sys_project') and name='IsDiscount')\r\n                    ALTER TABLE t_sys_project ADD IsDiscount bit not null default(0);",
"if not exists (select * from syscolumns where id=object_id('t_sys_project') and name='Discount')\r\n                    ALTER TABLE t_sys_project ADD Discount varchar(20);"
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    }
}
