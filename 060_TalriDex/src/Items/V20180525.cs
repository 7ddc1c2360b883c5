/*
 * Replaces NULL with 0 in five of the package and discount columns that V2018052405 adds to
 * T_SYS_Contract and t_sys_project, using one UPDATE per column. Each statement touches only rows
 * that are NULL, so values already set are kept, and a rerun finds nothing to change. The text
 * column Discount is not included.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
     class V20180525: UpBase, IUp
    {
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            #region 修改合同打包字段               
            List<string> script = new List<string>()
            { 
                #region 修改合同打包字段   
@"update  T_SYS_Contract set IsPackage=0 where IsPackage is null",
@"update  T_SYS_Contract set PackageAmount=0 where PackageAmount is null",
@"update  T_SYS_Contract set PaidAmount=0 where PaidAmount is null",
@"update  T_SYS_Contract set UnPaidAmount=0 where UnPaidAmount is null",
@"update  T_SYS_Contract set IsDiscount=0 where IsDisCount is null",

@"update  t_sys_project set IsPackage=0 where IsPackage is null",
@"update  t_sys_project set PackageAmount=0 where PackageAmount is null",
@"update  t_sys_project set PaidAmount=0 where PaidAmount is null",
@"update  t_sys_project set UnPaidAmount=0 where UnPaidAmount is null",
@"update  t_sys_project set IsDiscount=0 where IsDisCount is null"
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}
